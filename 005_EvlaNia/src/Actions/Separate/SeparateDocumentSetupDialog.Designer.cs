namespace EvlaNia.Actions.Separate
{
    partial class SeparateDocumentSetupDialog
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeparateDocumentSetupDialog));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.splitResult = new DevExpress.XtraEditors.SplitContainerControl();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleExtractBarcode = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRuleExtract = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleExtractMark = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleExtractText = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleExtractAzure = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleExtractAzureForm = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleExtractTextHiAcc = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRuleEdit = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleEditRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleEditReplaceText = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleEditReserve = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleEditSetFieldValue = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRuleCalculate = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleEditCalcDate = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleEditCalcNumber = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleEditCalcTimeSpan = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRuleFind = new DevExpress.XtraBars.BarSubItem();
            this.mnuRuleFindLine = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleFindLineWithLineNumber = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFindLineWithMask = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFindNumber = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFindSelectedText = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFindWithRegEx = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRuleFindWord = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleFindWordWithConfidence = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFindWordWithMask = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFindWordWithType = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRuleFindWordGroup = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleFindWordGroupWithMask = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLookup = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleFindLookupDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleTestToThis = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleTestAll = new DevExpress.XtraBars.BarButtonItem();
            this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
            this.mnuRuleFormat = new DevExpress.XtraBars.BarSubItem();
            this.btnRuleFormatChangeCase = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFormatDateAndTime = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFormatNumber = new DevExpress.XtraBars.BarButtonItem();
            this.btnRuleFormatText = new DevExpress.XtraBars.BarButtonItem();
            this.popTestUpTo = new DevExpress.XtraBars.BarButtonItem();
            this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
            this.grpPage = new DevExpress.XtraEditors.LabelControl();
            this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
            this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
            this.grpDocument = new DevExpress.XtraEditors.LabelControl();
            this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
            this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
            this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.imgPage = new EvlaNia.Controls.ImageEditor();
            this.grpEditing = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lstDeletePage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstRotatePageField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDeletePage = new DevExpress.XtraEditors.LabelControl();
            this.lblRotatePage = new DevExpress.XtraEditors.LabelControl();
            this.panelDeletePage = new DevExpress.XtraEditors.PanelControl();
            this.lstDeletePageField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstDeletePageCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpSeparation = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lstSeparator2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSeparator2 = new DevExpress.XtraEditors.LabelControl();
            this.panelSeparateNPage2 = new DevExpress.XtraEditors.PanelControl();
            this.lblSeparateCount2 = new DevExpress.XtraEditors.LabelControl();
            this.txtSeparatePageCount2 = new DevExpress.XtraEditors.SpinEdit();
            this.panelSeparator2 = new DevExpress.XtraEditors.PanelControl();
            this.lstSeparatorField2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstSeparatorCondition2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstAfterSeparator2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAfterSeparator2 = new DevExpress.XtraEditors.LabelControl();
            this.lstSeparator1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSeparator1 = new DevExpress.XtraEditors.LabelControl();
            this.panelSeparateNPage1 = new DevExpress.XtraEditors.PanelControl();
            this.lblSeparateCount1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSeparatePageCount1 = new DevExpress.XtraEditors.SpinEdit();
            this.panelSeparator1 = new DevExpress.XtraEditors.PanelControl();
            this.lstSeparatorField1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstSeparatorCondition1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstAfterSeparator1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAfterSeparator1 = new DevExpress.XtraEditors.LabelControl();
            this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine();
            this.grpRules = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnRuleAdd = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRuleEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnRuleTestTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnRuleDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnRuleMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnRuleDuplicate = new DevExpress.XtraEditors.SimpleButton();
            this.btnRuleMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.lstRules = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRule = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnEditSetup = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.grpOrganizer = new DevExpress.XtraEditors.LabelControl();
            this.verticalLine6 = new EvlaNia.Controls.VerticalLine();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnTest = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuTest = new DevExpress.XtraBars.PopupMenu(this.components);
            this.verticalLine4 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
            this.grpTest = new DevExpress.XtraEditors.LabelControl();
            this.grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lblRotation = new DevExpress.XtraEditors.LabelControl();
            this.txtRotation = new DevExpress.XtraEditors.TextEdit();
            this.lblIsDeletePage = new DevExpress.XtraEditors.LabelControl();
            this.txtIsDeletePage = new DevExpress.XtraEditors.TextEdit();
            this.lblIsSeparator = new DevExpress.XtraEditors.LabelControl();
            this.txtIsSeparator = new DevExpress.XtraEditors.TextEdit();
            this.lstValues = new DevExpress.XtraTreeList.TreeList();
            this.colFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOriginalValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colProcessedValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colShowProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnShowProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
            this.mnuPasteRules = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).BeginInit();
            this.splitResult.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).BeginInit();
            this.splitResult.Panel2.SuspendLayout();
            this.splitResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
            this.lstMruContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
            this.splitSettings.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
            this.splitSettings.Panel2.SuspendLayout();
            this.splitSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
            this.grpViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpEditing)).BeginInit();
            this.grpEditing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeletePage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRotatePageField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDeletePage)).BeginInit();
            this.panelDeletePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeletePageField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeletePageCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSeparation)).BeginInit();
            this.grpSeparation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparator2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparateNPage2)).BeginInit();
            this.panelSeparateNPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparatePageCount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparator2)).BeginInit();
            this.panelSeparator2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorCondition2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAfterSeparator2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparator1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparateNPage1)).BeginInit();
            this.panelSeparateNPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparatePageCount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparator1)).BeginInit();
            this.panelSeparator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorCondition1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAfterSeparator1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRules)).BeginInit();
            this.grpRules.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
            this.grpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDeletePage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(747, 526);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(654, 526);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // splitResult
            // 
            this.splitResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitResult.Location = new System.Drawing.Point(0, 0);
            this.splitResult.Name = "splitResult";
            // 
            // splitResult.Panel1
            // 
            this.splitResult.Panel1.Controls.Add(this.tipDescription);
            this.splitResult.Panel1.Controls.Add(this.txtDescription);
            this.splitResult.Panel1.Controls.Add(this.lblDescription);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentGoTo);
            this.splitResult.Panel1.Controls.Add(this.lstMruContainer);
            this.splitResult.Panel1.Controls.Add(this.btnDirectory);
            this.splitResult.Panel1.Controls.Add(this.lblFile);
            this.splitResult.Panel1.Controls.Add(this.lstFile);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentLast);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentFirst);
            this.splitResult.Panel1.Controls.Add(this.grpPage);
            this.splitResult.Panel1.Controls.Add(this.verticalLine2);
            this.splitResult.Panel1.Controls.Add(this.btnPageGoTo);
            this.splitResult.Panel1.Controls.Add(this.btnPageLast);
            this.splitResult.Panel1.Controls.Add(this.btnPageNext);
            this.splitResult.Panel1.Controls.Add(this.btnPagePrevious);
            this.splitResult.Panel1.Controls.Add(this.grpDocument);
            this.splitResult.Panel1.Controls.Add(this.btnPageFirst);
            this.splitResult.Panel1.Controls.Add(this.verticalLine1);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentNext);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentPrevious);
            this.splitResult.Panel1.Controls.Add(this.splitSettings);
            this.splitResult.Panel1.Text = "Panel1";
            // 
            // splitResult.Panel2
            // 
            this.splitResult.Panel2.Controls.Add(this.grpOrganizer);
            this.splitResult.Panel2.Controls.Add(this.verticalLine6);
            this.splitResult.Panel2.Controls.Add(this.btnPreview);
            this.splitResult.Panel2.Controls.Add(this.btnTest);
            this.splitResult.Panel2.Controls.Add(this.verticalLine4);
            this.splitResult.Panel2.Controls.Add(this.verticalLine3);
            this.splitResult.Panel2.Controls.Add(this.grpTest);
            this.splitResult.Panel2.Controls.Add(this.grpResult);
            this.splitResult.Panel2.Text = "Panel2";
            this.splitResult.Size = new System.Drawing.Size(834, 515);
            this.splitResult.SplitterPosition = 571;
            this.splitResult.TabIndex = 0;
            this.splitResult.Text = "splitResult";
            this.splitResult.SplitterMoved += new System.EventHandler(this.splitResult_SplitterMoved);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(76, 122);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem21.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip20.Items.Add(toolTipItem21);
            this.tipDescription.SuperTip = superToolTip20;
            this.tipDescription.TabIndex = 19;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(106, 124);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(464, 20);
            this.txtDescription.TabIndex = 20;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 127);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 18;
            this.lblDescription.Text = "Description:";
            // 
            // btnDocumentGoTo
            // 
            this.btnDocumentGoTo.AllowFocus = false;
            this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentGoTo.Enabled = false;
            this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
            this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
            this.btnDocumentGoTo.Name = "btnDocumentGoTo";
            this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
            toolTipItem22.Text = "Select file";
            superToolTip21.Items.Add(toolTipItem22);
            this.btnDocumentGoTo.SuperTip = superToolTip21;
            this.btnDocumentGoTo.TabIndex = 7;
            this.btnDocumentGoTo.TabStop = false;
            this.btnDocumentGoTo.Text = "Go To";
            this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
            // 
            // lstMruContainer
            // 
            this.lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMruContainer.Controls.Add(this.lstMru);
            this.lstMruContainer.Location = new System.Drawing.Point(22, 69);
            this.lstMruContainer.Manager = this.barManagerPopupMenu;
            this.lstMruContainer.Name = "lstMruContainer";
            this.lstMruContainer.Size = new System.Drawing.Size(65, 14);
            this.lstMruContainer.TabIndex = 2;
            this.lstMruContainer.Visible = false;
            // 
            // lstMru
            // 
            this.lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMru.HotTrackItems = true;
            this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrack;
            this.lstMru.Items.AddRange(new object[] {
            "MRU"});
            this.lstMru.Location = new System.Drawing.Point(0, 0);
            this.lstMru.Name = "lstMru";
            this.lstMru.ShowFocusRect = false;
            this.lstMru.Size = new System.Drawing.Size(65, 14);
            this.lstMru.TabIndex = 0;
            this.lstMru.TabStop = false;
            this.lstMru.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstMru_MouseClick);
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
            this.mnuPaste,
            this.btnRuleExtractBarcode,
            this.mnuRuleExtract,
            this.mnuRuleEdit,
            this.btnRuleEditSetFieldValue,
            this.mnuRuleFind,
            this.btnRuleTestToThis,
            this.btnRuleExtractText,
            this.btnRuleTestAll,
            this.chkAutoTest,
            this.btnRuleEditReplaceText,
            this.mnuRuleFindWord,
            this.btnRuleFindWordWithMask,
            this.btnRuleFindWordWithType,
            this.btnRuleFindNumber,
            this.mnuRuleFormat,
            this.btnRuleFormatChangeCase,
            this.btnRuleFormatDateAndTime,
            this.btnRuleFormatNumber,
            this.btnRuleFormatText,
            this.mnuRuleFindLine,
            this.btnRuleFindLineWithMask,
            this.btnRuleEditRemove,
            this.popTestUpTo,
            this.btnRuleFindLineWithLineNumber,
            this.btnRuleEditReserve,
            this.mnuRuleFindWordGroup,
            this.btnRuleFindWordGroupWithMask,
            this.mnuRuleCalculate,
            this.btnRuleEditCalcDate,
            this.btnRuleEditCalcNumber,
            this.btnRuleEditCalcTimeSpan,
            this.btnRuleExtractMark,
            this.btnRuleExtractAzure,
            this.btnRuleFindSelectedText,
            this.btnRuleFindWordWithConfidence,
            this.mnuLookup,
            this.btnRuleFindLookupDatabase,
            this.btnRuleFindWithRegEx,
            this.btnRuleExtractAzureForm,
            this.btnRuleExtractTextHiAcc,
            this.mnuPasteRules});
            this.barManagerPopupMenu.MaxItemId = 95;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(834, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(834, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 561);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(834, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 561);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste Separation and Page Processing Settings";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // btnRuleExtractBarcode
            // 
            this.btnRuleExtractBarcode.Caption = "Barcode";
            this.btnRuleExtractBarcode.Id = 2;
            this.btnRuleExtractBarcode.Name = "btnRuleExtractBarcode";
            this.btnRuleExtractBarcode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleExtractBarcode_ItemClick);
            // 
            // mnuRuleExtract
            // 
            this.mnuRuleExtract.Caption = "Extract";
            this.mnuRuleExtract.Id = 3;
            this.mnuRuleExtract.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractBarcode),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractMark),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractAzure),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractAzureForm),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractTextHiAcc)});
            this.mnuRuleExtract.Name = "mnuRuleExtract";
            // 
            // btnRuleExtractMark
            // 
            this.btnRuleExtractMark.Caption = "Mark Detection";
            this.btnRuleExtractMark.Id = 85;
            this.btnRuleExtractMark.Name = "btnRuleExtractMark";
            this.btnRuleExtractMark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleExtractMark_ItemClick);
            // 
            // btnRuleExtractText
            // 
            this.btnRuleExtractText.Caption = "Text";
            this.btnRuleExtractText.Id = 9;
            this.btnRuleExtractText.Name = "btnRuleExtractText";
            this.btnRuleExtractText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleExtractText_ItemClick);
            // 
            // btnRuleExtractAzure
            // 
            this.btnRuleExtractAzure.Caption = "Text (Azure AI Vision)";
            this.btnRuleExtractAzure.Id = 86;
            this.btnRuleExtractAzure.Name = "btnRuleExtractAzure";
            this.btnRuleExtractAzure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleExtractAzure_ItemClick);
            // 
            // btnRuleExtractAzureForm
            // 
            this.btnRuleExtractAzureForm.Caption = "Text (Azure AI Document Intelligence)";
            this.btnRuleExtractAzureForm.Id = 92;
            this.btnRuleExtractAzureForm.Name = "btnRuleExtractAzureForm";
            this.btnRuleExtractAzureForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleExtractAzureForm_ItemClick);
            // 
            // btnRuleExtractTextHiAcc
            // 
            this.btnRuleExtractTextHiAcc.Caption = "Text (High-Accuracy OCR)";
            this.btnRuleExtractTextHiAcc.Id = 93;
            this.btnRuleExtractTextHiAcc.Name = "btnRuleExtractTextHiAcc";
            this.btnRuleExtractTextHiAcc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleExtractTextHiAcc_ItemClick);
            // 
            // mnuRuleEdit
            // 
            this.mnuRuleEdit.Caption = "Edit";
            this.mnuRuleEdit.Id = 4;
            this.mnuRuleEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditReplaceText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditReserve),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditSetFieldValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleCalculate)});
            this.mnuRuleEdit.Name = "mnuRuleEdit";
            // 
            // btnRuleEditRemove
            // 
            this.btnRuleEditRemove.Caption = "Remove";
            this.btnRuleEditRemove.Id = 73;
            this.btnRuleEditRemove.Name = "btnRuleEditRemove";
            this.btnRuleEditRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleEditRemoveSpaces_ItemClick);
            // 
            // btnRuleEditReplaceText
            // 
            this.btnRuleEditReplaceText.Caption = "Replace Text";
            this.btnRuleEditReplaceText.Id = 61;
            this.btnRuleEditReplaceText.Name = "btnRuleEditReplaceText";
            this.btnRuleEditReplaceText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleEditReplaceText_ItemClick);
            // 
            // btnRuleEditReserve
            // 
            this.btnRuleEditReserve.Caption = "Reserve";
            this.btnRuleEditReserve.Id = 76;
            this.btnRuleEditReserve.Name = "btnRuleEditReserve";
            this.btnRuleEditReserve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleEditReserve_ItemClick);
            // 
            // btnRuleEditSetFieldValue
            // 
            this.btnRuleEditSetFieldValue.Caption = "Set Field Value";
            this.btnRuleEditSetFieldValue.Id = 5;
            this.btnRuleEditSetFieldValue.Name = "btnRuleEditSetFieldValue";
            this.btnRuleEditSetFieldValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleEditSetFieldValue_ItemClick);
            // 
            // mnuRuleCalculate
            // 
            this.mnuRuleCalculate.Caption = "Calculate";
            this.mnuRuleCalculate.Id = 80;
            this.mnuRuleCalculate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditCalcDate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditCalcNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditCalcTimeSpan)});
            this.mnuRuleCalculate.Name = "mnuRuleCalculate";
            // 
            // btnRuleEditCalcDate
            // 
            this.btnRuleEditCalcDate.Caption = "Date";
            this.btnRuleEditCalcDate.Id = 81;
            this.btnRuleEditCalcDate.Name = "btnRuleEditCalcDate";
            this.btnRuleEditCalcDate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleEditCalcDate_ItemClick);
            // 
            // btnRuleEditCalcNumber
            // 
            this.btnRuleEditCalcNumber.Caption = "Number";
            this.btnRuleEditCalcNumber.Id = 83;
            this.btnRuleEditCalcNumber.Name = "btnRuleEditCalcNumber";
            this.btnRuleEditCalcNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleEditCalcNumber_ItemClick);
            // 
            // btnRuleEditCalcTimeSpan
            // 
            this.btnRuleEditCalcTimeSpan.Caption = "Time Span";
            this.btnRuleEditCalcTimeSpan.Id = 82;
            this.btnRuleEditCalcTimeSpan.Name = "btnRuleEditCalcTimeSpan";
            this.btnRuleEditCalcTimeSpan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleEditCalcTimeSpan_ItemClick);
            // 
            // mnuRuleFind
            // 
            this.mnuRuleFind.Caption = "Find";
            this.mnuRuleFind.Id = 7;
            this.mnuRuleFind.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFindLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindSelectedText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWithRegEx),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFindWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFindWordGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLookup, true)});
            this.mnuRuleFind.Name = "mnuRuleFind";
            // 
            // mnuRuleFindLine
            // 
            this.mnuRuleFindLine.Caption = "Line";
            this.mnuRuleFindLine.Id = 71;
            this.mnuRuleFindLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindLineWithLineNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindLineWithMask)});
            this.mnuRuleFindLine.Name = "mnuRuleFindLine";
            // 
            // btnRuleFindLineWithLineNumber
            // 
            this.btnRuleFindLineWithLineNumber.Caption = "with Line Number";
            this.btnRuleFindLineWithLineNumber.Id = 75;
            this.btnRuleFindLineWithLineNumber.Name = "btnRuleFindLineWithLineNumber";
            this.btnRuleFindLineWithLineNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindLineWithLineNumber_ItemClick);
            // 
            // btnRuleFindLineWithMask
            // 
            this.btnRuleFindLineWithMask.Caption = "with Mask / Words";
            this.btnRuleFindLineWithMask.Id = 72;
            this.btnRuleFindLineWithMask.Name = "btnRuleFindLineWithMask";
            this.btnRuleFindLineWithMask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindLineWithMask_ItemClick);
            // 
            // btnRuleFindNumber
            // 
            this.btnRuleFindNumber.Caption = "Number";
            this.btnRuleFindNumber.Id = 65;
            this.btnRuleFindNumber.Name = "btnRuleFindNumber";
            this.btnRuleFindNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindNumber_ItemClick);
            // 
            // btnRuleFindSelectedText
            // 
            this.btnRuleFindSelectedText.Caption = "Selected Text";
            this.btnRuleFindSelectedText.Id = 87;
            this.btnRuleFindSelectedText.Name = "btnRuleFindSelectedText";
            this.btnRuleFindSelectedText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindSelectedText_ItemClick);
            // 
            // btnRuleFindWithRegEx
            // 
            this.btnRuleFindWithRegEx.Caption = "with Regular Expression";
            this.btnRuleFindWithRegEx.Id = 91;
            this.btnRuleFindWithRegEx.Name = "btnRuleFindWithRegEx";
            this.btnRuleFindWithRegEx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindWithRegEx_ItemClick);
            // 
            // mnuRuleFindWord
            // 
            this.mnuRuleFindWord.Caption = "Word";
            this.mnuRuleFindWord.Id = 62;
            this.mnuRuleFindWord.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordWithConfidence),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordWithMask),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordWithType)});
            this.mnuRuleFindWord.Name = "mnuRuleFindWord";
            // 
            // btnRuleFindWordWithConfidence
            // 
            this.btnRuleFindWordWithConfidence.Caption = "with Confidence";
            this.btnRuleFindWordWithConfidence.Id = 88;
            this.btnRuleFindWordWithConfidence.Name = "btnRuleFindWordWithConfidence";
            this.btnRuleFindWordWithConfidence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindWordWithConfidence_ItemClick);
            // 
            // btnRuleFindWordWithMask
            // 
            this.btnRuleFindWordWithMask.Caption = "with Mask / Words";
            this.btnRuleFindWordWithMask.Id = 63;
            this.btnRuleFindWordWithMask.Name = "btnRuleFindWordWithMask";
            this.btnRuleFindWordWithMask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindWordWithMask_ItemClick);
            // 
            // btnRuleFindWordWithType
            // 
            this.btnRuleFindWordWithType.Caption = "with Type";
            this.btnRuleFindWordWithType.Id = 64;
            this.btnRuleFindWordWithType.Name = "btnRuleFindWordWithType";
            this.btnRuleFindWordWithType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindWordWithType_ItemClick);
            // 
            // mnuRuleFindWordGroup
            // 
            this.mnuRuleFindWordGroup.Caption = "Word Group";
            this.mnuRuleFindWordGroup.Id = 78;
            this.mnuRuleFindWordGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordGroupWithMask)});
            this.mnuRuleFindWordGroup.Name = "mnuRuleFindWordGroup";
            // 
            // btnRuleFindWordGroupWithMask
            // 
            this.btnRuleFindWordGroupWithMask.Caption = "with Mask / Words";
            this.btnRuleFindWordGroupWithMask.Id = 79;
            this.btnRuleFindWordGroupWithMask.Name = "btnRuleFindWordGroupWithMask";
            this.btnRuleFindWordGroupWithMask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindWordGroupWithMask_ItemClick);
            // 
            // mnuLookup
            // 
            this.mnuLookup.Caption = "Lookup";
            this.mnuLookup.Id = 89;
            this.mnuLookup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindLookupDatabase)});
            this.mnuLookup.Name = "mnuLookup";
            // 
            // btnRuleFindLookupDatabase
            // 
            this.btnRuleFindLookupDatabase.Caption = "Database";
            this.btnRuleFindLookupDatabase.Id = 90;
            this.btnRuleFindLookupDatabase.Name = "btnRuleFindLookupDatabase";
            this.btnRuleFindLookupDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFindLookupDatabase_ItemClick);
            // 
            // btnRuleTestToThis
            // 
            this.btnRuleTestToThis.Caption = "Test up to This Rule";
            this.btnRuleTestToThis.Id = 8;
            this.btnRuleTestToThis.Name = "btnRuleTestToThis";
            this.btnRuleTestToThis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleTestToThis_ItemClick);
            // 
            // btnRuleTestAll
            // 
            this.btnRuleTestAll.Caption = "Test All Rules";
            this.btnRuleTestAll.Id = 10;
            this.btnRuleTestAll.Name = "btnRuleTestAll";
            this.btnRuleTestAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleTestAll_ItemClick);
            // 
            // chkAutoTest
            // 
            this.chkAutoTest.Caption = "Auto Test";
            this.chkAutoTest.Id = 60;
            this.chkAutoTest.Name = "chkAutoTest";
            this.chkAutoTest.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAutoTest_CheckedChanged);
            // 
            // mnuRuleFormat
            // 
            this.mnuRuleFormat.Caption = "Format";
            this.mnuRuleFormat.Id = 66;
            this.mnuRuleFormat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatChangeCase),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatDateAndTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatText)});
            this.mnuRuleFormat.Name = "mnuRuleFormat";
            // 
            // btnRuleFormatChangeCase
            // 
            this.btnRuleFormatChangeCase.Caption = "Change Case";
            this.btnRuleFormatChangeCase.Id = 67;
            this.btnRuleFormatChangeCase.Name = "btnRuleFormatChangeCase";
            this.btnRuleFormatChangeCase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFormatChangeCase_ItemClick);
            // 
            // btnRuleFormatDateAndTime
            // 
            this.btnRuleFormatDateAndTime.Caption = "Date and Time";
            this.btnRuleFormatDateAndTime.Id = 68;
            this.btnRuleFormatDateAndTime.Name = "btnRuleFormatDateAndTime";
            this.btnRuleFormatDateAndTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFormatDateAndTime_ItemClick);
            // 
            // btnRuleFormatNumber
            // 
            this.btnRuleFormatNumber.Caption = "Number";
            this.btnRuleFormatNumber.Id = 69;
            this.btnRuleFormatNumber.Name = "btnRuleFormatNumber";
            this.btnRuleFormatNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFormatNumber_ItemClick);
            // 
            // btnRuleFormatText
            // 
            this.btnRuleFormatText.Caption = "Text";
            this.btnRuleFormatText.Id = 70;
            this.btnRuleFormatText.Name = "btnRuleFormatText";
            this.btnRuleFormatText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRuleFormatText_ItemClick);
            // 
            // popTestUpTo
            // 
            this.popTestUpTo.Caption = "Test up to Selected Rule";
            this.popTestUpTo.Id = 74;
            this.popTestUpTo.Name = "popTestUpTo";
            this.popTestUpTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popTestUpTo_ItemClick);
            // 
            // btnDirectory
            // 
            this.btnDirectory.AllowFocus = false;
            this.btnDirectory.Appearance.Options.UseTextOptions = true;
            this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDirectory.DropDownControl = this.lstMruContainer;
            this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDirectory.Location = new System.Drawing.Point(3, 3);
            this.btnDirectory.MenuManager = this.barManagerPopupMenu;
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.Size = new System.Drawing.Size(83, 74);
            this.btnDirectory.TabIndex = 1;
            this.btnDirectory.TabStop = false;
            this.btnDirectory.Text = "Test Folder";
            this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(8, 101);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(20, 13);
            this.lblFile.TabIndex = 16;
            this.lblFile.Text = "File:";
            // 
            // lstFile
            // 
            this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFile.Location = new System.Drawing.Point(106, 98);
            this.lstFile.Name = "lstFile";
            toolTipItem23.Text = "Select file (Go To Document)";
            superToolTip22.Items.Add(toolTipItem23);
            this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip22, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFile.Properties.DropDownRows = 30;
            this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
            this.lstFile.Size = new System.Drawing.Size(464, 20);
            this.lstFile.TabIndex = 17;
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // btnDocumentLast
            // 
            this.btnDocumentLast.AllowFocus = false;
            this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentLast.Enabled = false;
            this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
            this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentLast.Location = new System.Drawing.Point(231, 3);
            this.btnDocumentLast.Name = "btnDocumentLast";
            this.btnDocumentLast.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentLast.TabIndex = 6;
            this.btnDocumentLast.TabStop = false;
            this.btnDocumentLast.Text = "Last";
            this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
            // 
            // btnDocumentFirst
            // 
            this.btnDocumentFirst.AllowFocus = false;
            this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirst.Enabled = false;
            this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
            this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
            this.btnDocumentFirst.Name = "btnDocumentFirst";
            this.btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentFirst.TabIndex = 3;
            this.btnDocumentFirst.TabStop = false;
            this.btnDocumentFirst.Text = "First";
            this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
            // 
            // grpPage
            // 
            this.grpPage.Appearance.Options.UseTextOptions = true;
            this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpPage.Location = new System.Drawing.Point(329, 80);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(233, 13);
            this.grpPage.TabIndex = 9;
            this.grpPage.Text = "Page";
            // 
            // verticalLine2
            // 
            this.verticalLine2.Location = new System.Drawing.Point(563, 6);
            this.verticalLine2.Name = "verticalLine2";
            this.verticalLine2.Size = new System.Drawing.Size(7, 85);
            this.verticalLine2.TabIndex = 15;
            this.verticalLine2.TabStop = false;
            // 
            // btnPageGoTo
            // 
            this.btnPageGoTo.AllowFocus = false;
            this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageGoTo.Enabled = false;
            this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
            this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageGoTo.Location = new System.Drawing.Point(518, 3);
            this.btnPageGoTo.Name = "btnPageGoTo";
            this.btnPageGoTo.Size = new System.Drawing.Size(44, 74);
            this.btnPageGoTo.TabIndex = 14;
            this.btnPageGoTo.TabStop = false;
            this.btnPageGoTo.Text = "Go To";
            this.btnPageGoTo.Click += new System.EventHandler(this.btnPageGoTo_Click);
            // 
            // btnPageLast
            // 
            this.btnPageLast.AllowFocus = false;
            this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageLast.Enabled = false;
            this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
            this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageLast.Location = new System.Drawing.Point(473, 3);
            this.btnPageLast.Name = "btnPageLast";
            this.btnPageLast.Size = new System.Drawing.Size(44, 74);
            this.btnPageLast.TabIndex = 13;
            this.btnPageLast.TabStop = false;
            this.btnPageLast.Text = "Last";
            this.btnPageLast.Click += new System.EventHandler(this.btnPageLast_Click);
            // 
            // btnPageNext
            // 
            this.btnPageNext.AllowFocus = false;
            this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageNext.Enabled = false;
            this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
            this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageNext.Location = new System.Drawing.Point(428, 3);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size(44, 74);
            this.btnPageNext.TabIndex = 12;
            this.btnPageNext.TabStop = false;
            this.btnPageNext.Text = "Next";
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.AllowFocus = false;
            this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPagePrevious.Enabled = false;
            this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
            this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPagePrevious.Location = new System.Drawing.Point(374, 3);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size(53, 74);
            this.btnPagePrevious.TabIndex = 11;
            this.btnPagePrevious.TabStop = false;
            this.btnPagePrevious.Text = "Previous";
            this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click);
            // 
            // grpDocument
            // 
            this.grpDocument.Appearance.Options.UseTextOptions = true;
            this.grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpDocument.Location = new System.Drawing.Point(3, 80);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size(317, 13);
            this.grpDocument.TabIndex = 0;
            this.grpDocument.Text = "Document";
            // 
            // btnPageFirst
            // 
            this.btnPageFirst.AllowFocus = false;
            this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageFirst.Enabled = false;
            this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
            this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageFirst.Location = new System.Drawing.Point(329, 3);
            this.btnPageFirst.Name = "btnPageFirst";
            this.btnPageFirst.Size = new System.Drawing.Size(44, 74);
            this.btnPageFirst.TabIndex = 10;
            this.btnPageFirst.TabStop = false;
            this.btnPageFirst.Text = "First";
            this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
            // 
            // verticalLine1
            // 
            this.verticalLine1.Location = new System.Drawing.Point(321, 6);
            this.verticalLine1.Name = "verticalLine1";
            this.verticalLine1.Size = new System.Drawing.Size(7, 85);
            this.verticalLine1.TabIndex = 8;
            this.verticalLine1.TabStop = false;
            // 
            // btnDocumentNext
            // 
            this.btnDocumentNext.AllowFocus = false;
            this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentNext.Enabled = false;
            this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
            this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentNext.Location = new System.Drawing.Point(186, 3);
            this.btnDocumentNext.Name = "btnDocumentNext";
            this.btnDocumentNext.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentNext.TabIndex = 5;
            this.btnDocumentNext.TabStop = false;
            this.btnDocumentNext.Text = "Next";
            this.btnDocumentNext.Click += new System.EventHandler(this.btnDocumentNext_Click);
            // 
            // btnDocumentPrevious
            // 
            this.btnDocumentPrevious.AllowFocus = false;
            this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentPrevious.Enabled = false;
            this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
            this.btnDocumentPrevious.Name = "btnDocumentPrevious";
            this.btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
            this.btnDocumentPrevious.TabIndex = 4;
            this.btnDocumentPrevious.TabStop = false;
            this.btnDocumentPrevious.Text = "Previous";
            this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
            // 
            // splitSettings
            // 
            this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitSettings.Location = new System.Drawing.Point(0, 150);
            this.splitSettings.Name = "splitSettings";
            // 
            // splitSettings.Panel1
            // 
            this.splitSettings.Panel1.Controls.Add(this.grpViewer);
            this.splitSettings.Panel1.Text = "Panel1";
            // 
            // splitSettings.Panel2
            // 
            this.splitSettings.Panel2.Controls.Add(this.grpEditing);
            this.splitSettings.Panel2.Controls.Add(this.grpSeparation);
            this.splitSettings.Panel2.Controls.Add(this.grpRules);
            this.splitSettings.Panel2.Text = "Panel2";
            this.splitSettings.Size = new System.Drawing.Size(570, 365);
            this.splitSettings.SplitterPosition = 279;
            this.splitSettings.TabIndex = 21;
            this.splitSettings.Text = "splitSettings";
            this.splitSettings.SplitterMoved += new System.EventHandler(this.splitSettings_SplitterMoved);
            // 
            // grpViewer
            // 
            this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewer.Controls.Add(this.imgPage);
            this.grpViewer.Location = new System.Drawing.Point(-1, -6);
            this.grpViewer.Name = "grpViewer";
            this.grpViewer.Size = new System.Drawing.Size(280, 371);
            this.grpViewer.TabIndex = 0;
            // 
            // imgPage
            // 
            this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.View;
            this.imgPage.Location = new System.Drawing.Point(1, 11);
            this.imgPage.Name = "imgPage";
            this.imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.ShowPreview = false;
            this.imgPage.Size = new System.Drawing.Size(278, 359);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // grpEditing
            // 
            this.grpEditing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEditing.Controls.Add(this.lstDeletePage);
            this.grpEditing.Controls.Add(this.lstRotatePageField);
            this.grpEditing.Controls.Add(this.lblDeletePage);
            this.grpEditing.Controls.Add(this.lblRotatePage);
            this.grpEditing.Controls.Add(this.panelDeletePage);
            this.grpEditing.Location = new System.Drawing.Point(0, 182);
            this.grpEditing.Name = "grpEditing";
            this.grpEditing.Size = new System.Drawing.Size(279, 102);
            this.grpEditing.TabIndex = 3;
            this.grpEditing.Text = "Page Processing";
            // 
            // lstDeletePage
            // 
            this.lstDeletePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDeletePage.Location = new System.Drawing.Point(112, 20);
            this.lstDeletePage.Name = "lstDeletePage";
            this.lstDeletePage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDeletePage.Properties.Items.AddRange(new object[] {
            "none",
            "separator",
            "if value of field"});
            this.lstDeletePage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDeletePage.Size = new System.Drawing.Size(161, 20);
            this.lstDeletePage.TabIndex = 1;
            this.lstDeletePage.SelectedIndexChanged += new System.EventHandler(this.lstDeletePage_SelectedIndexChanged);
            // 
            // lstRotatePageField
            // 
            this.lstRotatePageField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRotatePageField.Location = new System.Drawing.Point(157, 72);
            this.lstRotatePageField.Name = "lstRotatePageField";
            this.lstRotatePageField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstRotatePageField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstRotatePageField.Size = new System.Drawing.Size(116, 20);
            this.lstRotatePageField.TabIndex = 5;
            // 
            // lblDeletePage
            // 
            this.lblDeletePage.Location = new System.Drawing.Point(10, 23);
            this.lblDeletePage.Name = "lblDeletePage";
            this.lblDeletePage.Size = new System.Drawing.Size(62, 13);
            this.lblDeletePage.TabIndex = 0;
            this.lblDeletePage.Text = "Delete page:";
            // 
            // lblRotatePage
            // 
            this.lblRotatePage.Location = new System.Drawing.Point(10, 75);
            this.lblRotatePage.Name = "lblRotatePage";
            this.lblRotatePage.Size = new System.Drawing.Size(128, 13);
            this.lblRotatePage.TabIndex = 4;
            this.lblRotatePage.Text = "Rotate page like field text:";
            // 
            // panelDeletePage
            // 
            this.panelDeletePage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDeletePage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelDeletePage.Appearance.Options.UseBackColor = true;
            this.panelDeletePage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDeletePage.Controls.Add(this.lstDeletePageField);
            this.panelDeletePage.Controls.Add(this.lstDeletePageCondition);
            this.panelDeletePage.Enabled = false;
            this.panelDeletePage.Location = new System.Drawing.Point(1, 45);
            this.panelDeletePage.Name = "panelDeletePage";
            this.panelDeletePage.Size = new System.Drawing.Size(277, 22);
            this.panelDeletePage.TabIndex = 2;
            // 
            // lstDeletePageField
            // 
            this.lstDeletePageField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDeletePageField.Location = new System.Drawing.Point(111, 1);
            this.lstDeletePageField.Name = "lstDeletePageField";
            this.lstDeletePageField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDeletePageField.Properties.DropDownRows = 15;
            this.lstDeletePageField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDeletePageField.Size = new System.Drawing.Size(30, 20);
            this.lstDeletePageField.TabIndex = 1;
            // 
            // lstDeletePageCondition
            // 
            this.lstDeletePageCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDeletePageCondition.Location = new System.Drawing.Point(147, 1);
            this.lstDeletePageCondition.Name = "lstDeletePageCondition";
            this.lstDeletePageCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDeletePageCondition.Properties.Items.AddRange(new object[] {
            "is not blank",
            "is blank"});
            this.lstDeletePageCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDeletePageCondition.Size = new System.Drawing.Size(125, 20);
            this.lstDeletePageCondition.TabIndex = 3;
            // 
            // grpSeparation
            // 
            this.grpSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSeparation.Controls.Add(this.lstSeparator2);
            this.grpSeparation.Controls.Add(this.lblSeparator2);
            this.grpSeparation.Controls.Add(this.panelSeparateNPage2);
            this.grpSeparation.Controls.Add(this.panelSeparator2);
            this.grpSeparation.Controls.Add(this.lstSeparator1);
            this.grpSeparation.Controls.Add(this.lblSeparator1);
            this.grpSeparation.Controls.Add(this.panelSeparateNPage1);
            this.grpSeparation.Controls.Add(this.panelSeparator1);
            this.grpSeparation.Controls.Add(this.horizontalLine1);
            this.grpSeparation.Location = new System.Drawing.Point(0, -6);
            this.grpSeparation.Name = "grpSeparation";
            this.grpSeparation.Size = new System.Drawing.Size(279, 187);
            this.grpSeparation.TabIndex = 2;
            this.grpSeparation.Text = "Document Separation";
            // 
            // lstSeparator2
            // 
            this.lstSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSeparator2.Location = new System.Drawing.Point(112, 105);
            this.lstSeparator2.Name = "lstSeparator2";
            this.lstSeparator2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSeparator2.Properties.Items.AddRange(new object[] {
            "none",
            "every n page(s)",
            "if value of field"});
            this.lstSeparator2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSeparator2.Size = new System.Drawing.Size(161, 20);
            this.lstSeparator2.TabIndex = 6;
            this.lstSeparator2.SelectedIndexChanged += new System.EventHandler(this.lstSeparator2_SelectedIndexChanged);
            // 
            // lblSeparator2
            // 
            this.lblSeparator2.Location = new System.Drawing.Point(10, 108);
            this.lblSeparator2.Name = "lblSeparator2";
            this.lblSeparator2.Size = new System.Drawing.Size(52, 13);
            this.lblSeparator2.TabIndex = 5;
            this.lblSeparator2.Text = "Separator:";
            // 
            // panelSeparateNPage2
            // 
            this.panelSeparateNPage2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeparateNPage2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSeparateNPage2.Appearance.Options.UseBackColor = true;
            this.panelSeparateNPage2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeparateNPage2.Controls.Add(this.lblSeparateCount2);
            this.panelSeparateNPage2.Controls.Add(this.txtSeparatePageCount2);
            this.panelSeparateNPage2.Enabled = false;
            this.panelSeparateNPage2.Location = new System.Drawing.Point(8, 128);
            this.panelSeparateNPage2.Name = "panelSeparateNPage2";
            this.panelSeparateNPage2.Size = new System.Drawing.Size(270, 26);
            this.panelSeparateNPage2.TabIndex = 8;
            this.panelSeparateNPage2.Visible = false;
            // 
            // lblSeparateCount2
            // 
            this.lblSeparateCount2.Location = new System.Drawing.Point(17, 6);
            this.lblSeparateCount2.Name = "lblSeparateCount2";
            this.lblSeparateCount2.Size = new System.Drawing.Size(33, 13);
            this.lblSeparateCount2.TabIndex = 0;
            this.lblSeparateCount2.Text = "Count:";
            // 
            // txtSeparatePageCount2
            // 
            this.txtSeparatePageCount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSeparatePageCount2.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSeparatePageCount2.Location = new System.Drawing.Point(104, 3);
            this.txtSeparatePageCount2.Name = "txtSeparatePageCount2";
            this.txtSeparatePageCount2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSeparatePageCount2.Properties.Mask.EditMask = "###0";
            this.txtSeparatePageCount2.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtSeparatePageCount2.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSeparatePageCount2.Size = new System.Drawing.Size(56, 20);
            this.txtSeparatePageCount2.TabIndex = 1;
            // 
            // panelSeparator2
            // 
            this.panelSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeparator2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSeparator2.Appearance.Options.UseBackColor = true;
            this.panelSeparator2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeparator2.Controls.Add(this.lstSeparatorField2);
            this.panelSeparator2.Controls.Add(this.lstSeparatorCondition2);
            this.panelSeparator2.Controls.Add(this.lstAfterSeparator2);
            this.panelSeparator2.Controls.Add(this.lblAfterSeparator2);
            this.panelSeparator2.Enabled = false;
            this.panelSeparator2.Location = new System.Drawing.Point(1, 130);
            this.panelSeparator2.Name = "panelSeparator2";
            this.panelSeparator2.Size = new System.Drawing.Size(277, 50);
            this.panelSeparator2.TabIndex = 7;
            // 
            // lstSeparatorField2
            // 
            this.lstSeparatorField2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSeparatorField2.Location = new System.Drawing.Point(111, 1);
            this.lstSeparatorField2.Name = "lstSeparatorField2";
            this.lstSeparatorField2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSeparatorField2.Properties.DropDownRows = 15;
            this.lstSeparatorField2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSeparatorField2.Size = new System.Drawing.Size(30, 20);
            this.lstSeparatorField2.TabIndex = 1;
            // 
            // lstSeparatorCondition2
            // 
            this.lstSeparatorCondition2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSeparatorCondition2.Location = new System.Drawing.Point(147, 1);
            this.lstSeparatorCondition2.Name = "lstSeparatorCondition2";
            this.lstSeparatorCondition2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSeparatorCondition2.Properties.Items.AddRange(new object[] {
            "is not blank",
            "changes"});
            this.lstSeparatorCondition2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSeparatorCondition2.Size = new System.Drawing.Size(125, 20);
            this.lstSeparatorCondition2.TabIndex = 3;
            // 
            // lstAfterSeparator2
            // 
            this.lstAfterSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAfterSeparator2.Location = new System.Drawing.Point(111, 27);
            this.lstAfterSeparator2.Name = "lstAfterSeparator2";
            this.lstAfterSeparator2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAfterSeparator2.Properties.Items.AddRange(new object[] {
            "Before separator",
            "After separator"});
            this.lstAfterSeparator2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstAfterSeparator2.Size = new System.Drawing.Size(161, 20);
            this.lstAfterSeparator2.TabIndex = 5;
            // 
            // lblAfterSeparator2
            // 
            this.lblAfterSeparator2.Location = new System.Drawing.Point(24, 30);
            this.lblAfterSeparator2.Name = "lblAfterSeparator2";
            this.lblAfterSeparator2.Size = new System.Drawing.Size(48, 13);
            this.lblAfterSeparator2.TabIndex = 4;
            this.lblAfterSeparator2.Text = "Separate:";
            // 
            // lstSeparator1
            // 
            this.lstSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSeparator1.Location = new System.Drawing.Point(112, 20);
            this.lstSeparator1.Name = "lstSeparator1";
            this.lstSeparator1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSeparator1.Properties.Items.AddRange(new object[] {
            "none",
            "every n page(s)",
            "if value of field"});
            this.lstSeparator1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSeparator1.Size = new System.Drawing.Size(161, 20);
            this.lstSeparator1.TabIndex = 1;
            this.lstSeparator1.SelectedIndexChanged += new System.EventHandler(this.lstSeparate1_SelectedIndexChanged);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Location = new System.Drawing.Point(10, 23);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(52, 13);
            this.lblSeparator1.TabIndex = 0;
            this.lblSeparator1.Text = "Separator:";
            // 
            // panelSeparateNPage1
            // 
            this.panelSeparateNPage1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeparateNPage1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSeparateNPage1.Appearance.Options.UseBackColor = true;
            this.panelSeparateNPage1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeparateNPage1.Controls.Add(this.lblSeparateCount1);
            this.panelSeparateNPage1.Controls.Add(this.txtSeparatePageCount1);
            this.panelSeparateNPage1.Enabled = false;
            this.panelSeparateNPage1.Location = new System.Drawing.Point(8, 43);
            this.panelSeparateNPage1.Name = "panelSeparateNPage1";
            this.panelSeparateNPage1.Size = new System.Drawing.Size(270, 26);
            this.panelSeparateNPage1.TabIndex = 3;
            this.panelSeparateNPage1.Visible = false;
            // 
            // lblSeparateCount1
            // 
            this.lblSeparateCount1.Location = new System.Drawing.Point(17, 6);
            this.lblSeparateCount1.Name = "lblSeparateCount1";
            this.lblSeparateCount1.Size = new System.Drawing.Size(33, 13);
            this.lblSeparateCount1.TabIndex = 0;
            this.lblSeparateCount1.Text = "Count:";
            // 
            // txtSeparatePageCount1
            // 
            this.txtSeparatePageCount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSeparatePageCount1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSeparatePageCount1.Location = new System.Drawing.Point(104, 3);
            this.txtSeparatePageCount1.Name = "txtSeparatePageCount1";
            this.txtSeparatePageCount1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSeparatePageCount1.Properties.Mask.EditMask = "###0";
            this.txtSeparatePageCount1.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtSeparatePageCount1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSeparatePageCount1.Size = new System.Drawing.Size(56, 20);
            this.txtSeparatePageCount1.TabIndex = 1;
            // 
            // panelSeparator1
            // 
            this.panelSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeparator1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSeparator1.Appearance.Options.UseBackColor = true;
            this.panelSeparator1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeparator1.Controls.Add(this.lstSeparatorField1);
            this.panelSeparator1.Controls.Add(this.lstSeparatorCondition1);
            this.panelSeparator1.Controls.Add(this.lstAfterSeparator1);
            this.panelSeparator1.Controls.Add(this.lblAfterSeparator1);
            this.panelSeparator1.Enabled = false;
            this.panelSeparator1.Location = new System.Drawing.Point(1, 45);
            this.panelSeparator1.Name = "panelSeparator1";
            this.panelSeparator1.Size = new System.Drawing.Size(277, 50);
            this.panelSeparator1.TabIndex = 2;
            // 
            // lstSeparatorField1
            // 
            this.lstSeparatorField1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSeparatorField1.Location = new System.Drawing.Point(111, 1);
            this.lstSeparatorField1.Name = "lstSeparatorField1";
            this.lstSeparatorField1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSeparatorField1.Properties.DropDownRows = 15;
            this.lstSeparatorField1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSeparatorField1.Size = new System.Drawing.Size(30, 20);
            this.lstSeparatorField1.TabIndex = 1;
            // 
            // lstSeparatorCondition1
            // 
            this.lstSeparatorCondition1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSeparatorCondition1.Location = new System.Drawing.Point(147, 1);
            this.lstSeparatorCondition1.Name = "lstSeparatorCondition1";
            this.lstSeparatorCondition1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSeparatorCondition1.Properties.Items.AddRange(new object[] {
            "is not blank",
            "changes"});
            this.lstSeparatorCondition1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSeparatorCondition1.Size = new System.Drawing.Size(125, 20);
            this.lstSeparatorCondition1.TabIndex = 3;
            // 
            // lstAfterSeparator1
            // 
            this.lstAfterSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAfterSeparator1.Location = new System.Drawing.Point(111, 27);
            this.lstAfterSeparator1.Name = "lstAfterSeparator1";
            this.lstAfterSeparator1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAfterSeparator1.Properties.Items.AddRange(new object[] {
            "Before separator",
            "After separator"});
            this.lstAfterSeparator1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstAfterSeparator1.Size = new System.Drawing.Size(161, 20);
            this.lstAfterSeparator1.TabIndex = 5;
            // 
            // lblAfterSeparator1
            // 
            this.lblAfterSeparator1.Location = new System.Drawing.Point(24, 30);
            this.lblAfterSeparator1.Name = "lblAfterSeparator1";
            this.lblAfterSeparator1.Size = new System.Drawing.Size(48, 13);
            this.lblAfterSeparator1.TabIndex = 4;
            this.lblAfterSeparator1.Text = "Separate:";
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine1.Location = new System.Drawing.Point(0, 98);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(279, 1);
            this.horizontalLine1.TabIndex = 4;
            this.horizontalLine1.TabStop = false;
            // 
            // grpRules
            // 
            this.grpRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRules.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpRules.Appearance.Options.UseBackColor = true;
            this.grpRules.Controls.Add(this.xtraScrollableControl1);
            this.grpRules.Controls.Add(this.lstRules);
            this.grpRules.Location = new System.Drawing.Point(0, 285);
            this.grpRules.Name = "grpRules";
            this.grpRules.Size = new System.Drawing.Size(279, 80);
            this.grpRules.TabIndex = 4;
            this.grpRules.Text = "Rules";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraScrollableControl1.Controls.Add(this.btnRuleAdd);
            this.xtraScrollableControl1.Controls.Add(this.btnRuleEdit);
            this.xtraScrollableControl1.Controls.Add(this.btnRuleTestTo);
            this.xtraScrollableControl1.Controls.Add(this.btnRuleDelete);
            this.xtraScrollableControl1.Controls.Add(this.btnRuleMoveDown);
            this.xtraScrollableControl1.Controls.Add(this.btnRuleDuplicate);
            this.xtraScrollableControl1.Controls.Add(this.btnRuleMoveUp);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(198, 20);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(93, 54);
            this.xtraScrollableControl1.TabIndex = 9;
            // 
            // btnRuleAdd
            // 
            this.btnRuleAdd.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnRuleAdd.DropDownControl = this.popupMenuAdd;
            this.btnRuleAdd.Location = new System.Drawing.Point(0, 0);
            this.btnRuleAdd.Name = "btnRuleAdd";
            this.btnRuleAdd.Size = new System.Drawing.Size(75, 23);
            this.btnRuleAdd.TabIndex = 1;
            this.btnRuleAdd.Text = "Add";
            // 
            // popupMenuAdd
            // 
            this.popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleExtract),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFind),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFormat)});
            this.popupMenuAdd.Manager = this.barManagerPopupMenu;
            this.popupMenuAdd.Name = "popupMenuAdd";
            // 
            // btnRuleEdit
            // 
            this.btnRuleEdit.Enabled = false;
            this.btnRuleEdit.Location = new System.Drawing.Point(0, 58);
            this.btnRuleEdit.Name = "btnRuleEdit";
            this.btnRuleEdit.Size = new System.Drawing.Size(75, 23);
            this.btnRuleEdit.TabIndex = 3;
            this.btnRuleEdit.Text = "Edit";
            this.btnRuleEdit.Click += new System.EventHandler(this.btnRuleEdit_Click);
            // 
            // btnRuleTestTo
            // 
            this.btnRuleTestTo.Appearance.Options.UseTextOptions = true;
            this.btnRuleTestTo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRuleTestTo.Enabled = false;
            this.btnRuleTestTo.Location = new System.Drawing.Point(0, 116);
            this.btnRuleTestTo.Name = "btnRuleTestTo";
            this.btnRuleTestTo.Size = new System.Drawing.Size(75, 36);
            this.btnRuleTestTo.TabIndex = 4;
            this.btnRuleTestTo.Text = "Test up to Selected Rule";
            this.btnRuleTestTo.Click += new System.EventHandler(this.btnRuleTestTo_Click);
            // 
            // btnRuleDelete
            // 
            this.btnRuleDelete.Enabled = false;
            this.btnRuleDelete.Location = new System.Drawing.Point(0, 274);
            this.btnRuleDelete.Name = "btnRuleDelete";
            this.btnRuleDelete.Size = new System.Drawing.Size(75, 23);
            this.btnRuleDelete.TabIndex = 7;
            this.btnRuleDelete.Text = "Delete";
            this.btnRuleDelete.Click += new System.EventHandler(this.btnRuleDelete_Click);
            // 
            // btnRuleMoveDown
            // 
            this.btnRuleMoveDown.Enabled = false;
            this.btnRuleMoveDown.Location = new System.Drawing.Point(0, 216);
            this.btnRuleMoveDown.Name = "btnRuleMoveDown";
            this.btnRuleMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnRuleMoveDown.TabIndex = 6;
            this.btnRuleMoveDown.Text = "Move Down";
            this.btnRuleMoveDown.Click += new System.EventHandler(this.btnRuleMoveDown_Click);
            // 
            // btnRuleDuplicate
            // 
            this.btnRuleDuplicate.Enabled = false;
            this.btnRuleDuplicate.Location = new System.Drawing.Point(0, 29);
            this.btnRuleDuplicate.Name = "btnRuleDuplicate";
            this.btnRuleDuplicate.Size = new System.Drawing.Size(75, 23);
            this.btnRuleDuplicate.TabIndex = 2;
            this.btnRuleDuplicate.Text = "Duplicate";
            this.btnRuleDuplicate.Click += new System.EventHandler(this.btnRuleDuplicate_Click);
            // 
            // btnRuleMoveUp
            // 
            this.btnRuleMoveUp.Enabled = false;
            this.btnRuleMoveUp.Location = new System.Drawing.Point(0, 187);
            this.btnRuleMoveUp.Name = "btnRuleMoveUp";
            this.btnRuleMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnRuleMoveUp.TabIndex = 5;
            this.btnRuleMoveUp.Text = "Move Up";
            this.btnRuleMoveUp.Click += new System.EventHandler(this.btnRuleMoveUp_Click);
            // 
            // lstRules
            // 
            this.lstRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colEnabled,
            this.colDescription,
            this.colRule,
            this.colSettings,
            this.colSetup});
            this.lstRules.Location = new System.Drawing.Point(6, 20);
            this.lstRules.Name = "lstRules";
            this.lstRules.OptionsMenu.EnableColumnMenu = false;
            this.lstRules.OptionsNavigation.UseTabKey = false;
            this.lstRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstRules.OptionsSelection.MultiSelect = true;
            this.lstRules.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.lstRules.OptionsView.ShowIndicator = false;
            this.lstRules.OptionsView.ShowRoot = false;
            this.lstRules.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkEnabled,
            this.btnEditSetup});
            this.lstRules.Size = new System.Drawing.Size(187, 54);
            this.lstRules.TabIndex = 0;
            this.lstRules.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstRules_GetNodeDisplayValue);
            this.lstRules.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstRules_FocusedNodeChanged);
            this.lstRules.SelectionChanged += new System.EventHandler(this.lstRules_SelectionChanged);
            this.lstRules.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstRules_MouseDoubleClick);
            this.lstRules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstRules_MouseUp);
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
            // colEnabled
            // 
            this.colEnabled.Caption = "Apply";
            this.colEnabled.ColumnEdit = this.chkEnabled;
            this.colEnabled.FieldName = "Apply";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowMove = false;
            this.colEnabled.OptionsColumn.AllowSort = false;
            this.colEnabled.OptionsColumn.FixedWidth = true;
            this.colEnabled.OptionsFilter.AllowFilter = false;
            this.colEnabled.ToolTip = "Apply";
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 1;
            this.colEnabled.Width = 20;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoHeight = false;
            this.chkEnabled.Caption = "Check";
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowSort = false;
            this.colDescription.OptionsColumn.FixedWidth = true;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.OptionsFilter.AllowFilter = false;
            this.colDescription.ToolTip = "Description";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 40;
            // 
            // colRule
            // 
            this.colRule.Caption = "Rule";
            this.colRule.FieldName = "Rule";
            this.colRule.Name = "colRule";
            this.colRule.OptionsColumn.AllowEdit = false;
            this.colRule.OptionsColumn.AllowMove = false;
            this.colRule.OptionsColumn.AllowSort = false;
            this.colRule.OptionsColumn.ReadOnly = true;
            this.colRule.OptionsFilter.AllowFilter = false;
            this.colRule.Visible = true;
            this.colRule.VisibleIndex = 3;
            this.colRule.Width = 36;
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
            this.colSettings.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.colSettings.Visible = true;
            this.colSettings.VisibleIndex = 4;
            this.colSettings.Width = 35;
            // 
            // colSetup
            // 
            this.colSetup.ColumnEdit = this.btnEditSetup;
            this.colSetup.Name = "colSetup";
            this.colSetup.OptionsColumn.AllowMove = false;
            this.colSetup.OptionsColumn.AllowSort = false;
            this.colSetup.OptionsColumn.FixedWidth = true;
            this.colSetup.OptionsFilter.AllowFilter = false;
            this.colSetup.ToolTip = "Setup";
            this.colSetup.Visible = true;
            this.colSetup.VisibleIndex = 5;
            this.colSetup.Width = 24;
            // 
            // btnEditSetup
            // 
            this.btnEditSetup.AutoHeight = false;
            this.btnEditSetup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnEditSetup.Name = "btnEditSetup";
            this.btnEditSetup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditSetup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditSetup_ButtonClick);
            // 
            // grpOrganizer
            // 
            this.grpOrganizer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpOrganizer.Appearance.Options.UseBackColor = true;
            this.grpOrganizer.Appearance.Options.UseTextOptions = true;
            this.grpOrganizer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpOrganizer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpOrganizer.Location = new System.Drawing.Point(89, 80);
            this.grpOrganizer.Name = "grpOrganizer";
            this.grpOrganizer.Size = new System.Drawing.Size(59, 13);
            this.grpOrganizer.TabIndex = 4;
            this.grpOrganizer.Text = "Organizer";
            // 
            // verticalLine6
            // 
            this.verticalLine6.Location = new System.Drawing.Point(149, 6);
            this.verticalLine6.Name = "verticalLine6";
            this.verticalLine6.Size = new System.Drawing.Size(7, 85);
            this.verticalLine6.TabIndex = 6;
            this.verticalLine6.TabStop = false;
            // 
            // btnPreview
            // 
            this.btnPreview.AllowFocus = false;
            this.btnPreview.Appearance.Options.UseTextOptions = true;
            this.btnPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPreview.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.btnPreview.AppearanceDisabled.Options.UseBackColor = true;
            this.btnPreview.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPreview.ImageOptions.Image = global::EvlaNia.Properties.Resources.ModeOrganizer_32;
            this.btnPreview.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPreview.Location = new System.Drawing.Point(89, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(59, 74);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.TabStop = false;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnTest
            // 
            this.btnTest.AllowFocus = false;
            this.btnTest.Appearance.Options.UseTextOptions = true;
            this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTest.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.AppearanceDisabled.BorderColor = System.Drawing.Color.Transparent;
            this.btnTest.AppearanceDisabled.Options.UseBackColor = true;
            this.btnTest.AppearanceDisabled.Options.UseBorderColor = true;
            this.btnTest.AppearanceDropDownDisabled.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.AppearanceDropDownDisabled.BorderColor = System.Drawing.Color.Transparent;
            this.btnTest.AppearanceDropDownDisabled.Options.UseBackColor = true;
            this.btnTest.AppearanceDropDownDisabled.Options.UseBorderColor = true;
            this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.btnTest.DropDownControl = this.popupMenuTest;
            this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
            this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnTest.Location = new System.Drawing.Point(5, 3);
            this.btnTest.MenuManager = this.barManagerPopupMenu;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(76, 74);
            this.btnTest.TabIndex = 2;
            this.btnTest.TabStop = false;
            this.btnTest.Tag = "Test";
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // popupMenuTest
            // 
            this.popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkAutoTest),
            new DevExpress.XtraBars.LinkPersistInfo(this.popTestUpTo)});
            this.popupMenuTest.Manager = this.barManagerPopupMenu;
            this.popupMenuTest.Name = "popupMenuTest";
            this.popupMenuTest.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuTest_BeforePopup);
            // 
            // verticalLine4
            // 
            this.verticalLine4.Location = new System.Drawing.Point(81, 6);
            this.verticalLine4.Name = "verticalLine4";
            this.verticalLine4.Size = new System.Drawing.Size(7, 85);
            this.verticalLine4.TabIndex = 3;
            this.verticalLine4.TabStop = false;
            // 
            // verticalLine3
            // 
            this.verticalLine3.Location = new System.Drawing.Point(-3, 6);
            this.verticalLine3.Name = "verticalLine3";
            this.verticalLine3.Size = new System.Drawing.Size(7, 85);
            this.verticalLine3.TabIndex = 0;
            this.verticalLine3.TabStop = false;
            // 
            // grpTest
            // 
            this.grpTest.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpTest.Appearance.Options.UseBackColor = true;
            this.grpTest.Appearance.Options.UseTextOptions = true;
            this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpTest.Location = new System.Drawing.Point(5, 80);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(75, 13);
            this.grpTest.TabIndex = 1;
            this.grpTest.Text = "Test";
            // 
            // grpResult
            // 
            this.grpResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpResult.Controls.Add(this.lblRotation);
            this.grpResult.Controls.Add(this.txtRotation);
            this.grpResult.Controls.Add(this.lblIsDeletePage);
            this.grpResult.Controls.Add(this.txtIsDeletePage);
            this.grpResult.Controls.Add(this.lblIsSeparator);
            this.grpResult.Controls.Add(this.txtIsSeparator);
            this.grpResult.Controls.Add(this.lstValues);
            this.grpResult.Location = new System.Drawing.Point(0, 92);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(249, 423);
            this.grpResult.TabIndex = 7;
            this.grpResult.Text = "Result";
            // 
            // lblRotation
            // 
            this.lblRotation.Location = new System.Drawing.Point(9, 76);
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.Size = new System.Drawing.Size(58, 13);
            this.lblRotation.TabIndex = 5;
            this.lblRotation.Text = "Orientation:";
            // 
            // txtRotation
            // 
            this.txtRotation.EditValue = "";
            this.txtRotation.Location = new System.Drawing.Point(90, 72);
            this.txtRotation.Name = "txtRotation";
            this.txtRotation.Properties.ReadOnly = true;
            this.txtRotation.Size = new System.Drawing.Size(61, 20);
            this.txtRotation.TabIndex = 6;
            // 
            // lblIsDeletePage
            // 
            this.lblIsDeletePage.Location = new System.Drawing.Point(9, 50);
            this.lblIsDeletePage.Name = "lblIsDeletePage";
            this.lblIsDeletePage.Size = new System.Drawing.Size(62, 13);
            this.lblIsDeletePage.TabIndex = 2;
            this.lblIsDeletePage.Text = "Delete page:";
            // 
            // txtIsDeletePage
            // 
            this.txtIsDeletePage.Location = new System.Drawing.Point(90, 46);
            this.txtIsDeletePage.Name = "txtIsDeletePage";
            this.txtIsDeletePage.Properties.ReadOnly = true;
            this.txtIsDeletePage.Size = new System.Drawing.Size(61, 20);
            this.txtIsDeletePage.TabIndex = 3;
            // 
            // lblIsSeparator
            // 
            this.lblIsSeparator.Location = new System.Drawing.Point(9, 24);
            this.lblIsSeparator.Name = "lblIsSeparator";
            this.lblIsSeparator.Size = new System.Drawing.Size(52, 13);
            this.lblIsSeparator.TabIndex = 0;
            this.lblIsSeparator.Text = "Separator:";
            // 
            // txtIsSeparator
            // 
            this.txtIsSeparator.Location = new System.Drawing.Point(90, 20);
            this.txtIsSeparator.Name = "txtIsSeparator";
            this.txtIsSeparator.Properties.ReadOnly = true;
            this.txtIsSeparator.Size = new System.Drawing.Size(61, 20);
            this.txtIsSeparator.TabIndex = 1;
            // 
            // lstValues
            // 
            this.lstValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstValues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFieldName,
            this.colOriginalValue,
            this.colProcessedValue,
            this.colProcessed,
            this.colShowProcessed});
            this.lstValues.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstValues.Location = new System.Drawing.Point(6, 98);
            this.lstValues.Name = "lstValues";
            this.lstValues.OptionsFind.AllowIncrementalSearch = true;
            this.lstValues.OptionsMenu.EnableColumnMenu = false;
            this.lstValues.OptionsNavigation.UseTabKey = false;
            this.lstValues.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstValues.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.lstValues.OptionsView.ShowIndicator = false;
            this.lstValues.OptionsView.ShowRoot = false;
            this.lstValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lblNothing,
            this.btnShowProcessed,
            this.txtProcessed});
            this.lstValues.Size = new System.Drawing.Size(237, 319);
            this.lstValues.TabIndex = 4;
            this.lstValues.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstValues_CustomNodeCellEdit);
            this.lstValues.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstValues_FocusedNodeChanged);
            this.lstValues.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstValues_MouseDoubleClick);
            // 
            // colFieldName
            // 
            this.colFieldName.AppearanceCell.Options.UseTextOptions = true;
            this.colFieldName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colFieldName.Caption = "Field";
            this.colFieldName.FieldName = "Field";
            this.colFieldName.MinWidth = 100;
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.OptionsColumn.AllowEdit = false;
            this.colFieldName.OptionsColumn.AllowMove = false;
            this.colFieldName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFieldName.OptionsColumn.AllowSort = false;
            this.colFieldName.OptionsColumn.FixedWidth = true;
            this.colFieldName.OptionsColumn.ReadOnly = true;
            this.colFieldName.OptionsFilter.AllowFilter = false;
            this.colFieldName.Visible = true;
            this.colFieldName.VisibleIndex = 0;
            this.colFieldName.Width = 100;
            // 
            // colOriginalValue
            // 
            this.colOriginalValue.AppearanceCell.Options.UseTextOptions = true;
            this.colOriginalValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colOriginalValue.Caption = "Original Value";
            this.colOriginalValue.FieldName = "Original Value";
            this.colOriginalValue.MinWidth = 100;
            this.colOriginalValue.Name = "colOriginalValue";
            this.colOriginalValue.OptionsColumn.AllowEdit = false;
            this.colOriginalValue.OptionsColumn.AllowMove = false;
            this.colOriginalValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colOriginalValue.OptionsColumn.AllowSort = false;
            this.colOriginalValue.OptionsColumn.FixedWidth = true;
            this.colOriginalValue.OptionsColumn.ReadOnly = true;
            this.colOriginalValue.OptionsFilter.AllowFilter = false;
            this.colOriginalValue.Width = 100;
            // 
            // colProcessedValue
            // 
            this.colProcessedValue.AppearanceCell.Options.UseTextOptions = true;
            this.colProcessedValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colProcessedValue.Caption = "Processed Value";
            this.colProcessedValue.ColumnEdit = this.txtProcessed;
            this.colProcessedValue.FieldName = "Processed Value";
            this.colProcessedValue.MinWidth = 100;
            this.colProcessedValue.Name = "colProcessedValue";
            this.colProcessedValue.OptionsColumn.AllowEdit = false;
            this.colProcessedValue.OptionsColumn.AllowMove = false;
            this.colProcessedValue.OptionsColumn.AllowSort = false;
            this.colProcessedValue.OptionsColumn.ReadOnly = true;
            this.colProcessedValue.OptionsFilter.AllowFilter = false;
            this.colProcessedValue.Visible = true;
            this.colProcessedValue.VisibleIndex = 1;
            this.colProcessedValue.Width = 111;
            // 
            // txtProcessed
            // 
            this.txtProcessed.Name = "txtProcessed";
            this.txtProcessed.ReadOnly = true;
            // 
            // colProcessed
            // 
            this.colProcessed.Name = "colProcessed";
            this.colProcessed.OptionsColumn.AllowSort = false;
            this.colProcessed.OptionsFilter.AllowFilter = false;
            // 
            // colShowProcessed
            // 
            this.colShowProcessed.ColumnEdit = this.btnShowProcessed;
            this.colShowProcessed.Name = "colShowProcessed";
            this.colShowProcessed.OptionsColumn.AllowMove = false;
            this.colShowProcessed.OptionsColumn.AllowSort = false;
            this.colShowProcessed.OptionsColumn.FixedWidth = true;
            this.colShowProcessed.OptionsFilter.AllowFilter = false;
            this.colShowProcessed.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.colShowProcessed.Visible = true;
            this.colShowProcessed.VisibleIndex = 2;
            this.colShowProcessed.Width = 20;
            // 
            // btnShowProcessed
            // 
            this.btnShowProcessed.AutoHeight = false;
            this.btnShowProcessed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShowProcessed.Name = "btnShowProcessed";
            this.btnShowProcessed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnShowProcessed.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShowProcessed_ButtonClick);
            // 
            // lblNothing
            // 
            this.lblNothing.Name = "lblNothing";
            this.lblNothing.NullText = " ";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(565, 526);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPasteRules)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // popupMenuRightClick
            // 
            this.popupMenuRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleTestAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleTestToThis),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPasteRules)});
            this.popupMenuRightClick.Manager = this.barManagerPopupMenu;
            this.popupMenuRightClick.Name = "popupMenuRightClick";
            this.popupMenuRightClick.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuRightClick_BeforePopup);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 526);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 1;
            this.btnSettings.Text = "Settings";
            // 
            // timerAutoTest
            // 
            this.timerAutoTest.Tick += new System.EventHandler(this.timerAutoTest_Tick);
            // 
            // mnuPasteRules
            // 
            this.mnuPasteRules.Caption = "Paste Selected Rules";
            this.mnuPasteRules.Id = 94;
            this.mnuPasteRules.Name = "mnuPasteRules";
            this.mnuPasteRules.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPasteRules_ItemClick);
            // 
            // SeparateDocumentSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(834, 561);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.splitResult);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "SeparateDocumentSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Separate Document / Process Page - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SeparateDocumentSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.SeparateDocumentSetupDialog_Load);
            this.SizeChanged += new System.EventHandler(this.SeparateDocumentSetupDialog_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SeparateDocumentSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SeparateDocumentSetupDialog_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SeparateDocumentSetupDialog_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).EndInit();
            this.splitResult.Panel1.ResumeLayout(false);
            this.splitResult.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).EndInit();
            this.splitResult.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitResult)).EndInit();
            this.splitResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
            this.lstMruContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
            this.splitSettings.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
            this.splitSettings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
            this.splitSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
            this.grpViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpEditing)).EndInit();
            this.grpEditing.ResumeLayout(false);
            this.grpEditing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeletePage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRotatePageField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDeletePage)).EndInit();
            this.panelDeletePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstDeletePageField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeletePageCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSeparation)).EndInit();
            this.grpSeparation.ResumeLayout(false);
            this.grpSeparation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparator2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparateNPage2)).EndInit();
            this.panelSeparateNPage2.ResumeLayout(false);
            this.panelSeparateNPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparatePageCount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparator2)).EndInit();
            this.panelSeparator2.ResumeLayout(false);
            this.panelSeparator2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorCondition2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAfterSeparator2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparator1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparateNPage1)).EndInit();
            this.panelSeparateNPage1.ResumeLayout(false);
            this.panelSeparateNPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparatePageCount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparator1)).EndInit();
            this.panelSeparator1.ResumeLayout(false);
            this.panelSeparator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeparatorCondition1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAfterSeparator1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRules)).EndInit();
            this.grpRules.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDeletePage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
