/*
 * Shows a modal list of the users active on the server at m_ServerUrl, as returned by
 * MetaServer.Server.ActiveUsers. Load and the refresh button both only start timerLoad; each tick
 * stops the timer, clears the tree and appends one node per user, so every start yields one fetch.
 * The number column is not stored in the nodes but computed while each row is drawn. In admin mode
 * an extra button opens MetaServerGroupsDialog with the same settings, URL and group names.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.LicenseService;

namespace EvlaNia.Dialogs
{
    public partial class ActiveUsersDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly string m_ServerUrl;
        private readonly Modes.Program.IProgramMode m_ProgramMode;
        private readonly string[] m_ADGroupNames;

        public ActiveUsersDialog(AppSettings appSettings, string serverUrl, string caption, Modes.Program.IProgramMode programMode, string[] adGroupNames)
        {
            InitializeComponent();
            Opacity = 0;
            Text = caption;
            m_AppSettings = appSettings;
            m_ServerUrl = serverUrl;
            m_ProgramMode = programMode;
            m_ADGroupNames = adGroupNames;
        }

        private void ActiveUsersDialog_Load(object sender, EventArgs e)
        {
            // Only admin mode turns this button on here; in other modes it keeps whatever state
            // the designer resources give it.
            if (m_ProgramMode is Modes.Program.ProgModeAdmin)
            {
                btnMetaServerUsers.Enabled = btnMetaServerUsers.Visible = true;
            }

            // Window size is restored through settings keyed by the form's Name.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight);
            // The fetch runs on the first tick after Load returns, not inside Load itself.
            timerLoad.Start();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh reuses the same load path; clicking again while a load is pending only
            // restarts the wait.
            timerLoad.Start();
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each Start produce exactly one load rather than a repeating
            // poll.
            timerLoad.Stop();

            try
            {
                // Clearing before the call means a failed fetch leaves an empty list, not stale
                // rows.
                lstUsers.ClearNodes();

                // Active users
                RemoteUserInfo[] users = MetaServer.Server.ActiveUsers(m_ServerUrl);
                foreach (RemoteUserInfo userInfo in users)
                {
                    // colNumber is left unset because its text comes from GetNodeDisplayValue.
                    TreeListNode node = lstUsers.AppendNode(null, -1);
                    node[colUserName] = userInfo.UserName;
                    node[colMachine] = userInfo.ComputerName;
                    node[colType] = userInfo.ClientType;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Stopping the timer here keeps a pending tick from loading into a form that is closing.
        /// </summary>
        private void ActiveUsersDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerLoad.Stop();
        }

        private void lstUsers_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
            // Columns cannot be moved (AllowMove is false), so visible index 0 stays the number
            // column.
            if (e.Column.VisibleIndex == 0)
            {
                TreeList tree = e.Column.TreeList;
                // Positions are zero-based, so the first visible row gets 0 + 1 and shows "1".
                int index = tree.GetVisibleIndexByNode(e.Node) + 1;
                // All nodes are top-level, so row numbers run from 1 to Nodes.Count; a value past
                // that leaves the cell's own value in place.
                if (index <= tree.Nodes.Count)
                {
                    e.Value = Convert.ToString(index);
                }
            }
        }

        private void btnMetaServerUsers_Click(object sender, EventArgs e)
        {
            // The using block disposes the child dialog once ShowDialog returns.
            using (var dialog = new Dialogs.MetaServerGroupsDialog(m_AppSettings, m_ServerUrl, m_ADGroupNames))
            {
                dialog.ShowDialog();
            }
        }

    }
}
