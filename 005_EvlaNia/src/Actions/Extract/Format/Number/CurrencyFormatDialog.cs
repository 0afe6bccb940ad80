/*
 * Lets the user edit the currency settings of a NumberFormatInfo that the caller passes in and
 * keeps. The constructor copies that object's values into the controls, and OK writes the controls
 * back into the same object, closing with DialogResult.OK only when every assignment succeeds.
 * Reset refills the controls from a fresh copy of the current culture's formats and leaves the
 * caller's object untouched until OK.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.Extract.Format.Number
{
	public partial class CurrencyFormatDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly NumberFormatInfo m_Settings;

		#region Display / Save

		private void Display(NumberFormatInfo settings)
		{
			txtCurrencySymbol.Text = settings.CurrencySymbol;
			txtDecimalSeparator.Text = settings.CurrencyDecimalSeparator;
			txtDecimals.Value = settings.CurrencyDecimalDigits;
			txtDigitGroupingSymbol.Text = settings.CurrencyGroupSeparator;
			// SelectedIndex is used directly as the pattern number, so the combo items must stay
			// in pattern order.
			lstPositiveFormat.SelectedIndex = settings.CurrencyPositivePattern;
			lstNegativeFormat.SelectedIndex = settings.CurrencyNegativePattern;
		}

		private void Save(NumberFormatInfo settings)
		{
			settings.CurrencySymbol = txtCurrencySymbol.Text;
			settings.CurrencyDecimalSeparator = txtDecimalSeparator.Text;
			settings.CurrencyDecimalDigits = (int)txtDecimals.Value;
			settings.CurrencyGroupSeparator = txtDigitGroupingSymbol.Text;
			settings.CurrencyPositivePattern = lstPositiveFormat.SelectedIndex;
			settings.CurrencyNegativePattern = lstNegativeFormat.SelectedIndex;
			// The plain number separator, digits and grouping copy the currency ones, so numbers
			// formatted with this object match currency output.
			settings.NumberDecimalSeparator = settings.CurrencyDecimalSeparator;
			settings.NumberDecimalDigits = settings.CurrencyDecimalDigits;
			settings.NumberGroupSeparator = settings.CurrencyGroupSeparator;
		}

		#endregion

		public CurrencyFormatDialog(AppSettings appSettings, NumberFormatInfo settings)
		{
			InitializeComponent();
			Opacity = 0.0;
			m_AppSettings = appSettings;
			m_Settings = settings;
			Display(m_Settings);
		}

		private void CurrencyFormatDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
		}

		#region Button click

		private void btnOK_Click(object sender, EventArgs e)
		{
			// None keeps the form open when Save throws, as the NumberFormatInfo setters do for an
			// empty decimal symbol or a pattern of -1; fields assigned before the throw keep their
			// new values.
			DialogResult = DialogResult.None;
			try
			{
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(this, exception.Message, Text);
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			// Only the controls change here; m_Settings is written on OK.
			Display((new CultureInfo(CultureInfo.CurrentCulture.Name)).NumberFormat);
		}

		#endregion
	}
}
