namespace EvlaNia.Dialogs
{
    partial class ServerSelectDialog
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSelectDialog));
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txtSearching = new DevExpress.XtraEditors.LabelControl();
            this.progressFind = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.btnCancelSearching = new DevExpress.XtraEditors.SimpleButton();
            this.txtConnected = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tabMode = new DevExpress.XtraTab.XtraTabControl();
            this.pageSelect = new DevExpress.XtraTab.XtraTabPage();
            this.lblServerVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblClientVersion = new DevExpress.XtraEditors.LabelControl();
            this.txtEnabled = new DevExpress.XtraEditors.LabelControl();
            this.txtDisabled = new DevExpress.XtraEditors.LabelControl();
            this.lstServer = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServerVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.pageSearching = new DevExpress.XtraTab.XtraTabPage();
            this.pageConnected = new DevExpress.XtraTab.XtraTabPage();
            this.timerFound = new System.Windows.Forms.Timer(this.components);
            this.timerCloseError = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.progressFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMode)).BeginInit();
            this.tabMode.SuspendLayout();
            this.pageSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstServer)).BeginInit();
            this.pageSearching.SuspendLayout();
            this.pageConnected.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerLoad
            // 
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtSearching
            // 
            resources.ApplyResources(this.txtSearching, "txtSearching");
            this.txtSearching.Appearance.Options.UseTextOptions = true;
            this.txtSearching.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtSearching.Name = "txtSearching";
            // 
            // progressFind
            // 
            resources.ApplyResources(this.progressFind, "progressFind");
            this.progressFind.Name = "progressFind";
            // 
            // btnCancelSearching
            // 
            this.btnCancelSearching.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancelSearching, "btnCancelSearching");
            this.btnCancelSearching.Name = "btnCancelSearching";
            this.btnCancelSearching.TabStop = false;
            // 
            // txtConnected
            // 
            resources.ApplyResources(this.txtConnected, "txtConnected");
            this.txtConnected.Appearance.Options.UseTextOptions = true;
            this.txtConnected.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtConnected.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtConnected.Name = "txtConnected";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Name = "btnClose";
            // 
            // tabMode
            // 
            resources.ApplyResources(this.tabMode, "tabMode");
            this.tabMode.Name = "tabMode";
            this.tabMode.SelectedTabPage = this.pageSelect;
            this.tabMode.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSearching,
            this.pageConnected,
            this.pageSelect});
            this.tabMode.TabStop = false;
            // 
            // pageSelect
            // 
            this.pageSelect.Controls.Add(this.lblServerVersion);
            this.pageSelect.Controls.Add(this.lblClientVersion);
            this.pageSelect.Controls.Add(this.txtEnabled);
            this.pageSelect.Controls.Add(this.txtDisabled);
            this.pageSelect.Controls.Add(this.lstServer);
            this.pageSelect.Controls.Add(this.btnHelp);
            this.pageSelect.Controls.Add(this.btnRefresh);
            this.pageSelect.Controls.Add(this.btnSelect);
            this.pageSelect.Controls.Add(this.btnCancel);
            this.pageSelect.Name = "pageSelect";
            resources.ApplyResources(this.pageSelect, "pageSelect");
            // 
            // lblServerVersion
            // 
            resources.ApplyResources(this.lblServerVersion, "lblServerVersion");
            this.lblServerVersion.Name = "lblServerVersion";
            // 
            // lblClientVersion
            // 
            resources.ApplyResources(this.lblClientVersion, "lblClientVersion");
            this.lblClientVersion.Name = "lblClientVersion";
            // 
            // txtEnabled
            // 
            resources.ApplyResources(this.txtEnabled, "txtEnabled");
            this.txtEnabled.Name = "txtEnabled";
            // 
            // txtDisabled
            // 
            resources.ApplyResources(this.txtDisabled, "txtDisabled");
            this.txtDisabled.Name = "txtDisabled";
            // 
            // lstServer
            // 
            resources.ApplyResources(this.lstServer, "lstServer");
            this.lstServer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colServer,
            this.colServerVersion});
            this.lstServer.Name = "lstServer";
            this.lstServer.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstServer.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstServer.OptionsMenu.EnableColumnMenu = false;
            this.lstServer.OptionsNavigation.UseTabKey = false;
            this.lstServer.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstServer.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstServer.OptionsView.ShowColumns = false;
            this.lstServer.OptionsView.ShowIndicator = false;
            this.lstServer.OptionsView.ShowRoot = false;
            this.lstServer.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstServer_NodeCellStyle);
            this.lstServer.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstServer_FocusedNodeChanged);
            this.lstServer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstServer_MouseDoubleClick);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colNumber, "colNumber");
            // 
            // colServer
            // 
            resources.ApplyResources(this.colServer, "colServer");
            this.colServer.FieldName = "Server";
            this.colServer.Name = "colServer";
            this.colServer.OptionsColumn.AllowEdit = false;
            this.colServer.OptionsColumn.AllowMove = false;
            this.colServer.OptionsColumn.AllowSort = false;
            this.colServer.OptionsFilter.AllowFilter = false;
            // 
            // colServerVersion
            // 
            resources.ApplyResources(this.colServerVersion, "colServerVersion");
            this.colServerVersion.FieldName = "Version";
            this.colServerVersion.Name = "colServerVersion";
            this.colServerVersion.OptionsColumn.AllowEdit = false;
            this.colServerVersion.OptionsColumn.AllowMove = false;
            this.colServerVersion.OptionsColumn.AllowSort = false;
            this.colServerVersion.OptionsColumn.FixedWidth = true;
            this.colServerVersion.OptionsFilter.AllowFilter = false;
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // pageSearching
            // 
            this.pageSearching.Controls.Add(this.txtSearching);
            this.pageSearching.Controls.Add(this.progressFind);
            this.pageSearching.Name = "pageSearching";
            resources.ApplyResources(this.pageSearching, "pageSearching");
            // 
            // pageConnected
            // 
            this.pageConnected.Controls.Add(this.txtConnected);
            this.pageConnected.Controls.Add(this.btnClose);
            this.pageConnected.Name = "pageConnected";
            resources.ApplyResources(this.pageConnected, "pageConnected");
            // 
            // timerFound
            // 
            this.timerFound.Tick += new System.EventHandler(this.timerFound_Tick);
            // 
            // timerCloseError
            // 
            this.timerCloseError.Interval = 1000;
            this.timerCloseError.Tick += new System.EventHandler(this.timerCloseError_Tick);
            // 
            // ServerSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMode);
            this.Controls.Add(this.btnCancelSearching);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerSelectDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerSelectDialog_FormClosing);
            this.Load += new System.EventHandler(this.ServerSelectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.progressFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMode)).EndInit();
            this.tabMode.ResumeLayout(false);
            this.pageSelect.ResumeLayout(false);
            this.pageSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstServer)).EndInit();
            this.pageSearching.ResumeLayout(false);
            this.pageConnected.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timerLoad;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressFind;
        private DevExpress.XtraEditors.LabelControl txtSearching;
        private DevExpress.XtraEditors.SimpleButton btnCancelSearching;
        private DevExpress.XtraEditors.LabelControl txtConnected;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraTab.XtraTabControl tabMode;
        private DevExpress.XtraTab.XtraTabPage pageSearching;
        private DevExpress.XtraTab.XtraTabPage pageConnected;
        private DevExpress.XtraTab.XtraTabPage pageSelect;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraTreeList.TreeList lstServer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServerVersion;
        private DevExpress.XtraEditors.LabelControl txtDisabled;
        private DevExpress.XtraEditors.LabelControl txtEnabled;
        private DevExpress.XtraEditors.LabelControl lblClientVersion;
        private DevExpress.XtraEditors.LabelControl lblServerVersion;
        private System.Windows.Forms.Timer timerFound;
        private System.Windows.Forms.Timer timerCloseError;
    }
}
