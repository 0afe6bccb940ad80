/*
 * Shows the client and server version numbers on a backstage page. The client version is read from
 * this assembly and filled in on load, but not in the designer. The host calls VisibleChanged to
 * fetch the server version again each time the page is shown, and a failed fetch shows its message
 * beside the caption. Only admin program mode gets the version-history button.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;

namespace EvlaNia.Controls.Backstage
{
    public partial class AboutControl : XtraUserControl
    {
        public static Version ExeVersion()
        {
            // Uses the assembly that holds AboutControl, so the client version follows whichever
            // build of it is loaded.
            return Assembly.GetAssembly(typeof(AboutControl)).GetName().Version;
        }

        public static string ExeDisplayVersion()
        {
            return DisplayVersion(ExeVersion());
        }

        public static string DisplayVersion(Version version)
        {
            return String.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
        }

        public string ClientLabel
        {
            // Write-only; appends a colon, so "Client" shows as "Client:".
            set { this.lblClientVersion.Text = value + ":"; }
        }

        public AboutControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent to override the resource layout: the error box moves
            // to 30 px right of the caption's right edge and keeps its top.
            this.txtError.Location = new System.Drawing.Point(this.lblCaption.Right + 30, this.txtError.Top);
        }

        public void VisibleChanged(bool visible, AppSettings appSettings, string serverUrl, IProgramMode programMode)
        {
            // Clearing first means a hidden page or failed query never keeps a stale server
            // version or error.
            this.txtError.Text = string.Empty;
            this.txtServerVersion.Text = string.Empty;

            if (visible)
            {
                try
                {
                    this.btnVersionHistory.Enabled = this.btnVersionHistory.Visible = programMode is ProgModeAdmin;
                    // Repaints now so the cleared fields and button state show before the blocking
                    // server call.
                    this.Update();
                    var serverInfo = Server.ServerInfo(serverUrl);

                    this.txtServerVersion.Text = String.Format("{0}.{1}.{2}.{3}", serverInfo.Version.Major,
                        serverInfo.Version.Minor, serverInfo.Version.Build, serverInfo.Version.Revision);
                }
                catch (Exception ex)
                {
                    // With no server URL the failure stays silent and the server version stays
                    // blank.
                    if (!String.IsNullOrEmpty(serverUrl))
                    {
                        this.txtError.Text = ex.Message;
                    }
                }
            }
        }
    
        private void AboutControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.txtClientVersion.Text = ExeDisplayVersion();
            }
        }

        private void btnVersionHistory_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/metaserver/versions");
        }
    }
}
