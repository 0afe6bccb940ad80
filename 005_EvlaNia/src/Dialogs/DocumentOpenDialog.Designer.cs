namespace EvlaNia.Dialogs {
    partial class DocumentOpenDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentOpenDialog));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.lstDocuments = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDocument = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colWorkflow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colReservedBy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.btnReserve = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnreserve = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.chkHideReserved = new DevExpress.XtraEditors.CheckEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txtItems = new DevExpress.XtraEditors.SpinEdit();
            this.lblItems = new DevExpress.XtraEditors.LabelControl();
            this.btnCopy = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuCopy = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCopyAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopySelection = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txtSelected = new DevExpress.XtraEditors.LabelControl();
            this.btnOkSelected = new DevExpress.XtraEditors.SimpleButton();
            this.btnSystemColumns = new DevExpress.XtraEditors.SimpleButton();
            this.chkHideLocked = new DevExpress.XtraEditors.CheckEdit();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideReserved.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideLocked.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lstDocuments
            // 
            resources.ApplyResources(this.lstDocuments, "lstDocuments");
            this.lstDocuments.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colDocument,
            this.colWorkflow,
            this.colId,
            this.colReservedBy});
            this.lstDocuments.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstDocuments.Name = "lstDocuments";
            this.lstDocuments.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstDocuments.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.True;
            this.lstDocuments.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.PlainText;
            this.lstDocuments.OptionsMenu.EnableColumnMenu = false;
            this.lstDocuments.OptionsNavigation.UseTabKey = false;
            this.lstDocuments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstDocuments.OptionsSelection.MultiSelect = true;
            this.lstDocuments.OptionsView.AutoWidth = false;
            this.lstDocuments.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstDocuments.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.lstDocuments.OptionsView.ShowIndicator = false;
            this.lstDocuments.OptionsView.ShowRoot = false;
            this.lstDocuments.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstDocuments_GetNodeDisplayValue);
            this.lstDocuments.FilterPopupExcelCustomizeTemplate += new DevExpress.XtraTreeList.FilterPopupExcelCustomizeTemplateEventHandler(this.lstDocuments_FilterPopupExcelCustomizeTemplate);
            this.lstDocuments.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstDocuments_NodeCellStyle);
            this.lstDocuments.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstDocuments_FocusedNodeChanged);
            this.lstDocuments.SelectionChanged += new System.EventHandler(this.lstDocuments_SelectionChanged);
            this.lstDocuments.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.lstDocuments_CustomDrawColumnHeader);
            this.lstDocuments.ColumnFilterChanged += new System.EventHandler(this.lstDocuments_ColumnFilterChanged);
            this.lstDocuments.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstDocuments_MouseClick);
            this.lstDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstDocuments_MouseDoubleClick);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colNumber, "colNumber");
            // 
            // colDocument
            // 
            this.colDocument.Name = "colDocument";
            this.colDocument.OptionsColumn.AllowEdit = false;
            this.colDocument.OptionsColumn.AllowSort = false;
            this.colDocument.OptionsColumn.ReadOnly = true;
            this.colDocument.OptionsFilter.AllowFilter = false;
            // 
            // colWorkflow
            // 
            resources.ApplyResources(this.colWorkflow, "colWorkflow");
            this.colWorkflow.FieldName = "Workflow";
            this.colWorkflow.Name = "colWorkflow";
            this.colWorkflow.OptionsColumn.AllowEdit = false;
            this.colWorkflow.OptionsColumn.ReadOnly = true;
            // 
            // colId
            // 
            resources.ApplyResources(this.colId, "colId");
            this.colId.FieldName = "Date created";
            this.colId.Name = "colId";
            this.colId.OptionsColumn.AllowEdit = false;
            this.colId.OptionsColumn.FixedWidth = true;
            this.colId.OptionsColumn.ReadOnly = true;
            // 
            // colReservedBy
            // 
            resources.ApplyResources(this.colReservedBy, "colReservedBy");
            this.colReservedBy.FieldName = "Reserved by";
            this.colReservedBy.Name = "colReservedBy";
            this.colReservedBy.OptionsColumn.AllowEdit = false;
            this.colReservedBy.OptionsColumn.ReadOnly = true;
            // 
            // timerLoad
            // 
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // btnReserve
            // 
            resources.ApplyResources(this.btnReserve, "btnReserve");
            this.btnReserve.Name = "btnReserve";
            this.btnReserve.Click += new System.EventHandler(this.btnReserve_Click);
            // 
            // btnUnreserve
            // 
            resources.ApplyResources(this.btnUnreserve, "btnUnreserve");
            this.btnUnreserve.Appearance.Options.UseTextOptions = true;
            this.btnUnreserve.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUnreserve.AppearanceDisabled.Options.UseTextOptions = true;
            this.btnUnreserve.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUnreserve.AppearanceHovered.Options.UseTextOptions = true;
            this.btnUnreserve.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUnreserve.AppearancePressed.Options.UseTextOptions = true;
            this.btnUnreserve.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUnreserve.Name = "btnUnreserve";
            this.btnUnreserve.Click += new System.EventHandler(this.btnUnreserve_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkHideReserved
            // 
            resources.ApplyResources(this.chkHideReserved, "chkHideReserved");
            this.chkHideReserved.Name = "chkHideReserved";
            this.chkHideReserved.Properties.Caption = resources.GetString("chkHideReserved.Properties.Caption");
            this.chkHideReserved.CheckedChanged += new System.EventHandler(this.chkHideReserved_CheckedChanged);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtItems
            // 
            resources.ApplyResources(this.txtItems, "txtItems");
            this.txtItems.Name = "txtItems";
            this.txtItems.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtItems.Properties.MaskSettings.Set("mask", "####0");
            this.txtItems.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtItems.Properties.MinValue = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.lblItems.Appearance.Options.UseTextOptions = true;
            this.lblItems.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblItems.Name = "lblItems";
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnCopy.DropDownControl = this.popupMenuCopy;
            this.btnCopy.Name = "btnCopy";
            // 
            // popupMenuCopy
            // 
            this.popupMenuCopy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopySelection)});
            this.popupMenuCopy.Manager = this.barManagerPopupMenu;
            this.popupMenuCopy.Name = "popupMenuCopy";
            // 
            // btnCopyAll
            // 
            resources.ApplyResources(this.btnCopyAll, "btnCopyAll");
            this.btnCopyAll.Id = 0;
            this.btnCopyAll.Name = "btnCopyAll";
            this.btnCopyAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopyAll_ItemClick);
            // 
            // btnCopySelection
            // 
            resources.ApplyResources(this.btnCopySelection, "btnCopySelection");
            this.btnCopySelection.Id = 1;
            this.btnCopySelection.Name = "btnCopySelection";
            this.btnCopySelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopySelection_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnCopyAll,
            this.btnCopySelection});
            this.barManagerPopupMenu.MaxItemId = 2;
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
            // txtSelected
            // 
            resources.ApplyResources(this.txtSelected, "txtSelected");
            this.txtSelected.Name = "txtSelected";
            // 
            // btnOkSelected
            // 
            resources.ApplyResources(this.btnOkSelected, "btnOkSelected");
            this.btnOkSelected.Appearance.Options.UseTextOptions = true;
            this.btnOkSelected.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOkSelected.AppearanceDisabled.Options.UseTextOptions = true;
            this.btnOkSelected.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOkSelected.AppearanceHovered.Options.UseTextOptions = true;
            this.btnOkSelected.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOkSelected.AppearancePressed.Options.UseTextOptions = true;
            this.btnOkSelected.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOkSelected.Name = "btnOkSelected";
            this.btnOkSelected.Click += new System.EventHandler(this.btnOkSelected_Click);
            // 
            // btnSystemColumns
            // 
            resources.ApplyResources(this.btnSystemColumns, "btnSystemColumns");
            this.btnSystemColumns.Name = "btnSystemColumns";
            this.btnSystemColumns.Click += new System.EventHandler(this.btnSystemColumns_Click);
            // 
            // chkHideLocked
            // 
            resources.ApplyResources(this.chkHideLocked, "chkHideLocked");
            this.chkHideLocked.Name = "chkHideLocked";
            this.chkHideLocked.Properties.Caption = resources.GetString("chkHideLocked.Properties.Caption");
            this.chkHideLocked.CheckedChanged += new System.EventHandler(this.chkHideLocked_CheckedChanged);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // DocumentOpenDialog
            // 
            this.AcceptButton = this.btnOpen;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.chkHideLocked);
            this.Controls.Add(this.btnSystemColumns);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.chkHideReserved);
            this.Controls.Add(this.btnOkSelected);
            this.Controls.Add(this.txtSelected);
            this.Controls.Add(this.txtItems);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUnreserve);
            this.Controls.Add(this.btnReserve);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lstDocuments);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentOpenDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentOpenDialog_FormClosing);
            this.Load += new System.EventHandler(this.DocumentOpenDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideReserved.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideLocked.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraTreeList.TreeList lstDocuments;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDocument;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflow;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colReservedBy;
        private System.Windows.Forms.Timer timerLoad;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colId;
        private DevExpress.XtraEditors.SimpleButton btnReserve;
        private DevExpress.XtraEditors.SimpleButton btnUnreserve;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.LabelControl lblItems;
        private DevExpress.XtraEditors.SpinEdit txtItems;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.CheckEdit chkHideReserved;
        private DevExpress.XtraEditors.DropDownButton btnCopy;
        private DevExpress.XtraBars.PopupMenu popupMenuCopy;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnCopyAll;
        private DevExpress.XtraBars.BarButtonItem btnCopySelection;
        private DevExpress.XtraEditors.LabelControl txtSelected;
        private DevExpress.XtraEditors.SimpleButton btnOkSelected;
        private DevExpress.XtraEditors.SimpleButton btnSystemColumns;
        private DevExpress.XtraEditors.CheckEdit chkHideLocked;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
    }
}
