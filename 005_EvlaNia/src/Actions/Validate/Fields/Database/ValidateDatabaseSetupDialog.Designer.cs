namespace EvlaNia.Actions.Validate.Fields.Database {
    public partial class ValidateDatabaseSetupDialog : DevExpress.XtraEditors.XtraForm {

        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container ();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ValidateDatabaseSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem ();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject ();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip ();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem ();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem ();
            this.grpZone = new DevExpress.XtraEditors.LabelControl ();
            this.grpPage = new DevExpress.XtraEditors.LabelControl ();
            this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton ();
            this.btnPageLast = new DevExpress.XtraEditors.SimpleButton ();
            this.btnPageNext = new DevExpress.XtraEditors.SimpleButton ();
            this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton ();
            this.grpDocument = new DevExpress.XtraEditors.LabelControl ();
            this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton ();
            this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton ();
            this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton ();
            this.btnSelectionType = new DevExpress.XtraEditors.DropDownButton ();
            this.popupMenuSelectionType = new DevExpress.XtraBars.PopupMenu (this.components);
            this.btnSelectionTypeAuto = new DevExpress.XtraBars.BarCheckItem ();
            this.btnSelectionTypeLasso = new DevExpress.XtraBars.BarButtonItem ();
            this.btnSelectionTypePage = new DevExpress.XtraBars.BarButtonItem ();
            this.btnSelectionTypeTop = new DevExpress.XtraBars.BarButtonItem ();
            this.btnSelectionTypeBottom = new DevExpress.XtraBars.BarButtonItem ();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager (this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl ();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl ();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl ();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl ();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem ();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem ();
            this.btnLassoTopLeft = new DevExpress.XtraBars.BarButtonItem ();
            this.btnLassoTopRight = new DevExpress.XtraBars.BarButtonItem ();
            this.btnLassoBottomLeft = new DevExpress.XtraBars.BarButtonItem ();
            this.btnLassoBottomRight = new DevExpress.XtraBars.BarButtonItem ();
            this.mnuCopyDb = new DevExpress.XtraBars.BarButtonItem ();
            this.mnuCopyZone = new DevExpress.XtraBars.BarButtonItem ();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController (this.components);
            this.btnLassoAlignment = new DevExpress.XtraEditors.DropDownButton ();
            this.popupMenuLassoAlignment = new DevExpress.XtraBars.PopupMenu (this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton ();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu (this.components);
            this.verticalLine3 = new EvlaNia.Controls.VerticalLine ();
            this.verticalLine2 = new EvlaNia.Controls.VerticalLine ();
            this.verticalLine1 = new EvlaNia.Controls.VerticalLine ();
            this.panelSetup = new DevExpress.XtraEditors.PanelControl ();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit ();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit ();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl ();
            this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl ();
            this.imgPage = new EvlaNia.Controls.ImageEditor ();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl ();
            this.tabField = new DevExpress.XtraTab.XtraTabPage ();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl ();
            this.lblField = new DevExpress.XtraEditors.LabelControl ();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit ();
            this.lstZoom = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lstView = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lblLabel = new DevExpress.XtraEditors.LabelControl ();
            this.lblView = new DevExpress.XtraEditors.LabelControl ();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lblZoom = new DevExpress.XtraEditors.LabelControl ();
            this.txtFontSize = new DevExpress.XtraEditors.SpinEdit ();
            this.lblFontSizeUnit = new DevExpress.XtraEditors.LabelControl ();
            this.lblPage = new DevExpress.XtraEditors.LabelControl ();
            this.txtLabel = new DevExpress.XtraEditors.TextEdit ();
            this.panelSettings = new DevExpress.XtraEditors.GroupControl ();
            this.tipCheckIfConfidence = new DevExpress.XtraEditors.PictureEdit ();
            this.panelIfConfidence = new DevExpress.XtraEditors.GroupControl ();
            this.txtIfConfidence = new DevExpress.XtraEditors.SpinEdit ();
            this.lblIfConfidence = new DevExpress.XtraEditors.LabelControl ();
            this.chkCheckIfConfidence = new DevExpress.XtraEditors.CheckEdit ();
            this.lstDuplicateField = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.chkDuplicateField = new DevExpress.XtraEditors.CheckEdit ();
            this.lstDoubleEntryField = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.chkDoubleEntry = new DevExpress.XtraEditors.CheckEdit ();
            this.tipBlacklist = new DevExpress.XtraEditors.PictureEdit ();
            this.btnBlacklist = new DevExpress.XtraEditors.SimpleButton ();
            this.chkBlacklist = new DevExpress.XtraEditors.CheckEdit ();
            this.chkSticky = new DevExpress.XtraEditors.CheckEdit ();
            this.lstDefaultTool = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lblDefaultTool = new DevExpress.XtraEditors.LabelControl ();
            this.tipUpdateDb = new DevExpress.XtraEditors.PictureEdit ();
            this.chkUpdateDb = new DevExpress.XtraEditors.CheckEdit ();
            this.lstTextType = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.chkConfirm = new DevExpress.XtraEditors.CheckEdit ();
            this.lblTextType = new DevExpress.XtraEditors.LabelControl ();
            this.tipDbMatchRequired = new DevExpress.XtraEditors.PictureEdit ();
            this.chkDbMatchRequired = new DevExpress.XtraEditors.CheckEdit ();
            this.chkCheckMultipleHits = new DevExpress.XtraEditors.CheckEdit ();
            this.chkCheckIfNotBlank = new DevExpress.XtraEditors.CheckEdit ();
            this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit ();
            this.chkUppercase = new DevExpress.XtraEditors.CheckEdit ();
            this.lblCursor = new DevExpress.XtraEditors.LabelControl ();
            this.chkCheckIfBlank = new DevExpress.XtraEditors.CheckEdit ();
            this.lstCursor = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.btnExtractText = new DevExpress.XtraEditors.SimpleButton ();
            this.btnTestExtractText = new DevExpress.XtraEditors.SimpleButton ();
            this.chkExtractText = new DevExpress.XtraEditors.CheckEdit ();
            this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine ();
            this.chkRequired = new DevExpress.XtraEditors.CheckEdit ();
            this.tabDatabase = new DevExpress.XtraTab.XtraTabPage ();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl ();
            this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lblExtra = new DevExpress.XtraEditors.LabelControl ();
            this.lblServer = new DevExpress.XtraEditors.LabelControl ();
            this.txtServer = new DevExpress.XtraEditors.TextEdit ();
            this.txtExtra = new DevExpress.XtraEditors.TextEdit ();
            this.grpTableAndFields = new DevExpress.XtraEditors.GroupControl ();
            this.panelFuzzyConfidence = new DevExpress.XtraEditors.GroupControl ();
            this.tipNormalizeFuzzy = new DevExpress.XtraEditors.PictureEdit ();
            this.chkNormalizeFuzzy = new DevExpress.XtraEditors.CheckEdit ();
            this.tipHitLines = new DevExpress.XtraEditors.PictureEdit ();
            this.tipMinimumConfidence = new DevExpress.XtraEditors.PictureEdit ();
            this.lblLines = new DevExpress.XtraEditors.LabelControl ();
            this.txtHitLines = new DevExpress.XtraEditors.SpinEdit ();
            this.lblHitLines = new DevExpress.XtraEditors.LabelControl ();
            this.lblMinimumConfidence = new DevExpress.XtraEditors.LabelControl ();
            this.txtMinimumConfidence = new DevExpress.XtraEditors.SpinEdit ();
            this.lblMinimumConfidence2 = new DevExpress.XtraEditors.LabelControl ();
            this.chkShowFuzzyConfidence = new DevExpress.XtraEditors.CheckEdit ();
            this.tipHideDecimals = new DevExpress.XtraEditors.PictureEdit ();
            this.chkHideDecimals = new DevExpress.XtraEditors.CheckEdit ();
            this.lstSearchMethod = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lblSearchMethod = new DevExpress.XtraEditors.LabelControl ();
            this.chkSearchAsYouType = new DevExpress.XtraEditors.CheckEdit ();
            this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.tipPreload = new DevExpress.XtraEditors.PictureEdit ();
            this.lblTable = new DevExpress.XtraEditors.LabelControl ();
            this.chkPreload = new DevExpress.XtraEditors.CheckEdit ();
            this.lblLookupField = new DevExpress.XtraEditors.LabelControl ();
            this.lstLookupField = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.chkHideDuplicates = new DevExpress.XtraEditors.CheckEdit ();
            this.lblDescriptions = new DevExpress.XtraEditors.LabelControl ();
            this.lstDescription1 = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lstDescription2 = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lstDescription3 = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.tipDbName = new DevExpress.XtraEditors.PictureEdit ();
            this.lstDbType = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit ();
            this.lblDbType = new DevExpress.XtraEditors.LabelControl ();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton ();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl ();
            this.lblDbName = new DevExpress.XtraEditors.LabelControl ();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit ();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit ();
            this.lstDbName = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl ();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl ();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl ();
            this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine ();
            this.horizontalLine2 = new EvlaNia.Controls.HorizontalLine ();
            this.tabFieldMapping = new DevExpress.XtraTab.XtraTabPage ();
            this.tipDigitsAfterDecimal = new DevExpress.XtraEditors.PictureEdit ();
            this.lblDigitsAfterDecimal = new DevExpress.XtraEditors.LabelControl ();
            this.lstDigitsAfterDecimal = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.lstMapping = new DevExpress.XtraTreeList.TreeList ();
            this.colMetaServer = new DevExpress.XtraTreeList.Columns.TreeListColumn ();
            this.colDatabase = new DevExpress.XtraTreeList.Columns.TreeListColumn ();
            this.lstDbField = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox ();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton ();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton ();
            this.btnDirectory = new DevExpress.XtraEditors.DropDownButton ();
            this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer (this.components);
            this.lstMru = new DevExpress.XtraEditors.ListBoxControl ();
            this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton ();
            this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton ();
            this.lblFile = new DevExpress.XtraEditors.LabelControl ();
            this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit ();
            this.timerPageChanged = new System.Windows.Forms.Timer (this.components);
            this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton ();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton ();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelSetup)).BeginInit ();
            this.panelSetup.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit ();
            this.splitSettings.Panel1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit ();
            this.splitSettings.Panel2.SuspendLayout ();
            this.splitSettings.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit ();
            this.tabSettings.SuspendLayout ();
            this.tabField.SuspendLayout ();
            this.xtraScrollableControl1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit ();
            this.panelSettings.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckIfConfidence.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelIfConfidence)).BeginInit ();
            this.panelIfConfidence.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.txtIfConfidence.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfConfidence.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDuplicateField.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkDuplicateField.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipUpdateDb.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateDb.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkConfirm.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbMatchRequired.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkDbMatchRequired.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckMultipleHits.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).BeginInit ();
            this.tabDatabase.SuspendLayout ();
            this.xtraScrollableControl2.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).BeginInit ();
            this.grpTableAndFields.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.panelFuzzyConfidence)).BeginInit ();
            this.panelFuzzyConfidence.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipNormalizeFuzzy.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkNormalizeFuzzy.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipHitLines.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtHitLines.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowFuzzyConfidence.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchMethod.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkSearchAsYouType.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipPreload.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreload.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDuplicates.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription1.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription2.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription3.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).BeginInit ();
            this.tabFieldMapping.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbField)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit ();
            this.lstMruContainer.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit ();
            this.SuspendLayout ();
            // 
            // grpZone
            // 
            this.grpZone.Appearance.Options.UseTextOptions = true;
            this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpZone.Location = new System.Drawing.Point (571, 80);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size (142, 13);
            this.grpZone.TabIndex = 16;
            this.grpZone.Text = "Zone";
            // 
            // grpPage
            // 
            this.grpPage.Appearance.Options.UseTextOptions = true;
            this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpPage.Location = new System.Drawing.Point (329, 80);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size (233, 13);
            this.grpPage.TabIndex = 9;
            this.grpPage.Text = "Page";
            // 
            // btnPageGoTo
            // 
            this.btnPageGoTo.AllowFocus = false;
            this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageGoTo.Enabled = false;
            this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
            this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPageGoTo.Location = new System.Drawing.Point (518, 3);
            this.btnPageGoTo.Name = "btnPageGoTo";
            this.btnPageGoTo.Size = new System.Drawing.Size (44, 74);
            this.btnPageGoTo.TabIndex = 14;
            this.btnPageGoTo.TabStop = false;
            this.btnPageGoTo.Text = "Go To";
            this.btnPageGoTo.Click += new System.EventHandler (this.btnPageGoTo_Click);
            // 
            // btnPageLast
            // 
            this.btnPageLast.AllowFocus = false;
            this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageLast.Enabled = false;
            this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
            this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPageLast.Location = new System.Drawing.Point (473, 3);
            this.btnPageLast.Name = "btnPageLast";
            this.btnPageLast.Size = new System.Drawing.Size (44, 74);
            this.btnPageLast.TabIndex = 13;
            this.btnPageLast.TabStop = false;
            this.btnPageLast.Text = "Last";
            this.btnPageLast.Click += new System.EventHandler (this.btnPageLast_Click);
            // 
            // btnPageNext
            // 
            this.btnPageNext.AllowFocus = false;
            this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageNext.Enabled = false;
            this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
            this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPageNext.Location = new System.Drawing.Point (428, 3);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size (44, 74);
            this.btnPageNext.TabIndex = 12;
            this.btnPageNext.TabStop = false;
            this.btnPageNext.Text = "Next";
            this.btnPageNext.Click += new System.EventHandler (this.btnPageNext_Click);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.AllowFocus = false;
            this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPagePrevious.Enabled = false;
            this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
            this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPagePrevious.Location = new System.Drawing.Point (374, 3);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size (53, 74);
            this.btnPagePrevious.TabIndex = 11;
            this.btnPagePrevious.TabStop = false;
            this.btnPagePrevious.Text = "Previous";
            this.btnPagePrevious.Click += new System.EventHandler (this.btnPagePrevious_Click);
            // 
            // grpDocument
            // 
            this.grpDocument.Appearance.Options.UseTextOptions = true;
            this.grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpDocument.Location = new System.Drawing.Point (3, 80);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size (317, 13);
            this.grpDocument.TabIndex = 0;
            this.grpDocument.Text = "Document";
            // 
            // btnPageFirst
            // 
            this.btnPageFirst.AllowFocus = false;
            this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageFirst.Enabled = false;
            this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
            this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPageFirst.Location = new System.Drawing.Point (329, 3);
            this.btnPageFirst.Name = "btnPageFirst";
            this.btnPageFirst.Size = new System.Drawing.Size (44, 74);
            this.btnPageFirst.TabIndex = 10;
            this.btnPageFirst.TabStop = false;
            this.btnPageFirst.Text = "First";
            this.btnPageFirst.Click += new System.EventHandler (this.btnPageFirst_Click);
            // 
            // btnDocumentNext
            // 
            this.btnDocumentNext.AllowFocus = false;
            this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
            this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentNext.Location = new System.Drawing.Point (186, 3);
            this.btnDocumentNext.Name = "btnDocumentNext";
            this.btnDocumentNext.Size = new System.Drawing.Size (44, 74);
            this.btnDocumentNext.TabIndex = 5;
            this.btnDocumentNext.TabStop = false;
            this.btnDocumentNext.Text = "Next";
            this.btnDocumentNext.Click += new System.EventHandler (this.btnDocumentNext_Click);
            // 
            // btnDocumentPrevious
            // 
            this.btnDocumentPrevious.AllowFocus = false;
            this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentPrevious.Location = new System.Drawing.Point (132, 3);
            this.btnDocumentPrevious.Name = "btnDocumentPrevious";
            this.btnDocumentPrevious.Size = new System.Drawing.Size (53, 74);
            this.btnDocumentPrevious.TabIndex = 4;
            this.btnDocumentPrevious.TabStop = false;
            this.btnDocumentPrevious.Text = "Previous";
            this.btnDocumentPrevious.Click += new System.EventHandler (this.btnDocumentPrevious_Click);
            // 
            // btnSelectionType
            // 
            this.btnSelectionType.AllowFocus = false;
            this.btnSelectionType.Appearance.Options.UseTextOptions = true;
            this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSelectionType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.btnSelectionType.DropDownControl = this.popupMenuSelectionType;
            this.btnSelectionType.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionType.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSelectionType.Location = new System.Drawing.Point (571, 3);
            this.btnSelectionType.Name = "btnSelectionType";
            this.btnSelectionType.Size = new System.Drawing.Size (60, 74);
            this.btnSelectionType.TabIndex = 17;
            this.btnSelectionType.TabStop = false;
            this.btnSelectionType.Text = "Lasso";
            // 
            // popupMenuSelectionType
            // 
            this.popupMenuSelectionType.LinksPersistInfo.AddRange (new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeLasso, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeBottom)});
            this.popupMenuSelectionType.Manager = this.barManagerPopupMenu;
            this.popupMenuSelectionType.Name = "popupMenuSelectionType";
            // 
            // btnSelectionTypeAuto
            // 
            this.btnSelectionTypeAuto.Caption = "Automatic";
            this.btnSelectionTypeAuto.Id = 12;
            this.btnSelectionTypeAuto.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneAutomatic_16;
            this.btnSelectionTypeAuto.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneAutomatic_32;
            this.btnSelectionTypeAuto.Name = "btnSelectionTypeAuto";
            this.btnSelectionTypeAuto.Tag = "";
            // 
            // btnSelectionTypeLasso
            // 
            this.btnSelectionTypeLasso.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeLasso.Caption = "Lasso";
            this.btnSelectionTypeLasso.Id = 2;
            this.btnSelectionTypeLasso.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_16;
            this.btnSelectionTypeLasso.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionTypeLasso.Name = "btnSelectionTypeLasso";
            this.btnSelectionTypeLasso.Tag = "0";
            this.btnSelectionTypeLasso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnSelectionTypeLasso_ItemClick);
            // 
            // btnSelectionTypePage
            // 
            this.btnSelectionTypePage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypePage.Caption = "Full Page";
            this.btnSelectionTypePage.Id = 3;
            this.btnSelectionTypePage.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZonePage_16;
            this.btnSelectionTypePage.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZonePage_32;
            this.btnSelectionTypePage.Name = "btnSelectionTypePage";
            this.btnSelectionTypePage.Tag = "1";
            this.btnSelectionTypePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnSelectionTypePage_ItemClick);
            // 
            // btnSelectionTypeTop
            // 
            this.btnSelectionTypeTop.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeTop.Caption = "Top Half";
            this.btnSelectionTypeTop.Id = 4;
            this.btnSelectionTypeTop.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneTop_16;
            this.btnSelectionTypeTop.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneTop_32;
            this.btnSelectionTypeTop.Name = "btnSelectionTypeTop";
            this.btnSelectionTypeTop.Tag = "2";
            this.btnSelectionTypeTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnSelectionTypeTop_ItemClick);
            // 
            // btnSelectionTypeBottom
            // 
            this.btnSelectionTypeBottom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeBottom.Caption = "Bottom Half";
            this.btnSelectionTypeBottom.Id = 5;
            this.btnSelectionTypeBottom.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneBottom_16;
            this.btnSelectionTypeBottom.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneBottom_32;
            this.btnSelectionTypeBottom.Name = "btnSelectionTypeBottom";
            this.btnSelectionTypeBottom.Tag = "3";
            this.btnSelectionTypeBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnSelectionTypeBottom_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add (this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add (this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add (this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add (this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange (new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.btnSelectionTypeLasso,
            this.btnSelectionTypePage,
            this.btnSelectionTypeTop,
            this.btnSelectionTypeBottom,
            this.btnLassoTopLeft,
            this.btnLassoTopRight,
            this.btnLassoBottomLeft,
            this.btnLassoBottomRight,
            this.btnSelectionTypeAuto,
            this.mnuCopyDb,
            this.mnuCopyZone});
            this.barManagerPopupMenu.MaxItemId = 15;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point (0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size (734, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point (0, 461);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size (734, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point (0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size (0, 461);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point (734, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size (0, 461);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.mnuPaste_ItemClick);
            // 
            // btnLassoTopLeft
            // 
            this.btnLassoTopLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopLeft.Caption = "Top Left";
            this.btnLassoTopLeft.Id = 6;
            this.btnLassoTopLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_16;
            this.btnLassoTopLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoTopLeft.Name = "btnLassoTopLeft";
            this.btnLassoTopLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnLassoTopLeft_ItemClick);
            // 
            // btnLassoTopRight
            // 
            this.btnLassoTopRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopRight.Caption = "Top Right";
            this.btnLassoTopRight.Id = 7;
            this.btnLassoTopRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_16;
            this.btnLassoTopRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_32;
            this.btnLassoTopRight.Name = "btnLassoTopRight";
            this.btnLassoTopRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnLassoTopRight_ItemClick);
            // 
            // btnLassoBottomLeft
            // 
            this.btnLassoBottomLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomLeft.Caption = "Bottom Left";
            this.btnLassoBottomLeft.Id = 8;
            this.btnLassoBottomLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_16;
            this.btnLassoBottomLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_32;
            this.btnLassoBottomLeft.Name = "btnLassoBottomLeft";
            this.btnLassoBottomLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnLassoBottomLeft_ItemClick);
            // 
            // btnLassoBottomRight
            // 
            this.btnLassoBottomRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomRight.Caption = "Bottom Right";
            this.btnLassoBottomRight.Id = 9;
            this.btnLassoBottomRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_16;
            this.btnLassoBottomRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_32;
            this.btnLassoBottomRight.Name = "btnLassoBottomRight";
            this.btnLassoBottomRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.btnLassoBottomRight_ItemClick);
            // 
            // mnuCopyDb
            // 
            this.mnuCopyDb.Caption = "Copy Database connection settings";
            this.mnuCopyDb.Id = 13;
            this.mnuCopyDb.Name = "mnuCopyDb";
            this.mnuCopyDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.mnuCopyDb_ItemClick);
            // 
            // mnuCopyZone
            // 
            this.mnuCopyZone.Caption = "Copy Zone";
            this.mnuCopyZone.Id = 14;
            this.mnuCopyZone.Name = "mnuCopyZone";
            this.mnuCopyZone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.mnuCopyZone_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnLassoAlignment
            // 
            this.btnLassoAlignment.AllowFocus = false;
            this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
            this.btnLassoAlignment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnLassoAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.btnLassoAlignment.DropDownControl = this.popupMenuLassoAlignment;
            this.btnLassoAlignment.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoAlignment.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnLassoAlignment.Location = new System.Drawing.Point (632, 3);
            this.btnLassoAlignment.Name = "btnLassoAlignment";
            this.btnLassoAlignment.Size = new System.Drawing.Size (82, 74);
            this.btnLassoAlignment.TabIndex = 18;
            this.btnLassoAlignment.TabStop = false;
            this.btnLassoAlignment.Text = "Align Top Left";
            // 
            // popupMenuLassoAlignment
            // 
            this.popupMenuLassoAlignment.LinksPersistInfo.AddRange (new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomRight)});
            this.popupMenuLassoAlignment.Manager = this.barManagerPopupMenu;
            this.popupMenuLassoAlignment.Name = "popupMenuLassoAlignment";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point (11, 426);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size (75, 23);
            this.btnSettings.TabIndex = 23;
            this.btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange (new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyZone),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyDb),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler (this.popupMenuSettings_BeforePopup);
            // 
            // verticalLine3
            // 
            this.verticalLine3.Location = new System.Drawing.Point (714, 6);
            this.verticalLine3.Name = "verticalLine3";
            this.verticalLine3.Size = new System.Drawing.Size (7, 85);
            this.verticalLine3.TabIndex = 19;
            this.verticalLine3.TabStop = false;
            // 
            // verticalLine2
            // 
            this.verticalLine2.Location = new System.Drawing.Point (563, 6);
            this.verticalLine2.Name = "verticalLine2";
            this.verticalLine2.Size = new System.Drawing.Size (7, 85);
            this.verticalLine2.TabIndex = 15;
            this.verticalLine2.TabStop = false;
            // 
            // verticalLine1
            // 
            this.verticalLine1.Location = new System.Drawing.Point (321, 6);
            this.verticalLine1.Name = "verticalLine1";
            this.verticalLine1.Size = new System.Drawing.Size (7, 85);
            this.verticalLine1.TabIndex = 8;
            this.verticalLine1.TabStop = false;
            // 
            // panelSetup
            // 
            this.panelSetup.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSetup.Controls.Add (this.tipDescription);
            this.panelSetup.Controls.Add (this.txtDescription);
            this.panelSetup.Controls.Add (this.lblDescription);
            this.panelSetup.Controls.Add (this.splitSettings);
            this.panelSetup.Location = new System.Drawing.Point (0, 120);
            this.panelSetup.Name = "panelSetup";
            this.panelSetup.Size = new System.Drawing.Size (734, 294);
            this.panelSetup.TabIndex = 22;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point (75, 2);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size (24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point (105, 4);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size (617, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point (7, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size (57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // splitSettings
            // 
            this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitSettings.Location = new System.Drawing.Point (0, 30);
            this.splitSettings.Name = "splitSettings";
            // 
            // splitSettings.Panel1
            // 
            this.splitSettings.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.splitSettings.Panel1.Controls.Add (this.imgPage);
            this.splitSettings.Panel1.Text = "Panel1";
            // 
            // splitSettings.Panel2
            // 
            this.splitSettings.Panel2.Controls.Add (this.tabSettings);
            this.splitSettings.Panel2.Text = "Panel2";
            this.splitSettings.Size = new System.Drawing.Size (734, 264);
            this.splitSettings.SplitterPosition = 400;
            this.splitSettings.TabIndex = 3;
            this.splitSettings.Text = "splitSettings";
            this.splitSettings.SplitterMoved += new System.EventHandler (this.splitSettings_SplitterMoved);
            // 
            // imgPage
            // 
            this.imgPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.Setup;
            this.imgPage.Location = new System.Drawing.Point (0, 0);
            this.imgPage.Name = "imgPage";
            this.imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF) (resources.GetObject ("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.ShowPreview = false;
            this.imgPage.Size = new System.Drawing.Size (318, 260);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Location = new System.Drawing.Point (0, 0);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabField;
            this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabSettings.Size = new System.Drawing.Size (395, 264);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.TabPages.AddRange (new DevExpress.XtraTab.XtraTabPage[] {
            this.tabField,
            this.tabDatabase,
            this.tabFieldMapping});
            // 
            // tabField
            // 
            this.tabField.Controls.Add (this.xtraScrollableControl1);
            this.tabField.Name = "tabField";
            this.tabField.Size = new System.Drawing.Size (393, 239);
            this.tabField.Text = "Field";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add (this.lblField);
            this.xtraScrollableControl1.Controls.Add (this.txtPage);
            this.xtraScrollableControl1.Controls.Add (this.lstZoom);
            this.xtraScrollableControl1.Controls.Add (this.lstView);
            this.xtraScrollableControl1.Controls.Add (this.lblLabel);
            this.xtraScrollableControl1.Controls.Add (this.lblView);
            this.xtraScrollableControl1.Controls.Add (this.lstField);
            this.xtraScrollableControl1.Controls.Add (this.lblZoom);
            this.xtraScrollableControl1.Controls.Add (this.txtFontSize);
            this.xtraScrollableControl1.Controls.Add (this.lblFontSizeUnit);
            this.xtraScrollableControl1.Controls.Add (this.lblPage);
            this.xtraScrollableControl1.Controls.Add (this.txtLabel);
            this.xtraScrollableControl1.Controls.Add (this.panelSettings);
            this.xtraScrollableControl1.Controls.Add (this.chkRequired);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point (0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size (393, 239);
            this.xtraScrollableControl1.TabIndex = 0;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point (10, 9);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size (26, 13);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "Field:";
            // 
            // txtPage
            // 
            this.txtPage.EditValue = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.txtPage.Location = new System.Drawing.Point (70, 84);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPage.Properties.Mask.EditMask = "###0";
            this.txtPage.Properties.MaxValue = new decimal (new int[] {
            9999,
            0,
            0,
            0});
            this.txtPage.Properties.MinValue = new decimal (new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.txtPage.Size = new System.Drawing.Size (70, 20);
            this.txtPage.TabIndex = 7;
            this.txtPage.EditValueChanged += new System.EventHandler (this.txtPage_EditValueChanged);
            // 
            // lstZoom
            // 
            this.lstZoom.EditValue = "Whole page";
            this.lstZoom.Location = new System.Drawing.Point (70, 110);
            this.lstZoom.Name = "lstZoom";
            this.lstZoom.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstZoom.Properties.DropDownRows = 15;
            this.lstZoom.Properties.Items.AddRange (new object[] {
            "Whole page",
            "Page width",
            "Page height",
            "100%",
            "Font size",
            "Zone"});
            this.lstZoom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstZoom.Size = new System.Drawing.Size (113, 20);
            this.lstZoom.TabIndex = 9;
            this.lstZoom.SelectedIndexChanged += new System.EventHandler (this.lstZoom_SelectedIndexChanged);
            // 
            // lstView
            // 
            this.lstView.EditValue = "Input";
            this.lstView.Location = new System.Drawing.Point (70, 58);
            this.lstView.Name = "lstView";
            this.lstView.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstView.Properties.DropDownRows = 15;
            this.lstView.Properties.Items.AddRange (new object[] {
            "Input",
            "Input (manual navigation)",
            "Read only"});
            this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstView.Size = new System.Drawing.Size (317, 20);
            this.lstView.TabIndex = 5;
            this.lstView.SelectedIndexChanged += new System.EventHandler (this.lstView_SelectedIndexChanged);
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point (10, 35);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size (29, 13);
            this.lblLabel.TabIndex = 2;
            this.lblLabel.Text = "Label:";
            // 
            // lblView
            // 
            this.lblView.Location = new System.Drawing.Point (10, 61);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size (26, 13);
            this.lblView.TabIndex = 4;
            this.lblView.Text = "View:";
            // 
            // lstField
            // 
            this.lstField.Location = new System.Drawing.Point (70, 6);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size (317, 20);
            this.lstField.TabIndex = 1;
            this.lstField.SelectedIndexChanged += new System.EventHandler (this.lstField_SelectedIndexChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new System.Drawing.Point (11, 113);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size (30, 13);
            this.lblZoom.TabIndex = 8;
            this.lblZoom.Text = "Zoom:";
            // 
            // txtFontSize
            // 
            this.txtFontSize.EditValue = new decimal (new int[] {
            12,
            0,
            0,
            0});
            this.txtFontSize.Enabled = false;
            this.txtFontSize.Location = new System.Drawing.Point (189, 110);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFontSize.Properties.Mask.EditMask = "##0";
            this.txtFontSize.Properties.MaxValue = new decimal (new int[] {
            255,
            0,
            0,
            0});
            this.txtFontSize.Properties.MinValue = new decimal (new int[] {
            4,
            0,
            0,
            0});
            this.txtFontSize.Size = new System.Drawing.Size (45, 20);
            this.txtFontSize.TabIndex = 10;
            this.txtFontSize.EditValueChanged += new System.EventHandler (this.txtFontSize_EditValueChanged);
            // 
            // lblFontSizeUnit
            // 
            this.lblFontSizeUnit.Enabled = false;
            this.lblFontSizeUnit.Location = new System.Drawing.Point (240, 113);
            this.lblFontSizeUnit.Name = "lblFontSizeUnit";
            this.lblFontSizeUnit.Size = new System.Drawing.Size (10, 13);
            this.lblFontSizeUnit.TabIndex = 11;
            this.lblFontSizeUnit.Text = "pt";
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point (10, 87);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size (45, 13);
            this.lblPage.TabIndex = 6;
            this.lblPage.Text = "On page:";
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point (70, 32);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size (317, 20);
            this.txtLabel.TabIndex = 3;
            // 
            // panelSettings
            // 
            this.panelSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSettings.Appearance.Options.UseBackColor = true;
            this.panelSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSettings.Controls.Add (this.tipCheckIfConfidence);
            this.panelSettings.Controls.Add (this.panelIfConfidence);
            this.panelSettings.Controls.Add (this.chkCheckIfConfidence);
            this.panelSettings.Controls.Add (this.lstDuplicateField);
            this.panelSettings.Controls.Add (this.chkDuplicateField);
            this.panelSettings.Controls.Add (this.lstDoubleEntryField);
            this.panelSettings.Controls.Add (this.chkDoubleEntry);
            this.panelSettings.Controls.Add (this.tipBlacklist);
            this.panelSettings.Controls.Add (this.btnBlacklist);
            this.panelSettings.Controls.Add (this.chkBlacklist);
            this.panelSettings.Controls.Add (this.chkSticky);
            this.panelSettings.Controls.Add (this.lstDefaultTool);
            this.panelSettings.Controls.Add (this.lblDefaultTool);
            this.panelSettings.Controls.Add (this.tipUpdateDb);
            this.panelSettings.Controls.Add (this.chkUpdateDb);
            this.panelSettings.Controls.Add (this.lstTextType);
            this.panelSettings.Controls.Add (this.chkConfirm);
            this.panelSettings.Controls.Add (this.lblTextType);
            this.panelSettings.Controls.Add (this.tipDbMatchRequired);
            this.panelSettings.Controls.Add (this.chkDbMatchRequired);
            this.panelSettings.Controls.Add (this.chkCheckMultipleHits);
            this.panelSettings.Controls.Add (this.chkCheckIfNotBlank);
            this.panelSettings.Controls.Add (this.chkAlwaysCheck);
            this.panelSettings.Controls.Add (this.chkUppercase);
            this.panelSettings.Controls.Add (this.lblCursor);
            this.panelSettings.Controls.Add (this.chkCheckIfBlank);
            this.panelSettings.Controls.Add (this.lstCursor);
            this.panelSettings.Controls.Add (this.btnExtractText);
            this.panelSettings.Controls.Add (this.btnTestExtractText);
            this.panelSettings.Controls.Add (this.chkExtractText);
            this.panelSettings.Controls.Add (this.horizontalLine3);
            this.panelSettings.Location = new System.Drawing.Point (0, 159);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size (393, 447);
            this.panelSettings.TabIndex = 13;
            // 
            // tipCheckIfConfidence
            // 
            this.tipCheckIfConfidence.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCheckIfConfidence.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCheckIfConfidence.Location = new System.Drawing.Point (40, 235);
            this.tipCheckIfConfidence.Name = "tipCheckIfConfidence";
            this.tipCheckIfConfidence.Properties.AllowFocused = false;
            this.tipCheckIfConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCheckIfConfidence.Properties.Appearance.Options.UseBackColor = true;
            this.tipCheckIfConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCheckIfConfidence.Size = new System.Drawing.Size (24, 24);
            toolTipItem2.Text = "If the extracted value has a recognition confidence lower than the set confidenc" +
    "e, the operator will need to validate this field.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipCheckIfConfidence.SuperTip = superToolTip2;
            this.tipCheckIfConfidence.TabIndex = 30;
            this.tipCheckIfConfidence.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // panelIfConfidence
            // 
            this.panelIfConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelIfConfidence.Controls.Add (this.txtIfConfidence);
            this.panelIfConfidence.Controls.Add (this.lblIfConfidence);
            this.panelIfConfidence.Location = new System.Drawing.Point (187, 235);
            this.panelIfConfidence.Name = "panelIfConfidence";
            this.panelIfConfidence.Size = new System.Drawing.Size (77, 23);
            this.panelIfConfidence.TabIndex = 18;
            // 
            // txtIfConfidence
            // 
            this.txtIfConfidence.EditValue = new decimal (new int[] {
            50,
            0,
            0,
            0});
            this.txtIfConfidence.Enabled = false;
            this.txtIfConfidence.Location = new System.Drawing.Point (2, 2);
            this.txtIfConfidence.Name = "txtIfConfidence";
            this.txtIfConfidence.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtIfConfidence.Properties.MaskSettings.Set ("mask", "##0");
            this.txtIfConfidence.Properties.MaxValue = new decimal (new int[] {
            100,
            0,
            0,
            0});
            this.txtIfConfidence.Properties.MinValue = new decimal (new int[] {
            4,
            0,
            0,
            0});
            this.txtIfConfidence.Size = new System.Drawing.Size (45, 20);
            this.txtIfConfidence.TabIndex = 0;
            // 
            // lblIfConfidence
            // 
            this.lblIfConfidence.Enabled = false;
            this.lblIfConfidence.Location = new System.Drawing.Point (53, 5);
            this.lblIfConfidence.Name = "lblIfConfidence";
            this.lblIfConfidence.Size = new System.Drawing.Size (11, 13);
            this.lblIfConfidence.TabIndex = 1;
            this.lblIfConfidence.Text = "%";
            // 
            // chkCheckIfConfidence
            // 
            this.chkCheckIfConfidence.Location = new System.Drawing.Point (69, 237);
            this.chkCheckIfConfidence.Name = "chkCheckIfConfidence";
            this.chkCheckIfConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfConfidence.Properties.Caption = "If confidence <=";
            this.chkCheckIfConfidence.Size = new System.Drawing.Size (114, 19);
            this.chkCheckIfConfidence.TabIndex = 17;
            this.chkCheckIfConfidence.CheckedChanged += new System.EventHandler (this.chkCheckIfConfidence_CheckedChanged);
            // 
            // lstDuplicateField
            // 
            this.lstDuplicateField.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDuplicateField.Enabled = false;
            this.lstDuplicateField.Location = new System.Drawing.Point (189, 393);
            this.lstDuplicateField.Name = "lstDuplicateField";
            toolTipItem3.Text = "Setup";
            superToolTip3.Items.Add(toolTipItem3);
            this.lstDuplicateField.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDuplicateField.Properties.DropDownRows = 15;
            this.lstDuplicateField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDuplicateField.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (this.lstDuplicateField_Properties_ButtonClick);
            this.lstDuplicateField.Size = new System.Drawing.Size (156, 20);
            this.lstDuplicateField.TabIndex = 26;
            // 
            // chkDuplicateField
            // 
            this.chkDuplicateField.Location = new System.Drawing.Point (69, 393);
            this.chkDuplicateField.Name = "chkDuplicateField";
            this.chkDuplicateField.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDuplicateField.Properties.Caption = "Duplicate button:";
            this.chkDuplicateField.Size = new System.Drawing.Size (114, 19);
            this.chkDuplicateField.TabIndex = 25;
            this.chkDuplicateField.CheckedChanged += new System.EventHandler (this.chkDuplicateField_CheckedChanged);
            // 
            // lstDoubleEntryField
            // 
            this.lstDoubleEntryField.Enabled = false;
            this.lstDoubleEntryField.Location = new System.Drawing.Point (189, 315);
            this.lstDoubleEntryField.Name = "lstDoubleEntryField";
            this.lstDoubleEntryField.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDoubleEntryField.Properties.DropDownRows = 15;
            this.lstDoubleEntryField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDoubleEntryField.Size = new System.Drawing.Size (156, 20);
            this.lstDoubleEntryField.TabIndex = 22;
            // 
            // chkDoubleEntry
            // 
            this.chkDoubleEntry.Location = new System.Drawing.Point (69, 315);
            this.chkDoubleEntry.Name = "chkDoubleEntry";
            this.chkDoubleEntry.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDoubleEntry.Properties.Caption = "Double entry of:";
            this.chkDoubleEntry.Size = new System.Drawing.Size (114, 19);
            this.chkDoubleEntry.TabIndex = 21;
            this.chkDoubleEntry.CheckedChanged += new System.EventHandler (this.chkDoubleEntry_CheckedChanged);
            // 
            // tipBlacklist
            // 
            this.tipBlacklist.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipBlacklist.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipBlacklist.Location = new System.Drawing.Point (40, 209);
            this.tipBlacklist.Name = "tipBlacklist";
            this.tipBlacklist.Properties.AllowFocused = false;
            this.tipBlacklist.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBlacklist.Properties.Appearance.Options.UseBackColor = true;
            this.tipBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBlacklist.Size = new System.Drawing.Size (24, 24);
            toolTipItem4.Text = "Create a list of values that are not allowed. For example to reject own VAT numb" +
    "er(s) when processing incoming invoices.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipBlacklist.SuperTip = superToolTip4;
            this.tipBlacklist.TabIndex = 14;
            this.tipBlacklist.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnBlacklist
            // 
            this.btnBlacklist.Enabled = false;
            this.btnBlacklist.Location = new System.Drawing.Point (189, 209);
            this.btnBlacklist.Name = "btnBlacklist";
            this.btnBlacklist.Size = new System.Drawing.Size (75, 23);
            this.btnBlacklist.TabIndex = 16;
            this.btnBlacklist.Text = "Setup";
            this.btnBlacklist.Click += new System.EventHandler (this.btnBlacklist_Click);
            // 
            // chkBlacklist
            // 
            this.chkBlacklist.Location = new System.Drawing.Point (69, 211);
            this.chkBlacklist.Name = "chkBlacklist";
            this.chkBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkBlacklist.Properties.Caption = "Use blacklist";
            this.chkBlacklist.Size = new System.Drawing.Size (125, 19);
            this.chkBlacklist.TabIndex = 15;
            this.chkBlacklist.CheckedChanged += new System.EventHandler (this.chkBlacklist_CheckedChanged);
            // 
            // chkSticky
            // 
            this.chkSticky.Location = new System.Drawing.Point (69, 341);
            this.chkSticky.Name = "chkSticky";
            this.chkSticky.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSticky.Properties.Caption = "Sticky";
            this.chkSticky.Size = new System.Drawing.Size (141, 19);
            this.chkSticky.TabIndex = 23;
            // 
            // lstDefaultTool
            // 
            this.lstDefaultTool.EditValue = "Select Text";
            this.lstDefaultTool.Enabled = false;
            this.lstDefaultTool.Location = new System.Drawing.Point (189, 29);
            this.lstDefaultTool.Name = "lstDefaultTool";
            this.lstDefaultTool.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDefaultTool.Properties.DropDownRows = 15;
            this.lstDefaultTool.Properties.Items.AddRange (new object[] {
            "Zoom",
            "Select Text"});
            this.lstDefaultTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDefaultTool.Size = new System.Drawing.Size (156, 20);
            this.lstDefaultTool.TabIndex = 4;
            // 
            // lblDefaultTool
            // 
            this.lblDefaultTool.Enabled = false;
            this.lblDefaultTool.Location = new System.Drawing.Point (103, 32);
            this.lblDefaultTool.Name = "lblDefaultTool";
            this.lblDefaultTool.Size = new System.Drawing.Size (60, 13);
            this.lblDefaultTool.TabIndex = 3;
            this.lblDefaultTool.Text = "Default tool:";
            // 
            // tipUpdateDb
            // 
            this.tipUpdateDb.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipUpdateDb.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipUpdateDb.Location = new System.Drawing.Point (40, 183);
            this.tipUpdateDb.Name = "tipUpdateDb";
            this.tipUpdateDb.Properties.AllowFocused = false;
            this.tipUpdateDb.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipUpdateDb.Properties.Appearance.Options.UseBackColor = true;
            this.tipUpdateDb.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipUpdateDb.Size = new System.Drawing.Size (24, 24);
            toolTipItem5.Text = "When you enter a value in the lookup field that does not exist, the database is " +
    "updated with that value and all its mapped column values.";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipUpdateDb.SuperTip = superToolTip5;
            this.tipUpdateDb.TabIndex = 12;
            this.tipUpdateDb.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkUpdateDb
            // 
            this.chkUpdateDb.Location = new System.Drawing.Point (69, 185);
            this.chkUpdateDb.Name = "chkUpdateDb";
            this.chkUpdateDb.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkUpdateDb.Properties.Caption = "Update database";
            this.chkUpdateDb.Size = new System.Drawing.Size (141, 19);
            this.chkUpdateDb.TabIndex = 13;
            // 
            // lstTextType
            // 
            this.lstTextType.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTextType.Location = new System.Drawing.Point (70, 159);
            this.lstTextType.Name = "lstTextType";
            toolTipItem6.Text = "Setup";
            superToolTip6.Items.Add(toolTipItem6);
            this.lstTextType.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip6, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTextType.Properties.DropDownRows = 15;
            this.lstTextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTextType.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (this.lstTextType_Properties_ButtonClick);
            this.lstTextType.Size = new System.Drawing.Size (317, 20);
            this.lstTextType.TabIndex = 11;
            this.lstTextType.SelectedIndexChanged += new System.EventHandler (this.lstTextType_SelectedIndexChanged);
            // 
            // chkConfirm
            // 
            this.chkConfirm.Enabled = false;
            this.chkConfirm.Location = new System.Drawing.Point (69, 107);
            this.chkConfirm.Name = "chkConfirm";
            this.chkConfirm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkConfirm.Properties.Caption = "Confirm lookup";
            this.chkConfirm.Size = new System.Drawing.Size (98, 19);
            this.chkConfirm.TabIndex = 7;
            // 
            // lblTextType
            // 
            this.lblTextType.Location = new System.Drawing.Point (10, 162);
            this.lblTextType.Name = "lblTextType";
            this.lblTextType.Size = new System.Drawing.Size (28, 13);
            this.lblTextType.TabIndex = 10;
            this.lblTextType.Text = "Type:";
            // 
            // tipDbMatchRequired
            // 
            this.tipDbMatchRequired.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDbMatchRequired.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDbMatchRequired.Location = new System.Drawing.Point (40, 131);
            this.tipDbMatchRequired.Name = "tipDbMatchRequired";
            this.tipDbMatchRequired.Properties.AllowFocused = false;
            this.tipDbMatchRequired.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDbMatchRequired.Properties.Appearance.Options.UseBackColor = true;
            this.tipDbMatchRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDbMatchRequired.Size = new System.Drawing.Size (24, 24);
            toolTipItem7.Text = "If enabled, only entries existing in the database are accepted.\r\nIf disabled, en" +
    "tries not found in the database are permitted but must be validated.";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipDbMatchRequired.SuperTip = superToolTip7;
            this.tipDbMatchRequired.TabIndex = 9;
            this.tipDbMatchRequired.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkDbMatchRequired
            // 
            this.chkDbMatchRequired.Location = new System.Drawing.Point (69, 133);
            this.chkDbMatchRequired.Name = "chkDbMatchRequired";
            this.chkDbMatchRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDbMatchRequired.Properties.Caption = "Database match required";
            this.chkDbMatchRequired.Size = new System.Drawing.Size (141, 19);
            this.chkDbMatchRequired.TabIndex = 8;
            this.chkDbMatchRequired.CheckedChanged += new System.EventHandler (this.chkDbMatchRequired_CheckedChanged);
            // 
            // chkCheckMultipleHits
            // 
            this.chkCheckMultipleHits.Location = new System.Drawing.Point (69, 81);
            this.chkCheckMultipleHits.Name = "chkCheckMultipleHits";
            this.chkCheckMultipleHits.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckMultipleHits.Properties.Caption = "Check if multiple hits";
            this.chkCheckMultipleHits.Size = new System.Drawing.Size (141, 19);
            this.chkCheckMultipleHits.TabIndex = 6;
            // 
            // chkCheckIfNotBlank
            // 
            this.chkCheckIfNotBlank.Location = new System.Drawing.Point (69, 289);
            this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
            this.chkCheckIfNotBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
            this.chkCheckIfNotBlank.Size = new System.Drawing.Size (141, 19);
            this.chkCheckIfNotBlank.TabIndex = 20;
            // 
            // chkAlwaysCheck
            // 
            this.chkAlwaysCheck.Location = new System.Drawing.Point (69, 55);
            this.chkAlwaysCheck.Name = "chkAlwaysCheck";
            this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAlwaysCheck.Properties.Caption = "Always check";
            this.chkAlwaysCheck.Size = new System.Drawing.Size (141, 19);
            this.chkAlwaysCheck.TabIndex = 5;
            this.chkAlwaysCheck.CheckedChanged += new System.EventHandler (this.chkAlwaysCheck_CheckedChanged);
            // 
            // chkUppercase
            // 
            this.chkUppercase.Location = new System.Drawing.Point (69, 367);
            this.chkUppercase.Name = "chkUppercase";
            this.chkUppercase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkUppercase.Properties.Caption = "Uppercase";
            this.chkUppercase.Size = new System.Drawing.Size (141, 19);
            this.chkUppercase.TabIndex = 24;
            // 
            // lblCursor
            // 
            this.lblCursor.Location = new System.Drawing.Point (10, 422);
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size (36, 13);
            this.lblCursor.TabIndex = 27;
            this.lblCursor.Text = "Cursor:";
            // 
            // chkCheckIfBlank
            // 
            this.chkCheckIfBlank.Location = new System.Drawing.Point (69, 263);
            this.chkCheckIfBlank.Name = "chkCheckIfBlank";
            this.chkCheckIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfBlank.Properties.Caption = "Check if blank";
            this.chkCheckIfBlank.Size = new System.Drawing.Size (141, 19);
            this.chkCheckIfBlank.TabIndex = 19;
            // 
            // lstCursor
            // 
            this.lstCursor.EditValue = "Preselect all";
            this.lstCursor.Location = new System.Drawing.Point (70, 419);
            this.lstCursor.Name = "lstCursor";
            this.lstCursor.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCursor.Properties.DropDownRows = 15;
            this.lstCursor.Properties.Items.AddRange (new object[] {
            "Preselect all",
            "In front",
            "At the end"});
            this.lstCursor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCursor.Size = new System.Drawing.Size (113, 20);
            this.lstCursor.TabIndex = 28;
            // 
            // btnExtractText
            // 
            this.btnExtractText.Enabled = false;
            this.btnExtractText.Location = new System.Drawing.Point (189, 1);
            this.btnExtractText.Name = "btnExtractText";
            this.btnExtractText.Size = new System.Drawing.Size (75, 23);
            this.btnExtractText.TabIndex = 1;
            this.btnExtractText.Text = "Setup";
            this.btnExtractText.Click += new System.EventHandler (this.btnExtractText_Click);
            // 
            // btnTestExtractText
            // 
            this.btnTestExtractText.Enabled = false;
            this.btnTestExtractText.Location = new System.Drawing.Point (270, 1);
            this.btnTestExtractText.Name = "btnTestExtractText";
            this.btnTestExtractText.Size = new System.Drawing.Size (75, 23);
            this.btnTestExtractText.TabIndex = 2;
            this.btnTestExtractText.Text = "Test";
            this.btnTestExtractText.Click += new System.EventHandler (this.btnTestExtractText_Click);
            // 
            // chkExtractText
            // 
            this.chkExtractText.Location = new System.Drawing.Point (69, 3);
            this.chkExtractText.Name = "chkExtractText";
            this.chkExtractText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkExtractText.Properties.Caption = "Select text tool";
            this.chkExtractText.Size = new System.Drawing.Size (125, 19);
            this.chkExtractText.TabIndex = 0;
            this.chkExtractText.CheckedChanged += new System.EventHandler (this.chkExtractText_CheckedChanged);
            // 
            // horizontalLine3
            // 
            this.horizontalLine3.Location = new System.Drawing.Point (0, 440);
            this.horizontalLine3.Name = "horizontalLine3";
            this.horizontalLine3.Size = new System.Drawing.Size (393, 10);
            this.horizontalLine3.TabIndex = 29;
            this.horizontalLine3.TabStop = false;
            // 
            // chkRequired
            // 
            this.chkRequired.Location = new System.Drawing.Point (69, 137);
            this.chkRequired.Name = "chkRequired";
            this.chkRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRequired.Properties.Caption = "Required";
            this.chkRequired.Size = new System.Drawing.Size (141, 19);
            this.chkRequired.TabIndex = 12;
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add (this.xtraScrollableControl2);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Size = new System.Drawing.Size (393, 239);
            this.tabDatabase.Text = "Database";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add (this.txtPassword);
            this.xtraScrollableControl2.Controls.Add (this.lblExtra);
            this.xtraScrollableControl2.Controls.Add (this.lblServer);
            this.xtraScrollableControl2.Controls.Add (this.txtServer);
            this.xtraScrollableControl2.Controls.Add (this.txtExtra);
            this.xtraScrollableControl2.Controls.Add (this.grpTableAndFields);
            this.xtraScrollableControl2.Controls.Add (this.tipDbName);
            this.xtraScrollableControl2.Controls.Add (this.lstDbType);
            this.xtraScrollableControl2.Controls.Add (this.chkLog);
            this.xtraScrollableControl2.Controls.Add (this.lblDbType);
            this.xtraScrollableControl2.Controls.Add (this.btnConnect);
            this.xtraScrollableControl2.Controls.Add (this.lblPassword);
            this.xtraScrollableControl2.Controls.Add (this.lblDbName);
            this.xtraScrollableControl2.Controls.Add (this.txtUserName);
            this.xtraScrollableControl2.Controls.Add (this.txtTimeout);
            this.xtraScrollableControl2.Controls.Add (this.lstDbName);
            this.xtraScrollableControl2.Controls.Add (this.lblSeconds);
            this.xtraScrollableControl2.Controls.Add (this.lblUserName);
            this.xtraScrollableControl2.Controls.Add (this.lblTimeout);
            this.xtraScrollableControl2.Controls.Add (this.horizontalLine1);
            this.xtraScrollableControl2.Controls.Add (this.horizontalLine2);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point (0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size (393, 239);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point (114, 110);
            this.txtPassword.Name = "txtPassword";
            editorButtonImageOptions4.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem8.Text = "Show password";
            superToolTip8.Items.Add(toolTipItem8);
            this.txtPassword.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip8, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtPassword.Properties.DropDownRows = 15;
            this.txtPassword.Properties.PasswordChar = '#';
            this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (this.txtPassword_Properties_ButtonPressed);
            this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler (this.txtPassword_Properties_MouseUp);
            this.txtPassword.Size = new System.Drawing.Size (273, 20);
            this.txtPassword.TabIndex = 10;
            this.txtPassword.EditValueChanged += new System.EventHandler (this.txtPassword_EditValueChanged);
            this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler (this.txtPassword_EditValueChanging);
            // 
            // lblExtra
            // 
            this.lblExtra.Location = new System.Drawing.Point (10, 139);
            this.lblExtra.Name = "lblExtra";
            this.lblExtra.Size = new System.Drawing.Size (30, 13);
            this.lblExtra.TabIndex = 11;
            this.lblExtra.Text = "Extra:";
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point (10, 35);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size (36, 13);
            this.lblServer.TabIndex = 2;
            this.lblServer.Text = "Server:";
            // 
            // txtServer
            // 
            this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServer.Location = new System.Drawing.Point (114, 32);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size (273, 20);
            this.txtServer.TabIndex = 3;
            this.txtServer.EditValueChanged += new System.EventHandler (this.txtServer_EditValueChanged);
            // 
            // txtExtra
            // 
            this.txtExtra.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExtra.Location = new System.Drawing.Point (114, 136);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.Size = new System.Drawing.Size (273, 20);
            this.txtExtra.TabIndex = 12;
            this.txtExtra.EditValueChanged += new System.EventHandler (this.txtExtra_EditValueChanged);
            // 
            // grpTableAndFields
            // 
            this.grpTableAndFields.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpTableAndFields.Appearance.Options.UseBackColor = true;
            this.grpTableAndFields.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpTableAndFields.Controls.Add (this.panelFuzzyConfidence);
            this.grpTableAndFields.Controls.Add (this.chkShowFuzzyConfidence);
            this.grpTableAndFields.Controls.Add (this.tipHideDecimals);
            this.grpTableAndFields.Controls.Add (this.chkHideDecimals);
            this.grpTableAndFields.Controls.Add (this.lstSearchMethod);
            this.grpTableAndFields.Controls.Add (this.lblSearchMethod);
            this.grpTableAndFields.Controls.Add (this.chkSearchAsYouType);
            this.grpTableAndFields.Controls.Add (this.lstTable);
            this.grpTableAndFields.Controls.Add (this.tipPreload);
            this.grpTableAndFields.Controls.Add (this.lblTable);
            this.grpTableAndFields.Controls.Add (this.chkPreload);
            this.grpTableAndFields.Controls.Add (this.lblLookupField);
            this.grpTableAndFields.Controls.Add (this.lstLookupField);
            this.grpTableAndFields.Controls.Add (this.chkHideDuplicates);
            this.grpTableAndFields.Controls.Add (this.lblDescriptions);
            this.grpTableAndFields.Controls.Add (this.lstDescription1);
            this.grpTableAndFields.Controls.Add (this.lstDescription2);
            this.grpTableAndFields.Controls.Add (this.lstDescription3);
            this.grpTableAndFields.Enabled = false;
            this.grpTableAndFields.Location = new System.Drawing.Point (0, 192);
            this.grpTableAndFields.Name = "grpTableAndFields";
            this.grpTableAndFields.Size = new System.Drawing.Size (387, 338);
            this.grpTableAndFields.TabIndex = 19;
            this.grpTableAndFields.Text = "grpTableAndFields";
            // 
            // panelFuzzyConfidence
            // 
            this.panelFuzzyConfidence.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFuzzyConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFuzzyConfidence.Controls.Add (this.tipNormalizeFuzzy);
            this.panelFuzzyConfidence.Controls.Add (this.chkNormalizeFuzzy);
            this.panelFuzzyConfidence.Controls.Add (this.tipHitLines);
            this.panelFuzzyConfidence.Controls.Add (this.tipMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add (this.lblLines);
            this.panelFuzzyConfidence.Controls.Add (this.txtHitLines);
            this.panelFuzzyConfidence.Controls.Add (this.lblHitLines);
            this.panelFuzzyConfidence.Controls.Add (this.lblMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add (this.txtMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add (this.lblMinimumConfidence2);
            this.panelFuzzyConfidence.Enabled = false;
            this.panelFuzzyConfidence.Location = new System.Drawing.Point (0, 261);
            this.panelFuzzyConfidence.Name = "panelFuzzyConfidence";
            this.panelFuzzyConfidence.Size = new System.Drawing.Size (387, 76);
            this.panelFuzzyConfidence.TabIndex = 20;
            // 
            // tipNormalizeFuzzy
            // 
            this.tipNormalizeFuzzy.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipNormalizeFuzzy.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipNormalizeFuzzy.Location = new System.Drawing.Point (84, 52);
            this.tipNormalizeFuzzy.Name = "tipNormalizeFuzzy";
            this.tipNormalizeFuzzy.Properties.AllowFocused = false;
            this.tipNormalizeFuzzy.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipNormalizeFuzzy.Properties.Appearance.Options.UseBackColor = true;
            this.tipNormalizeFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipNormalizeFuzzy.Size = new System.Drawing.Size (24, 24);
            toolTipItem9.Text = resources.GetString("toolTipItem11.Text");
            superToolTip9.Items.Add(toolTipItem9);
            this.tipNormalizeFuzzy.SuperTip = superToolTip9;
            this.tipNormalizeFuzzy.TabIndex = 8;
            this.tipNormalizeFuzzy.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkNormalizeFuzzy
            // 
            this.chkNormalizeFuzzy.Location = new System.Drawing.Point (113, 54);
            this.chkNormalizeFuzzy.Name = "chkNormalizeFuzzy";
            this.chkNormalizeFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkNormalizeFuzzy.Properties.Caption = "Normalize text";
            this.chkNormalizeFuzzy.Size = new System.Drawing.Size (96, 19);
            this.chkNormalizeFuzzy.TabIndex = 9;
            // 
            // tipHitLines
            // 
            this.tipHitLines.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHitLines.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipHitLines.Location = new System.Drawing.Point (84, 26);
            this.tipHitLines.Name = "tipHitLines";
            this.tipHitLines.Properties.AllowFocused = false;
            this.tipHitLines.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHitLines.Properties.Appearance.Options.UseBackColor = true;
            this.tipHitLines.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHitLines.Size = new System.Drawing.Size (24, 24);
            toolTipItem10.Text = "This is the number of rows returned. We always show the rows with the highest fu" +
    "zzy confidence first.";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipHitLines.SuperTip = superToolTip10;
            this.tipHitLines.TabIndex = 4;
            this.tipHitLines.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMinimumConfidence
            // 
            this.tipMinimumConfidence.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMinimumConfidence.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMinimumConfidence.Location = new System.Drawing.Point (84, 0);
            this.tipMinimumConfidence.Name = "tipMinimumConfidence";
            this.tipMinimumConfidence.Properties.AllowFocused = false;
            this.tipMinimumConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMinimumConfidence.Properties.Appearance.Options.UseBackColor = true;
            this.tipMinimumConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMinimumConfidence.Size = new System.Drawing.Size (24, 24);
            toolTipItem11.Text = resources.GetString("toolTipItem13.Text");
            superToolTip11.Items.Add(toolTipItem11);
            this.tipMinimumConfidence.SuperTip = superToolTip11;
            this.tipMinimumConfidence.TabIndex = 0;
            this.tipMinimumConfidence.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblLines
            // 
            this.lblLines.Location = new System.Drawing.Point (233, 31);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size (23, 13);
            this.lblLines.TabIndex = 7;
            this.lblLines.Text = "rows";
            // 
            // txtHitLines
            // 
            this.txtHitLines.EditValue = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.txtHitLines.Location = new System.Drawing.Point (174, 28);
            this.txtHitLines.Name = "txtHitLines";
            this.txtHitLines.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtHitLines.Properties.MaskSettings.Set ("mask", "###0");
            this.txtHitLines.Properties.MaxValue = new decimal (new int[] {
            9999,
            0,
            0,
            0});
            this.txtHitLines.Properties.MinValue = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.txtHitLines.Size = new System.Drawing.Size (53, 20);
            this.txtHitLines.TabIndex = 6;
            // 
            // lblHitLines
            // 
            this.lblHitLines.Location = new System.Drawing.Point (114, 31);
            this.lblHitLines.Name = "lblHitLines";
            this.lblHitLines.Size = new System.Drawing.Size (34, 13);
            this.lblHitLines.TabIndex = 5;
            this.lblHitLines.Text = "Result:";
            // 
            // lblMinimumConfidence
            // 
            this.lblMinimumConfidence.Location = new System.Drawing.Point (114, 5);
            this.lblMinimumConfidence.Name = "lblMinimumConfidence";
            this.lblMinimumConfidence.Size = new System.Drawing.Size (128, 13);
            this.lblMinimumConfidence.TabIndex = 1;
            this.lblMinimumConfidence.Text = "Minimum fuzzy confidence:";
            // 
            // txtMinimumConfidence
            // 
            this.txtMinimumConfidence.EditValue = new decimal (new int[] {
            80,
            0,
            0,
            0});
            this.txtMinimumConfidence.Location = new System.Drawing.Point (249, 2);
            this.txtMinimumConfidence.Name = "txtMinimumConfidence";
            this.txtMinimumConfidence.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtMinimumConfidence.Properties.MaskSettings.Set ("mask", "##0");
            this.txtMinimumConfidence.Properties.MaxValue = new decimal (new int[] {
            100,
            0,
            0,
            0});
            this.txtMinimumConfidence.Properties.MinValue = new decimal (new int[] {
            4,
            0,
            0,
            0});
            this.txtMinimumConfidence.Size = new System.Drawing.Size (53, 20);
            this.txtMinimumConfidence.TabIndex = 2;
            // 
            // lblMinimumConfidence2
            // 
            this.lblMinimumConfidence2.Location = new System.Drawing.Point (308, 5);
            this.lblMinimumConfidence2.Name = "lblMinimumConfidence2";
            this.lblMinimumConfidence2.Size = new System.Drawing.Size (11, 13);
            this.lblMinimumConfidence2.TabIndex = 3;
            this.lblMinimumConfidence2.Text = "%";
            // 
            // chkShowFuzzyConfidence
            // 
            this.chkShowFuzzyConfidence.Enabled = false;
            this.chkShowFuzzyConfidence.Location = new System.Drawing.Point (113, 55);
            this.chkShowFuzzyConfidence.Name = "chkShowFuzzyConfidence";
            this.chkShowFuzzyConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkShowFuzzyConfidence.Properties.Caption = "Fuzzy confidence";
            this.chkShowFuzzyConfidence.Size = new System.Drawing.Size (114, 19);
            this.chkShowFuzzyConfidence.TabIndex = 5;
            // 
            // tipHideDecimals
            // 
            this.tipHideDecimals.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHideDecimals.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipHideDecimals.Location = new System.Drawing.Point (84, 235);
            this.tipHideDecimals.Name = "tipHideDecimals";
            this.tipHideDecimals.Properties.AllowFocused = false;
            this.tipHideDecimals.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHideDecimals.Properties.Appearance.Options.UseBackColor = true;
            this.tipHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHideDecimals.Size = new System.Drawing.Size (24, 24);
            toolTipItem12.Text = "This is typically used with Oracle databases through ODBC reporting integers as " +
    "decimals. Enable the option to hide the redundant digits. This only applies to " +
    "the lookup field.\r\n\r\n";
            superToolTip12.Items.Add(toolTipItem12);
            this.tipHideDecimals.SuperTip = superToolTip12;
            this.tipHideDecimals.TabIndex = 15;
            this.tipHideDecimals.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkHideDecimals
            // 
            this.chkHideDecimals.Location = new System.Drawing.Point (113, 237);
            this.chkHideDecimals.Name = "chkHideDecimals";
            this.chkHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkHideDecimals.Properties.Caption = "Hide digits after decimal";
            this.chkHideDecimals.Size = new System.Drawing.Size (141, 19);
            this.chkHideDecimals.TabIndex = 16;
            // 
            // lstSearchMethod
            // 
            this.lstSearchMethod.EditValue = "Starts with";
            this.lstSearchMethod.Location = new System.Drawing.Point (114, 185);
            this.lstSearchMethod.Name = "lstSearchMethod";
            this.lstSearchMethod.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSearchMethod.Properties.DropDownRows = 15;
            this.lstSearchMethod.Properties.Items.AddRange (new object[] {
            "Starts with",
            "Contains"});
            this.lstSearchMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSearchMethod.Size = new System.Drawing.Size (113, 20);
            this.lstSearchMethod.TabIndex = 13;
            this.lstSearchMethod.SelectedIndexChanged += new System.EventHandler (this.lstSearchMethod_SelectedIndexChanged);
            // 
            // lblSearchMethod
            // 
            this.lblSearchMethod.Location = new System.Drawing.Point (10, 188);
            this.lblSearchMethod.Name = "lblSearchMethod";
            this.lblSearchMethod.Size = new System.Drawing.Size (76, 13);
            this.lblSearchMethod.TabIndex = 12;
            this.lblSearchMethod.Text = "Search method:";
            // 
            // chkSearchAsYouType
            // 
            this.chkSearchAsYouType.Location = new System.Drawing.Point (113, 211);
            this.chkSearchAsYouType.Name = "chkSearchAsYouType";
            this.chkSearchAsYouType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSearchAsYouType.Properties.Caption = "Search as you type";
            this.chkSearchAsYouType.Size = new System.Drawing.Size (141, 19);
            this.chkSearchAsYouType.TabIndex = 14;
            // 
            // lstTable
            // 
            this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTable.Location = new System.Drawing.Point (114, 3);
            this.lstTable.Name = "lstTable";
            editorButtonImageOptions5.Image = global::EvlaNia.Properties.Resources.EditFilter_14;
            toolTipTitleItem1.Text = "Filter Table";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = resources.GetString("toolTipItem15.Text");
            superToolTip13.Items.Add(toolTipTitleItem1);
            superToolTip13.Items.Add(toolTipItem15);
            this.lstTable.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip13, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTable.Properties.DropDownRows = 15;
            this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTable.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (this.lstTable_Properties_ButtonClick);
            this.lstTable.Size = new System.Drawing.Size (273, 20);
            this.lstTable.TabIndex = 1;
            this.lstTable.ToolTipController = this.toolTipControllerPopupMenu;
            this.lstTable.SelectedIndexChanged += new System.EventHandler (this.lstTable_SelectedIndexChanged);
            // 
            // tipPreload
            // 
            this.tipPreload.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPreload.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPreload.Enabled = false;
            this.tipPreload.Location = new System.Drawing.Point (351, 157);
            this.tipPreload.Name = "tipPreload";
            this.tipPreload.Properties.AllowFocused = false;
            this.tipPreload.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPreload.Properties.Appearance.Options.UseBackColor = true;
            this.tipPreload.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPreload.Size = new System.Drawing.Size (24, 24);
            toolTipItem16.Text = "Preloading the table in memory, instantly creates a choice list of possible valu" +
    "es while you enter a value.\r\nDisable this option when accessing large\r\ndatabase" +
    "s.";
            superToolTip14.Items.Add(toolTipItem16);
            this.tipPreload.SuperTip = superToolTip14;
            this.tipPreload.TabIndex = 11;
            this.tipPreload.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipPreload.Visible = false;
            // 
            // lblTable
            // 
            this.lblTable.Location = new System.Drawing.Point (10, 6);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size (30, 13);
            this.lblTable.TabIndex = 0;
            this.lblTable.Text = "Table:";
            // 
            // chkPreload
            // 
            this.chkPreload.Enabled = false;
            this.chkPreload.Location = new System.Drawing.Point (208, 159);
            this.chkPreload.Name = "chkPreload";
            this.chkPreload.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkPreload.Properties.Caption = "Preload table in memory";
            this.chkPreload.Size = new System.Drawing.Size (141, 19);
            this.chkPreload.TabIndex = 10;
            this.chkPreload.Visible = false;
            // 
            // lblLookupField
            // 
            this.lblLookupField.Location = new System.Drawing.Point (10, 32);
            this.lblLookupField.Name = "lblLookupField";
            this.lblLookupField.Size = new System.Drawing.Size (61, 13);
            this.lblLookupField.TabIndex = 2;
            this.lblLookupField.Text = "Lookup field:";
            // 
            // lstLookupField
            // 
            this.lstLookupField.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLookupField.Location = new System.Drawing.Point (114, 29);
            this.lstLookupField.Name = "lstLookupField";
            this.lstLookupField.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLookupField.Properties.DropDownRows = 15;
            this.lstLookupField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLookupField.Size = new System.Drawing.Size (273, 20);
            this.lstLookupField.TabIndex = 3;
            // 
            // chkHideDuplicates
            // 
            this.chkHideDuplicates.Location = new System.Drawing.Point (113, 159);
            this.chkHideDuplicates.Name = "chkHideDuplicates";
            this.chkHideDuplicates.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkHideDuplicates.Properties.Caption = "Hide duplicates";
            this.chkHideDuplicates.Size = new System.Drawing.Size (141, 19);
            this.chkHideDuplicates.TabIndex = 9;
            // 
            // lblDescriptions
            // 
            this.lblDescriptions.Location = new System.Drawing.Point (10, 58);
            this.lblDescriptions.Name = "lblDescriptions";
            this.lblDescriptions.Size = new System.Drawing.Size (98, 13);
            this.lblDescriptions.TabIndex = 4;
            this.lblDescriptions.Text = "Description columns:";
            // 
            // lstDescription1
            // 
            this.lstDescription1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDescription1.Location = new System.Drawing.Point (114, 81);
            this.lstDescription1.Name = "lstDescription1";
            this.lstDescription1.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDescription1.Properties.DropDownRows = 15;
            this.lstDescription1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDescription1.Size = new System.Drawing.Size (273, 20);
            this.lstDescription1.TabIndex = 6;
            // 
            // lstDescription2
            // 
            this.lstDescription2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDescription2.Location = new System.Drawing.Point (114, 107);
            this.lstDescription2.Name = "lstDescription2";
            this.lstDescription2.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDescription2.Properties.DropDownRows = 15;
            this.lstDescription2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDescription2.Size = new System.Drawing.Size (273, 20);
            this.lstDescription2.TabIndex = 7;
            // 
            // lstDescription3
            // 
            this.lstDescription3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDescription3.Location = new System.Drawing.Point (114, 133);
            this.lstDescription3.Name = "lstDescription3";
            this.lstDescription3.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDescription3.Properties.DropDownRows = 15;
            this.lstDescription3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDescription3.Size = new System.Drawing.Size (273, 20);
            this.lstDescription3.TabIndex = 8;
            // 
            // tipDbName
            // 
            this.tipDbName.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDbName.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDbName.Location = new System.Drawing.Point (84, 56);
            this.tipDbName.Name = "tipDbName";
            this.tipDbName.Properties.AllowFocused = false;
            this.tipDbName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDbName.Properties.Appearance.Options.UseBackColor = true;
            this.tipDbName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDbName.Size = new System.Drawing.Size (24, 24);
            toolTipItem17.Text = "Set dynamically at run time";
            superToolTip15.Items.Add(toolTipItem17);
            this.tipDbName.SuperTip = superToolTip15;
            this.tipDbName.TabIndex = 5;
            this.tipDbName.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipDbName.Visible = false;
            // 
            // lstDbType
            // 
            this.lstDbType.Location = new System.Drawing.Point (114, 6);
            this.lstDbType.Name = "lstDbType";
            this.lstDbType.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDbType.Properties.DropDownRows = 15;
            this.lstDbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDbType.Size = new System.Drawing.Size (273, 20);
            this.lstDbType.TabIndex = 1;
            this.lstDbType.SelectedIndexChanged += new System.EventHandler (this.lstDbType_SelectedIndexChanged);
            // 
            // chkLog
            // 
            this.chkLog.Location = new System.Drawing.Point (244, 162);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size (44, 19);
            this.chkLog.TabIndex = 16;
            this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler (this.chkLog_MouseUp);
            // 
            // lblDbType
            // 
            this.lblDbType.Location = new System.Drawing.Point (10, 9);
            this.lblDbType.Name = "lblDbType";
            this.lblDbType.Size = new System.Drawing.Size (28, 13);
            this.lblDbType.TabIndex = 0;
            this.lblDbType.Text = "Type:";
            // 
            // btnConnect
            // 
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point (295, 160);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size (75, 23);
            this.btnConnect.TabIndex = 17;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler (this.btnConnect_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point (10, 113);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size (50, 13);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password:";
            // 
            // lblDbName
            // 
            this.lblDbName.Location = new System.Drawing.Point (10, 61);
            this.lblDbName.Name = "lblDbName";
            this.lblDbName.Size = new System.Drawing.Size (50, 13);
            this.lblDbName.TabIndex = 4;
            this.lblDbName.Text = "Database:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point (114, 84);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size (273, 20);
            this.txtUserName.TabIndex = 8;
            this.txtUserName.EditValueChanged += new System.EventHandler (this.txtUserName_EditValueChanged);
            // 
            // txtTimeout
            // 
            this.txtTimeout.EditValue = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeout.Location = new System.Drawing.Point (114, 162);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTimeout.Properties.Mask.EditMask = "##0";
            this.txtTimeout.Properties.MaxValue = new decimal (new int[] {
            999,
            0,
            0,
            0});
            this.txtTimeout.Properties.MinValue = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeout.Size = new System.Drawing.Size (75, 20);
            this.txtTimeout.TabIndex = 14;
            // 
            // lstDbName
            // 
            this.lstDbName.Location = new System.Drawing.Point (114, 58);
            this.lstDbName.Name = "lstDbName";
            toolTipItem18.Text = "Refresh";
            superToolTip16.Items.Add(toolTipItem18);
            toolTipItem19.Text = "Allows to switch database dynamically";
            superToolTip17.Items.Add(toolTipItem19);
            this.lstDbName.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, superToolTip16, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, superToolTip17, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDbName.Properties.DropDownRows = 15;
            this.lstDbName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDbName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (this.lstDbName_Properties_ButtonClick);
            this.lstDbName.Size = new System.Drawing.Size (273, 20);
            this.lstDbName.TabIndex = 6;
            this.lstDbName.SelectedIndexChanged += new System.EventHandler (this.lstDbName_SelectedIndexChanged);
            this.lstDbName.EditValueChanged += new System.EventHandler (this.lstDbName_EditValueChanged);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point (195, 165);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size (39, 13);
            this.lblSeconds.TabIndex = 15;
            this.lblSeconds.Text = "seconds";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point (10, 87);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size (55, 13);
            this.lblUserName.TabIndex = 7;
            this.lblUserName.Text = "User name:";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point (10, 165);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size (42, 13);
            this.lblTimeout.TabIndex = 13;
            this.lblTimeout.Text = "Timeout:";
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Location = new System.Drawing.Point (0, 183);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size (393, 10);
            this.horizontalLine1.TabIndex = 18;
            this.horizontalLine1.TabStop = false;
            // 
            // horizontalLine2
            // 
            this.horizontalLine2.Location = new System.Drawing.Point (0, 528);
            this.horizontalLine2.Name = "horizontalLine2";
            this.horizontalLine2.Size = new System.Drawing.Size (393, 10);
            this.horizontalLine2.TabIndex = 20;
            this.horizontalLine2.TabStop = false;
            // 
            // tabFieldMapping
            // 
            this.tabFieldMapping.Controls.Add (this.tipDigitsAfterDecimal);
            this.tabFieldMapping.Controls.Add (this.lblDigitsAfterDecimal);
            this.tabFieldMapping.Controls.Add (this.lstDigitsAfterDecimal);
            this.tabFieldMapping.Controls.Add (this.lstMapping);
            this.tabFieldMapping.Name = "tabFieldMapping";
            this.tabFieldMapping.Size = new System.Drawing.Size (393, 239);
            this.tabFieldMapping.Text = "Field Mapping";
            // 
            // tipDigitsAfterDecimal
            // 
            this.tipDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipDigitsAfterDecimal.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDigitsAfterDecimal.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDigitsAfterDecimal.Location = new System.Drawing.Point (7, 609);
            this.tipDigitsAfterDecimal.Name = "tipDigitsAfterDecimal";
            this.tipDigitsAfterDecimal.Properties.AllowFocused = false;
            this.tipDigitsAfterDecimal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDigitsAfterDecimal.Properties.Appearance.Options.UseBackColor = true;
            this.tipDigitsAfterDecimal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDigitsAfterDecimal.Size = new System.Drawing.Size (24, 24);
            toolTipItem20.Text = "This defines the precision of decimal fields.";
            superToolTip18.Items.Add(toolTipItem20);
            this.tipDigitsAfterDecimal.SuperTip = superToolTip18;
            this.tipDigitsAfterDecimal.TabIndex = 2;
            this.tipDigitsAfterDecimal.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblDigitsAfterDecimal
            // 
            this.lblDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDigitsAfterDecimal.Location = new System.Drawing.Point (36, 614);
            this.lblDigitsAfterDecimal.Name = "lblDigitsAfterDecimal";
            this.lblDigitsAfterDecimal.Size = new System.Drawing.Size (95, 13);
            this.lblDigitsAfterDecimal.TabIndex = 1;
            this.lblDigitsAfterDecimal.Text = "Digits after decimal:";
            // 
            // lstDigitsAfterDecimal
            // 
            this.lstDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstDigitsAfterDecimal.Location = new System.Drawing.Point (145, 611);
            this.lstDigitsAfterDecimal.Name = "lstDigitsAfterDecimal";
            this.lstDigitsAfterDecimal.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDigitsAfterDecimal.Properties.DropDownRows = 15;
            this.lstDigitsAfterDecimal.Properties.Items.AddRange (new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.lstDigitsAfterDecimal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDigitsAfterDecimal.Size = new System.Drawing.Size (75, 20);
            this.lstDigitsAfterDecimal.TabIndex = 3;
            // 
            // lstMapping
            // 
            this.lstMapping.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMapping.Columns.AddRange (new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colMetaServer,
            this.colDatabase});
            this.lstMapping.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMapping.Enabled = false;
            this.lstMapping.Location = new System.Drawing.Point (6, 6);
            this.lstMapping.Name = "lstMapping";
            this.lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstMapping.OptionsFind.AllowIncrementalSearch = true;
            this.lstMapping.OptionsMenu.EnableColumnMenu = false;
            this.lstMapping.OptionsNavigation.UseTabKey = false;
            this.lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstMapping.OptionsView.ShowIndicator = false;
            this.lstMapping.OptionsView.ShowRoot = false;
            this.lstMapping.RepositoryItems.AddRange (new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lstDbField});
            this.lstMapping.Size = new System.Drawing.Size (381, 227);
            this.lstMapping.TabIndex = 0;
            // 
            // colMetaServer
            // 
            this.colMetaServer.Caption = "MetaServer";
            this.colMetaServer.FieldName = "MetaServer";
            this.colMetaServer.Name = "colMetaServer";
            this.colMetaServer.OptionsColumn.AllowEdit = false;
            this.colMetaServer.OptionsColumn.AllowFocus = false;
            this.colMetaServer.OptionsColumn.AllowMove = false;
            this.colMetaServer.OptionsColumn.AllowSort = false;
            this.colMetaServer.OptionsFilter.AllowFilter = false;
            this.colMetaServer.Visible = true;
            this.colMetaServer.VisibleIndex = 0;
            // 
            // colDatabase
            // 
            this.colDatabase.Caption = "Database";
            this.colDatabase.ColumnEdit = this.lstDbField;
            this.colDatabase.FieldName = "Database";
            this.colDatabase.Name = "colDatabase";
            this.colDatabase.OptionsColumn.AllowMove = false;
            this.colDatabase.OptionsColumn.AllowSort = false;
            this.colDatabase.OptionsFilter.AllowFilter = false;
            this.colDatabase.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.colDatabase.Visible = true;
            this.colDatabase.VisibleIndex = 1;
            // 
            // lstDbField
            // 
            this.lstDbField.AutoHeight = false;
            this.lstDbField.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDbField.Name = "lstDbField";
            this.lstDbField.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point (647, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size (75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point (558, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size (75, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler (this.btnOK_Click);
            // 
            // btnDirectory
            // 
            this.btnDirectory.AllowFocus = false;
            this.btnDirectory.Appearance.Options.UseTextOptions = true;
            this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDirectory.DropDownControl = this.lstMruContainer;
            this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDirectory.Location = new System.Drawing.Point (3, 3);
            this.btnDirectory.MenuManager = this.barManagerPopupMenu;
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.Size = new System.Drawing.Size (83, 74);
            this.btnDirectory.TabIndex = 1;
            this.btnDirectory.TabStop = false;
            this.btnDirectory.Text = "Test Folder";
            this.btnDirectory.Click += new System.EventHandler (this.btnDirectory_Click);
            // 
            // lstMruContainer
            // 
            this.lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMruContainer.Controls.Add (this.lstMru);
            this.lstMruContainer.Location = new System.Drawing.Point (22, 69);
            this.lstMruContainer.Manager = this.barManagerPopupMenu;
            this.lstMruContainer.Name = "lstMruContainer";
            this.lstMruContainer.Size = new System.Drawing.Size (65, 14);
            this.lstMruContainer.TabIndex = 2;
            this.lstMruContainer.Visible = false;
            // 
            // lstMru
            // 
            this.lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMru.HotTrackItems = true;
            this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.lstMru.Items.AddRange (new object[] {
            "MRU"});
            this.lstMru.Location = new System.Drawing.Point (0, 0);
            this.lstMru.Name = "lstMru";
            this.lstMru.ShowFocusRect = false;
            this.lstMru.Size = new System.Drawing.Size (65, 14);
            this.lstMru.TabIndex = 0;
            this.lstMru.TabStop = false;
            this.lstMru.MouseClick += new System.Windows.Forms.MouseEventHandler (this.lstMru_MouseClick);
            // 
            // btnDocumentLast
            // 
            this.btnDocumentLast.AllowFocus = false;
            this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentLast.Enabled = false;
            this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
            this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentLast.Location = new System.Drawing.Point (231, 3);
            this.btnDocumentLast.Name = "btnDocumentLast";
            this.btnDocumentLast.Size = new System.Drawing.Size (44, 74);
            this.btnDocumentLast.TabIndex = 6;
            this.btnDocumentLast.TabStop = false;
            this.btnDocumentLast.Text = "Last";
            this.btnDocumentLast.Click += new System.EventHandler (this.btnDocumentLast_Click);
            // 
            // btnDocumentFirst
            // 
            this.btnDocumentFirst.AllowFocus = false;
            this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirst.Enabled = false;
            this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
            this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentFirst.Location = new System.Drawing.Point (87, 3);
            this.btnDocumentFirst.Name = "btnDocumentFirst";
            this.btnDocumentFirst.Size = new System.Drawing.Size (44, 74);
            this.btnDocumentFirst.TabIndex = 3;
            this.btnDocumentFirst.TabStop = false;
            this.btnDocumentFirst.Text = "First";
            this.btnDocumentFirst.Click += new System.EventHandler (this.btnDocumentFirst_Click);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point (7, 101);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size (20, 13);
            this.lblFile.TabIndex = 20;
            this.lblFile.Text = "File:";
            // 
            // lstFile
            // 
            this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFile.Location = new System.Drawing.Point (105, 98);
            this.lstFile.Name = "lstFile";
            toolTipItem21.Text = "Select file (Go To Document)";
            superToolTip19.Items.Add(toolTipItem21);
            this.lstFile.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, superToolTip19, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFile.Properties.DropDownRows = 30;
            this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (this.lstFile_Properties_ButtonClick);
            this.lstFile.Size = new System.Drawing.Size (617, 20);
            this.lstFile.TabIndex = 21;
            this.lstFile.SelectedIndexChanged += new System.EventHandler (this.lstFile_SelectedIndexChanged);
            // 
            // timerPageChanged
            // 
            this.timerPageChanged.Interval = 500;
            this.timerPageChanged.Tick += new System.EventHandler (this.timerPageChanged_Tick);
            // 
            // btnDocumentGoTo
            // 
            this.btnDocumentGoTo.AllowFocus = false;
            this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentGoTo.Enabled = false;
            this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
            this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentGoTo.Location = new System.Drawing.Point (276, 3);
            this.btnDocumentGoTo.Name = "btnDocumentGoTo";
            this.btnDocumentGoTo.Size = new System.Drawing.Size (44, 74);
            toolTipItem22.Text = "Select file";
            superToolTip20.Items.Add(toolTipItem22);
            this.btnDocumentGoTo.SuperTip = superToolTip20;
            this.btnDocumentGoTo.TabIndex = 7;
            this.btnDocumentGoTo.TabStop = false;
            this.btnDocumentGoTo.Text = "Go To";
            this.btnDocumentGoTo.Click += new System.EventHandler (this.btnDocumentGoTo_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point (469, 426);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size (75, 23);
            this.btnHelp.TabIndex = 24;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler (this.btnHelp_Click);
            // 
            // ValidateDatabaseSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size (734, 461);
            this.Controls.Add (this.btnHelp);
            this.Controls.Add (this.btnSettings);
            this.Controls.Add (this.btnDocumentGoTo);
            this.Controls.Add (this.btnCancel);
            this.Controls.Add (this.lblFile);
            this.Controls.Add (this.lstMruContainer);
            this.Controls.Add (this.lstFile);
            this.Controls.Add (this.btnOK);
            this.Controls.Add (this.btnDocumentLast);
            this.Controls.Add (this.btnDocumentFirst);
            this.Controls.Add (this.btnDirectory);
            this.Controls.Add (this.panelSetup);
            this.Controls.Add (this.btnLassoAlignment);
            this.Controls.Add (this.btnSelectionType);
            this.Controls.Add (this.verticalLine3);
            this.Controls.Add (this.grpZone);
            this.Controls.Add (this.grpPage);
            this.Controls.Add (this.verticalLine2);
            this.Controls.Add (this.btnPageGoTo);
            this.Controls.Add (this.btnPageLast);
            this.Controls.Add (this.btnPageNext);
            this.Controls.Add (this.btnPagePrevious);
            this.Controls.Add (this.grpDocument);
            this.Controls.Add (this.btnPageFirst);
            this.Controls.Add (this.verticalLine1);
            this.Controls.Add (this.btnDocumentNext);
            this.Controls.Add (this.btnDocumentPrevious);
            this.Controls.Add (this.barDockControlLeft);
            this.Controls.Add (this.barDockControlRight);
            this.Controls.Add (this.barDockControlBottom);
            this.Controls.Add (this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "ValidateDatabaseSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Validate Database - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.ValidateDatabaseSetupDialog_FormClosing);
            this.Load += new System.EventHandler (this.ValidateDatabaseSetupDialog_Load);
            this.SizeChanged += new System.EventHandler (this.ValidateDatabaseSetupDialog_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler (this.ValidateDatabaseSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler (this.ValidateDatabaseSetupDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelSetup)).EndInit ();
            this.panelSetup.ResumeLayout (false);
            this.panelSetup.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit ();
            this.splitSettings.Panel1.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit ();
            this.splitSettings.Panel2.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit ();
            this.splitSettings.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit ();
            this.tabSettings.ResumeLayout (false);
            this.tabField.ResumeLayout (false);
            this.xtraScrollableControl1.ResumeLayout (false);
            this.xtraScrollableControl1.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit ();
            this.panelSettings.ResumeLayout (false);
            this.panelSettings.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckIfConfidence.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelIfConfidence)).EndInit ();
            this.panelIfConfidence.ResumeLayout (false);
            this.panelIfConfidence.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.txtIfConfidence.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfConfidence.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDuplicateField.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkDuplicateField.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipUpdateDb.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateDb.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkConfirm.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbMatchRequired.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkDbMatchRequired.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckMultipleHits.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).EndInit ();
            this.tabDatabase.ResumeLayout (false);
            this.xtraScrollableControl2.ResumeLayout (false);
            this.xtraScrollableControl2.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).EndInit ();
            this.grpTableAndFields.ResumeLayout (false);
            this.grpTableAndFields.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.panelFuzzyConfidence)).EndInit ();
            this.panelFuzzyConfidence.ResumeLayout (false);
            this.panelFuzzyConfidence.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipNormalizeFuzzy.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkNormalizeFuzzy.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipHitLines.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtHitLines.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowFuzzyConfidence.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchMethod.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkSearchAsYouType.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipPreload.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreload.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDuplicates.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription1.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription2.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription3.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).EndInit ();
            this.tabFieldMapping.ResumeLayout (false);
            this.tabFieldMapping.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbField)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit ();
            this.lstMruContainer.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit ();
            this.ResumeLayout (false);
            this.PerformLayout ();

        }
    }
}
