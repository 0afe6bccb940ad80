/*
 * A modal editor for the minimum and maximum length of a TextTypeWeightedMod11 instance. The
 * constructor copies the instance's values into the spin boxes. OK writes them back only after
 * CheckSettings confirms that the minimum does not exceed the maximum, and Cancel leaves the
 * instance untouched.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.TextType.Format
{
	public partial class TextTypeWeightedMod11SetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// The instance being edited. Save writes into it directly, so the caller sees the new
		/// lengths on the same object it passed in.
		/// </summary>
		private readonly TextTypeWeightedMod11 m_Settings;

		private void Display(TextTypeWeightedMod11 settings)
		{
			txtMinLength.Value = settings.MinimumLength;
			txtMaxLength.Value = settings.MaximumLength;
		}

		private void Save(TextTypeWeightedMod11 settings)
		{
			settings.MinimumLength = Convert.ToInt32(txtMinLength.Value);
			settings.MaximumLength = Convert.ToInt32(txtMaxLength.Value);
		}

		#region Constructor

		public TextTypeWeightedMod11SetupDialog(AppSettings appSettings, TextTypeWeightedMod11 settings)
		{
			InitializeComponent();

			Opacity = 0;

			m_AppSettings = appSettings;
			m_Settings = settings;

			Display(m_Settings);
		}

		#endregion

		#region Events

		private void TextTypeWeightedMod11SetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.None);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The OK button carries DialogResult.OK, so the result is reset first to keep the form
			// open if the check fails. It is set back to OK only after saving.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		#endregion

		private void CheckSettings()
		{
			if (Convert.ToInt32(txtMaxLength.Value) < Convert.ToInt32(txtMinLength.Value))
			{
				throw new Exception("The minimum length must be less than or equal to the maximum length.");
			}
		}
	}
}
