using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Extract.Azure.OAuth
{
	public partial class LoginDialog : XtraForm
	{
		private readonly Connection			m_Connection;

		internal LoginDialog(Connection connection)
		{
			m_Connection = connection;

			InitializeComponent();
		}

		private void LoginDialog_Load(object sender, EventArgs e)
		{
			// Below version 8 the form is made invisible and cancelled instead of showing the
			// login page.
			if (8 > browser.Version.Major)
			{
				MessageBox.Show("Requires IE 8 or above.", Text);

				Location = new System.Drawing.Point(-100, -100);
				Size = System.Drawing.Size.Empty;
				Opacity = 0;
				DialogResult = DialogResult.Cancel;
			}
			else
				browser.Navigate(Connector.LoginUrl);
		}

		private void browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			if (e.Url.ToString().StartsWith(Connector.RedirectUrl))
			{
				// Only the redirect is handled; setting DialogResult closes the modal dialog with
				// the token outcome.
				DialogResult = Connector.NewTokens(m_Connection, e.Url.Query) ? DialogResult.OK : DialogResult.Cancel;

				if (null != browser.Document)
					browser.Document.OpenNew(true).Write("<HTML><HEAD/><BODY/></HTML>");
			}
		}
	}
}
