namespace EvlaNia.Controls.MainView
{
    partial class WorkflowsControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.lstActions = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAction = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLabel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnEditActionSettings = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCondition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNextAction = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstNextAction = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colNextActionIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNextActionDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.toolTipControllerCell = new DevExpress.Utils.ToolTipController(this.components);
            this.timerRefreshPanel = new System.Windows.Forms.Timer(this.components);
            this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuActionAdd = new DevExpress.XtraBars.BarSubItem();
            this.btnActionApplyPageProcessing = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionApplySeparation = new DevExpress.XtraBars.BarButtonItem();
            this.mnuActionConvert = new DevExpress.XtraBars.BarSubItem();
            this.btnActionConvertToBw = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConvertToFormat = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConvertToImagePdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConvertToJpg = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionEditVrs = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConvertToMultipageTif = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConvertToPdfA = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConertToPdfMrc = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionEditScalePage = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConvertSetPdfProperties = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionConvertToSearchablePdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionDistribute = new DevExpress.XtraBars.BarButtonItem();
            this.mnuActionEdit = new DevExpress.XtraBars.BarSubItem();
            this.btnActionEditAddDocument = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionEditDeletePage = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionEditDigitalImprinter = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionEditRedact = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionEditSplitBooklets = new DevExpress.XtraBars.BarButtonItem();
            this.mnuActionExport = new DevExpress.XtraBars.BarSubItem();
            this.btnActionExportToAlfresco = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToBox = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToCotranet = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToDocuWare = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToEmail = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToEnadoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToRestApi = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToSap = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToSharePoint = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToWebServer = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExportToWorkflow = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionExtract = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionForwardEmail = new DevExpress.XtraBars.BarButtonItem();
            this.mnuActionImport = new DevExpress.XtraBars.BarSubItem();
            this.btnActionImportEmail = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionImportFromFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionImportFromWebService = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionImportFromWorkflow = new DevExpress.XtraBars.BarButtonItem();
            this.mnuActionMetaServer = new DevExpress.XtraBars.BarSubItem();
            this.btnActionMetaServerDeleteDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionOrganize = new DevExpress.XtraBars.BarButtonItem();
            this.mnuActionRun = new DevExpress.XtraBars.BarSubItem();
            this.btnActionRunPrograms = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionRunTask = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionSeparateAndClassify = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionSeparateDocument = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionValidate = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionDuplicate = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuHighlight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnActionHighlight0 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight3 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight4 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight5 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight6 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlight7 = new DevExpress.XtraBars.BarButtonItem();
            this.btnActionHighlightStop = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnActionRepeat = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.lstActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditActionSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstNextAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHighlight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // lstActions
            // 
            this.lstActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstActions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colAction,
            this.colLabel,
            this.colSettings,
            this.colSetup,
            this.colCondition,
            this.colNextAction,
            this.colNextActionIndex,
            this.colNextActionDescription});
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
            this.lstActions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnEditActionSettings,
            this.lstNextAction,
            this.lblNothing});
            this.lstActions.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.lstActions.Size = new System.Drawing.Size(600, 329);
            this.lstActions.TabIndex = 7;
            this.lstActions.ToolTipController = this.toolTipControllerCell;
            this.lstActions.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstActions_CustomNodeCellEdit);
            this.lstActions.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstActions_NodeCellStyle);
            this.lstActions.ShownEditor += new System.EventHandler(this.lstActions_ShownEditor);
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
            // colLabel
            // 
            this.colLabel.Caption = "Action";
            this.colLabel.FieldName = "Action";
            this.colLabel.Name = "colLabel";
            this.colLabel.OptionsColumn.AllowEdit = false;
            this.colLabel.OptionsColumn.AllowMove = false;
            this.colLabel.OptionsColumn.AllowSort = false;
            this.colLabel.OptionsColumn.ReadOnly = true;
            this.colLabel.OptionsFilter.AllowFilter = false;
            this.colLabel.Visible = true;
            this.colLabel.VisibleIndex = 1;
            this.colLabel.Width = 89;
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
            this.colSettings.VisibleIndex = 2;
            this.colSettings.Width = 231;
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
            this.colSetup.VisibleIndex = 3;
            this.colSetup.Width = 24;
            // 
            // btnEditActionSettings
            // 
            this.btnEditActionSettings.AutoHeight = false;
            editorButtonImageOptions1.Image = global::EvlaNia.Properties.Resources.ActionSetup_14;
            toolTipItem2.Text = "Setup";
            superToolTip1.Items.Add(toolTipItem2);
            this.btnEditActionSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnEditActionSettings.Name = "btnEditActionSettings";
            this.btnEditActionSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditActionSettings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditActionSettings_ButtonClick);
            // 
            // colCondition
            // 
            this.colCondition.Caption = "Condition";
            this.colCondition.FieldName = "Condition";
            this.colCondition.Name = "colCondition";
            this.colCondition.OptionsColumn.AllowEdit = false;
            this.colCondition.OptionsColumn.AllowMove = false;
            this.colCondition.OptionsColumn.AllowSort = false;
            this.colCondition.OptionsColumn.ReadOnly = true;
            this.colCondition.OptionsFilter.AllowFilter = false;
            this.colCondition.Visible = true;
            this.colCondition.VisibleIndex = 4;
            this.colCondition.Width = 68;
            // 
            // colNextAction
            // 
            this.colNextAction.Caption = "Next action";
            this.colNextAction.ColumnEdit = this.lstNextAction;
            this.colNextAction.FieldName = "Next action";
            this.colNextAction.Name = "colNextAction";
            this.colNextAction.OptionsColumn.AllowMove = false;
            this.colNextAction.OptionsColumn.AllowSort = false;
            this.colNextAction.OptionsFilter.AllowFilter = false;
            this.colNextAction.Visible = true;
            this.colNextAction.VisibleIndex = 5;
            this.colNextAction.Width = 68;
            // 
            // lstNextAction
            // 
            this.lstNextAction.AutoHeight = false;
            this.lstNextAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstNextAction.DropDownRows = 15;
            this.lstNextAction.Name = "lstNextAction";
            this.lstNextAction.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstNextAction.SelectedIndexChanged += new System.EventHandler(this.lstNextAction_SelectedIndexChanged);
            // 
            // colNextActionIndex
            // 
            this.colNextActionIndex.Name = "colNextActionIndex";
            this.colNextActionIndex.OptionsColumn.AllowEdit = false;
            this.colNextActionIndex.OptionsColumn.AllowMove = false;
            this.colNextActionIndex.OptionsColumn.AllowSort = false;
            this.colNextActionIndex.OptionsColumn.ReadOnly = true;
            this.colNextActionIndex.OptionsFilter.AllowFilter = false;
            // 
            // colNextActionDescription
            // 
            this.colNextActionDescription.Caption = "Description";
            this.colNextActionDescription.FieldName = "Description";
            this.colNextActionDescription.Name = "colNextActionDescription";
            this.colNextActionDescription.OptionsColumn.AllowEdit = false;
            this.colNextActionDescription.OptionsColumn.AllowMove = false;
            this.colNextActionDescription.OptionsColumn.AllowSort = false;
            this.colNextActionDescription.OptionsFilter.AllowFilter = false;
            this.colNextActionDescription.Visible = true;
            this.colNextActionDescription.VisibleIndex = 6;
            this.colNextActionDescription.Width = 88;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionDuplicate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight, true)});
            this.popupMenuRightClick.Manager = this.barManager;
            this.popupMenuRightClick.Name = "popupMenuRightClick";
            // 
            // mnuActionAdd
            // 
            this.mnuActionAdd.Caption = "Add";
            this.mnuActionAdd.Id = 1;
            this.mnuActionAdd.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionAdd_16;
            this.mnuActionAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionApplyPageProcessing),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionApplySeparation),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionConvert),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionDistribute),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExtract),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionForwardEmail),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionMetaServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionOrganize),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionRepeat),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActionRun),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionSeparateAndClassify),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionSeparateDocument),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionValidate)});
            this.mnuActionAdd.Name = "mnuActionAdd";
            // 
            // btnActionApplyPageProcessing
            // 
            this.btnActionApplyPageProcessing.Caption = "Apply Page Processing Only";
            this.btnActionApplyPageProcessing.Id = 92;
            this.btnActionApplyPageProcessing.Name = "btnActionApplyPageProcessing";
            this.btnActionApplyPageProcessing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionApplyPageProcessing_ItemClick);
            // 
            // btnActionApplySeparation
            // 
            this.btnActionApplySeparation.Caption = "Apply Separation && Page Processing";
            this.btnActionApplySeparation.Id = 90;
            this.btnActionApplySeparation.Name = "btnActionApplySeparation";
            this.btnActionApplySeparation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionApplySeparation_ItemClick);
            // 
            // mnuActionConvert
            // 
            this.mnuActionConvert.Caption = "Convert";
            this.mnuActionConvert.Id = 4;
            this.mnuActionConvert.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertToBw),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertToFormat),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertToImagePdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertToJpg),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEditVrs),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertToMultipageTif),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertToPdfA),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConertToPdfMrc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEditScalePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertSetPdfProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionConvertToSearchablePdf)});
            this.mnuActionConvert.Name = "mnuActionConvert";
            // 
            // btnActionConvertToBw
            // 
            this.btnActionConvertToBw.Caption = "to Black and White";
            this.btnActionConvertToBw.Id = 34;
            this.btnActionConvertToBw.Name = "btnActionConvertToBw";
            this.btnActionConvertToBw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToBw_ItemClick);
            // 
            // btnActionConvertToFormat
            // 
            this.btnActionConvertToFormat.Caption = "to Format";
            this.btnActionConvertToFormat.Enabled = false;
            this.btnActionConvertToFormat.Id = 15;
            this.btnActionConvertToFormat.Name = "btnActionConvertToFormat";
            this.btnActionConvertToFormat.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnActionConvertToFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToFormat_ItemClick);
            // 
            // btnActionConvertToImagePdf
            // 
            this.btnActionConvertToImagePdf.Caption = "to Image PDF";
            this.btnActionConvertToImagePdf.Id = 94;
            this.btnActionConvertToImagePdf.Name = "btnActionConvertToImagePdf";
            this.btnActionConvertToImagePdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToImagePdf_ItemClick);
            // 
            // btnActionConvertToJpg
            // 
            this.btnActionConvertToJpg.Caption = "to JPG";
            this.btnActionConvertToJpg.Id = 70;
            this.btnActionConvertToJpg.Name = "btnActionConvertToJpg";
            this.btnActionConvertToJpg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToJpg_ItemClick);
            // 
            // btnActionEditVrs
            // 
            this.btnActionEditVrs.Caption = "Galtarix VRS";
            this.btnActionEditVrs.Id = 32;
            this.btnActionEditVrs.Name = "btnActionEditVrs";
            this.btnActionEditVrs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionEditVrs_ItemClick);
            // 
            // btnActionConvertToMultipageTif
            // 
            this.btnActionConvertToMultipageTif.Caption = "to Multipage TIF";
            this.btnActionConvertToMultipageTif.Id = 35;
            this.btnActionConvertToMultipageTif.Name = "btnActionConvertToMultipageTif";
            this.btnActionConvertToMultipageTif.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToMultipageTif_ItemClick);
            // 
            // btnActionConvertToPdfA
            // 
            this.btnActionConvertToPdfA.Caption = "to PDF/A";
            this.btnActionConvertToPdfA.Id = 33;
            this.btnActionConvertToPdfA.Name = "btnActionConvertToPdfA";
            this.btnActionConvertToPdfA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToPdfA_ItemClick);
            // 
            // btnActionConertToPdfMrc
            // 
            this.btnActionConertToPdfMrc.Caption = "to PDF MRC";
            this.btnActionConertToPdfMrc.Id = 38;
            this.btnActionConertToPdfMrc.Name = "btnActionConertToPdfMrc";
            this.btnActionConertToPdfMrc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToPdfMrc_ItemClick);
            // 
            // btnActionEditScalePage
            // 
            this.btnActionEditScalePage.Caption = "Scale Page(s)";
            this.btnActionEditScalePage.Id = 18;
            this.btnActionEditScalePage.Name = "btnActionEditScalePage";
            this.btnActionEditScalePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionEditScalePage_ItemClick);
            // 
            // btnActionConvertSetPdfProperties
            // 
            this.btnActionConvertSetPdfProperties.Caption = "Set PDF Properties";
            this.btnActionConvertSetPdfProperties.Id = 81;
            this.btnActionConvertSetPdfProperties.Name = "btnActionConvertSetPdfProperties";
            this.btnActionConvertSetPdfProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertSetPdfProperties_ItemClick);
            // 
            // btnActionConvertToSearchablePdf
            // 
            this.btnActionConvertToSearchablePdf.Caption = "to Searchable PDF";
            this.btnActionConvertToSearchablePdf.Id = 16;
            this.btnActionConvertToSearchablePdf.Name = "btnActionConvertToSearchablePdf";
            this.btnActionConvertToSearchablePdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionConvertToSearchablePdf_ItemClick);
            // 
            // btnActionDistribute
            // 
            this.btnActionDistribute.Caption = "Distribute";
            this.btnActionDistribute.Id = 26;
            this.btnActionDistribute.Name = "btnActionDistribute";
            this.btnActionDistribute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionDistribute_ItemClick);
            // 
            // mnuActionEdit
            // 
            this.mnuActionEdit.Caption = "Edit";
            this.mnuActionEdit.Id = 5;
            this.mnuActionEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEditAddDocument),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEditDeletePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEditDigitalImprinter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEditRedact),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionEditSplitBooklets)});
            this.mnuActionEdit.Name = "mnuActionEdit";
            // 
            // btnActionEditAddDocument
            // 
            this.btnActionEditAddDocument.Caption = "Add External Documents";
            this.btnActionEditAddDocument.Id = 36;
            this.btnActionEditAddDocument.Name = "btnActionEditAddDocument";
            this.btnActionEditAddDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionEditAddDocument_ItemClick);
            // 
            // btnActionEditDeletePage
            // 
            this.btnActionEditDeletePage.Caption = "Delete Page(s)";
            this.btnActionEditDeletePage.Id = 17;
            this.btnActionEditDeletePage.Name = "btnActionEditDeletePage";
            this.btnActionEditDeletePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionEditDeletePage_ItemClick);
            // 
            // btnActionEditDigitalImprinter
            // 
            this.btnActionEditDigitalImprinter.Caption = "Digital Imprinter";
            this.btnActionEditDigitalImprinter.Id = 100;
            this.btnActionEditDigitalImprinter.Name = "btnActionEditDigitalImprinter";
            this.btnActionEditDigitalImprinter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionEditDigitalImprinter_ItemClick);
            // 
            // btnActionEditRedact
            // 
            this.btnActionEditRedact.Caption = "Redact";
            this.btnActionEditRedact.Id = 119;
            this.btnActionEditRedact.Name = "btnActionEditRedact";
            this.btnActionEditRedact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionEditRedact_ItemClick);
            // 
            // btnActionEditSplitBooklets
            // 
            this.btnActionEditSplitBooklets.Caption = "Split Booklets";
            this.btnActionEditSplitBooklets.Id = 73;
            this.btnActionEditSplitBooklets.Name = "btnActionEditSplitBooklets";
            this.btnActionEditSplitBooklets.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionEditSplitBooklets_ItemClick);
            // 
            // mnuActionExport
            // 
            this.mnuActionExport.Caption = "Export";
            this.mnuActionExport.Id = 6;
            this.mnuActionExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToAlfresco),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToBox),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToCotranet),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToDocuWare),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToEmail),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToEnadoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToRestApi),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToSap),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToSharePoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToWebServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionExportToWorkflow)});
            this.mnuActionExport.Name = "mnuActionExport";
            // 
            // btnActionExportToAlfresco
            // 
            this.btnActionExportToAlfresco.Caption = "to Alfresco";
            this.btnActionExportToAlfresco.Id = 29;
            this.btnActionExportToAlfresco.Name = "btnActionExportToAlfresco";
            this.btnActionExportToAlfresco.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToAlfresco_ItemClick);
            // 
            // btnActionExportToBox
            // 
            this.btnActionExportToBox.Caption = "to Box";
            this.btnActionExportToBox.Id = 37;
            this.btnActionExportToBox.Name = "btnActionExportToBox";
            this.btnActionExportToBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToBox_ItemClick);
            // 
            // btnActionExportToCotranet
            // 
            this.btnActionExportToCotranet.Caption = "to Cotranet";
            this.btnActionExportToCotranet.Id = 106;
            this.btnActionExportToCotranet.Name = "btnActionExportToCotranet";
            this.btnActionExportToCotranet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToCotranet_ItemClick);
            // 
            // btnActionExportToDatabase
            // 
            this.btnActionExportToDatabase.Caption = "to Database";
            this.btnActionExportToDatabase.Id = 19;
            this.btnActionExportToDatabase.Name = "btnActionExportToDatabase";
            this.btnActionExportToDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToDatabase_ItemClick);
            // 
            // btnActionExportToDocuWare
            // 
            this.btnActionExportToDocuWare.Caption = "to DocuWare";
            this.btnActionExportToDocuWare.Id = 31;
            this.btnActionExportToDocuWare.Name = "btnActionExportToDocuWare";
            this.btnActionExportToDocuWare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToDocuWare_ItemClick);
            // 
            // btnActionExportToEmail
            // 
            this.btnActionExportToEmail.Caption = "to Email";
            this.btnActionExportToEmail.Id = 20;
            this.btnActionExportToEmail.Name = "btnActionExportToEmail";
            this.btnActionExportToEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToEmail_ItemClick);
            // 
            // btnActionExportToEnadoc
            // 
            this.btnActionExportToEnadoc.Caption = "to Enadoc";
            this.btnActionExportToEnadoc.Id = 39;
            this.btnActionExportToEnadoc.Name = "btnActionExportToEnadoc";
            this.btnActionExportToEnadoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToEnadoc_ItemClick);
            // 
            // btnActionExportToFolder
            // 
            this.btnActionExportToFolder.Caption = "to Folder";
            this.btnActionExportToFolder.Id = 21;
            this.btnActionExportToFolder.Name = "btnActionExportToFolder";
            this.btnActionExportToFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToFolder_ItemClick);
            // 
            // btnActionExportToRestApi
            // 
            this.btnActionExportToRestApi.Caption = "to REST API";
            this.btnActionExportToRestApi.Id = 115;
            this.btnActionExportToRestApi.Name = "btnActionExportToRestApi";
            this.btnActionExportToRestApi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToRestApi_ItemClick);
            // 
            // btnActionExportToSap
            // 
            this.btnActionExportToSap.Caption = "to SAP R/3";
            this.btnActionExportToSap.Id = 28;
            this.btnActionExportToSap.Name = "btnActionExportToSap";
            this.btnActionExportToSap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToSap_ItemClick);
            // 
            // btnActionExportToSharePoint
            // 
            this.btnActionExportToSharePoint.Caption = "to SharePoint";
            this.btnActionExportToSharePoint.Id = 30;
            this.btnActionExportToSharePoint.Name = "btnActionExportToSharePoint";
            this.btnActionExportToSharePoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToSharePoint_ItemClick);
            // 
            // btnActionExportToWebServer
            // 
            this.btnActionExportToWebServer.Caption = "to Web Server";
            this.btnActionExportToWebServer.Id = 87;
            this.btnActionExportToWebServer.Name = "btnActionExportToWebServer";
            this.btnActionExportToWebServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToWebServer_ItemClick);
            // 
            // btnActionExportToWorkflow
            // 
            this.btnActionExportToWorkflow.Caption = "to Workflow";
            this.btnActionExportToWorkflow.Id = 24;
            this.btnActionExportToWorkflow.Name = "btnActionExportToWorkflow";
            this.btnActionExportToWorkflow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExportToWorkflow_ItemClick);
            // 
            // btnActionExtract
            // 
            this.btnActionExtract.Caption = "Extract";
            this.btnActionExtract.Id = 7;
            this.btnActionExtract.Name = "btnActionExtract";
            this.btnActionExtract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionExtract_ItemClick);
            // 
            // btnActionForwardEmail
            // 
            this.btnActionForwardEmail.Caption = "Forward Email";
            this.btnActionForwardEmail.Id = 8;
            this.btnActionForwardEmail.Name = "btnActionForwardEmail";
            this.btnActionForwardEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionForwardEmail_ItemClick);
            // 
            // mnuActionImport
            // 
            this.mnuActionImport.Caption = "Import";
            this.mnuActionImport.Id = 10;
            this.mnuActionImport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionImportEmail),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionImportFromFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionImportFromWebService),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionImportFromWorkflow)});
            this.mnuActionImport.Name = "mnuActionImport";
            // 
            // btnActionImportEmail
            // 
            this.btnActionImportEmail.Caption = "Email";
            this.btnActionImportEmail.Id = 22;
            this.btnActionImportEmail.Name = "btnActionImportEmail";
            this.btnActionImportEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionImportEmail_ItemClick);
            // 
            // btnActionImportFromFolder
            // 
            this.btnActionImportFromFolder.Caption = "from Folder";
            this.btnActionImportFromFolder.Id = 23;
            this.btnActionImportFromFolder.Name = "btnActionImportFromFolder";
            this.btnActionImportFromFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionImportFromFolder_ItemClick);
            // 
            // btnActionImportFromWebService
            // 
            this.btnActionImportFromWebService.Caption = "From Web Service";
            this.btnActionImportFromWebService.Id = 97;
            this.btnActionImportFromWebService.Name = "btnActionImportFromWebService";
            this.btnActionImportFromWebService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionImportFromWebService_ItemClick);
            // 
            // btnActionImportFromWorkflow
            // 
            this.btnActionImportFromWorkflow.Caption = "from Workflow";
            this.btnActionImportFromWorkflow.Id = 25;
            this.btnActionImportFromWorkflow.Name = "btnActionImportFromWorkflow";
            this.btnActionImportFromWorkflow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionImportFromWorkflow_ItemClick);
            // 
            // mnuActionMetaServer
            // 
            this.mnuActionMetaServer.Caption = "MetaServer";
            this.mnuActionMetaServer.Id = 112;
            this.mnuActionMetaServer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionMetaServerDeleteDatabase)});
            this.mnuActionMetaServer.Name = "mnuActionMetaServer";
            // 
            // btnActionMetaServerDeleteDatabase
            // 
            this.btnActionMetaServerDeleteDatabase.Caption = "Delete Database";
            this.btnActionMetaServerDeleteDatabase.Id = 113;
            this.btnActionMetaServerDeleteDatabase.Name = "btnActionMetaServerDeleteDatabase";
            this.btnActionMetaServerDeleteDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionMetaServerDeleteDatabase_ItemClick);
            // 
            // btnActionOrganize
            // 
            this.btnActionOrganize.Caption = "Organize";
            this.btnActionOrganize.Id = 11;
            this.btnActionOrganize.Name = "btnActionOrganize";
            this.btnActionOrganize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionOrganize_ItemClick);
            // 
            // mnuActionRun
            // 
            this.mnuActionRun.Caption = "Run";
            this.mnuActionRun.Id = 102;
            this.mnuActionRun.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionRunPrograms),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionRunTask)});
            this.mnuActionRun.Name = "mnuActionRun";
            // 
            // btnActionRunPrograms
            // 
            this.btnActionRunPrograms.Caption = "Programs";
            this.btnActionRunPrograms.Id = 82;
            this.btnActionRunPrograms.Name = "btnActionRunPrograms";
            this.btnActionRunPrograms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionRunPrograms_ItemClick);
            // 
            // btnActionRunTask
            // 
            this.btnActionRunTask.Caption = "Task";
            this.btnActionRunTask.Id = 103;
            this.btnActionRunTask.Name = "btnActionRunTask";
            this.btnActionRunTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionRunTask_ItemClick);
            // 
            // btnActionSeparateAndClassify
            // 
            this.btnActionSeparateAndClassify.Caption = "Separate && Classify";
            this.btnActionSeparateAndClassify.Id = 108;
            this.btnActionSeparateAndClassify.Name = "btnActionSeparateAndClassify";
            this.btnActionSeparateAndClassify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionSeparateAndClassify_ItemClick);
            // 
            // btnActionSeparateDocument
            // 
            this.btnActionSeparateDocument.Caption = "Separate Document / Process Page";
            this.btnActionSeparateDocument.Id = 12;
            this.btnActionSeparateDocument.Name = "btnActionSeparateDocument";
            this.btnActionSeparateDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionSeparateDocument_ItemClick);
            // 
            // btnActionValidate
            // 
            this.btnActionValidate.Caption = "Validate";
            this.btnActionValidate.Id = 13;
            this.btnActionValidate.Name = "btnActionValidate";
            this.btnActionValidate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionValidate_ItemClick);
            // 
            // btnActionDuplicate
            // 
            this.btnActionDuplicate.Caption = "Duplicate";
            this.btnActionDuplicate.Id = 0;
            this.btnActionDuplicate.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionDuplicate_16;
            this.btnActionDuplicate.Name = "btnActionDuplicate";
            this.btnActionDuplicate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkflowsActionDuplicate_ItemClick);
            // 
            // btnActionEdit
            // 
            this.btnActionEdit.Caption = "Setup";
            this.btnActionEdit.Id = 2;
            this.btnActionEdit.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionSetup_16;
            this.btnActionEdit.Name = "btnActionEdit";
            this.btnActionEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkflowsActionEdit_ItemClick);
            // 
            // btnActionDelete
            // 
            this.btnActionDelete.Caption = "Delete";
            this.btnActionDelete.Id = 3;
            this.btnActionDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionDelete_16;
            this.btnActionDelete.Name = "btnActionDelete";
            this.btnActionDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkflowsActionDelete_ItemClick);
            // 
            // btnActionMoveUp
            // 
            this.btnActionMoveUp.Caption = "Move Up";
            this.btnActionMoveUp.Id = 76;
            this.btnActionMoveUp.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionMoveUp_16;
            this.btnActionMoveUp.Name = "btnActionMoveUp";
            this.btnActionMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkflowsActionMoveUp_ItemClick);
            // 
            // btnActionMoveDown
            // 
            this.btnActionMoveDown.Caption = "Move Down";
            this.btnActionMoveDown.Id = 77;
            this.btnActionMoveDown.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionMoveDown_16;
            this.btnActionMoveDown.Name = "btnActionMoveDown";
            this.btnActionMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkflowsActionMoveDown_ItemClick);
            // 
            // btnActionHighlight
            // 
            this.btnActionHighlight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            this.btnActionHighlight.Caption = "Highlight";
            this.btnActionHighlight.DropDownControl = this.popupMenuHighlight;
            this.btnActionHighlight.Id = 57;
            this.btnActionHighlight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlight1_16;
            this.btnActionHighlight.Name = "btnActionHighlight";
            this.btnActionHighlight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight_ItemClick);
            // 
            // popupMenuHighlight
            // 
            this.popupMenuHighlight.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight0),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight3),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight4),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight5),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight6),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlight7),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnActionHighlightStop, true)});
            this.popupMenuHighlight.Manager = this.barManager;
            this.popupMenuHighlight.Name = "popupMenuHighlight";
            this.popupMenuHighlight.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuHighlight_BeforePopup);
            // 
            // btnActionHighlight0
            // 
            this.btnActionHighlight0.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight0.Caption = "None";
            this.btnActionHighlight0.Id = 41;
            this.btnActionHighlight0.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor0_16;
            this.btnActionHighlight0.Name = "btnActionHighlight0";
            this.btnActionHighlight0.Tag = "0";
            this.btnActionHighlight0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight0_ItemClick);
            // 
            // btnActionHighlight1
            // 
            this.btnActionHighlight1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight1.Caption = "Yellow";
            this.btnActionHighlight1.Id = 42;
            this.btnActionHighlight1.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor1_16;
            this.btnActionHighlight1.Name = "btnActionHighlight1";
            this.btnActionHighlight1.Tag = "1";
            this.btnActionHighlight1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight1_ItemClick);
            // 
            // btnActionHighlight2
            // 
            this.btnActionHighlight2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight2.Caption = "Green";
            this.btnActionHighlight2.Id = 44;
            this.btnActionHighlight2.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor2_16;
            this.btnActionHighlight2.Name = "btnActionHighlight2";
            this.btnActionHighlight2.Tag = "2";
            this.btnActionHighlight2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight2_ItemClick);
            // 
            // btnActionHighlight3
            // 
            this.btnActionHighlight3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight3.Caption = "Blue";
            this.btnActionHighlight3.Id = 45;
            this.btnActionHighlight3.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor3_16;
            this.btnActionHighlight3.Name = "btnActionHighlight3";
            this.btnActionHighlight3.Tag = "3";
            this.btnActionHighlight3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight3_ItemClick);
            // 
            // btnActionHighlight4
            // 
            this.btnActionHighlight4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight4.Caption = "Violet";
            this.btnActionHighlight4.Id = 46;
            this.btnActionHighlight4.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor4_16;
            this.btnActionHighlight4.Name = "btnActionHighlight4";
            this.btnActionHighlight4.Tag = "4";
            this.btnActionHighlight4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight4_ItemClick);
            // 
            // btnActionHighlight5
            // 
            this.btnActionHighlight5.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight5.Caption = "Red";
            this.btnActionHighlight5.Id = 47;
            this.btnActionHighlight5.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor5_16;
            this.btnActionHighlight5.Name = "btnActionHighlight5";
            this.btnActionHighlight5.Tag = "5";
            this.btnActionHighlight5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight5_ItemClick);
            // 
            // btnActionHighlight6
            // 
            this.btnActionHighlight6.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight6.Caption = "Orange";
            this.btnActionHighlight6.Id = 48;
            this.btnActionHighlight6.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor6_16;
            this.btnActionHighlight6.Name = "btnActionHighlight6";
            this.btnActionHighlight6.Tag = "6";
            this.btnActionHighlight6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight6_ItemClick);
            // 
            // btnActionHighlight7
            // 
            this.btnActionHighlight7.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnActionHighlight7.Caption = "Grey";
            this.btnActionHighlight7.Id = 49;
            this.btnActionHighlight7.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor7_16;
            this.btnActionHighlight7.Name = "btnActionHighlight7";
            this.btnActionHighlight7.Tag = "7";
            this.btnActionHighlight7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlight7_ItemClick);
            // 
            // btnActionHighlightStop
            // 
            this.btnActionHighlightStop.Caption = "Stop Highlighting";
            this.btnActionHighlightStop.Id = 60;
            this.btnActionHighlightStop.Name = "btnActionHighlightStop";
            this.btnActionHighlightStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionHighlightStop_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnActionDuplicate,
            this.mnuActionAdd,
            this.btnActionEdit,
            this.btnActionDelete,
            this.mnuActionConvert,
            this.mnuActionEdit,
            this.mnuActionExport,
            this.btnActionExtract,
            this.btnActionForwardEmail,
            this.mnuActionImport,
            this.btnActionOrganize,
            this.btnActionSeparateDocument,
            this.btnActionValidate,
            this.btnActionConvertToFormat,
            this.btnActionConvertToSearchablePdf,
            this.btnActionEditDeletePage,
            this.btnActionEditScalePage,
            this.btnActionExportToDatabase,
            this.btnActionExportToEmail,
            this.btnActionExportToFolder,
            this.btnActionImportEmail,
            this.btnActionImportFromFolder,
            this.btnActionExportToWorkflow,
            this.btnActionImportFromWorkflow,
            this.btnActionDistribute,
            this.btnActionExportToSap,
            this.btnActionExportToAlfresco,
            this.btnActionExportToSharePoint,
            this.btnActionExportToDocuWare,
            this.btnActionEditVrs,
            this.btnActionConvertToPdfA,
            this.btnActionConvertToBw,
            this.btnActionConvertToMultipageTif,
            this.btnActionEditAddDocument,
            this.btnActionExportToBox,
            this.btnActionConertToPdfMrc,
            this.btnActionExportToEnadoc,
            this.btnActionHighlight0,
            this.btnActionHighlight1,
            this.btnActionHighlight2,
            this.btnActionHighlight3,
            this.btnActionHighlight4,
            this.btnActionHighlight5,
            this.btnActionHighlight6,
            this.btnActionHighlight7,
            this.btnActionHighlight,
            this.btnActionHighlightStop,
            this.btnActionConvertToJpg,
            this.btnActionEditSplitBooklets,
            this.btnActionMoveUp,
            this.btnActionMoveDown,
            this.btnActionConvertSetPdfProperties,
            this.btnActionRunPrograms,
            this.btnActionExportToWebServer,
            this.btnActionApplySeparation,
            this.btnActionApplyPageProcessing,
            this.btnActionConvertToImagePdf,
            this.btnActionImportFromWebService,
            this.btnActionEditDigitalImprinter,
            this.mnuActionRun,
            this.btnActionRunTask,
            this.btnActionExportToCotranet,
            this.btnActionSeparateAndClassify,
            this.mnuActionMetaServer,
            this.btnActionMetaServerDeleteDatabase,
            this.btnActionExportToRestApi,
            this.btnActionEditRedact,
            this.btnActionRepeat});
            this.barManager.MaxItemId = 123;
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
            // btnActionRepeat
            // 
            this.btnActionRepeat.Caption = "Repeat";
            this.btnActionRepeat.Id = 122;
            this.btnActionRepeat.Name = "btnActionRepeat";
            this.btnActionRepeat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnActionRepeat_ItemClick);
            // 
            // WorkflowsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstActions);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WorkflowsControl";
            this.Size = new System.Drawing.Size(600, 330);
            this.SizeChanged += new System.EventHandler(this.WorkflowsControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.lstActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditActionSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstNextAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHighlight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
