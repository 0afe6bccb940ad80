namespace EvlaNia.Actions.Extract.Extract.Mark
{
    using global::DevExpress.Utils;
    using global::DevExpress.Utils.Menu;
    using global::DevExpress.XtraBars;
    using global::DevExpress.XtraEditors;
    using global::DevExpress.XtraEditors.Controls;
    using global::DevExpress.XtraEditors.Repository;
    using global::DevExpress.XtraGrid.Views.BandedGrid;
    using global::DevExpress.XtraGrid.Views.Grid;
    using global::EvlaNia.Controls;
    using global::EvlaNia.Controls.CbGroupControl;
    using global::EvlaNia.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public partial class ExtractRuleExtractMarkSetupDialog : global::DevExpress.XtraEditors.XtraForm
    {
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            global::DevExpress.Utils.SuperToolTip superToolTip1 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem1 = new global::DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleExtractMarkSetupDialog));
            global::DevExpress.Utils.SuperToolTip superToolTip2 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem2 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SuperToolTip superToolTip3 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem3 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip4 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem4 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip5 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem5 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip6 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem6 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip7 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem7 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip8 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem8 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip9 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem9 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip10 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem10 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.SuperToolTip superToolTip11 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem11 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip12 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem12 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip13 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem13 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.SuperToolTip superToolTip14 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem14 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip15 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem15 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip16 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem16 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip17 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem17 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip18 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem18 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SuperToolTip superToolTip19 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem19 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip20 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem20 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip21 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem21 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SuperToolTip superToolTip22 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipItem toolTipItem22 = new global::DevExpress.Utils.ToolTipItem();
            this.grpZone = new DevExpress.XtraEditors.LabelControl();
            this.grpPage = new DevExpress.XtraEditors.LabelControl();
            this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
            this.grpDocument = new DevExpress.XtraEditors.LabelControl();
            this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectionType = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSelectionType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSelectionTypeLasso = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypePage = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeTop = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeBottom = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoTopLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoTopRight = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomRight = new DevExpress.XtraBars.BarButtonItem();
            this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
            this.mnuMasterLoad = new DevExpress.XtraBars.BarButtonItem();
            this.mnuMasterSet = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnLassoAlignment = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuLassoAlignment = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.splitResult = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
            this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.imgPage = new EvlaNia.Controls.ImageEditor();
            this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tipField = new DevExpress.XtraEditors.PictureEdit();
            this.panelPages = new DevExpress.XtraEditors.GroupControl();
            this.txtMaster = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit();
            this.tipPage = new DevExpress.XtraEditors.PictureEdit();
            this.lblPage = new DevExpress.XtraEditors.LabelControl();
            this.horizontalLine2 = new EvlaNia.Controls.HorizontalLine();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelSeparate = new DevExpress.XtraEditors.GroupControl();
            this.lblBlackLevelMaxDiff = new DevExpress.XtraEditors.LabelControl();
            this.txtBlackLevelMaxDiff = new DevExpress.XtraEditors.SpinEdit();
            this.lblPercent2 = new DevExpress.XtraEditors.LabelControl();
            this.panelScale = new DevExpress.XtraEditors.GroupControl();
            this.lstScaleAnchorWords = new AnchorsList();
            this.lblScaleAnchor = new DevExpress.XtraEditors.LabelControl();
            this.tipScaleWord = new DevExpress.XtraEditors.PictureEdit();
            this.lblScaleWords = new DevExpress.XtraEditors.LabelControl();
            this.tipScaleAnchor = new DevExpress.XtraEditors.PictureEdit();
            this.lblScaleAnchorField = new DevExpress.XtraEditors.LabelControl();
            this.lstScaleAnchorField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.horizontalLine8 = new EvlaNia.Controls.HorizontalLine();
            this.tipScale = new DevExpress.XtraEditors.PictureEdit();
            this.txtBlackLevelMinDiff = new DevExpress.XtraEditors.SpinEdit();
            this.lblBlackLevelMinDiff = new DevExpress.XtraEditors.LabelControl();
            this.chkScale = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoRotate = new DevExpress.XtraEditors.CheckEdit();
            this.chkDeskew = new DevExpress.XtraEditors.CheckEdit();
            this.horizontalLine7 = new EvlaNia.Controls.HorizontalLine();
            this.horizontalLine6 = new EvlaNia.Controls.HorizontalLine();
            this.lblPx = new DevExpress.XtraEditors.LabelControl();
            this.lstMultipleMarks = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDropOut = new DevExpress.XtraEditors.PictureEdit();
            this.tipBrightness = new DevExpress.XtraEditors.PictureEdit();
            this.tipRegister = new DevExpress.XtraEditors.PictureEdit();
            this.tipMultipleMarks = new DevExpress.XtraEditors.PictureEdit();
            this.panelAnchor = new DevExpress.XtraEditors.GroupControl();
            this.lstAnchorWords = new AnchorsList();
            this.lblAnchor = new DevExpress.XtraEditors.LabelControl();
            this.tipWord = new DevExpress.XtraEditors.PictureEdit();
            this.lblAnchorWords = new DevExpress.XtraEditors.LabelControl();
            this.tipAnchor = new DevExpress.XtraEditors.PictureEdit();
            this.lblAnchorField = new DevExpress.XtraEditors.LabelControl();
            this.lstAnchorField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkRegister = new DevExpress.XtraEditors.CheckEdit();
            this.txtBlackLevelCount = new DevExpress.XtraEditors.SpinEdit();
            this.lstBlackLevelMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtBrightness = new DevExpress.XtraEditors.SpinEdit();
            this.lstMarks = new MarksList();
            this.lblThickeningVer = new DevExpress.XtraEditors.PictureEdit();
            this.txtDefaultValue = new DevExpress.XtraEditors.TextEdit();
            this.lblThickeningHor = new DevExpress.XtraEditors.PictureEdit();
            this.lblDefaultValue = new DevExpress.XtraEditors.LabelControl();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.tipThickening = new DevExpress.XtraEditors.PictureEdit();
            this.lblThickening = new DevExpress.XtraEditors.LabelControl();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.lstDropOut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.lblBrightness = new DevExpress.XtraEditors.PictureEdit();
            this.lblDropOut = new DevExpress.XtraEditors.LabelControl();
            this.lstThickeningVer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            this.lstThickeningHor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDefaultValue = new DevExpress.XtraEditors.PictureEdit();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.tipBlackLevel = new DevExpress.XtraEditors.PictureEdit();
            this.tipMarks = new DevExpress.XtraEditors.PictureEdit();
            this.lblMarks = new DevExpress.XtraEditors.LabelControl();
            this.txtBlackLevelPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.lblBlackLevel = new DevExpress.XtraEditors.LabelControl();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.lblMultipleMarks = new DevExpress.XtraEditors.LabelControl();
            this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
            this.horizontalLine4 = new EvlaNia.Controls.HorizontalLine();
            this.horizontalLine5 = new EvlaNia.Controls.HorizontalLine();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
            this.lblCondition = new DevExpress.XtraEditors.LabelControl();
            this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine();
            this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
            this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
            this.grpTest = new DevExpress.XtraEditors.LabelControl();
            this.btnTest = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuTest = new DevExpress.XtraBars.PopupMenu(this.components);
            this.verticalLine4 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine5 = new EvlaNia.Controls.VerticalLine();
            this.grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lstResultMark = new DevExpress.XtraEditors.MemoEdit();
            this.lblResultMark = new DevExpress.XtraEditors.LabelControl();
            this.lblResultPage = new DevExpress.XtraEditors.LabelControl();
            this.txtResultPage = new DevExpress.XtraEditors.TextEdit();
            this.lstValues = new DevExpress.XtraTreeList.TreeList();
            this.colProcessedValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colShowProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnShowProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colBlackLevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colChecked = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
            this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenuMaster = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).BeginInit();
            this.splitResult.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).BeginInit();
            this.splitResult.Panel2.SuspendLayout();
            this.splitResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
            this.lstMruContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
            this.splitSettings.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
            this.splitSettings.Panel2.SuspendLayout();
            this.splitSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
            this.grpViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPages)).BeginInit();
            this.panelPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).BeginInit();
            this.panelSeparate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelMaxDiff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelScale)).BeginInit();
            this.panelScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipScaleWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipScaleAnchor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstScaleAnchorField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelMinDiff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMultipleMarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDropOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRegister.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMultipleMarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnchor)).BeginInit();
            this.panelAnchor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAnchor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAnchorField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRegister.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBlackLevelMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblThickeningVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblThickeningHor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipThickening.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDropOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstThickeningVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstThickeningHor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDefaultValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlackLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
            this.grpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstResultMark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResultPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // grpZone
            // 
            this.grpZone.Appearance.Options.UseTextOptions = true;
            this.grpZone.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.grpZone.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpZone.Enabled = false;
            this.grpZone.Location = new System.Drawing.Point(571, 80);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size(142, 13);
            this.grpZone.TabIndex = 16;
            this.grpZone.Text = "Zone";
            this.grpZone.Visible = false;
            // 
            // grpPage
            // 
            this.grpPage.Appearance.Options.UseTextOptions = true;
            this.grpPage.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.grpPage.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpPage.Location = new System.Drawing.Point(329, 80);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(233, 13);
            this.grpPage.TabIndex = 9;
            this.grpPage.Text = "Page";
            // 
            // btnPageGoTo
            // 
            this.btnPageGoTo.AllowFocus = false;
            this.btnPageGoTo.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageGoTo.Enabled = false;
            this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
            this.btnPageGoTo.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.btnPageLast.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageLast.Enabled = false;
            this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
            this.btnPageLast.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.btnPageNext.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageNext.Enabled = false;
            this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
            this.btnPageNext.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.btnPagePrevious.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPagePrevious.Enabled = false;
            this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
            this.btnPagePrevious.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.grpDocument.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.grpDocument.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpDocument.Location = new System.Drawing.Point(3, 80);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size(317, 13);
            this.grpDocument.TabIndex = 0;
            this.grpDocument.Text = "Document";
            // 
            // btnPageFirst
            // 
            this.btnPageFirst.AllowFocus = false;
            this.btnPageFirst.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageFirst.Enabled = false;
            this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
            this.btnPageFirst.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageFirst.Location = new System.Drawing.Point(329, 3);
            this.btnPageFirst.Name = "btnPageFirst";
            this.btnPageFirst.Size = new System.Drawing.Size(44, 74);
            this.btnPageFirst.TabIndex = 10;
            this.btnPageFirst.TabStop = false;
            this.btnPageFirst.Text = "First";
            this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
            // 
            // btnDocumentNext
            // 
            this.btnDocumentNext.AllowFocus = false;
            this.btnDocumentNext.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
            this.btnDocumentNext.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.btnDocumentPrevious.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnDocumentPrevious.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
            this.btnDocumentPrevious.Name = "btnDocumentPrevious";
            this.btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
            this.btnDocumentPrevious.TabIndex = 4;
            this.btnDocumentPrevious.TabStop = false;
            this.btnDocumentPrevious.Text = "Previous";
            this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
            // 
            // btnSelectionType
            // 
            this.btnSelectionType.AllowFocus = false;
            this.btnSelectionType.Appearance.Options.UseTextOptions = true;
            this.btnSelectionType.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.btnSelectionType.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSelectionType.DropDownControl = this.popupMenuSelectionType;
            this.btnSelectionType.Enabled = false;
            this.btnSelectionType.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionType.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelectionType.Location = new System.Drawing.Point(571, 3);
            this.btnSelectionType.Name = "btnSelectionType";
            this.btnSelectionType.Size = new System.Drawing.Size(60, 74);
            this.btnSelectionType.TabIndex = 17;
            this.btnSelectionType.TabStop = false;
            this.btnSelectionType.Text = "Lasso";
            this.btnSelectionType.Visible = false;
            // 
            // popupMenuSelectionType
            // 
            this.popupMenuSelectionType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeLasso),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeBottom)});
            this.popupMenuSelectionType.Manager = this.barManagerPopupMenu;
            this.popupMenuSelectionType.Name = "popupMenuSelectionType";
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
            this.btnSelectionTypeLasso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeLasso_ItemClick);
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
            this.btnSelectionTypePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypePage_ItemClick);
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
            this.btnSelectionTypeTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeTop_ItemCLick);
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
            this.btnSelectionTypeBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeBottom_ItemClick);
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
            this.btnSelectionTypeLasso,
            this.btnSelectionTypePage,
            this.btnSelectionTypeTop,
            this.btnSelectionTypeBottom,
            this.btnLassoTopLeft,
            this.btnLassoTopRight,
            this.btnLassoBottomLeft,
            this.btnLassoBottomRight,
            this.chkAutoTest,
            this.mnuMasterLoad,
            this.mnuMasterSet});
            this.barManagerPopupMenu.MaxItemId = 13;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(1029, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(1029, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 461);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1029, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 461);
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
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // btnLassoTopLeft
            // 
            this.btnLassoTopLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopLeft.Caption = "Top Left";
            this.btnLassoTopLeft.Id = 6;
            this.btnLassoTopLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_16;
            this.btnLassoTopLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoTopLeft.Name = "btnLassoTopLeft";
            this.btnLassoTopLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopLeft_ItemClick);
            // 
            // btnLassoTopRight
            // 
            this.btnLassoTopRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopRight.Caption = "Top Right";
            this.btnLassoTopRight.Id = 7;
            this.btnLassoTopRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_16;
            this.btnLassoTopRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_32;
            this.btnLassoTopRight.Name = "btnLassoTopRight";
            this.btnLassoTopRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopRight_ItemClick);
            // 
            // btnLassoBottomLeft
            // 
            this.btnLassoBottomLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomLeft.Caption = "Bottom Left";
            this.btnLassoBottomLeft.Id = 8;
            this.btnLassoBottomLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_16;
            this.btnLassoBottomLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_32;
            this.btnLassoBottomLeft.Name = "btnLassoBottomLeft";
            this.btnLassoBottomLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomLeft_ItemClick);
            // 
            // btnLassoBottomRight
            // 
            this.btnLassoBottomRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomRight.Caption = "Bottom Right";
            this.btnLassoBottomRight.Id = 9;
            this.btnLassoBottomRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_16;
            this.btnLassoBottomRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_32;
            this.btnLassoBottomRight.Name = "btnLassoBottomRight";
            this.btnLassoBottomRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomRight_ItemClick);
            // 
            // chkAutoTest
            // 
            this.chkAutoTest.Caption = "Auto Test";
            this.chkAutoTest.Id = 10;
            this.chkAutoTest.Name = "chkAutoTest";
            this.chkAutoTest.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAutoTest_CheckedChanged);
            // 
            // mnuMasterLoad
            // 
            this.mnuMasterLoad.Caption = "Load master";
            this.mnuMasterLoad.Id = 11;
            this.mnuMasterLoad.Name = "mnuMasterLoad";
            this.mnuMasterLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMasterLoad_ItemClick);
            // 
            // mnuMasterSet
            // 
            this.mnuMasterSet.Caption = "Set current file as master";
            this.mnuMasterSet.Id = 12;
            this.mnuMasterSet.Name = "mnuMasterSet";
            this.mnuMasterSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMasterSet_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 40000;
            // 
            // btnLassoAlignment
            // 
            this.btnLassoAlignment.AllowFocus = false;
            this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
            this.btnLassoAlignment.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.btnLassoAlignment.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnLassoAlignment.DropDownControl = this.popupMenuLassoAlignment;
            this.btnLassoAlignment.Enabled = false;
            this.btnLassoAlignment.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoAlignment.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLassoAlignment.Location = new System.Drawing.Point(632, 3);
            this.btnLassoAlignment.Name = "btnLassoAlignment";
            this.btnLassoAlignment.Size = new System.Drawing.Size(82, 74);
            this.btnLassoAlignment.TabIndex = 18;
            this.btnLassoAlignment.TabStop = false;
            this.btnLassoAlignment.Text = "Align Top Left";
            this.btnLassoAlignment.Visible = false;
            // 
            // popupMenuLassoAlignment
            // 
            this.popupMenuLassoAlignment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomRight)});
            this.popupMenuLassoAlignment.Manager = this.barManagerPopupMenu;
            this.popupMenuLassoAlignment.Name = "popupMenuLassoAlignment";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 426);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 1;
            this.btnSettings.Text = "Settings";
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
            // verticalLine3
            // 
            this.verticalLine3.Enabled = false;
            this.verticalLine3.Location = new System.Drawing.Point(714, 6);
            this.verticalLine3.Name = "verticalLine3";
            this.verticalLine3.Size = new System.Drawing.Size(7, 85);
            this.verticalLine3.TabIndex = 19;
            this.verticalLine3.TabStop = false;
            this.verticalLine3.Visible = false;
            // 
            // verticalLine2
            // 
            this.verticalLine2.Location = new System.Drawing.Point(563, 6);
            this.verticalLine2.Name = "verticalLine2";
            this.verticalLine2.Size = new System.Drawing.Size(7, 85);
            this.verticalLine2.TabIndex = 15;
            this.verticalLine2.TabStop = false;
            // 
            // verticalLine1
            // 
            this.verticalLine1.Location = new System.Drawing.Point(321, 6);
            this.verticalLine1.Name = "verticalLine1";
            this.verticalLine1.Size = new System.Drawing.Size(7, 85);
            this.verticalLine1.TabIndex = 8;
            this.verticalLine1.TabStop = false;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(75, 122);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 23;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(105, 124);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(614, 20);
            this.txtDescription.TabIndex = 24;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 127);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 22;
            this.lblDescription.Text = "Description:";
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
            this.splitResult.Panel1.Controls.Add(this.lstMruContainer);
            this.splitResult.Panel1.Controls.Add(this.tipDescription);
            this.splitResult.Panel1.Controls.Add(this.splitSettings);
            this.splitResult.Panel1.Controls.Add(this.btnDirectory);
            this.splitResult.Panel1.Controls.Add(this.txtDescription);
            this.splitResult.Panel1.Controls.Add(this.lblDescription);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentPrevious);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentNext);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentGoTo);
            this.splitResult.Panel1.Controls.Add(this.verticalLine1);
            this.splitResult.Panel1.Controls.Add(this.btnPageFirst);
            this.splitResult.Panel1.Controls.Add(this.lblFile);
            this.splitResult.Panel1.Controls.Add(this.grpDocument);
            this.splitResult.Panel1.Controls.Add(this.btnPagePrevious);
            this.splitResult.Panel1.Controls.Add(this.lstFile);
            this.splitResult.Panel1.Controls.Add(this.btnPageNext);
            this.splitResult.Panel1.Controls.Add(this.btnPageLast);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentLast);
            this.splitResult.Panel1.Controls.Add(this.btnPageGoTo);
            this.splitResult.Panel1.Controls.Add(this.btnDocumentFirst);
            this.splitResult.Panel1.Controls.Add(this.verticalLine2);
            this.splitResult.Panel1.Controls.Add(this.grpPage);
            this.splitResult.Panel1.Controls.Add(this.grpZone);
            this.splitResult.Panel1.Controls.Add(this.btnLassoAlignment);
            this.splitResult.Panel1.Controls.Add(this.verticalLine3);
            this.splitResult.Panel1.Controls.Add(this.btnSelectionType);
            this.splitResult.Panel1.Text = "Panel1";
            // 
            // splitResult.Panel2
            // 
            this.splitResult.Panel2.Controls.Add(this.grpTest);
            this.splitResult.Panel2.Controls.Add(this.btnTest);
            this.splitResult.Panel2.Controls.Add(this.verticalLine4);
            this.splitResult.Panel2.Controls.Add(this.verticalLine5);
            this.splitResult.Panel2.Controls.Add(this.grpResult);
            this.splitResult.Panel2.Text = "Panel2";
            this.splitResult.Size = new System.Drawing.Size(1029, 415);
            this.splitResult.SplitterPosition = 720;
            this.splitResult.TabIndex = 0;
            this.splitResult.Text = "splitResult";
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
            this.lstMru.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMru.HotTrackItems = true;
            this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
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
            this.splitSettings.Panel2.Controls.Add(this.grpSettings);
            this.splitSettings.Panel2.Text = "Panel2";
            this.splitSettings.Size = new System.Drawing.Size(719, 265);
            this.splitSettings.SplitterPosition = 347;
            this.splitSettings.TabIndex = 25;
            this.splitSettings.Text = "splitSettings";
            // 
            // grpViewer
            // 
            this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewer.Controls.Add(this.imgPage);
            this.grpViewer.Location = new System.Drawing.Point(-1, -6);
            this.grpViewer.Name = "grpViewer";
            this.grpViewer.Size = new System.Drawing.Size(348, 271);
            this.grpViewer.TabIndex = 7;
            // 
            // imgPage
            // 
            this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.View;
            this.imgPage.Location = new System.Drawing.Point(1, 11);
            this.imgPage.Name = "imgPage";
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.ShowPreview = false;
            this.imgPage.Size = new System.Drawing.Size(346, 259);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.Controls.Add(this.xtraScrollableControl1);
            this.grpSettings.Location = new System.Drawing.Point(0, -6);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(360, 271);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.Text = "Settings";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.tipField);
            this.xtraScrollableControl1.Controls.Add(this.panelPages);
            this.xtraScrollableControl1.Controls.Add(this.lstField);
            this.xtraScrollableControl1.Controls.Add(this.panelSeparate);
            this.xtraScrollableControl1.Controls.Add(this.lblField);
            this.xtraScrollableControl1.Controls.Add(this.lstCondition);
            this.xtraScrollableControl1.Controls.Add(this.tipCondition);
            this.xtraScrollableControl1.Controls.Add(this.lblCondition);
            this.xtraScrollableControl1.Controls.Add(this.horizontalLine1);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(1, 16);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(358, 253);
            this.xtraScrollableControl1.TabIndex = 0;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // tipField
            // 
            this.tipField.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipField.EditValue = global::EvlaNia.Properties.Resources.Info_1;
            this.tipField.Location = new System.Drawing.Point(74, 2);
            this.tipField.Name = "tipField";
            this.tipField.Properties.AllowFocused = false;
            this.tipField.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipField.Properties.Appearance.Options.UseBackColor = true;
            this.tipField.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipField.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem1.Text = "STEP 1:";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Select the field that will hold the value of the checked mark";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.tipField.SuperTip = superToolTip2;
            this.tipField.TabIndex = 1;
            this.tipField.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // panelPages
            // 
            this.panelPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPages.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelPages.Appearance.Options.UseBackColor = true;
            this.panelPages.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPages.Controls.Add(this.txtMaster);
            this.panelPages.Controls.Add(this.lblMaster);
            this.panelPages.Controls.Add(this.txtPage);
            this.panelPages.Controls.Add(this.tipPage);
            this.panelPages.Controls.Add(this.lblPage);
            this.panelPages.Controls.Add(this.horizontalLine2);
            this.panelPages.Location = new System.Drawing.Point(0, 60);
            this.panelPages.Name = "panelPages";
            this.panelPages.Size = new System.Drawing.Size(360, 31);
            this.panelPages.TabIndex = 7;
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.Location = new System.Drawing.Point(252, 6);
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new global::DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, global::DevExpress.Utils.ToolTipAnchor.Default),
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.txtMaster.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtMaster.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtMaster_Properties_ButtonClick);
            this.txtMaster.Size = new System.Drawing.Size(100, 20);
            this.txtMaster.TabIndex = 5;
            // 
            // lblMaster
            // 
            this.lblMaster.Location = new System.Drawing.Point(199, 9);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(37, 13);
            this.lblMaster.TabIndex = 4;
            this.lblMaster.Text = "Master:";
            // 
            // txtPage
            // 
            this.txtPage.EditValue = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.txtPage.Location = new System.Drawing.Point(103, 6);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPage.Properties.Mask.EditMask = "###0";
            this.txtPage.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtPage.Properties.MinValue = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.txtPage.Size = new System.Drawing.Size(80, 20);
            this.txtPage.TabIndex = 3;
            this.txtPage.EditValueChanged += new System.EventHandler(this.txtPage_EditValueChanged);
            // 
            // tipPage
            // 
            this.tipPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPage.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPage.Location = new System.Drawing.Point(74, 4);
            this.tipPage.Name = "tipPage";
            this.tipPage.Properties.AllowFocused = false;
            this.tipPage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPage.Properties.Appearance.Options.UseBackColor = true;
            this.tipPage.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPage.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Set the page where the mark(s) are located.\r\nExamples:\r\n  - Enter 1 for Page 1\r\n  " +
    "- Enter -1 for the last page\r\n  - Enter -2 for the page before the last page.\r\n";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipPage.SuperTip = superToolTip3;
            this.tipPage.TabIndex = 2;
            this.tipPage.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(9, 9);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(28, 13);
            this.lblPage.TabIndex = 1;
            this.lblPage.Text = "Page:";
            // 
            // horizontalLine2
            // 
            this.horizontalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine2.Location = new System.Drawing.Point(0, -5);
            this.horizontalLine2.Name = "horizontalLine2";
            this.horizontalLine2.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine2.TabIndex = 0;
            this.horizontalLine2.TabStop = false;
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(103, 4);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(249, 20);
            this.lstField.TabIndex = 2;
            // 
            // panelSeparate
            // 
            this.panelSeparate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeparate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSeparate.Appearance.Options.UseBackColor = true;
            this.panelSeparate.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeparate.Controls.Add(this.lblBlackLevelMaxDiff);
            this.panelSeparate.Controls.Add(this.txtBlackLevelMaxDiff);
            this.panelSeparate.Controls.Add(this.lblPercent2);
            this.panelSeparate.Controls.Add(this.panelScale);
            this.panelSeparate.Controls.Add(this.horizontalLine8);
            this.panelSeparate.Controls.Add(this.tipScale);
            this.panelSeparate.Controls.Add(this.txtBlackLevelMinDiff);
            this.panelSeparate.Controls.Add(this.lblBlackLevelMinDiff);
            this.panelSeparate.Controls.Add(this.chkScale);
            this.panelSeparate.Controls.Add(this.chkAutoRotate);
            this.panelSeparate.Controls.Add(this.chkDeskew);
            this.panelSeparate.Controls.Add(this.horizontalLine7);
            this.panelSeparate.Controls.Add(this.horizontalLine6);
            this.panelSeparate.Controls.Add(this.lblPx);
            this.panelSeparate.Controls.Add(this.lstMultipleMarks);
            this.panelSeparate.Controls.Add(this.tipDropOut);
            this.panelSeparate.Controls.Add(this.tipBrightness);
            this.panelSeparate.Controls.Add(this.tipRegister);
            this.panelSeparate.Controls.Add(this.tipMultipleMarks);
            this.panelSeparate.Controls.Add(this.panelAnchor);
            this.panelSeparate.Controls.Add(this.chkRegister);
            this.panelSeparate.Controls.Add(this.txtBlackLevelCount);
            this.panelSeparate.Controls.Add(this.lstBlackLevelMode);
            this.panelSeparate.Controls.Add(this.txtBrightness);
            this.panelSeparate.Controls.Add(this.lstMarks);
            this.panelSeparate.Controls.Add(this.lblThickeningVer);
            this.panelSeparate.Controls.Add(this.txtDefaultValue);
            this.panelSeparate.Controls.Add(this.lblThickeningHor);
            this.panelSeparate.Controls.Add(this.lblDefaultValue);
            this.panelSeparate.Controls.Add(this.lblResult);
            this.panelSeparate.Controls.Add(this.tipThickening);
            this.panelSeparate.Controls.Add(this.lblThickening);
            this.panelSeparate.Controls.Add(this.chkOverwrite);
            this.panelSeparate.Controls.Add(this.lstDropOut);
            this.panelSeparate.Controls.Add(this.chkClearIfBlank);
            this.panelSeparate.Controls.Add(this.lblBrightness);
            this.panelSeparate.Controls.Add(this.lblDropOut);
            this.panelSeparate.Controls.Add(this.lstThickeningVer);
            this.panelSeparate.Controls.Add(this.tipOverwrite);
            this.panelSeparate.Controls.Add(this.lstThickeningHor);
            this.panelSeparate.Controls.Add(this.tipDefaultValue);
            this.panelSeparate.Controls.Add(this.tipClear);
            this.panelSeparate.Controls.Add(this.tipBlackLevel);
            this.panelSeparate.Controls.Add(this.tipMarks);
            this.panelSeparate.Controls.Add(this.lblMarks);
            this.panelSeparate.Controls.Add(this.txtBlackLevelPercentage);
            this.panelSeparate.Controls.Add(this.lblBlackLevel);
            this.panelSeparate.Controls.Add(this.lblPercent);
            this.panelSeparate.Controls.Add(this.lblMultipleMarks);
            this.panelSeparate.Controls.Add(this.horizontalLine3);
            this.panelSeparate.Controls.Add(this.horizontalLine4);
            this.panelSeparate.Controls.Add(this.horizontalLine5);
            this.panelSeparate.Location = new System.Drawing.Point(0, 91);
            this.panelSeparate.Name = "panelSeparate";
            this.panelSeparate.Size = new System.Drawing.Size(358, 776);
            this.panelSeparate.TabIndex = 8;
            // 
            // lblBlackLevelMaxDiff
            // 
            this.lblBlackLevelMaxDiff.Enabled = false;
            this.lblBlackLevelMaxDiff.Location = new System.Drawing.Point(104, 672);
            this.lblBlackLevelMaxDiff.Name = "lblBlackLevelMaxDiff";
            this.lblBlackLevelMaxDiff.Size = new System.Drawing.Size(80, 13);
            this.lblBlackLevelMaxDiff.TabIndex = 45;
            this.lblBlackLevelMaxDiff.Text = "Max. difference:";
            // 
            // txtBlackLevelMaxDiff
            // 
            this.txtBlackLevelMaxDiff.EditValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txtBlackLevelMaxDiff.Enabled = false;
            this.txtBlackLevelMaxDiff.Location = new System.Drawing.Point(187, 669);
            this.txtBlackLevelMaxDiff.Name = "txtBlackLevelMaxDiff";
            this.txtBlackLevelMaxDiff.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBlackLevelMaxDiff.Properties.MaskSettings.Set("mask", "##0.###");
            this.txtBlackLevelMaxDiff.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtBlackLevelMaxDiff.Size = new System.Drawing.Size(75, 20);
            this.txtBlackLevelMaxDiff.TabIndex = 46;
            // 
            // lblPercent2
            // 
            this.lblPercent2.Enabled = false;
            this.lblPercent2.Location = new System.Drawing.Point(268, 672);
            this.lblPercent2.Name = "lblPercent2";
            this.lblPercent2.Size = new System.Drawing.Size(11, 13);
            this.lblPercent2.TabIndex = 47;
            this.lblPercent2.Text = "%";
            // 
            // panelScale
            // 
            this.panelScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelScale.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelScale.Appearance.Options.UseBackColor = true;
            this.panelScale.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelScale.Controls.Add(this.lstScaleAnchorWords);
            this.panelScale.Controls.Add(this.lblScaleAnchor);
            this.panelScale.Controls.Add(this.tipScaleWord);
            this.panelScale.Controls.Add(this.lblScaleWords);
            this.panelScale.Controls.Add(this.tipScaleAnchor);
            this.panelScale.Controls.Add(this.lblScaleAnchorField);
            this.panelScale.Controls.Add(this.lstScaleAnchorField);
            this.panelScale.Enabled = false;
            this.panelScale.Location = new System.Drawing.Point(0, 28);
            this.panelScale.Name = "panelScale";
            this.panelScale.Size = new System.Drawing.Size(360, 113);
            this.panelScale.TabIndex = 3;
            // 
            // lstScaleAnchorWords
            // 
            this.lstScaleAnchorWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstScaleAnchorWords.Caption = "Value";
            this.lstScaleAnchorWords.Enabled = false;
            this.lstScaleAnchorWords.Location = new System.Drawing.Point(182, 30);
            this.lstScaleAnchorWords.Name = "lstScaleAnchorWords";
            this.lstScaleAnchorWords.ShowColumns = false;
            this.lstScaleAnchorWords.Size = new System.Drawing.Size(170, 78);
            this.lstScaleAnchorWords.TabIndex = 6;
            this.lstScaleAnchorWords.RegisterNeeded += new RegisterNeededEventHandler(this.lstScaleAnchorWords_RegisterNeeded);
            this.lstScaleAnchorWords.ListChanged += new System.EventHandler(this.lstScaleAnchorWords_ListChanged);
            // 
            // lblScaleAnchor
            // 
            this.lblScaleAnchor.Location = new System.Drawing.Point(9, 7);
            this.lblScaleAnchor.Name = "lblScaleAnchor";
            this.lblScaleAnchor.Size = new System.Drawing.Size(43, 13);
            this.lblScaleAnchor.TabIndex = 0;
            this.lblScaleAnchor.Text = "Anchors:";
            // 
            // tipScaleWord
            // 
            this.tipScaleWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipScaleWord.EditValue = global::EvlaNia.Properties.Resources.Info_4;
            this.tipScaleWord.Location = new System.Drawing.Point(74, 28);
            this.tipScaleWord.Name = "tipScaleWord";
            this.tipScaleWord.Properties.AllowFocused = false;
            this.tipScaleWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipScaleWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipScaleWord.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipScaleWord.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem2.Text = "STEP 4:";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip4.Items.Add(toolTipTitleItem2);
            superToolTip4.Items.Add(toolTipItem4);
            this.tipScaleWord.SuperTip = superToolTip4;
            this.tipScaleWord.TabIndex = 4;
            this.tipScaleWord.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipScaleWord.Visible = false;
            // 
            // lblScaleWords
            // 
            this.lblScaleWords.Location = new System.Drawing.Point(104, 33);
            this.lblScaleWords.Name = "lblScaleWords";
            this.lblScaleWords.Size = new System.Drawing.Size(35, 13);
            this.lblScaleWords.TabIndex = 5;
            this.lblScaleWords.Text = "Words:";
            // 
            // tipScaleAnchor
            // 
            this.tipScaleAnchor.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipScaleAnchor.EditValue = global::EvlaNia.Properties.Resources.Info_3;
            this.tipScaleAnchor.Location = new System.Drawing.Point(74, 2);
            this.tipScaleAnchor.Name = "tipScaleAnchor";
            this.tipScaleAnchor.Properties.AllowFocused = false;
            this.tipScaleAnchor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipScaleAnchor.Properties.Appearance.Options.UseBackColor = true;
            this.tipScaleAnchor.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipScaleAnchor.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem3.Text = "STEP 3:";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
            superToolTip5.Items.Add(toolTipTitleItem3);
            superToolTip5.Items.Add(toolTipItem5);
            this.tipScaleAnchor.SuperTip = superToolTip5;
            this.tipScaleAnchor.TabIndex = 1;
            this.tipScaleAnchor.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipScaleAnchor.Visible = false;
            // 
            // lblScaleAnchorField
            // 
            this.lblScaleAnchorField.Location = new System.Drawing.Point(104, 7);
            this.lblScaleAnchorField.Name = "lblScaleAnchorField";
            this.lblScaleAnchorField.Size = new System.Drawing.Size(26, 13);
            this.lblScaleAnchorField.TabIndex = 2;
            this.lblScaleAnchorField.Text = "Field:";
            // 
            // lstScaleAnchorField
            // 
            this.lstScaleAnchorField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstScaleAnchorField.Location = new System.Drawing.Point(182, 4);
            this.lstScaleAnchorField.Name = "lstScaleAnchorField";
            this.lstScaleAnchorField.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstScaleAnchorField.Properties.DropDownRows = 15;
            this.lstScaleAnchorField.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstScaleAnchorField.Size = new System.Drawing.Size(170, 20);
            this.lstScaleAnchorField.TabIndex = 3;
            this.lstScaleAnchorField.SelectedIndexChanged += new System.EventHandler(this.lstScaleAnchorField_SelectedIndexChanged);
            // 
            // horizontalLine8
            // 
            this.horizontalLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine8.Location = new System.Drawing.Point(-1, 136);
            this.horizontalLine8.Name = "horizontalLine8";
            this.horizontalLine8.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine8.TabIndex = 4;
            this.horizontalLine8.TabStop = false;
            // 
            // tipScale
            // 
            this.tipScale.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipScale.EditValue = global::EvlaNia.Properties.Resources.Info_2;
            this.tipScale.Location = new System.Drawing.Point(115, 4);
            this.tipScale.Name = "tipScale";
            this.tipScale.Properties.AllowFocused = false;
            this.tipScale.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipScale.Properties.Appearance.Options.UseBackColor = true;
            this.tipScale.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipScale.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem4.Text = "STEP 2:";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip6.Items.Add(toolTipTitleItem4);
            superToolTip6.Items.Add(toolTipItem6);
            this.tipScale.SuperTip = superToolTip6;
            this.tipScale.TabIndex = 2;
            this.tipScale.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipScale.Visible = false;
            // 
            // txtBlackLevelMinDiff
            // 
            this.txtBlackLevelMinDiff.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtBlackLevelMinDiff.Location = new System.Drawing.Point(187, 643);
            this.txtBlackLevelMinDiff.Name = "txtBlackLevelMinDiff";
            this.txtBlackLevelMinDiff.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBlackLevelMinDiff.Properties.MaskSettings.Set("mask", "##0.###");
            this.txtBlackLevelMinDiff.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtBlackLevelMinDiff.Size = new System.Drawing.Size(75, 20);
            this.txtBlackLevelMinDiff.TabIndex = 35;
            // 
            // lblBlackLevelMinDiff
            // 
            this.lblBlackLevelMinDiff.Location = new System.Drawing.Point(104, 646);
            this.lblBlackLevelMinDiff.Name = "lblBlackLevelMinDiff";
            this.lblBlackLevelMinDiff.Size = new System.Drawing.Size(76, 13);
            this.lblBlackLevelMinDiff.TabIndex = 32;
            this.lblBlackLevelMinDiff.Text = "Min. difference:";
            this.lblBlackLevelMinDiff.Visible = false;
            // 
            // chkScale
            // 
            this.chkScale.Location = new System.Drawing.Point(7, 6);
            this.chkScale.Name = "chkScale";
            this.chkScale.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkScale.Properties.Caption = "Scale page(s)";
            this.chkScale.Size = new System.Drawing.Size(95, 19);
            this.chkScale.TabIndex = 1;
            this.chkScale.CheckedChanged += new System.EventHandler(this.chkScale_CheckedChanged);
            // 
            // chkAutoRotate
            // 
            this.chkAutoRotate.Location = new System.Drawing.Point(227, 173);
            this.chkAutoRotate.Name = "chkAutoRotate";
            this.chkAutoRotate.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAutoRotate.Properties.Caption = "Auto rotate";
            this.chkAutoRotate.Size = new System.Drawing.Size(80, 19);
            this.chkAutoRotate.TabIndex = 8;
            // 
            // chkDeskew
            // 
            this.chkDeskew.Location = new System.Drawing.Point(102, 173);
            this.chkDeskew.Name = "chkDeskew";
            this.chkDeskew.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDeskew.Properties.Caption = "Deskew";
            this.chkDeskew.Size = new System.Drawing.Size(80, 19);
            this.chkDeskew.TabIndex = 7;
            // 
            // horizontalLine7
            // 
            this.horizontalLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine7.Location = new System.Drawing.Point(0, 770);
            this.horizontalLine7.Name = "horizontalLine7";
            this.horizontalLine7.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine7.TabIndex = 57;
            this.horizontalLine7.TabStop = false;
            // 
            // horizontalLine6
            // 
            this.horizontalLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine6.Location = new System.Drawing.Point(0, 715);
            this.horizontalLine6.Name = "horizontalLine6";
            this.horizontalLine6.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine6.TabIndex = 51;
            this.horizontalLine6.TabStop = false;
            // 
            // lblPx
            // 
            this.lblPx.Enabled = false;
            this.lblPx.Location = new System.Drawing.Point(268, 646);
            this.lblPx.Name = "lblPx";
            this.lblPx.Size = new System.Drawing.Size(12, 13);
            this.lblPx.TabIndex = 44;
            this.lblPx.Text = "px";
            // 
            // lstMultipleMarks
            // 
            this.lstMultipleMarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMultipleMarks.Location = new System.Drawing.Point(187, 695);
            this.lstMultipleMarks.Name = "lstMultipleMarks";
            this.lstMultipleMarks.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMultipleMarks.Properties.DropDownRows = 15;
            this.lstMultipleMarks.Properties.Items.AddRange(new object[] {
            "Use default value",
            "Keep least black value",
            "Keep blackest value",
            "Keep all values"});
            this.lstMultipleMarks.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMultipleMarks.Size = new System.Drawing.Size(165, 20);
            this.lstMultipleMarks.TabIndex = 50;
            // 
            // tipDropOut
            // 
            this.tipDropOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDropOut.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDropOut.Location = new System.Drawing.Point(74, 338);
            this.tipDropOut.Name = "tipDropOut";
            this.tipDropOut.Properties.AllowFocused = false;
            this.tipDropOut.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDropOut.Properties.Appearance.Options.UseBackColor = true;
            this.tipDropOut.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDropOut.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
            superToolTip7.Items.Add(toolTipItem7);
            this.tipDropOut.SuperTip = superToolTip7;
            this.tipDropOut.TabIndex = 15;
            this.tipDropOut.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipBrightness
            // 
            this.tipBrightness.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipBrightness.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipBrightness.Location = new System.Drawing.Point(74, 312);
            this.tipBrightness.Name = "tipBrightness";
            this.tipBrightness.Properties.AllowFocused = false;
            this.tipBrightness.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBrightness.Properties.Appearance.Options.UseBackColor = true;
            this.tipBrightness.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBrightness.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "Mark detection is based on counting pixels inside the mark zone. Noisy images ca" +
    "n affect this process.  Adjust the brightness value to avoid noisy backgrounds.";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipBrightness.SuperTip = superToolTip8;
            this.tipBrightness.TabIndex = 12;
            this.tipBrightness.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipRegister
            // 
            this.tipRegister.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipRegister.EditValue = global::EvlaNia.Properties.Resources.Info_2;
            this.tipRegister.Location = new System.Drawing.Point(115, 145);
            this.tipRegister.Name = "tipRegister";
            this.tipRegister.Properties.AllowFocused = false;
            this.tipRegister.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipRegister.Properties.Appearance.Options.UseBackColor = true;
            this.tipRegister.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipRegister.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem5.Text = "STEP 2:";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = resources.GetString("toolTipItem9.Text");
            superToolTip9.Items.Add(toolTipTitleItem5);
            superToolTip9.Items.Add(toolTipItem9);
            this.tipRegister.SuperTip = superToolTip9;
            this.tipRegister.TabIndex = 6;
            this.tipRegister.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMultipleMarks
            // 
            this.tipMultipleMarks.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMultipleMarks.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMultipleMarks.Location = new System.Drawing.Point(74, 693);
            this.tipMultipleMarks.Name = "tipMultipleMarks";
            this.tipMultipleMarks.Properties.AllowFocused = false;
            this.tipMultipleMarks.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMultipleMarks.Properties.Appearance.Options.UseBackColor = true;
            this.tipMultipleMarks.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMultipleMarks.Size = new System.Drawing.Size(24, 24);
            superToolTip10.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem6.Text = resources.GetString("toolTipTitleItem6.Text");
            toolTipItem10.ImageOptions.Image = global::EvlaNia.Properties.Resources.Marks;
            toolTipItem10.LeftIndent = 6;
            toolTipTitleItem7.LeftIndent = 6;
            toolTipTitleItem7.Text = resources.GetString("toolTipTitleItem7.Text");
            superToolTip10.Items.Add(toolTipTitleItem6);
            superToolTip10.Items.Add(toolTipItem10);
            superToolTip10.Items.Add(toolTipTitleItem7);
            this.tipMultipleMarks.SuperTip = superToolTip10;
            this.tipMultipleMarks.TabIndex = 48;
            this.tipMultipleMarks.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // panelAnchor
            // 
            this.panelAnchor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAnchor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelAnchor.Appearance.Options.UseBackColor = true;
            this.panelAnchor.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAnchor.Controls.Add(this.lstAnchorWords);
            this.panelAnchor.Controls.Add(this.lblAnchor);
            this.panelAnchor.Controls.Add(this.tipWord);
            this.panelAnchor.Controls.Add(this.lblAnchorWords);
            this.panelAnchor.Controls.Add(this.tipAnchor);
            this.panelAnchor.Controls.Add(this.lblAnchorField);
            this.panelAnchor.Controls.Add(this.lstAnchorField);
            this.panelAnchor.Enabled = false;
            this.panelAnchor.Location = new System.Drawing.Point(0, 195);
            this.panelAnchor.Name = "panelAnchor";
            this.panelAnchor.Size = new System.Drawing.Size(360, 113);
            this.panelAnchor.TabIndex = 9;
            // 
            // lstAnchorWords
            // 
            this.lstAnchorWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAnchorWords.Caption = "Value";
            this.lstAnchorWords.Enabled = false;
            this.lstAnchorWords.Location = new System.Drawing.Point(182, 30);
            this.lstAnchorWords.Name = "lstAnchorWords";
            this.lstAnchorWords.ShowColumns = false;
            this.lstAnchorWords.Size = new System.Drawing.Size(170, 78);
            this.lstAnchorWords.TabIndex = 6;
            this.lstAnchorWords.RegisterNeeded += new RegisterNeededEventHandler(this.lstAnchorWords_RegisterNeeded);
            this.lstAnchorWords.ListChanged += new System.EventHandler(this.lstAnchorWords_ListChanged);
            // 
            // lblAnchor
            // 
            this.lblAnchor.Location = new System.Drawing.Point(9, 7);
            this.lblAnchor.Name = "lblAnchor";
            this.lblAnchor.Size = new System.Drawing.Size(43, 13);
            this.lblAnchor.TabIndex = 0;
            this.lblAnchor.Text = "Anchors:";
            // 
            // tipWord
            // 
            this.tipWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipWord.EditValue = global::EvlaNia.Properties.Resources.Info_4;
            this.tipWord.Location = new System.Drawing.Point(74, 28);
            this.tipWord.Name = "tipWord";
            this.tipWord.Properties.AllowFocused = false;
            this.tipWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipWord.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipWord.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem8.Text = "STEP 4:";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = resources.GetString("toolTipItem11.Text");
            superToolTip11.Items.Add(toolTipTitleItem8);
            superToolTip11.Items.Add(toolTipItem11);
            this.tipWord.SuperTip = superToolTip11;
            this.tipWord.TabIndex = 4;
            this.tipWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblAnchorWords
            // 
            this.lblAnchorWords.Location = new System.Drawing.Point(104, 33);
            this.lblAnchorWords.Name = "lblAnchorWords";
            this.lblAnchorWords.Size = new System.Drawing.Size(35, 13);
            this.lblAnchorWords.TabIndex = 5;
            this.lblAnchorWords.Text = "Words:";
            // 
            // tipAnchor
            // 
            this.tipAnchor.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipAnchor.EditValue = global::EvlaNia.Properties.Resources.Info_3;
            this.tipAnchor.Location = new System.Drawing.Point(74, 2);
            this.tipAnchor.Name = "tipAnchor";
            this.tipAnchor.Properties.AllowFocused = false;
            this.tipAnchor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAnchor.Properties.Appearance.Options.UseBackColor = true;
            this.tipAnchor.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAnchor.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem9.Text = "STEP 3:";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = resources.GetString("toolTipItem12.Text");
            superToolTip12.Items.Add(toolTipTitleItem9);
            superToolTip12.Items.Add(toolTipItem12);
            this.tipAnchor.SuperTip = superToolTip12;
            this.tipAnchor.TabIndex = 1;
            this.tipAnchor.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblAnchorField
            // 
            this.lblAnchorField.Location = new System.Drawing.Point(104, 7);
            this.lblAnchorField.Name = "lblAnchorField";
            this.lblAnchorField.Size = new System.Drawing.Size(26, 13);
            this.lblAnchorField.TabIndex = 2;
            this.lblAnchorField.Text = "Field:";
            // 
            // lstAnchorField
            // 
            this.lstAnchorField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAnchorField.Location = new System.Drawing.Point(182, 4);
            this.lstAnchorField.Name = "lstAnchorField";
            this.lstAnchorField.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAnchorField.Properties.DropDownRows = 15;
            this.lstAnchorField.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstAnchorField.Size = new System.Drawing.Size(170, 20);
            this.lstAnchorField.TabIndex = 3;
            this.lstAnchorField.SelectedIndexChanged += new System.EventHandler(this.lstAnchorField_SelectedIndexChanged);
            // 
            // chkRegister
            // 
            this.chkRegister.Location = new System.Drawing.Point(7, 147);
            this.chkRegister.Name = "chkRegister";
            this.chkRegister.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRegister.Properties.Caption = "Register page(s)";
            this.chkRegister.Size = new System.Drawing.Size(117, 19);
            this.chkRegister.TabIndex = 5;
            this.chkRegister.CheckedChanged += new System.EventHandler(this.checkRegister_CheckedChanged);
            // 
            // txtBlackLevelCount
            // 
            this.txtBlackLevelCount.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtBlackLevelCount.Location = new System.Drawing.Point(187, 643);
            this.txtBlackLevelCount.Name = "txtBlackLevelCount";
            this.txtBlackLevelCount.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBlackLevelCount.Properties.MaskSettings.Set("mask", "#########0");
            this.txtBlackLevelCount.Properties.MaxValue = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.txtBlackLevelCount.Size = new System.Drawing.Size(75, 20);
            this.txtBlackLevelCount.TabIndex = 34;
            // 
            // lstBlackLevelMode
            // 
            this.lstBlackLevelMode.Location = new System.Drawing.Point(187, 617);
            this.lstBlackLevelMode.Name = "lstBlackLevelMode";
            this.lstBlackLevelMode.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstBlackLevelMode.Properties.DropDownRows = 15;
            this.lstBlackLevelMode.Properties.Items.AddRange(new object[] {
            "Count",
            "Percentage",
            "Peak"});
            this.lstBlackLevelMode.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstBlackLevelMode.Size = new System.Drawing.Size(75, 20);
            this.lstBlackLevelMode.TabIndex = 31;
            this.lstBlackLevelMode.SelectedIndexChanged += new System.EventHandler(this.lstBlackLevelMode_SelectedIndexChanged);
            // 
            // txtBrightness
            // 
            this.txtBrightness.EditValue = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.txtBrightness.Location = new System.Drawing.Point(103, 314);
            this.txtBrightness.Name = "txtBrightness";
            this.txtBrightness.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBrightness.Properties.Mask.EditMask = "##0";
            this.txtBrightness.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtBrightness.Size = new System.Drawing.Size(80, 20);
            this.txtBrightness.TabIndex = 13;
            // 
            // lstMarks
            // 
            this.lstMarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMarks.Caption = "Value";
            this.lstMarks.Location = new System.Drawing.Point(103, 397);
            this.lstMarks.Name = "lstMarks";
            this.lstMarks.ShowColumns = true;
            this.lstMarks.Size = new System.Drawing.Size(249, 188);
            this.lstMarks.TabIndex = 25;
            this.lstMarks.ListChanged += new System.EventHandler(this.lstMarks_ListChanged);
            // 
            // lblThickeningVer
            // 
            this.lblThickeningVer.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblThickeningVer.EditValue = global::EvlaNia.Properties.Resources.ThickeningVertical_16;
            this.lblThickeningVer.Location = new System.Drawing.Point(195, 364);
            this.lblThickeningVer.Name = "lblThickeningVer";
            this.lblThickeningVer.Properties.AllowFocused = false;
            this.lblThickeningVer.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblThickeningVer.Properties.Appearance.Options.UseBackColor = true;
            this.lblThickeningVer.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblThickeningVer.Size = new System.Drawing.Size(24, 24);
            this.lblThickeningVer.TabIndex = 20;
            this.lblThickeningVer.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultValue.Location = new System.Drawing.Point(187, 591);
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.Size = new System.Drawing.Size(165, 20);
            this.txtDefaultValue.TabIndex = 28;
            // 
            // lblThickeningHor
            // 
            this.lblThickeningHor.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblThickeningHor.EditValue = global::EvlaNia.Properties.Resources.ThickeningHorizontal_16;
            this.lblThickeningHor.Location = new System.Drawing.Point(100, 364);
            this.lblThickeningHor.Name = "lblThickeningHor";
            this.lblThickeningHor.Properties.AllowFocused = false;
            this.lblThickeningHor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblThickeningHor.Properties.Appearance.Options.UseBackColor = true;
            this.lblThickeningHor.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblThickeningHor.Size = new System.Drawing.Size(24, 24);
            this.lblThickeningHor.TabIndex = 19;
            this.lblThickeningHor.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.Location = new System.Drawing.Point(104, 594);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(68, 13);
            this.lblDefaultValue.TabIndex = 27;
            this.lblDefaultValue.Text = "Default value:";
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(9, 729);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(34, 13);
            this.lblResult.TabIndex = 52;
            this.lblResult.Text = "Result:";
            // 
            // tipThickening
            // 
            this.tipThickening.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipThickening.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipThickening.Location = new System.Drawing.Point(74, 364);
            this.tipThickening.Name = "tipThickening";
            this.tipThickening.Properties.AllowFocused = false;
            this.tipThickening.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipThickening.Properties.Appearance.Options.UseBackColor = true;
            this.tipThickening.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipThickening.Size = new System.Drawing.Size(24, 24);
            toolTipItem13.Text = resources.GetString("toolTipItem13.Text");
            toolTipTitleItem10.ImageOptions.Image = global::EvlaNia.Properties.Resources.Thickening;
            superToolTip13.Items.Add(toolTipItem13);
            superToolTip13.Items.Add(toolTipTitleItem10);
            this.tipThickening.SuperTip = superToolTip13;
            this.tipThickening.TabIndex = 18;
            this.tipThickening.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblThickening
            // 
            this.lblThickening.Location = new System.Drawing.Point(9, 369);
            this.lblThickening.Name = "lblThickening";
            this.lblThickening.Size = new System.Drawing.Size(54, 13);
            this.lblThickening.TabIndex = 17;
            this.lblThickening.Text = "Thickening:";
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Location = new System.Drawing.Point(102, 726);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 54;
            // 
            // lstDropOut
            // 
            this.lstDropOut.EditValue = "None";
            this.lstDropOut.Location = new System.Drawing.Point(103, 340);
            this.lstDropOut.Name = "lstDropOut";
            this.lstDropOut.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDropOut.Properties.DropDownRows = 15;
            this.lstDropOut.Properties.Items.AddRange(new object[] {
            "None",
            "Red",
            "Green",
            "Blue"});
            this.lstDropOut.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDropOut.Size = new System.Drawing.Size(80, 20);
            this.lstDropOut.TabIndex = 16;
            // 
            // chkClearIfBlank
            // 
            this.chkClearIfBlank.Location = new System.Drawing.Point(102, 752);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 56;
            // 
            // lblBrightness
            // 
            this.lblBrightness.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBrightness.EditValue = global::EvlaNia.Properties.Resources.Brightness_16;
            this.lblBrightness.Location = new System.Drawing.Point(6, 312);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Properties.AllowFocused = false;
            this.lblBrightness.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBrightness.Properties.Appearance.Options.UseBackColor = true;
            this.lblBrightness.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblBrightness.Size = new System.Drawing.Size(24, 24);
            this.lblBrightness.TabIndex = 11;
            this.lblBrightness.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblDropOut
            // 
            this.lblDropOut.Location = new System.Drawing.Point(9, 343);
            this.lblDropOut.Name = "lblDropOut";
            this.lblDropOut.Size = new System.Drawing.Size(46, 13);
            this.lblDropOut.TabIndex = 14;
            this.lblDropOut.Text = "Drop out:";
            // 
            // lstThickeningVer
            // 
            this.lstThickeningVer.EditValue = "0";
            this.lstThickeningVer.Location = new System.Drawing.Point(228, 366);
            this.lstThickeningVer.Name = "lstThickeningVer";
            this.lstThickeningVer.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstThickeningVer.Properties.DropDownRows = 15;
            this.lstThickeningVer.Properties.Items.AddRange(new object[] {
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
            this.lstThickeningVer.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstThickeningVer.Size = new System.Drawing.Size(45, 20);
            this.lstThickeningVer.TabIndex = 21;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(74, 724);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem14.Text = "Disable the option to append the result to the value \r\nthat is already in the ind" +
    "ex field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip14.Items.Add(toolTipItem14);
            this.tipOverwrite.SuperTip = superToolTip14;
            this.tipOverwrite.TabIndex = 53;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lstThickeningHor
            // 
            this.lstThickeningHor.EditValue = "0";
            this.lstThickeningHor.Location = new System.Drawing.Point(138, 366);
            this.lstThickeningHor.Name = "lstThickeningHor";
            this.lstThickeningHor.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstThickeningHor.Properties.DropDownRows = 15;
            this.lstThickeningHor.Properties.Items.AddRange(new object[] {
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
            this.lstThickeningHor.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstThickeningHor.Size = new System.Drawing.Size(45, 20);
            this.lstThickeningHor.TabIndex = 17;
            // 
            // tipDefaultValue
            // 
            this.tipDefaultValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDefaultValue.EditValue = global::EvlaNia.Properties.Resources.Info_6;
            this.tipDefaultValue.Location = new System.Drawing.Point(74, 589);
            this.tipDefaultValue.Name = "tipDefaultValue";
            this.tipDefaultValue.Properties.AllowFocused = false;
            this.tipDefaultValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDefaultValue.Properties.Appearance.Options.UseBackColor = true;
            this.tipDefaultValue.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDefaultValue.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem11.Text = "STEP 6:";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Define the value if none of the marks are checked or if more than one mark is che" +
    "cked.\r\n";
            superToolTip15.Items.Add(toolTipTitleItem11);
            superToolTip15.Items.Add(toolTipItem15);
            this.tipDefaultValue.SuperTip = superToolTip15;
            this.tipDefaultValue.TabIndex = 26;
            this.tipDefaultValue.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipClear
            // 
            this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(74, 750);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem16.Text = "If no text is found, the selected field is cleared.";
            superToolTip16.Items.Add(toolTipItem16);
            this.tipClear.SuperTip = superToolTip16;
            this.tipClear.TabIndex = 55;
            this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipBlackLevel
            // 
            this.tipBlackLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipBlackLevel.EditValue = global::EvlaNia.Properties.Resources.Info_7;
            this.tipBlackLevel.Location = new System.Drawing.Point(74, 615);
            this.tipBlackLevel.Name = "tipBlackLevel";
            this.tipBlackLevel.Properties.AllowFocused = false;
            this.tipBlackLevel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBlackLevel.Properties.Appearance.Options.UseBackColor = true;
            this.tipBlackLevel.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBlackLevel.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem12.Text = "STEP 7:";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = resources.GetString("toolTipItem17.Text");
            superToolTip17.Items.Add(toolTipTitleItem12);
            superToolTip17.Items.Add(toolTipItem17);
            this.tipBlackLevel.SuperTip = superToolTip17;
            this.tipBlackLevel.TabIndex = 29;
            this.tipBlackLevel.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMarks
            // 
            this.tipMarks.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMarks.EditValue = global::EvlaNia.Properties.Resources.Info_5;
            this.tipMarks.Location = new System.Drawing.Point(74, 395);
            this.tipMarks.Name = "tipMarks";
            this.tipMarks.Properties.AllowFocused = false;
            this.tipMarks.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMarks.Properties.Appearance.Options.UseBackColor = true;
            this.tipMarks.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMarks.Size = new System.Drawing.Size(24, 24);
            superToolTip18.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem13.Text = "STEP 5:";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = resources.GetString("toolTipItem18.Text");
            superToolTip18.Items.Add(toolTipTitleItem13);
            superToolTip18.Items.Add(toolTipItem18);
            this.tipMarks.SuperTip = superToolTip18;
            this.tipMarks.TabIndex = 24;
            this.tipMarks.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblMarks
            // 
            this.lblMarks.Location = new System.Drawing.Point(9, 400);
            this.lblMarks.Name = "lblMarks";
            this.lblMarks.Size = new System.Drawing.Size(32, 13);
            this.lblMarks.TabIndex = 23;
            this.lblMarks.Text = "Marks:";
            // 
            // txtBlackLevelPercentage
            // 
            this.txtBlackLevelPercentage.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtBlackLevelPercentage.Location = new System.Drawing.Point(187, 643);
            this.txtBlackLevelPercentage.Name = "txtBlackLevelPercentage";
            this.txtBlackLevelPercentage.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBlackLevelPercentage.Properties.MaskSettings.Set("mask", "##0.###");
            this.txtBlackLevelPercentage.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtBlackLevelPercentage.Size = new System.Drawing.Size(75, 20);
            this.txtBlackLevelPercentage.TabIndex = 33;
            // 
            // lblBlackLevel
            // 
            this.lblBlackLevel.Location = new System.Drawing.Point(104, 620);
            this.lblBlackLevel.Name = "lblBlackLevel";
            this.lblBlackLevel.Size = new System.Drawing.Size(53, 13);
            this.lblBlackLevel.TabIndex = 30;
            this.lblBlackLevel.Text = "Black level:";
            // 
            // lblPercent
            // 
            this.lblPercent.Enabled = false;
            this.lblPercent.Location = new System.Drawing.Point(268, 646);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(11, 13);
            this.lblPercent.TabIndex = 43;
            this.lblPercent.Text = "%";
            // 
            // lblMultipleMarks
            // 
            this.lblMultipleMarks.Location = new System.Drawing.Point(104, 698);
            this.lblMultipleMarks.Name = "lblMultipleMarks";
            this.lblMultipleMarks.Size = new System.Drawing.Size(71, 13);
            this.lblMultipleMarks.TabIndex = 49;
            this.lblMultipleMarks.Text = "Multiple marks:";
            // 
            // horizontalLine3
            // 
            this.horizontalLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine3.Location = new System.Drawing.Point(0, -5);
            this.horizontalLine3.Name = "horizontalLine3";
            this.horizontalLine3.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine3.TabIndex = 0;
            this.horizontalLine3.TabStop = false;
            // 
            // horizontalLine4
            // 
            this.horizontalLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine4.Location = new System.Drawing.Point(0, 303);
            this.horizontalLine4.Name = "horizontalLine4";
            this.horizontalLine4.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine4.TabIndex = 10;
            this.horizontalLine4.TabStop = false;
            // 
            // horizontalLine5
            // 
            this.horizontalLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine5.Location = new System.Drawing.Point(0, 386);
            this.horizontalLine5.Name = "horizontalLine5";
            this.horizontalLine5.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine5.TabIndex = 22;
            this.horizontalLine5.TabStop = false;
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(9, 7);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "Field:";
            // 
            // lstCondition
            // 
            this.lstCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCondition.Location = new System.Drawing.Point(103, 35);
            this.lstCondition.Name = "lstCondition";
            toolTipItem19.Text = "Select a field and a value";
            superToolTip19.Items.Add(toolTipItem19);
            this.lstCondition.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new global::DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip19, global::DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstCondition.Properties.DropDownRows = 30;
            this.lstCondition.Properties.Items.AddRange(new object[] {
            "Always",
            "If field value is blank",
            "If field value is not blank",
            "If field value is equal to",
            "If field value is not equal to",
            "If field value is greater than",
            "If field value is greater than or equal to",
            "If field value is less than",
            "If field value is less than or equal to"});
            this.lstCondition.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCondition.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCondition_Properties_ButtonClick);
            this.lstCondition.Size = new System.Drawing.Size(249, 20);
            this.lstCondition.TabIndex = 6;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
            // 
            // tipCondition
            // 
            this.tipCondition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCondition.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCondition.Location = new System.Drawing.Point(74, 33);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItem20.Text = "Only extract the marks if the selected condition applies. ";
            superToolTip20.Items.Add(toolTipItem20);
            this.tipCondition.SuperTip = superToolTip20;
            this.tipCondition.TabIndex = 5;
            this.tipCondition.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblCondition
            // 
            this.lblCondition.Location = new System.Drawing.Point(9, 38);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(31, 13);
            this.lblCondition.TabIndex = 4;
            this.lblCondition.Text = "Apply:";
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine1.Location = new System.Drawing.Point(0, 24);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine1.TabIndex = 3;
            this.horizontalLine1.TabStop = false;
            // 
            // btnDirectory
            // 
            this.btnDirectory.AllowFocus = false;
            this.btnDirectory.Appearance.Options.UseTextOptions = true;
            this.btnDirectory.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.btnDirectory.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDirectory.DropDownControl = this.lstMruContainer;
            this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnDirectory.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDirectory.Location = new System.Drawing.Point(3, 3);
            this.btnDirectory.MenuManager = this.barManagerPopupMenu;
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.Size = new System.Drawing.Size(83, 74);
            this.btnDirectory.TabIndex = 1;
            this.btnDirectory.TabStop = false;
            this.btnDirectory.Text = "Test Folder";
            this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // btnDocumentGoTo
            // 
            this.btnDocumentGoTo.AllowFocus = false;
            this.btnDocumentGoTo.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentGoTo.Enabled = false;
            this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
            this.btnDocumentGoTo.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
            this.btnDocumentGoTo.Name = "btnDocumentGoTo";
            this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
            toolTipItem21.Text = "Select file";
            superToolTip21.Items.Add(toolTipItem21);
            this.btnDocumentGoTo.SuperTip = superToolTip21;
            this.btnDocumentGoTo.TabIndex = 7;
            this.btnDocumentGoTo.TabStop = false;
            this.btnDocumentGoTo.Text = "Go To";
            this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(7, 101);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(20, 13);
            this.lblFile.TabIndex = 20;
            this.lblFile.Text = "File:";
            // 
            // lstFile
            // 
            this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFile.Location = new System.Drawing.Point(105, 98);
            this.lstFile.Name = "lstFile";
            toolTipItem22.Text = "Select file (Go To Document)";
            superToolTip22.Items.Add(toolTipItem22);
            this.lstFile.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new global::DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new global::DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip22, global::DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFile.Properties.DropDownRows = 30;
            this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
            this.lstFile.Size = new System.Drawing.Size(614, 20);
            this.lstFile.TabIndex = 21;
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // btnDocumentLast
            // 
            this.btnDocumentLast.AllowFocus = false;
            this.btnDocumentLast.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentLast.Enabled = false;
            this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
            this.btnDocumentLast.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.btnDocumentFirst.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirst.Enabled = false;
            this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
            this.btnDocumentFirst.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
            this.btnDocumentFirst.Name = "btnDocumentFirst";
            this.btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentFirst.TabIndex = 3;
            this.btnDocumentFirst.TabStop = false;
            this.btnDocumentFirst.Text = "First";
            this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
            // 
            // grpTest
            // 
            this.grpTest.Appearance.Options.UseTextOptions = true;
            this.grpTest.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.grpTest.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpTest.Location = new System.Drawing.Point(5, 80);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(75, 13);
            this.grpTest.TabIndex = 3;
            this.grpTest.Text = "Test";
            // 
            // btnTest
            // 
            this.btnTest.AllowFocus = false;
            this.btnTest.Appearance.Options.UseTextOptions = true;
            this.btnTest.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.btnTest.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.btnTest.DropDownControl = this.popupMenuTest;
            this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
            this.btnTest.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnTest.Location = new System.Drawing.Point(5, 3);
            this.btnTest.MenuManager = this.barManagerPopupMenu;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(76, 74);
            this.btnTest.TabIndex = 1;
            this.btnTest.TabStop = false;
            this.btnTest.Tag = "Test";
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // popupMenuTest
            // 
            this.popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkAutoTest)});
            this.popupMenuTest.Manager = this.barManagerPopupMenu;
            this.popupMenuTest.Name = "popupMenuTest";
            // 
            // verticalLine4
            // 
            this.verticalLine4.Location = new System.Drawing.Point(81, 6);
            this.verticalLine4.Name = "verticalLine4";
            this.verticalLine4.Size = new System.Drawing.Size(7, 85);
            this.verticalLine4.TabIndex = 2;
            this.verticalLine4.TabStop = false;
            // 
            // verticalLine5
            // 
            this.verticalLine5.Location = new System.Drawing.Point(-3, 6);
            this.verticalLine5.Name = "verticalLine5";
            this.verticalLine5.Size = new System.Drawing.Size(7, 85);
            this.verticalLine5.TabIndex = 0;
            this.verticalLine5.TabStop = false;
            // 
            // grpResult
            // 
            this.grpResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpResult.Controls.Add(this.lstResultMark);
            this.grpResult.Controls.Add(this.lblResultMark);
            this.grpResult.Controls.Add(this.lblResultPage);
            this.grpResult.Controls.Add(this.txtResultPage);
            this.grpResult.Controls.Add(this.lstValues);
            this.grpResult.Location = new System.Drawing.Point(0, 92);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(293, 323);
            this.grpResult.TabIndex = 4;
            this.grpResult.Text = "Result";
            // 
            // lstResultMark
            // 
            this.lstResultMark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResultMark.Location = new System.Drawing.Point(60, 20);
            this.lstResultMark.MenuManager = this.barManagerPopupMenu;
            this.lstResultMark.Name = "lstResultMark";
            this.lstResultMark.Size = new System.Drawing.Size(227, 96);
            this.lstResultMark.TabIndex = 1;
            // 
            // lblResultMark
            // 
            this.lblResultMark.Location = new System.Drawing.Point(9, 24);
            this.lblResultMark.Name = "lblResultMark";
            this.lblResultMark.Size = new System.Drawing.Size(30, 13);
            this.lblResultMark.TabIndex = 0;
            this.lblResultMark.Text = "Value:";
            // 
            // lblResultPage
            // 
            this.lblResultPage.Location = new System.Drawing.Point(10, 124);
            this.lblResultPage.Name = "lblResultPage";
            this.lblResultPage.Size = new System.Drawing.Size(28, 13);
            this.lblResultPage.TabIndex = 2;
            this.lblResultPage.Text = "Page:";
            // 
            // txtResultPage
            // 
            this.txtResultPage.Location = new System.Drawing.Point(60, 121);
            this.txtResultPage.Name = "txtResultPage";
            this.txtResultPage.Properties.ReadOnly = true;
            this.txtResultPage.Size = new System.Drawing.Size(60, 20);
            this.txtResultPage.TabIndex = 3;
            this.txtResultPage.Enter += new System.EventHandler(this.txtResultPage_Enter);
            // 
            // lstValues
            // 
            this.lstValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstValues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colProcessedValue,
            this.colProcessed,
            this.colShowProcessed,
            this.colBlackLevel,
            this.colChecked});
            this.lstValues.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstValues.Location = new System.Drawing.Point(6, 146);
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
            this.lstValues.Size = new System.Drawing.Size(281, 171);
            this.lstValues.TabIndex = 4;
            this.lstValues.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstValues_NodeCellStyle);
            // 
            // colProcessedValue
            // 
            this.colProcessedValue.AppearanceCell.Options.UseTextOptions = true;
            this.colProcessedValue.AppearanceCell.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.colProcessedValue.Caption = "Mark";
            this.colProcessedValue.ColumnEdit = this.txtProcessed;
            this.colProcessedValue.FieldName = "Mark";
            this.colProcessedValue.MinWidth = 120;
            this.colProcessedValue.Name = "colProcessedValue";
            this.colProcessedValue.OptionsColumn.AllowEdit = false;
            this.colProcessedValue.OptionsColumn.AllowMove = false;
            this.colProcessedValue.OptionsFilter.AllowFilter = false;
            this.colProcessedValue.Visible = true;
            this.colProcessedValue.VisibleIndex = 0;
            this.colProcessedValue.Width = 179;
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
            this.colShowProcessed.Width = 20;
            // 
            // btnShowProcessed
            // 
            this.btnShowProcessed.AutoHeight = false;
            this.btnShowProcessed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShowProcessed.Name = "btnShowProcessed";
            this.btnShowProcessed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colBlackLevel
            // 
            this.colBlackLevel.AppearanceCell.Options.UseForeColor = true;
            this.colBlackLevel.AppearanceCell.Options.UseTextOptions = true;
            this.colBlackLevel.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.colBlackLevel.Caption = "Black Level";
            this.colBlackLevel.FieldName = "Black Level";
            this.colBlackLevel.Format.FormatString = "{0:f2}%";
            this.colBlackLevel.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBlackLevel.Name = "colBlackLevel";
            this.colBlackLevel.OptionsColumn.AllowEdit = false;
            this.colBlackLevel.OptionsColumn.AllowMove = false;
            this.colBlackLevel.OptionsColumn.FixedWidth = true;
            this.colBlackLevel.OptionsFilter.AllowFilter = false;
            this.colBlackLevel.Visible = true;
            this.colBlackLevel.VisibleIndex = 1;
            this.colBlackLevel.Width = 100;
            // 
            // colChecked
            // 
            this.colChecked.Name = "colChecked";
            // 
            // lblNothing
            // 
            this.lblNothing.Name = "lblNothing";
            this.lblNothing.NullText = " ";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(942, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(853, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // timerAutoTest
            // 
            this.timerAutoTest.Tick += new System.EventHandler(this.timerAutoTest_Tick);
            // 
            // timerPageChanged
            // 
            this.timerPageChanged.Interval = 500;
            this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(764, 426);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // popupMenuMaster
            // 
            this.popupMenuMaster.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMasterLoad),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMasterSet)});
            this.popupMenuMaster.Manager = this.barManagerPopupMenu;
            this.popupMenuMaster.Name = "popupMenuMaster";
            this.popupMenuMaster.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuMaster_BeforePopup);
            // 
            // ExtractRuleExtractMarkSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1029, 461);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.splitResult);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.SizeChanged += new System.EventHandler(this.ExtractRuleExtractMarkSetupDialog_SizeChanged);
            this.Name = "ExtractRuleExtractMarkSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extract Mark - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtractRuleExtractMarkSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ExtractRuleExtractMarkSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractMarkSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractMarkSetupDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).EndInit();
            this.splitResult.Panel1.ResumeLayout(false);
            this.splitResult.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).EndInit();
            this.splitResult.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitResult)).EndInit();
            this.splitResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
            this.lstMruContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
            this.splitSettings.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
            this.splitSettings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
            this.splitSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
            this.grpViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPages)).EndInit();
            this.panelPages.ResumeLayout(false);
            this.panelPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).EndInit();
            this.panelSeparate.ResumeLayout(false);
            this.panelSeparate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelMaxDiff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelScale)).EndInit();
            this.panelScale.ResumeLayout(false);
            this.panelScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipScaleWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipScaleAnchor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstScaleAnchorField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelMinDiff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMultipleMarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDropOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRegister.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMultipleMarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnchor)).EndInit();
            this.panelAnchor.ResumeLayout(false);
            this.panelAnchor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAnchor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAnchorField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRegister.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBlackLevelMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblThickeningVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblThickeningHor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDropOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstThickeningVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstThickeningHor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDefaultValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlackLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlackLevelPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstResultMark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResultPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
