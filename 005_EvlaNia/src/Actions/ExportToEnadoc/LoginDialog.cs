/*
 * Runs a browser-based login and turns its outcome into the dialog's result. The constructor
 * starts WebView2 setup with a data folder under the temp path. Load asks the service's
 * authorization endpoint for a login URL, waits for that setup, then opens the URL. Each completed
 * navigation is checked for the redirect that carries an auth code, whose query string is
 * exchanged for tokens through EnadocConnector.NewTokens. OK follows a true result from that
 * exchange, Abort a false one, and Cancel a failure in Load.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToEnadoc
{
    public class LoginDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly EnadocConnection m_Connection;
        private string m_SuccessUrl;
        private readonly System.Threading.Tasks.Task m_BrowserReady;

        private System.ComponentModel.IContainer components;
        private Microsoft.Web.WebView2.WinForms.WebView2 browser;

        public LoginDialog(EnadocConnection connection)
        {
            m_Connection = connection;

            InitializeComponent();

            string cachePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MetaServer\\WebView2");
            
            browser.CreationProperties = new Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties { UserDataFolder = cachePath };
            // Load awaits this before it sets the browser's Source.
            m_BrowserReady = browser.EnsureCoreWebView2Async(null);
        }

        private async void LoginDialog_Load(object sender, EventArgs e)
        {
            try
            {
                m_Connection.Log.Write(
                    "Post_Url"
                    , new List<(string, string)>
                      {
                          ("Url",          m_Connection.EnadocUrl + "/api/v3/authorization/url"),
                          ("Client Id",    System.Uri.EscapeDataString(m_Connection.ClientId)),
                          ("Redirect uri", System.Uri.EscapeDataString(m_Connection.RedirectUrl))
                     }
                );

                string json = HttpWrapper.PostUrl(
                    m_Connection.EnadocUrl + "/api/v3/authorization/url"
                    , new Dictionary<string, string>
                      {
                          { "ClientId",    System.Uri.EscapeDataString(m_Connection.ClientId) },
                          { "RedirectUri", System.Uri.EscapeDataString(m_Connection.RedirectUrl) }
                      }
                );

                m_Connection.Log.Write("Json_Reply", json);
                
                // The reply must be JSON with a string "url" member; bad JSON or a missing member
                // makes this or a later step throw into the catch below.
                string loginUrl = (string)Newtonsoft.Json.Linq.JObject.Parse(json)["url"];
                m_Connection.Log.Write("Login_Url", loginUrl);

                NameValueCollection uriParameters = System.Web.HttpUtility.ParseQueryString(new Uri(loginUrl).Query);
                // The login URL must carry a redirect_uri query parameter, or ToLower throws and
                // Load falls into the catch.
                m_SuccessUrl = uriParameters["redirect_uri"].ToLower();
                m_Connection.Log.Write("Login", m_SuccessUrl);
                
                await m_BrowserReady;
                browser.Source = new Uri(loginUrl);
            }
            catch (Exception ex)
            {
                if (RaltaVik.Extensions.ExceptionExtension.AnyMessageStartsWith(ex, "Couldn't find a compatible Webview2 Runtime installation to host WebViews."))
                    new EvlaNia.Dialogs.WebView2DownloadDialog().ShowDialog();
                else
                    RaltaVik.Extensions.RalritorMessageBox.Show(ex, Text);
                // A failed login never shows: the form is moved off-screen, shrunk and made
                // transparent, and setting DialogResult to Cancel closes the modal dialog.
                Location = new System.Drawing.Point(-100, -100);
                Size = System.Drawing.Size.Empty;
                Opacity = 0;
                DialogResult = DialogResult.Cancel;
            }
        }

        private void browser_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            string redirectUrl = browser.Source.ToString();
            
            m_Connection.Log.Write("Navigated", redirectUrl);
            if (redirectUrl.ToLower().Contains(m_Connection.RedirectUrl.ToLower()) && redirectUrl.Contains("?authcode="))
            {
                m_Connection.Log.Write("Parameters", browser.Source.Query);
                // Hiding the browser keeps the redirect page out of view while the tokens are
                // fetched; setting DialogResult afterwards closes the dialog.
                browser.Visible = false;
                DialogResult = EnadocConnector.NewTokens(m_Connection, browser.Source.Query) ? DialogResult.OK : DialogResult.Abort;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.browser = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.browser)).BeginInit();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.AllowExternalDrop = true;
            this.browser.CreationProperties = null;
            this.browser.DefaultBackgroundColor = System.Drawing.Color.White;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(784, 711);
            this.browser.TabIndex = 0;
            this.browser.ZoomFactor = 1D;
            this.browser.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.browser_NavigationCompleted);
            // 
            // LoginDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 711);
            this.Controls.Add(this.browser);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.LoginDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.browser)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
