/*
 * Finds servers on the local network over UDP discovery, lists each one with the version it
 * reports, and lets the user pick one whose version matches this client's. Load starts a one-shot
 * timer that calls FindMetaServers; Found stores the results and starts timerFound, whose tick
 * builds the list and either auto-accepts a single server or shows the selection page. The
 * selected server's base address is returned through ServerUrl. FormClosing cancels any pending
 * search and, while still searching, asks before closing, pausing list building meanwhile through
 * m_Pause.
 */
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls.Backstage;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Properties;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace EvlaNia.Dialogs
{
    public partial class ServerSelectDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;

        /// <summary>
        /// When true and discovery yields exactly one server, that server is accepted without
        /// showing the list.
        /// </summary>
        private readonly bool m_AutoAcceptIfSingleServer;

        private readonly bool m_IsAdmin;

        private readonly string m_ClientVersion;

        /// <summary>
        /// Endpoints from the latest search that was not cancelled, or an empty collection if it
        /// failed; timerFound_Tick reads them.
        /// </summary>
        private Collection<EndpointDiscoveryMetadata> m_MetaServers;

        /// <summary>
        /// Non-null only while a search is pending; Found clears it so FormClosing cancels only a
        /// live search.
        /// </summary>
        private DiscoveryClient m_DiscoveryClient;

        /// <summary>
        /// Passed as the search's user state, so Found can tell the latest search from an older one
        /// still running after Refresh.
        /// </summary>
        private DateTime m_DiscoveryDateTime;

        /// <summary>
        /// Set while the stop-discovery prompt is open so timerFound_Tick waits instead of
        /// rebuilding the dialog under it.
        /// </summary>
        private bool m_Pause;

        /// <summary>
        /// On entry, a preset address whose list row gets focus; on OK, the base address of the
        /// chosen server.
        /// </summary>
        public string ServerUrl
        {
            get;
            private set;
        }

        public ServerSelectDialog(IProgramMode mode, AppSettings appSettings, bool autoAcceptIfSingleServer, string serverUrl, bool isAdmin)
        {
            InitializeComponent();

            tabMode.SelectedTabPage = pageSearching;
            Opacity = 0;
            m_AppSettings = appSettings;
            m_AutoAcceptIfSingleServer = autoAcceptIfSingleServer;
            ServerUrl = serverUrl;
            m_IsAdmin = isAdmin;
            m_ClientVersion = AboutControl.ExeDisplayVersion();
            lblClientVersion.Text = mode.Label + @":  " + m_ClientVersion;
        }

        private void ServerSelectDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name));
            // Searching runs from a timer tick rather than here, so the dialog has loaded before
            // the search starts.
            timerLoad.Start();
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            timerLoad.Stop();
            progressFind.Enabled = progressFind.Visible = true;
            AcceptButton = CancelButton = btnCancelSearching;
            btnCancelSearching.Focus();
            Update();

            timerCloseError.Start();
            FindMetaServers();
        }

        private void FindMetaServers()
        {
            m_DiscoveryClient = new DiscoveryClient(new UdpDiscoveryEndpoint());
            m_DiscoveryClient.FindCompleted += Found;
            m_DiscoveryDateTime = DateTime.Now;
            // Looks only for endpoints implementing the server info contract.
            m_DiscoveryClient.FindAsync(new FindCriteria(typeof(ServerInfoService.IServerInfoService)), m_DiscoveryDateTime);
        }

        private void timerCloseError_Tick(object sender, EventArgs e)
        {
            timerCloseError.Stop();
        }

        private void Found(object sender, FindCompletedEventArgs args)
        {
            timerCloseError.Stop();
            // Results from a cancelled search, or from one superseded by a later Refresh, are
            // dropped here.
            if (!args.Cancelled && (DateTime)args.UserState == m_DiscoveryDateTime)
            {
                m_MetaServers = null == args.Error ? args.Result.Endpoints : new Collection<EndpointDiscoveryMetadata>();
                m_DiscoveryClient = null;
                timerFound.Start();
            }
        }

        private void timerFound_Tick(object sender, EventArgs e)
        {
            timerFound.Stop();
            // Retries every 500 ms until the close prompt is answered.
            if (m_Pause)
            {
                timerFound.Interval = 500;
                timerFound.Start();
                return;
            }

            progressFind.Hide();
            AcceptButton = CancelButton = btnCancel;

            lstServer.Nodes.Clear();
            btnSelect.Enabled = false;

            // populate list
            TreeListNode selectedNode = null;
            foreach (EndpointDiscoveryMetadata server in m_MetaServers)
            {
                Uri serverUrl = server.Address.Uri;
                using (new WaitCursor(this))
                {
                    // The discovered address ends in the info service segment; collapsing
                    // /ServerInfoService/ to / gives the base address used for the version call,
                    // the preselection match and ServerUrl.
                    string callBackUri = serverUrl.ToString().Replace(@"/ServerInfoService/", @"/");
                    string version = @"Error";
                    // Up to three tries with a 500 ms sleep after each failure, so an unreachable
                    // server keeps the version text Error and blocks this loop for about 1.5
                    // seconds plus call time.
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            version = AboutControl.DisplayVersion(Server.ServerInfo(callBackUri).Version);
                            break;
                        }
                        catch
                        {
                            Thread.Sleep(500);
                        }
                    }

                    // The number column stays blank; the Tag keeps the discovered address, not the
                    // base one.
                    var node = lstServer.AppendNode(new object[] { "", serverUrl.Host, version }, -1, serverUrl);
                    if (ServerUrl == callBackUri)
                        selectedNode = node;
                }
            }

            // only one metaserver and option to auto-accept
            if (1 == lstServer.Nodes.Count && m_AutoAcceptIfSingleServer)
            {
                var callBackUri = (Uri)lstServer.Nodes[0].Tag;
                ServerUrl = callBackUri.ToString().Replace(@"/ServerInfoService/", @"/");
                txtConnected.Text = string.Format(Resources.Message_ConnectedToMetaServer, callBackUri.Host);
                tabMode.SelectedTabPage = pageConnected;
                Update();

                AcceptButton = CancelButton = btnClose;
                btnClose.Focus();
            }
            // select metaserver 
            else
            {
                tabMode.SelectedTabPage = pageSelect;
                Update();

                lstServer.Focus();
                // With no servers the user stays on the list page and can use Refresh.
                if (0 == lstServer.Nodes.Count)
                {
                    XtraMessageBox.Show(this, Resources.Error_NoMetaServerFound, Text);
                    return;
                }

                // Falls back to the first row when no row matches the preset ServerUrl.
                lstServer.FocusedNode = selectedNode ?? lstServer.Nodes[0];
            }
        }

        private void lstServer_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Exact string match with the client version, so rows showing Error or another version
            // can't be selected.
            btnSelect.Enabled = null != lstServer.FocusedNode && m_ClientVersion == (string)lstServer.FocusedNode[colServerVersion];
            // Enter picks the server only when it is selectable, else it cancels.
            AcceptButton = (btnSelect.Enabled ? (IButtonControl)btnSelect : btnCancel);
        }

        private void lstServer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (null != lstServer.FocusedNode)
                btnSelect.PerformClick();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Rechecked here because double-click reaches this handler through PerformClick as
                // well.
                if (m_ClientVersion != (string)lstServer.FocusedNode[colServerVersion])
                    throw new Exception(Resources.Error_InvalidVersion);

                string callBackUri = lstServer.FocusedNode.Tag.ToString().Replace(@"/ServerInfoService/", @"/");
                ServerUrl = callBackUri;


                // Setting the result closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            tabMode.SelectedTabPage = pageSearching;
            timerLoad.Start();
        }

        private void ServerSelectDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerCloseError.Stop();

            // prompt to stop searching
            if (string.IsNullOrEmpty(ServerUrl) && tabMode.SelectedTabPage == pageSearching)
            {
                m_Pause = true;
                DialogResult dlgRes = this.Show(Resources.Question_StopDiscovery + "\r\n\r\n" + (m_IsAdmin ? Resources.Message_ConnectAdmin : Resources.Message_ConnectOperatorClient)
                    , Text
                    , new string[] { "Yes", "No", "Help" }
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                // No resumes list building and keeps the dialog open.
                if (DialogResult.No == dlgRes)
                {
                    m_Pause = false;
                    e.Cancel = true;
                    return;
                }
                else if (DialogResult.Cancel == dlgRes)
                    btnHelp_Click();
            }

            DiscoveryClient localClient = m_DiscoveryClient;
            if (null != localClient)
            {
                m_Pause = false;
                // Found then sees Cancelled and ignores the result.
                localClient.CancelAsync(m_DiscoveryDateTime);
            }
        }

        /// <summary>
        /// Optional parameters let FormClosing call this directly as well as through the button.
        /// </summary>
        private void btnHelp_Click(object sender = null, EventArgs e = null)
        {
            Process.Start(@"https://www.vendor-help.example/metaserver/help/connect-multiple-clients-to-central-metaserver");
        }

        private void lstServer_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // The two labels serve as colour sources: matching versions use txtEnabled's colour,
            // all other rows txtDisabled's.
            e.Appearance.ForeColor = m_ClientVersion == (string)e.Node[colServerVersion] ? txtEnabled.ForeColor : txtDisabled.ForeColor;
        }
    }
}
