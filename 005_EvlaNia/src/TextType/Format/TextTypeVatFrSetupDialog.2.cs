/*
 * Edits a TextTypeVatFr's Format as the selected radio index, where 0 is 11 digits, 1 is "FR" + 11
 * digits and 2 is Both. The constructor loads the value and only OK writes it back, so Cancel
 * leaves it unchanged.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.TextType.Format
{
	public partial class TextTypeVatFrSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly TextTypeVatFr m_Settings;

		private void Display(TextTypeVatFr settings)
		{
			lstFormat.SelectedIndex = settings.Format;
		}

		private void Save(TextTypeVatFr settings)
		{
			settings.Format = lstFormat.SelectedIndex;
		}

		public TextTypeVatFrSetupDialog(AppSettings appSettings, TextTypeVatFr settings)
		{
			InitializeComponent();
			Opacity = 0;

			m_AppSettings = appSettings;
			m_Settings = settings;

			Display(m_Settings);
		}

		private void TextTypeVatFrSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The value is saved before DialogResult closes the dialog.
			Save(m_Settings);
			DialogResult = DialogResult.OK;
		}
		
	}
}
