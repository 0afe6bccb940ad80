namespace EvlaNia.Controls.MainView
{
  partial class ErrorsControl
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorsControl));
      this.splitDocuments = new DevExpress.XtraEditors.SplitContainerControl();
      this.lstDocuments = new DevExpress.XtraTreeList.TreeList();
      this.colDocNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocDocument = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocWorkflow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocImportFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtError = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.colDocError = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocSet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.splitDocumentValues = new DevExpress.XtraEditors.SplitContainerControl();
      this.tabAdminMode = new DevExpress.XtraTab.XtraTabControl();
      this.pageAdminDocument = new DevExpress.XtraTab.XtraTabPage();
      this.imgPage = new ImageEditor();
      this.pageAdminEmail = new DevExpress.XtraTab.XtraTabPage();
      this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
      this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
      this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
      this.lstDocValues = new DevExpress.XtraTreeList.TreeList();
      this.colDocField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.colDocProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDocShowProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.btnShowProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.splitExceptions = new DevExpress.XtraEditors.SplitContainerControl();
      this.lstExceptions = new DevExpress.XtraTreeList.TreeList();
      this.colExcNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colExcDocument = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colExcWorkflow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colExcId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colExcImportFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.colExcError = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colExcSet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtException = new DevExpress.XtraEditors.MemoEdit();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.btnActionRetry = new DevExpress.XtraBars.BarButtonItem();
      this.btnReprocess = new DevExpress.XtraBars.BarButtonItem();
      this.btnSetReprocess = new DevExpress.XtraBars.BarButtonItem();
      this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
      this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
      this.splitCheckDb = new DevExpress.XtraEditors.SplitContainerControl();
      this.timerListErrors = new System.Windows.Forms.Timer(this.components);
      this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.splitDocuments)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitDocuments.Panel1)).BeginInit();
      this.splitDocuments.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitDocuments.Panel2)).BeginInit();
      this.splitDocuments.Panel2.SuspendLayout();
      this.splitDocuments.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstDocuments)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtError)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitDocumentValues)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitDocumentValues.Panel1)).BeginInit();
      this.splitDocumentValues.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitDocumentValues.Panel2)).BeginInit();
      this.splitDocumentValues.Panel2.SuspendLayout();
      this.splitDocumentValues.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tabAdminMode)).BeginInit();
      this.tabAdminMode.SuspendLayout();
      this.pageAdminDocument.SuspendLayout();
      this.pageAdminEmail.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).BeginInit();
      this.splitContainerControl2.Panel2.SuspendLayout();
      this.splitContainerControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).BeginInit();
      this.splitContainerControl3.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).BeginInit();
      this.splitContainerControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel2)).BeginInit();
      this.splitContainerControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstDocValues)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitExceptions)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitExceptions.Panel1)).BeginInit();
      this.splitExceptions.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitExceptions.Panel2)).BeginInit();
      this.splitExceptions.Panel2.SuspendLayout();
      this.splitExceptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstExceptions)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtException.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitCheckDb)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitCheckDb.Panel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitCheckDb.Panel2)).BeginInit();
      this.splitCheckDb.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).BeginInit();
      this.SuspendLayout();
      // 
      // splitDocuments
      // 
      resources.ApplyResources(this.splitDocuments, "splitDocuments");
      this.splitDocuments.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.splitDocuments.Appearance.Options.UseBackColor = true;
      this.splitDocuments.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
      this.splitDocuments.Name = "splitDocuments";
      resources.ApplyResources(this.splitDocuments.Panel1, "splitDocuments.Panel1");
      this.splitDocuments.Panel1.Controls.Add(this.lstDocuments);
      resources.ApplyResources(this.splitDocuments.Panel2, "splitDocuments.Panel2");
      this.splitDocuments.Panel2.Controls.Add(this.splitDocumentValues);
      this.splitDocuments.SplitterPosition = 365;
      this.splitDocuments.Tag = "0";
      // 
      // lstDocuments
      // 
      resources.ApplyResources(this.lstDocuments, "lstDocuments");
      this.lstDocuments.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDocNumber,
            this.colDocDocument,
            this.colDocWorkflow,
            this.colDocId,
            this.colDocImportFileName,
            this.colDocError,
            this.colDocSet});
      this.lstDocuments.Cursor = System.Windows.Forms.Cursors.Default;
      this.lstDocuments.Name = "lstDocuments";
      this.lstDocuments.OptionsMenu.EnableColumnMenu = false;
      this.lstDocuments.OptionsNavigation.UseTabKey = false;
      this.lstDocuments.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstDocuments.OptionsSelection.MultiSelect = true;
      this.lstDocuments.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
      this.lstDocuments.OptionsView.ShowIndicator = false;
      this.lstDocuments.OptionsView.ShowRoot = false;
      this.lstDocuments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtError});
      this.lstDocuments.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstDocuments_GetNodeDisplayValue);
      this.lstDocuments.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstDocuments_FocusedNodeChanged);
      this.lstDocuments.SelectionChanged += new System.EventHandler(this.lstDocuments_SelectionChanged);
      this.lstDocuments.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstDocuments_MouseClick);
      this.lstDocuments.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstDocuments_MouseUp);
      // 
      // colDocNumber
      // 
      resources.ApplyResources(this.colDocNumber, "colDocNumber");
      this.colDocNumber.AppearanceCell.Options.UseTextOptions = true;
      this.colDocNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colDocNumber.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colDocNumber.Name = "colDocNumber";
      this.colDocNumber.OptionsColumn.AllowEdit = false;
      this.colDocNumber.OptionsColumn.AllowSort = false;
      this.colDocNumber.OptionsColumn.FixedWidth = true;
      this.colDocNumber.OptionsColumn.ReadOnly = true;
      this.colDocNumber.OptionsFilter.AllowFilter = false;
      // 
      // colDocDocument
      // 
      resources.ApplyResources(this.colDocDocument, "colDocDocument");
      this.colDocDocument.Name = "colDocDocument";
      this.colDocDocument.OptionsColumn.AllowEdit = false;
      this.colDocDocument.OptionsColumn.AllowSort = false;
      this.colDocDocument.OptionsColumn.ReadOnly = true;
      this.colDocDocument.OptionsFilter.AllowFilter = false;
      // 
      // colDocWorkflow
      // 
      resources.ApplyResources(this.colDocWorkflow, "colDocWorkflow");
      this.colDocWorkflow.AppearanceCell.Options.UseTextOptions = true;
      this.colDocWorkflow.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colDocWorkflow.FieldName = "Workflow";
      this.colDocWorkflow.Name = "colDocWorkflow";
      this.colDocWorkflow.OptionsColumn.AllowEdit = false;
      this.colDocWorkflow.OptionsColumn.AllowSort = false;
      this.colDocWorkflow.OptionsColumn.ReadOnly = true;
      this.colDocWorkflow.OptionsFilter.AllowFilter = false;
      // 
      // colDocId
      // 
      resources.ApplyResources(this.colDocId, "colDocId");
      this.colDocId.AppearanceCell.Options.UseTextOptions = true;
      this.colDocId.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colDocId.FieldName = "Date created";
      this.colDocId.Name = "colDocId";
      this.colDocId.OptionsColumn.AllowEdit = false;
      this.colDocId.OptionsColumn.AllowSort = false;
      this.colDocId.OptionsColumn.FixedWidth = true;
      this.colDocId.OptionsColumn.ReadOnly = true;
      this.colDocId.OptionsFilter.AllowFilter = false;
      // 
      // colDocImportFileName
      // 
      resources.ApplyResources(this.colDocImportFileName, "colDocImportFileName");
      this.colDocImportFileName.ColumnEdit = this.txtError;
      this.colDocImportFileName.FieldName = "Import file name";
      this.colDocImportFileName.Name = "colDocImportFileName";
      this.colDocImportFileName.OptionsColumn.AllowEdit = false;
      this.colDocImportFileName.OptionsColumn.AllowSort = false;
      this.colDocImportFileName.OptionsFilter.AllowFilter = false;
      // 
      // txtError
      // 
      this.txtError.Name = "txtError";
      // 
      // colDocError
      // 
      resources.ApplyResources(this.colDocError, "colDocError");
      this.colDocError.ColumnEdit = this.txtError;
      this.colDocError.FieldName = "Error";
      this.colDocError.Name = "colDocError";
      this.colDocError.OptionsColumn.AllowEdit = false;
      this.colDocError.OptionsColumn.AllowSort = false;
      this.colDocError.OptionsFilter.AllowFilter = false;
      // 
      // colDocSet
      // 
      resources.ApplyResources(this.colDocSet, "colDocSet");
      this.colDocSet.FieldName = "Set";
      this.colDocSet.Name = "colDocSet";
      this.colDocSet.OptionsColumn.AllowEdit = false;
      this.colDocSet.OptionsColumn.AllowSort = false;
      this.colDocSet.OptionsColumn.FixedWidth = true;
      this.colDocSet.OptionsFilter.AllowFilter = false;
      // 
      // splitDocumentValues
      // 
      resources.ApplyResources(this.splitDocumentValues, "splitDocumentValues");
      this.splitDocumentValues.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
      this.splitDocumentValues.Name = "splitDocumentValues";
      resources.ApplyResources(this.splitDocumentValues.Panel1, "splitDocumentValues.Panel1");
      this.splitDocumentValues.Panel1.Controls.Add(this.tabAdminMode);
      resources.ApplyResources(this.splitDocumentValues.Panel2, "splitDocumentValues.Panel2");
      this.splitDocumentValues.Panel2.Controls.Add(this.lstDocValues);
      this.splitDocumentValues.SplitterPosition = 300;
      // 
      // tabAdminMode
      // 
      resources.ApplyResources(this.tabAdminMode, "tabAdminMode");
      this.tabAdminMode.Name = "tabAdminMode";
      this.tabAdminMode.SelectedTabPage = this.pageAdminDocument;
      this.tabAdminMode.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageAdminDocument,
            this.pageAdminEmail});
      // 
      // pageAdminDocument
      // 
      resources.ApplyResources(this.pageAdminDocument, "pageAdminDocument");
      this.pageAdminDocument.Controls.Add(this.imgPage);
      this.pageAdminDocument.Name = "pageAdminDocument";
      // 
      // imgPage
      // 
      resources.ApplyResources(this.imgPage, "imgPage");
      this.imgPage.EditMode = EditMode.View;
      this.imgPage.Name = "imgPage";
      this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
      this.imgPage.SelectionTyp = SelectionType.Lasso;
      this.imgPage.ShowPreview = false;
      this.imgPage.TabStop = false;
      // 
      // pageAdminEmail
      // 
      resources.ApplyResources(this.pageAdminEmail, "pageAdminEmail");
      this.pageAdminEmail.Controls.Add(this.splitContainerControl2);
      this.pageAdminEmail.Name = "pageAdminEmail";
      // 
      // splitContainerControl2
      // 
      resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
      this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
      this.splitContainerControl2.Name = "splitContainerControl2";
      resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
      resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
      this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
      this.splitContainerControl2.SplitterPosition = 8;
      // 
      // splitContainerControl3
      // 
      resources.ApplyResources(this.splitContainerControl3, "splitContainerControl3");
      this.splitContainerControl3.Horizontal = false;
      this.splitContainerControl3.Name = "splitContainerControl3";
      resources.ApplyResources(this.splitContainerControl3.Panel1, "splitContainerControl3.Panel1");
      this.splitContainerControl3.Panel1.Controls.Add(this.splitContainerControl4);
      resources.ApplyResources(this.splitContainerControl3.Panel2, "splitContainerControl3.Panel2");
      this.splitContainerControl3.SplitterPosition = 47;
      // 
      // splitContainerControl4
      // 
      resources.ApplyResources(this.splitContainerControl4, "splitContainerControl4");
      this.splitContainerControl4.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
      this.splitContainerControl4.Name = "splitContainerControl4";
      resources.ApplyResources(this.splitContainerControl4.Panel1, "splitContainerControl4.Panel1");
      resources.ApplyResources(this.splitContainerControl4.Panel2, "splitContainerControl4.Panel2");
      this.splitContainerControl4.SplitterPosition = 94;
      // 
      // lstDocValues
      // 
      resources.ApplyResources(this.lstDocValues, "lstDocValues");
      this.lstDocValues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDocField,
            this.colDocFieldName,
            this.colDocValue,
            this.colDocProcessed,
            this.colDocShowProcessed});
      this.lstDocValues.Cursor = System.Windows.Forms.Cursors.Default;
      this.lstDocValues.Name = "lstDocValues";
      this.lstDocValues.OptionsFind.AllowIncrementalSearch = true;
      this.lstDocValues.OptionsMenu.EnableColumnMenu = false;
      this.lstDocValues.OptionsNavigation.UseTabKey = false;
      this.lstDocValues.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstDocValues.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      this.lstDocValues.OptionsView.ShowIndicator = false;
      this.lstDocValues.OptionsView.ShowRoot = false;
      this.lstDocValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lblNothing,
            this.btnShowProcessed,
            this.txtValue});
      this.lstDocValues.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstDocValues_CustomNodeCellEdit);
      this.lstDocValues.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstDocValues_FocusedNodeChanged);
      this.lstDocValues.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstDocValues_MouseDoubleClick);
      // 
      // colDocField
      // 
      resources.ApplyResources(this.colDocField, "colDocField");
      this.colDocField.FieldName = "Field";
      this.colDocField.Name = "colDocField";
      // 
      // colDocFieldName
      // 
      resources.ApplyResources(this.colDocFieldName, "colDocFieldName");
      this.colDocFieldName.AppearanceCell.Options.UseTextOptions = true;
      this.colDocFieldName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colDocFieldName.FieldName = "Field";
      this.colDocFieldName.Name = "colDocFieldName";
      this.colDocFieldName.OptionsColumn.AllowEdit = false;
      this.colDocFieldName.OptionsColumn.AllowMove = false;
      this.colDocFieldName.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colDocFieldName.OptionsColumn.AllowSort = false;
      this.colDocFieldName.OptionsColumn.FixedWidth = true;
      this.colDocFieldName.OptionsColumn.ReadOnly = true;
      this.colDocFieldName.OptionsFilter.AllowFilter = false;
      // 
      // colDocValue
      // 
      resources.ApplyResources(this.colDocValue, "colDocValue");
      this.colDocValue.AppearanceCell.Options.UseTextOptions = true;
      this.colDocValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colDocValue.ColumnEdit = this.txtValue;
      this.colDocValue.FieldName = "Value";
      this.colDocValue.Name = "colDocValue";
      this.colDocValue.OptionsColumn.AllowEdit = false;
      this.colDocValue.OptionsColumn.AllowMove = false;
      this.colDocValue.OptionsColumn.AllowSort = false;
      this.colDocValue.OptionsFilter.AllowFilter = false;
      // 
      // txtValue
      // 
      this.txtValue.Name = "txtValue";
      this.txtValue.ReadOnly = true;
      // 
      // colDocProcessed
      // 
      resources.ApplyResources(this.colDocProcessed, "colDocProcessed");
      this.colDocProcessed.Name = "colDocProcessed";
      this.colDocProcessed.OptionsColumn.AllowSort = false;
      this.colDocProcessed.OptionsFilter.AllowFilter = false;
      // 
      // colDocShowProcessed
      // 
      resources.ApplyResources(this.colDocShowProcessed, "colDocShowProcessed");
      this.colDocShowProcessed.ColumnEdit = this.btnShowProcessed;
      this.colDocShowProcessed.Name = "colDocShowProcessed";
      this.colDocShowProcessed.OptionsColumn.AllowMove = false;
      this.colDocShowProcessed.OptionsColumn.AllowSort = false;
      this.colDocShowProcessed.OptionsColumn.FixedWidth = true;
      this.colDocShowProcessed.OptionsFilter.AllowFilter = false;
      this.colDocShowProcessed.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
      // 
      // btnShowProcessed
      // 
      resources.ApplyResources(this.btnShowProcessed, "btnShowProcessed");
      this.btnShowProcessed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.btnShowProcessed.Name = "btnShowProcessed";
      this.btnShowProcessed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.btnShowProcessed.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShowProcessed_ButtonClick);
      // 
      // lblNothing
      // 
      this.lblNothing.Name = "lblNothing";
      resources.ApplyResources(this.lblNothing, "lblNothing");
      // 
      // splitExceptions
      // 
      resources.ApplyResources(this.splitExceptions, "splitExceptions");
      this.splitExceptions.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
      this.splitExceptions.Name = "splitExceptions";
      resources.ApplyResources(this.splitExceptions.Panel1, "splitExceptions.Panel1");
      this.splitExceptions.Panel1.Controls.Add(this.lstExceptions);
      resources.ApplyResources(this.splitExceptions.Panel2, "splitExceptions.Panel2");
      this.splitExceptions.Panel2.Controls.Add(this.txtException);
      this.splitExceptions.SplitterPosition = 365;
      this.splitExceptions.Tag = "1";
      // 
      // lstExceptions
      // 
      resources.ApplyResources(this.lstExceptions, "lstExceptions");
      this.lstExceptions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colExcNumber,
            this.colExcDocument,
            this.colExcWorkflow,
            this.colExcId,
            this.colExcImportFileName,
            this.colExcError,
            this.colExcSet});
      this.lstExceptions.Cursor = System.Windows.Forms.Cursors.Default;
      this.lstExceptions.Name = "lstExceptions";
      this.lstExceptions.OptionsMenu.EnableColumnMenu = false;
      this.lstExceptions.OptionsNavigation.UseTabKey = false;
      this.lstExceptions.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstExceptions.OptionsSelection.MultiSelect = true;
      this.lstExceptions.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
      this.lstExceptions.OptionsView.ShowIndicator = false;
      this.lstExceptions.OptionsView.ShowRoot = false;
      this.lstExceptions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
      this.lstExceptions.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstExceptions_GetNodeDisplayValue);
      this.lstExceptions.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstExceptions_FocusedNodeChanged);
      // 
      // colExcNumber
      // 
      resources.ApplyResources(this.colExcNumber, "colExcNumber");
      this.colExcNumber.AppearanceCell.Options.UseTextOptions = true;
      this.colExcNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colExcNumber.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colExcNumber.Name = "colExcNumber";
      this.colExcNumber.OptionsColumn.AllowEdit = false;
      this.colExcNumber.OptionsColumn.AllowSort = false;
      this.colExcNumber.OptionsColumn.FixedWidth = true;
      this.colExcNumber.OptionsColumn.ReadOnly = true;
      this.colExcNumber.OptionsFilter.AllowFilter = false;
      // 
      // colExcDocument
      // 
      resources.ApplyResources(this.colExcDocument, "colExcDocument");
      this.colExcDocument.Name = "colExcDocument";
      this.colExcDocument.OptionsColumn.AllowEdit = false;
      this.colExcDocument.OptionsColumn.AllowSort = false;
      this.colExcDocument.OptionsColumn.ReadOnly = true;
      this.colExcDocument.OptionsFilter.AllowFilter = false;
      // 
      // colExcWorkflow
      // 
      resources.ApplyResources(this.colExcWorkflow, "colExcWorkflow");
      this.colExcWorkflow.AppearanceCell.Options.UseTextOptions = true;
      this.colExcWorkflow.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colExcWorkflow.FieldName = "Workflow";
      this.colExcWorkflow.Name = "colExcWorkflow";
      this.colExcWorkflow.OptionsColumn.AllowEdit = false;
      this.colExcWorkflow.OptionsColumn.AllowSort = false;
      this.colExcWorkflow.OptionsColumn.ReadOnly = true;
      this.colExcWorkflow.OptionsFilter.AllowFilter = false;
      // 
      // colExcId
      // 
      resources.ApplyResources(this.colExcId, "colExcId");
      this.colExcId.AppearanceCell.Options.UseTextOptions = true;
      this.colExcId.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.colExcId.FieldName = "Date created";
      this.colExcId.Name = "colExcId";
      this.colExcId.OptionsColumn.AllowEdit = false;
      this.colExcId.OptionsColumn.AllowSort = false;
      this.colExcId.OptionsColumn.FixedWidth = true;
      this.colExcId.OptionsColumn.ReadOnly = true;
      this.colExcId.OptionsFilter.AllowFilter = false;
      // 
      // colExcImportFileName
      // 
      resources.ApplyResources(this.colExcImportFileName, "colExcImportFileName");
      this.colExcImportFileName.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colExcImportFileName.FieldName = "Import file name";
      this.colExcImportFileName.Name = "colExcImportFileName";
      this.colExcImportFileName.OptionsColumn.AllowEdit = false;
      this.colExcImportFileName.OptionsColumn.AllowSort = false;
      this.colExcImportFileName.OptionsFilter.AllowFilter = false;
      // 
      // repositoryItemMemoEdit1
      // 
      this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
      // 
      // colExcError
      // 
      resources.ApplyResources(this.colExcError, "colExcError");
      this.colExcError.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colExcError.FieldName = "Error";
      this.colExcError.Name = "colExcError";
      this.colExcError.OptionsColumn.AllowEdit = false;
      this.colExcError.OptionsColumn.AllowSort = false;
      this.colExcError.OptionsFilter.AllowFilter = false;
      // 
      // colExcSet
      // 
      resources.ApplyResources(this.colExcSet, "colExcSet");
      this.colExcSet.FieldName = "Set";
      this.colExcSet.Name = "colExcSet";
      this.colExcSet.OptionsColumn.AllowEdit = false;
      this.colExcSet.OptionsColumn.AllowSort = false;
      this.colExcSet.OptionsColumn.FixedWidth = true;
      this.colExcSet.OptionsFilter.AllowFilter = false;
      // 
      // txtException
      // 
      resources.ApplyResources(this.txtException, "txtException");
      this.txtException.MenuManager = this.barManager;
      this.txtException.Name = "txtException";
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnActionRetry,
            this.btnReprocess,
            this.btnSetReprocess,
            this.btnDelete,
            this.btnSaveAs});
      this.barManager.MaxItemId = 31;
      // 
      // barDockControlTop
      // 
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Manager = this.barManager;
      // 
      // barDockControlBottom
      // 
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Manager = this.barManager;
      // 
      // barDockControlLeft
      // 
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Manager = this.barManager;
      // 
      // barDockControlRight
      // 
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Manager = this.barManager;
      // 
      // btnActionRetry
      // 
      resources.ApplyResources(this.btnActionRetry, "btnActionRetry");
      this.btnActionRetry.Id = 25;
      this.btnActionRetry.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocRetryAction_16;
      this.btnActionRetry.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnActionRetry.ImageOptions.ImageIndex")));
      this.btnActionRetry.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnActionRetry.ImageOptions.LargeImageIndex")));
      this.btnActionRetry.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnActionRetry.ImageOptions.SvgImage")));
      this.btnActionRetry.Name = "btnActionRetry";
      this.btnActionRetry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionRetry_ItemClick);
      // 
      // btnReprocess
      // 
      resources.ApplyResources(this.btnReprocess, "btnReprocess");
      this.btnReprocess.Id = 26;
      this.btnReprocess.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReprocess_16;
      this.btnReprocess.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnReprocess.ImageOptions.ImageIndex")));
      this.btnReprocess.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnReprocess.ImageOptions.LargeImageIndex")));
      this.btnReprocess.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReprocess.ImageOptions.SvgImage")));
      this.btnReprocess.Name = "btnReprocess";
      this.btnReprocess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReprocess_ItemClick);
      // 
      // btnSetReprocess
      // 
      resources.ApplyResources(this.btnSetReprocess, "btnSetReprocess");
      this.btnSetReprocess.Id = 27;
      this.btnSetReprocess.ImageOptions.Image = global::EvlaNia.Properties.Resources.SetReprocess_16;
      this.btnSetReprocess.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnSetReprocess.ImageOptions.ImageIndex")));
      this.btnSetReprocess.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnSetReprocess.ImageOptions.LargeImageIndex")));
      this.btnSetReprocess.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetReprocess.ImageOptions.SvgImage")));
      this.btnSetReprocess.Name = "btnSetReprocess";
      this.btnSetReprocess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetReprocess_ItemClick);
      // 
      // btnDelete
      // 
      resources.ApplyResources(this.btnDelete, "btnDelete");
      this.btnDelete.Id = 29;
      this.btnDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocDelete_16;
      this.btnDelete.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDelete.ImageOptions.ImageIndex")));
      this.btnDelete.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnDelete.ImageOptions.LargeImageIndex")));
      this.btnDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDelete.ImageOptions.SvgImage")));
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
      // 
      // btnSaveAs
      // 
      resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
      this.btnSaveAs.Id = 30;
      this.btnSaveAs.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowPublish_16;
      this.btnSaveAs.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnSaveAs.ImageOptions.ImageIndex")));
      this.btnSaveAs.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnSaveAs.ImageOptions.LargeImageIndex")));
      this.btnSaveAs.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSaveAs.ImageOptions.SvgImage")));
      this.btnSaveAs.Name = "btnSaveAs";
      this.btnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveAs_ItemClick);
      // 
      // splitCheckDb
      // 
      resources.ApplyResources(this.splitCheckDb, "splitCheckDb");
      this.splitCheckDb.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
      this.splitCheckDb.Name = "splitCheckDb";
      resources.ApplyResources(this.splitCheckDb.Panel1, "splitCheckDb.Panel1");
      resources.ApplyResources(this.splitCheckDb.Panel2, "splitCheckDb.Panel2");
      this.splitCheckDb.SplitterPosition = 365;
      this.splitCheckDb.Tag = "2";
      // 
      // timerListErrors
      // 
      this.timerListErrors.Tick += new System.EventHandler(this.timerListErrors_Tick);
      // 
      // popupMenuRightClick
      // 
      this.popupMenuRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionRetry),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReprocess),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSetReprocess),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAs)});
      this.popupMenuRightClick.Manager = this.barManager;
      this.popupMenuRightClick.Name = "popupMenuRightClick";
      // 
      // ErrorsControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitCheckDb);
      this.Controls.Add(this.splitExceptions);
      this.Controls.Add(this.splitDocuments);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ErrorsControl";
      ((System.ComponentModel.ISupportInitialize)(this.splitDocuments.Panel1)).EndInit();
      this.splitDocuments.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitDocuments.Panel2)).EndInit();
      this.splitDocuments.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitDocuments)).EndInit();
      this.splitDocuments.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lstDocuments)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtError)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitDocumentValues.Panel1)).EndInit();
      this.splitDocumentValues.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitDocumentValues.Panel2)).EndInit();
      this.splitDocumentValues.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitDocumentValues)).EndInit();
      this.splitDocumentValues.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tabAdminMode)).EndInit();
      this.tabAdminMode.ResumeLayout(false);
      this.pageAdminDocument.ResumeLayout(false);
      this.pageAdminEmail.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).EndInit();
      this.splitContainerControl2.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
      this.splitContainerControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).EndInit();
      this.splitContainerControl3.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
      this.splitContainerControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
      this.splitContainerControl4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lstDocValues)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitExceptions.Panel1)).EndInit();
      this.splitExceptions.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitExceptions.Panel2)).EndInit();
      this.splitExceptions.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitExceptions)).EndInit();
      this.splitExceptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lstExceptions)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtException.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitCheckDb.Panel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitCheckDb.Panel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitCheckDb)).EndInit();
      this.splitCheckDb.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.SplitContainerControl splitDocuments;
    private DevExpress.XtraTreeList.TreeList lstDocuments;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocNumber;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocDocument;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocWorkflow;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocId;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocImportFileName;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit txtError;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocError;
    private DevExpress.XtraEditors.SplitContainerControl splitDocumentValues;
    private DevExpress.XtraTab.XtraTabControl tabAdminMode;
    private DevExpress.XtraTab.XtraTabPage pageAdminDocument;
    private ImageEditor imgPage;
    private DevExpress.XtraTab.XtraTabPage pageAdminEmail;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
    private DevExpress.XtraTreeList.TreeList lstDocValues;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocField;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocFieldName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit txtValue;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocProcessed;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocShowProcessed;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnShowProcessed;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit lblNothing;
    private System.Windows.Forms.Timer timerListErrors;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.PopupMenu popupMenuRightClick;
    private DevExpress.XtraBars.BarButtonItem btnActionRetry;
    private DevExpress.XtraBars.BarButtonItem btnReprocess;
    private DevExpress.XtraBars.BarButtonItem btnSetReprocess;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDocSet;
    private DevExpress.XtraBars.BarButtonItem btnDelete;
    private DevExpress.XtraBars.BarButtonItem btnSaveAs;
    private DevExpress.XtraEditors.SplitContainerControl splitCheckDb;
    private DevExpress.XtraEditors.SplitContainerControl splitExceptions;
    private DevExpress.XtraTreeList.TreeList lstExceptions;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colExcNumber;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colExcDocument;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colExcWorkflow;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colExcId;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colExcImportFileName;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colExcError;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colExcSet;
    private DevExpress.XtraEditors.MemoEdit txtException;
  }
}
