namespace EvlaNia.Dialogs
{
    partial class WorkflowsSelectDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkflowsSelectDialog));
            this.lstWorkflows = new DevExpress.XtraTreeList.TreeList();
            this.colWorkflow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.radSelect = new DevExpress.XtraEditors.RadioGroup();
            this.btnSelectWorkflows = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeselectWorkflows = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstWorkflows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstWorkflows
            // 
            resources.ApplyResources(this.lstWorkflows, "lstWorkflows");
            this.lstWorkflows.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colWorkflow});
            this.lstWorkflows.Name = "lstWorkflows";
            this.lstWorkflows.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstWorkflows.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstWorkflows.OptionsMenu.EnableColumnMenu = false;
            this.lstWorkflows.OptionsNavigation.UseTabKey = false;
            this.lstWorkflows.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstWorkflows.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.lstWorkflows.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.lstWorkflows.OptionsView.ShowColumns = false;
            this.lstWorkflows.OptionsView.ShowHorzLines = false;
            this.lstWorkflows.OptionsView.ShowIndicator = false;
            this.lstWorkflows.OptionsView.ShowRoot = false;
            this.lstWorkflows.OptionsView.ShowVertLines = false;
            this.lstWorkflows.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.lstWorkflows_CustomDrawNodeCell);
            this.lstWorkflows.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.lstWorkflows_BeforeCheckNode);
            // 
            // colWorkflow
            // 
            resources.ApplyResources(this.colWorkflow, "colWorkflow");
            this.colWorkflow.FieldName = "Name";
            this.colWorkflow.Name = "colWorkflow";
            this.colWorkflow.OptionsColumn.AllowEdit = false;
            this.colWorkflow.OptionsColumn.AllowMove = false;
            this.colWorkflow.OptionsColumn.AllowSort = false;
            this.colWorkflow.OptionsFilter.AllowFilter = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
            this.barManagerPopupMenu.MaxItemId = 2;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            resources.ApplyResources(this.mnuPaste, "mnuPaste");
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Name = "btnSettings";
            // 
            // radSelect
            // 
            resources.ApplyResources(this.radSelect, "radSelect");
            this.radSelect.Name = "radSelect";
            this.radSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radSelect.Properties.Appearance.Options.UseBackColor = true;
            this.radSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radSelect.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radSelect.Properties.Items"), resources.GetString("radSelect.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radSelect.Properties.Items2"), resources.GetString("radSelect.Properties.Items3"))});
            this.radSelect.SelectedIndexChanged += new System.EventHandler(this.chkAll_SelectedIndexChanged);
            // 
            // btnSelectWorkflows
            // 
            resources.ApplyResources(this.btnSelectWorkflows, "btnSelectWorkflows");
            this.btnSelectWorkflows.Name = "btnSelectWorkflows";
            this.btnSelectWorkflows.Click += new System.EventHandler(this.btnSelectWorkflows_Click);
            // 
            // btnDeselectWorkflows
            // 
            resources.ApplyResources(this.btnDeselectWorkflows, "btnDeselectWorkflows");
            this.btnDeselectWorkflows.Name = "btnDeselectWorkflows";
            this.btnDeselectWorkflows.Click += new System.EventHandler(this.btnDeselectWorkflows_Click);
            // 
            // WorkflowsSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnSelectWorkflows);
            this.Controls.Add(this.btnDeselectWorkflows);
            this.Controls.Add(this.lstWorkflows);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.radSelect);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkflowsSelectDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.WorkflowsSelectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstWorkflows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelect.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTreeList.TreeList lstWorkflows;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflow;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.RadioGroup radSelect;
        private DevExpress.XtraEditors.SimpleButton btnSelectWorkflows;
        private DevExpress.XtraEditors.SimpleButton btnDeselectWorkflows;
    }
}
