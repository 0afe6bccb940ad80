namespace EvlaNia.Controls.MainView
{
    partial class TasksControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.btnTasksDuplicate = new DevExpress.XtraBars.BarButtonItem();
            this.btnTasksEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnTasksDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskTrigger = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskDbCleanup = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskDbSync = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuActionAdd = new DevExpress.XtraBars.BarSubItem();
            this.btnTaskFileDeleteOld = new DevExpress.XtraBars.BarButtonItem();
            this.mnuMetaServer = new DevExpress.XtraBars.BarSubItem();
            this.mnuTaskDatabase = new DevExpress.XtraBars.BarSubItem();
            this.btnTaskDbBackup = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskDbImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskMetaServerRestart = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskActionRestart = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskErrors = new DevExpress.XtraBars.BarSubItem();
            this.btnTaskActionRetry = new DevExpress.XtraBars.BarButtonItem();
            this.lstActions = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAction = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkActionEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colLabel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnEditActionSettings = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lstNextAction = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.toolTipControllerCell = new DevExpress.Utils.ToolTipController(this.components);
            this.timerRefreshPanel = new System.Windows.Forms.Timer(this.components);
            this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActionEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditActionSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstNextAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTasksDuplicate
            // 
            this.btnTasksDuplicate.Caption = "Duplicate";
            this.btnTasksDuplicate.Id = 0;
            this.btnTasksDuplicate.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskDuplicate_16;
            this.btnTasksDuplicate.Name = "btnTasksDuplicate";
            this.btnTasksDuplicate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTasksTaskDuplicate_ItemClick);
            // 
            // btnTasksEdit
            // 
            this.btnTasksEdit.Caption = "Setup";
            this.btnTasksEdit.Id = 2;
            this.btnTasksEdit.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionSetup_16;
            this.btnTasksEdit.Name = "btnTasksEdit";
            this.btnTasksEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTasksTaskEdit_ItemClick);
            // 
            // btnTasksDelete
            // 
            this.btnTasksDelete.Caption = "Delete";
            this.btnTasksDelete.Id = 3;
            this.btnTasksDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskDelete_16;
            this.btnTasksDelete.Name = "btnTasksDelete";
            this.btnTasksDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTasksTaskDelete_ItemClick);
            // 
            // btnTaskTrigger
            // 
            this.btnTaskTrigger.Caption = "Trigger";
            this.btnTaskTrigger.Id = 4;
            this.btnTaskTrigger.Name = "btnTaskTrigger";
            this.btnTaskTrigger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskTrigger_ItemClick);
            // 
            // btnTaskDbCleanup
            // 
            this.btnTaskDbCleanup.Caption = "Cleanup";
            this.btnTaskDbCleanup.Id = 5;
            this.btnTaskDbCleanup.Name = "btnTaskDbCleanup";
            this.btnTaskDbCleanup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskDbCleanup_ItemClick);
            // 
            // btnTaskDbSync
            // 
            this.btnTaskDbSync.Caption = "Sync";
            this.btnTaskDbSync.Id = 6;
            this.btnTaskDbSync.Name = "btnTaskDbSync";
            this.btnTaskDbSync.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskDbSync_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnTasksDuplicate,
            this.mnuActionAdd,
            this.btnTasksEdit,
            this.btnTasksDelete,
            this.btnTaskTrigger,
            this.btnTaskDbCleanup,
            this.btnTaskDbSync,
            this.mnuTaskDatabase,
            this.btnTaskFileDeleteOld,
            this.btnTaskMetaServerRestart,
            this.mnuMetaServer,
            this.btnTaskActionRestart,
            this.btnTaskDbImport,
            this.btnTaskDbBackup,
            this.mnuTaskErrors,
            this.btnTaskActionRetry});
            this.barManager.MaxItemId = 16;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(600, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 330);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(600, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 330);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(600, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 330);
            // 
            // mnuActionAdd
            // 
            this.mnuActionAdd.Caption = "Add";
            this.mnuActionAdd.Id = 1;
            this.mnuActionAdd.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskAdd_16;
            this.mnuActionAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskTrigger),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskFileDeleteOld, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMetaServer)});
            this.mnuActionAdd.Name = "mnuActionAdd";
            // 
            // btnTaskFileDeleteOld
            // 
            this.btnTaskFileDeleteOld.Caption = "Delete Old Files";
            this.btnTaskFileDeleteOld.Id = 8;
            this.btnTaskFileDeleteOld.Name = "btnTaskFileDeleteOld";
            this.btnTaskFileDeleteOld.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskFileDeleteOld_ItemClick);
            // 
            // mnuMetaServer
            // 
            this.mnuMetaServer.Caption = "MetaServer";
            this.mnuMetaServer.Id = 10;
            this.mnuMetaServer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTaskDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskMetaServerRestart),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskActionRestart),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTaskErrors)});
            this.mnuMetaServer.Name = "mnuMetaServer";
            // 
            // mnuTaskDatabase
            // 
            this.mnuTaskDatabase.Caption = "Database";
            this.mnuTaskDatabase.Id = 7;
            this.mnuTaskDatabase.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskDbBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskDbCleanup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskDbImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskDbSync)});
            this.mnuTaskDatabase.Name = "mnuTaskDatabase";
            // 
            // btnTaskDbBackup
            // 
            this.btnTaskDbBackup.Caption = "Backup";
            this.btnTaskDbBackup.Id = 13;
            this.btnTaskDbBackup.Name = "btnTaskDbBackup";
            this.btnTaskDbBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskDbBackup_ItemClick);
            // 
            // btnTaskDbImport
            // 
            this.btnTaskDbImport.Caption = "Import";
            this.btnTaskDbImport.Id = 12;
            this.btnTaskDbImport.Name = "btnTaskDbImport";
            this.btnTaskDbImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskDbImport_ItemClick);
            // 
            // btnTaskMetaServerRestart
            // 
            this.btnTaskMetaServerRestart.Caption = "Restart Server";
            this.btnTaskMetaServerRestart.Id = 9;
            this.btnTaskMetaServerRestart.Name = "btnTaskMetaServerRestart";
            this.btnTaskMetaServerRestart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskMetaServerRestart_ItemClick);
            // 
            // btnTaskActionRestart
            // 
            this.btnTaskActionRestart.Caption = "Restart Action Queues";
            this.btnTaskActionRestart.Id = 11;
            this.btnTaskActionRestart.Name = "btnTaskActionRestart";
            this.btnTaskActionRestart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskActionRestart_ItemClick);
            // 
            // mnuTaskErrors
            // 
            this.mnuTaskErrors.Caption = "Errors";
            this.mnuTaskErrors.Id = 14;
            this.mnuTaskErrors.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskActionRetry)});
            this.mnuTaskErrors.Name = "mnuTaskErrors";
            // 
            // btnTaskActionRetry
            // 
            this.btnTaskActionRetry.Caption = "Retry Action";
            this.btnTaskActionRetry.Id = 15;
            this.btnTaskActionRetry.Name = "btnTaskActionRetry";
            this.btnTaskActionRetry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskActionRetry_ItemClick);
            // 
            // lstActions
            // 
            this.lstActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstActions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colAction,
            this.colEnabled,
            this.colLabel,
            this.colDescription,
            this.colSettings,
            this.colSetup});
            this.lstActions.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstActions.Location = new System.Drawing.Point(0, 1);
            this.lstActions.Name = "lstActions";
            this.lstActions.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstActions.OptionsMenu.EnableColumnMenu = false;
            this.lstActions.OptionsMenu.ShowExpandCollapseItems = false;
            this.lstActions.OptionsNavigation.UseTabKey = false;
            this.lstActions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstActions.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.lstActions.OptionsView.ShowIndicator = false;
            this.lstActions.OptionsView.ShowRoot = false;
            this.lstActions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnEditActionSettings,
            this.lstNextAction,
            this.lblNothing,
            this.chkActionEnabled});
            this.lstActions.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.lstActions.Size = new System.Drawing.Size(600, 329);
            this.lstActions.TabIndex = 8;
            this.lstActions.ToolTipController = this.toolTipControllerCell;
            this.lstActions.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstActions_NodeCellStyle);
            this.lstActions.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstActions_MouseDoubleClick);
            this.lstActions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstActions_MouseUp);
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
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 30;
            // 
            // colAction
            // 
            this.colAction.Name = "colAction";
            this.colAction.OptionsColumn.AllowEdit = false;
            this.colAction.OptionsColumn.AllowMove = false;
            this.colAction.OptionsColumn.AllowSort = false;
            this.colAction.OptionsColumn.ReadOnly = true;
            this.colAction.OptionsFilter.AllowFilter = false;
            // 
            // colEnabled
            // 
            this.colEnabled.Caption = "Enabled";
            this.colEnabled.ColumnEdit = this.chkActionEnabled;
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowMove = false;
            this.colEnabled.OptionsColumn.AllowSize = false;
            this.colEnabled.OptionsColumn.AllowSort = false;
            this.colEnabled.OptionsColumn.FixedWidth = true;
            this.colEnabled.OptionsFilter.AllowFilter = false;
            this.colEnabled.ToolTip = "Enabled";
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 1;
            // 
            // chkActionEnabled
            // 
            this.chkActionEnabled.AutoHeight = false;
            this.chkActionEnabled.Name = "chkActionEnabled";
            this.chkActionEnabled.CheckedChanged += new System.EventHandler(this.chkActionEnabled_CheckedChanged);
            // 
            // colLabel
            // 
            this.colLabel.Caption = "Trigger / Action";
            this.colLabel.FieldName = "Trigger / Action";
            this.colLabel.Name = "colLabel";
            this.colLabel.OptionsColumn.AllowEdit = false;
            this.colLabel.OptionsColumn.AllowMove = false;
            this.colLabel.OptionsColumn.AllowSort = false;
            this.colLabel.OptionsColumn.ReadOnly = true;
            this.colLabel.OptionsFilter.AllowFilter = false;
            this.colLabel.Visible = true;
            this.colLabel.VisibleIndex = 2;
            this.colLabel.Width = 119;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowSort = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.OptionsFilter.AllowFilter = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 119;
            // 
            // colSettings
            // 
            this.colSettings.Caption = "Settings";
            this.colSettings.FieldName = "Settings";
            this.colSettings.Name = "colSettings";
            this.colSettings.OptionsColumn.AllowEdit = false;
            this.colSettings.OptionsColumn.AllowMove = false;
            this.colSettings.OptionsColumn.AllowSort = false;
            this.colSettings.OptionsColumn.ReadOnly = true;
            this.colSettings.OptionsFilter.AllowFilter = false;
            this.colSettings.Visible = true;
            this.colSettings.VisibleIndex = 4;
            this.colSettings.Width = 286;
            // 
            // colSetup
            // 
            this.colSetup.ColumnEdit = this.btnEditActionSettings;
            this.colSetup.Name = "colSetup";
            this.colSetup.OptionsColumn.AllowMove = false;
            this.colSetup.OptionsColumn.AllowSort = false;
            this.colSetup.OptionsColumn.FixedWidth = true;
            this.colSetup.OptionsColumn.ReadOnly = true;
            this.colSetup.OptionsFilter.AllowFilter = false;
            this.colSetup.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.colSetup.ToolTip = "Setup";
            this.colSetup.Visible = true;
            this.colSetup.VisibleIndex = 5;
            this.colSetup.Width = 24;
            // 
            // btnEditActionSettings
            // 
            this.btnEditActionSettings.AutoHeight = false;
            editorButtonImageOptions1.Image = global::EvlaNia.Properties.Resources.ActionSetup_14;
            toolTipItem1.Text = "Setup";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnEditActionSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnEditActionSettings.Name = "btnEditActionSettings";
            this.btnEditActionSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditActionSettings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditActionSettings_ButtonClick);
            // 
            // lstNextAction
            // 
            this.lstNextAction.AutoHeight = false;
            this.lstNextAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstNextAction.DropDownRows = 15;
            this.lstNextAction.Name = "lstNextAction";
            this.lstNextAction.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblNothing
            // 
            this.lblNothing.Name = "lblNothing";
            this.lblNothing.NullText = " ";
            // 
            // toolTipControllerCell
            // 
            this.toolTipControllerCell.AutoPopDelay = 20000;
            // 
            // timerRefreshPanel
            // 
            this.timerRefreshPanel.Tick += new System.EventHandler(this.timerRefreshPanel_Tick);
            // 
            // popupMenuRightClick
            // 
            this.popupMenuRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTasksDuplicate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTasksEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTasksDelete)});
            this.popupMenuRightClick.Manager = this.barManager;
            this.popupMenuRightClick.Name = "popupMenuRightClick";
            // 
            // TasksControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstActions);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TasksControl";
            this.Size = new System.Drawing.Size(600, 330);
            this.SizeChanged += new System.EventHandler(this.TasksControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActionEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditActionSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstNextAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem btnTasksDuplicate;
        private DevExpress.XtraBars.BarButtonItem btnTasksEdit;
        private DevExpress.XtraBars.BarButtonItem btnTasksDelete;
        private DevExpress.XtraBars.BarButtonItem btnTaskTrigger;
        private DevExpress.XtraBars.BarButtonItem btnTaskDbCleanup;
        private DevExpress.XtraBars.BarButtonItem btnTaskDbSync;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTreeList.TreeList lstActions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAction;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLabel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSettings;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSetup;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditActionSettings;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstNextAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit lblNothing;
        private DevExpress.Utils.ToolTipController toolTipControllerCell;
        private DevExpress.XtraBars.BarSubItem mnuActionAdd;
        private System.Windows.Forms.Timer timerRefreshPanel;
        private DevExpress.XtraBars.PopupMenu popupMenuRightClick;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkActionEnabled;
        private DevExpress.XtraBars.BarSubItem mnuTaskDatabase;
        private DevExpress.XtraBars.BarButtonItem btnTaskFileDeleteOld;
        private DevExpress.XtraBars.BarSubItem mnuMetaServer;
        private DevExpress.XtraBars.BarButtonItem btnTaskMetaServerRestart;
        private DevExpress.XtraBars.BarButtonItem btnTaskActionRestart;
        private DevExpress.XtraBars.BarButtonItem btnTaskDbBackup;
        private DevExpress.XtraBars.BarButtonItem btnTaskDbImport;
        private DevExpress.XtraBars.BarSubItem mnuTaskErrors;
        private DevExpress.XtraBars.BarButtonItem btnTaskActionRetry;
    }
}
