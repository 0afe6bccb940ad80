// 1. System / .NET
using Microsoft.Web.WebView2.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

// 2. Third-party libraries
using DevExpress.XtraEditors;
using Microsoft.Web.WebView2.WinForms;

namespace EvlaNia.Actions.ExportToRestApi.Dialogs
{
    /// <summary>
    /// Hosts an OAuth2 sign-in page in a WebView2 control and ends with DialogResult OK or Cancel
    /// once the browser lands on a recognised URL, leaving the outcome text in Response.
    /// </summary>
    public class LoginDialog : XtraForm
    {
        /// <summary>
        /// Set before the dialog closes to the "User denied access." text, the message returned by
        /// RestConnector.NewTokens, or an exception message; it stays empty if the dialog is closed
        /// without reaching either URL.
        /// </summary>
        public string Response = string.Empty;
        readonly OAuth2Settings m_Settings;
        readonly RestUser m_User;
        private IContainer components;
        private WebView2 browser;
        /// <summary>
        /// Started in the constructor and awaited in the Load handler, so navigation begins only
        /// after the control is bound to the temp-folder environment.
        /// </summary>
        private readonly Task m_BrowserReady;

        public LoginDialog(OAuth2Settings settings, RestUser user)
        {
            m_Settings = settings;
            m_User = user;
            InitializeComponent();
            // Initialize the WebView2 control with a temporary browser data folder without the .exe includes the version number.
            string userDataFolder = Path.Combine(Path.GetTempPath(), "MetaServer\\WebView2");
            // Waits for the environment to exist so EnsureCoreWebView2Async can be given it. The
            // profile data lives under the temp folder, not beside the executable.
            m_BrowserReady = InitializeBrowserAsync(userDataFolder);
        }

        /// <summary>
        /// Passing null as the browser folder uses the installed WebView2 runtime; the user data
        /// folder is the only custom setting.
        /// </summary>
        private async Task InitializeBrowserAsync(string userDataFolder)
        {
            var environment = await CoreWebView2Environment.CreateAsync((string)null, userDataFolder, new CoreWebView2EnvironmentOptions());
            await this.browser.EnsureCoreWebView2Async(environment);
        }

        /// <summary>
        /// Setting Source before EnsureCoreWebView2Async finishes would make the control initialise
        /// itself with a default environment instead of the one built above.
        /// </summary>
        private async void LoginDialog_Load(object sender, EventArgs e)
        {
            await m_BrowserReady;
            browser.Source = new Uri(RestConnector.LoginUrl(m_Settings));
        }

        /// <summary>
        /// Runs after every navigation; URLs that match neither case leave the dialog open, and
        /// setting DialogResult on the modal form closes it.
        /// </summary>
        private void browser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            var source = browser.Source.ToString();
            // An exact string comparison, so a URL differing only by a trailing slash or query
            // counts as no match.
            if (m_Settings.AuthorizationUrl == source)
            {   // User canceled login.
                Response = "User denied access.";
                this.DialogResult = DialogResult.Cancel;
            }
            else if (source.StartsWith(m_Settings.RedirectUrl))
            {   // User completed login.
                try
                {
                    // Hides the redirect page while the query string is exchanged for tokens.
                    this.browser.Visible = false;
                    // NewTokens gets the redirect query and m_User; its bool return picks OK or
                    // Cancel and its out text becomes Response.
                    this.DialogResult = (RestConnector.NewTokens(m_Settings, m_User, browser.Source.Query, out Response)) ? DialogResult.OK : DialogResult.Cancel;
                }
                catch(Exception ex)
                {
                    // Any failure during the exchange still closes the dialog, as Cancel, with the
                    // exception text.
                    Response = ex.Message;
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.browser = new WebView2();
            ((ISupportInitialize)this.browser).BeginInit();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.AllowExternalDrop = true;
            this.browser.CreationProperties = null;
            this.browser.DefaultBackgroundColor = Color.White;
            this.browser.Dock = DockStyle.Fill;
            this.browser.Location = new Point(0, 0);
            this.browser.Name = "browser";
            this.browser.Size = new Size(784, 711);
            this.browser.TabIndex = 1;
            this.browser.ZoomFactor = 1D;
            this.browser.NavigationCompleted += new EventHandler<CoreWebView2NavigationCompletedEventArgs>(this.browser_NavigationCompleted);
            // 
            // LoginDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 711);
            this.Controls.Add(this.browser);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Login";
            this.Load += new EventHandler(this.LoginDialog_Load);
            ((ISupportInitialize)this.browser).EndInit();
            this.ResumeLayout(false);
        }
    }
}
