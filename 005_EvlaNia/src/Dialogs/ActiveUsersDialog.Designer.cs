namespace EvlaNia.Dialogs
{
    partial class ActiveUsersDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveUsersDialog));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.lstUsers = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMachine = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnMetaServerUsers = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // timerLoad
            // 
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // lstUsers
            // 
            resources.ApplyResources(this.lstUsers, "lstUsers");
            this.lstUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colUserName,
            this.colMachine,
            this.colType});
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstUsers.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstUsers.OptionsMenu.EnableColumnMenu = false;
            this.lstUsers.OptionsNavigation.UseTabKey = false;
            this.lstUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstUsers.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstUsers.OptionsView.ShowIndicator = false;
            this.lstUsers.OptionsView.ShowRoot = false;
            this.lstUsers.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstUsers_GetNodeDisplayValue);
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
            // colUserName
            // 
            resources.ApplyResources(this.colUserName, "colUserName");
            this.colUserName.FieldName = "Name";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowMove = false;
            this.colUserName.OptionsColumn.AllowSort = false;
            this.colUserName.OptionsFilter.AllowFilter = false;
            this.colUserName.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            // 
            // colMachine
            // 
            resources.ApplyResources(this.colMachine, "colMachine");
            this.colMachine.FieldName = "Machine";
            this.colMachine.Name = "colMachine";
            this.colMachine.OptionsColumn.AllowMove = false;
            this.colMachine.OptionsColumn.AllowSort = false;
            // 
            // colType
            // 
            resources.ApplyResources(this.colType, "colType");
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowMove = false;
            this.colType.OptionsColumn.AllowSort = false;
            // 
            // btnMetaServerUsers
            // 
            resources.ApplyResources(this.btnMetaServerUsers, "btnMetaServerUsers");
            this.btnMetaServerUsers.Name = "btnMetaServerUsers";
            this.btnMetaServerUsers.Click += new System.EventHandler(this.btnMetaServerUsers_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ActiveUsersDialog
            // 
            this.AcceptButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnMetaServerUsers);
            this.Controls.Add(this.lstUsers);
            this.Controls.Add(this.btnCancel);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActiveUsersDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActiveUsersDialog_FormClosing);
            this.Load += new System.EventHandler(this.ActiveUsersDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstUsers)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Timer timerLoad;
        private DevExpress.XtraTreeList.TreeList lstUsers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMachine;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        private DevExpress.XtraEditors.SimpleButton btnMetaServerUsers;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
    }
}
