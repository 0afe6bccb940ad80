/*
 * A tab control for the main form whose only working feature is a ribbon help button that opens a
 * web help page; the other tab interface members do nothing or return fixed values. Initialize
 * stores the main form and settings and attaches the click handler to the main form's ribbon item
 * named btnQueuesHelp, and Close detaches it. All ribbon access goes through m_Main, so Initialize
 * must run before Close, EnableItem or Text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using RaltaVik;
using EvlaNia;
using EvlaNia.Controls;
using EvlaNia.Modes.Program;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Controls.MainView
{
    public partial class QueuesControl : DevExpress.XtraEditors.XtraUserControl, EvlaNia.Controls.MainView.ITabControl
    {
        /// <summary>
        /// Set only in Initialize and null before it, so RibbonItem and Text fail if called
        /// earlier.
        /// </summary>
        private EvlaNia.MainForm m_Main;
        private AppSettings m_AppSettings;

        public string ServerUrl
        {
            private get; set;
        }

        public EvlaNia.MetaServer.ServerInfo ServerInfo
        {
            private get; set;
        }

        public EvlaNia.LicenseService.RemoteUserInfo ConnectedUserInfo
        {
            private get; set;
        }

        public EvlaNia.SelectedWorkflows SelectedWorkflows
        {
            private get; set;
        }

        /// <summary>
        /// The properties start as non-null defaults, so reading them before a caller assigns
        /// values does not hit null.
        /// </summary>
        public QueuesControl()
        {
            ServerUrl = string.Empty;
            ServerInfo = new EvlaNia.MetaServer.ServerInfo();
            ConnectedUserInfo = new EvlaNia.LicenseService.RemoteUserInfo();
            SelectedWorkflows = new SelectedWorkflows();

            InitializeComponent();                    
        }

        public void Initialize(EvlaNia.MainForm mainForm, EvlaNia.Modes.Program.IProgramMode programMode, AppSettings appSettings,
            EvlaNia.Controls.FileBrowser fileBrowser, System.Collections.Generic.IDictionary<System.Guid, object> share)
        {
            m_Main = mainForm;
            m_AppSettings = appSettings;

            // The item belongs to the shared main-form ribbon, so calling Initialize twice without
            // Close attaches the handler twice and one click opens the page twice.
            RibbonItem("btnQueuesHelp").ItemClick += new ItemClickEventHandler(btnQueuesHelp_ItemClick);
        }

        /// <summary>
        /// Returning false reports every key as not handled by this tab.
        /// </summary>
        public bool CmdKey(Keys keyData)
        {
            return false;
        }

        public void CtrlDown()
        {
        }

        public void ShiftDown()
        {
        }

        public void CtrlUp()
        {
        }

        public void ShiftUp()
        {
        }

        #region ITabControl Overridden Functions

        /// <summary>
        /// Always true, so this tab never blocks closing.
        /// </summary>
        public bool CanClose
        {
            get
            {
                return true;
            }
        }

        public void Close()
        {
            // A fresh delegate still removes the handler added in Initialize, because delegates
            // compare equal by target and method.
            RibbonItem("btnQueuesHelp").ItemClick -= new ItemClickEventHandler(btnQueuesHelp_ItemClick);
        }

        void btnQueuesHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            Process.Start("https://www.helpsite.example/metaserver/help/queues");
        }

        public void Deactivate()
        {
        }
        #endregion

        #region Ribbon Menu

        public void Enable(bool init)
        {
        }

        public void Disable()
        {
        }

        void EnableItems(string[] itemNames, bool enable)
        {
            foreach (string s in itemNames)
                EnableItem(s, enable);
        }

        void EnableItem(string buttonName, bool enable)
        {
            RibbonItem(buttonName).Enabled = enable;
        }

        private string Text
        {
            get
            {
                return m_Main.Text;
            }
        }

        /// <summary>
        /// Items are found by name on the main form's ribbon, so each name passed in must match an
        /// item defined there.
        /// </summary>
        private DevExpress.XtraBars.BarItem RibbonItem(string buttonName)
        {
            return m_Main.Ribbon.Items[buttonName];
        }

        #endregion Ribbon Menu
    }
}
