/*
 * A modal editor for the Url, Api key and Api interface id of a TextTypeZaaknummer instance. The
 * constructor shows the instance's values. OK and Test both run CheckSettings first. OK then saves
 * into the instance and closes, while Test calls the connector with the typed values and saves
 * nothing. Failures arrive as exceptions, and their messages are shown in a message box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem;
using EvlaNia.DebugInfo;

namespace EvlaNia.TextType.Format
{
	public partial class TextTypeZaaknummerSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly TextTypeZaaknummer m_Settings;

        private void Display(TextTypeZaaknummer settings)
        {
            txtUrl.Text = settings.Url;
			txtApiKey.Text = settings.ApiKey;
			txtApiInterface.Text = settings.ApiInterface;
        }

		private void Save(TextTypeZaaknummer settings)
		{
            settings.Url = txtUrl.Text;
            settings.ApiKey = txtApiKey.Text;
            settings.ApiInterface = txtApiInterface.Text;
        }

        #region Constructor

		public TextTypeZaaknummerSetupDialog(AppSettings appSettings, TextTypeZaaknummer settings)
		{
			InitializeComponent();

			Opacity = 0;

			m_AppSettings = appSettings;
			m_Settings = settings;

            Display(m_Settings);
        }

        #endregion

        #region Events

        private void TextTypeZaaknummerSetupDialog_Load(object sender, EventArgs e)
		{
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
		    // The OK button has no DialogResult of its own. Resetting to None keeps the form open
		    // when a check throws, and OK is set only after Save.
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
            CheckConnectionSettings();
        }

        private void CheckConnectionSettings()
        {
            // Comparing with a fresh instance's Url rejects the untouched default placeholder.
            // Checks run in the order Url, interface id, key, and the first failure focuses its
            // field and throws.
            if (txtUrl.Text == new TextTypeZaaknummer().Url)
            {
                txtUrl.Focus();
                throw new Exception("Gelieve het woord 'gemeente' in de Url te vervangen met de naam van uw gemeente.");
            }
            if (string.IsNullOrEmpty(txtApiInterface.Text))
            {
                txtApiInterface.Focus();
                throw new Exception("De Api interface id is verplicht.");
            }
            if (string.IsNullOrEmpty(txtApiKey.Text))
            {
                txtApiKey.Focus();
                throw new Exception("De Api key is verplicht.");
            }
        }

		private void btnTest_Click(object sender, EventArgs e)
		{
			try
			{
                CheckSettings();
				ZaaksysteemConnector.Test(txtUrl.Text, txtApiKey.Text, txtApiInterface.Text, null);
				// A successful Test shows no message; only failures reach the catch.
				return;
			}
			catch (Exception ex)
			{
				var message = ex.Message;

				// The code treats this reply about case number 0 as a successful connection and
				// reports success instead of an error.
				if ("Zaaknummer bestaat niet: 0" == message)
				{
					txtUrl.Focus();
					message = "Succesvol verbonden.";
				}
				else if ("Please set the API-Interface-Id header or consult your Zaaksysteem engineer to validate the interface configuration" == message)
				{
				  txtApiInterface.Focus();
				  message = "Stel de API-Interface-Id header in of raadpleeg uw Zaaksysteem-engineer om de interfaceconfiguratie te valideren";
 				}
				else
				{
					// Any other message, including those thrown by CheckSettings, moves focus to
					// the Api key field.
					txtApiKey.Focus();
				}
				// The inner exception text is appended after a blank line.
				if (ex.InnerException != null)
					message = message + "\r\n\r\n" + ex.InnerException.Message;

				XtraMessageBox.Show(this, message, Text);
			}
		}

	}
}
