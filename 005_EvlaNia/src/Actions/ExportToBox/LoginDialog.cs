/*
 * Shows a login page in an embedded WebView2 browser and closes itself when navigation reaches
 * particular URLs. The constructor starts creating the browser environment, and Load waits for it
 * before opening BoxConnector.LoginUrl. On each completed navigation, the authorize URL ends the
 * dialog as cancelled. A redirect URL has its query passed to BoxConnector.NewTokens, and the
 * dialog closes with OK or Abort depending on the result.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvlaNia.Dialogs;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ExportToBox
{
    public partial class LoginDialog : XtraForm
    {
        readonly BoxConnection m_Connection;
        readonly Task<Microsoft.Web.WebView2.Core.CoreWebView2Environment> m_Environment;

        public LoginDialog(BoxConnection connection)
        {
            m_Connection = connection;
            InitializeComponent();
            // The browser data folder is a fixed path under the temp directory, so every instance
            // of this dialog uses the same one.
            string path = Path.Combine(Path.GetTempPath(), @"MetaServer\WebView2");
            var options = new Microsoft.Web.WebView2.Core.CoreWebView2EnvironmentOptions(null, null, null, false, null);
            // This task is not awaited here, so creation overlaps with form setup; Load awaits it
            // later.
            m_Environment = Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(null, path, options);
        }

        async void LoginDialog_Load(object sender, EventArgs e)
        {
            try
            {
                await browser.EnsureCoreWebView2Async(await m_Environment);
            }
            catch (Exception ex)
            {
                if (ex.AnyMessageStartsWith("Couldn't find a compatible Webview2 Runtime installation to host WebViews."))
                    new WebView2DownloadDialog().ShowDialog();
                else
                    XtraMessageBox.Show(this, ex.Message, Text);
                // Setting DialogResult closes the modal form, so a browser that fails to start
                // ends the login as cancelled.
                DialogResult = DialogResult.Cancel;
                return;
            }
            browser.Source = new Uri(BoxConnector.LoginUrl);
        }

        void browser_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            string url = browser.Source.ToString();
            // Only an exact match counts; a URL with any query string appended goes on to the next
            // check.
            if ("https://app.box.com/api/oauth2/authorize" == url)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (url.StartsWith(@"https://www.oauth-redirect.example/box-login/"))
            {
                // The browser is hidden before the token exchange runs, so the redirect page is
                // not shown during it.
                browser.Visible = false;
                DialogResult = (BoxConnector.NewTokens(m_Connection, browser.Source.Query))
                    ? DialogResult.OK
                    : DialogResult.Abort;
            }
        }
    }
}
