namespace EvlaNia.Actions.Extract.Extract.Barcode
{
    partial class ExtractRuleExtractBarcodeSetupDialog
    {
        /// <summary>
        /// Required method to initialize the form components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleExtractBarcodeSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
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
            this.panelPages = new DevExpress.XtraEditors.GroupControl();
            this.lblPages = new DevExpress.XtraEditors.LabelControl();
            this.txtPages = new DevExpress.XtraEditors.TextEdit();
            this.tipPages = new DevExpress.XtraEditors.PictureEdit();
            this.horizontalLine2 = new EvlaNia.Controls.HorizontalLine();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelSeparate = new DevExpress.XtraEditors.GroupControl();
            this.tipDeskewMode = new DevExpress.XtraEditors.PictureEdit();
            this.lblDeskewMode = new DevExpress.XtraEditors.LabelControl();
            this.lstDeskewMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAutoRotate = new DevExpress.XtraEditors.CheckEdit();
            this.horizontalLine7 = new EvlaNia.Controls.HorizontalLine();
            this.chkDeskew = new DevExpress.XtraEditors.CheckEdit();
            this.btnAdvancedImage = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdvancedBarcode = new DevExpress.XtraEditors.SimpleButton();
            this.tipEncoding = new DevExpress.XtraEditors.PictureEdit();
            this.lstShowCodabarStartStop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAllowDuplicateValues = new DevExpress.XtraEditors.CheckEdit();
            this.lstTextToImageDpi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTextToImageDpi = new DevExpress.XtraEditors.LabelControl();
            this.lstEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDpi = new DevExpress.XtraEditors.LabelControl();
            this.lblReportUnreadBarcodes = new DevExpress.XtraEditors.LabelControl();
            this.tipTextToImageDpi = new DevExpress.XtraEditors.PictureEdit();
            this.lblEncoding = new DevExpress.XtraEditors.LabelControl();
            this.lblShowCodabarStartStop = new DevExpress.XtraEditors.LabelControl();
            this.chkShowCheckDigit = new DevExpress.XtraEditors.CheckEdit();
            this.lstReportUnreadBarcodes = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tipSkewLineJump = new DevExpress.XtraEditors.PictureEdit();
            this.tipSkewTolerance = new DevExpress.XtraEditors.PictureEdit();
            this.tipColorThreshold = new DevExpress.XtraEditors.PictureEdit();
            this.tipColorProcessingLevel = new DevExpress.XtraEditors.PictureEdit();
            this.lblColorProcessingLevel = new DevExpress.XtraEditors.LabelControl();
            this.txtColorProcessingLevel = new DevExpress.XtraEditors.SpinEdit();
            this.lblSkewLineJump = new DevExpress.XtraEditors.LabelControl();
            this.txtSkewLineJump = new DevExpress.XtraEditors.SpinEdit();
            this.lblSkewTolerance = new DevExpress.XtraEditors.LabelControl();
            this.txtColorThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.lstSkewTolerance = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblColorThreshold = new DevExpress.XtraEditors.LabelControl();
            this.tipConfidence = new DevExpress.XtraEditors.PictureEdit();
            this.tipMultipleRead = new DevExpress.XtraEditors.PictureEdit();
            this.tipMaxBarcodesPerPage = new DevExpress.XtraEditors.PictureEdit();
            this.lblMaxBarcodesPerPage = new DevExpress.XtraEditors.LabelControl();
            this.lblShortCode128MinLength = new DevExpress.XtraEditors.LabelControl();
            this.lblConfidence = new DevExpress.XtraEditors.LabelControl();
            this.lblMinOccurrence = new DevExpress.XtraEditors.LabelControl();
            this.lblPrefOccurrence = new DevExpress.XtraEditors.LabelControl();
            this.lstTypes = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.txtMaxBarcodesPerPage = new DevExpress.XtraEditors.SpinEdit();
            this.txtMinOccurrence = new DevExpress.XtraEditors.SpinEdit();
            this.chkCode25Checksum = new DevExpress.XtraEditors.CheckEdit();
            this.txtPrefOccurrence = new DevExpress.XtraEditors.SpinEdit();
            this.lblTypes = new DevExpress.XtraEditors.LabelControl();
            this.chkMultipleRead = new DevExpress.XtraEditors.CheckEdit();
            this.txtShortCode128MinLength = new DevExpress.XtraEditors.SpinEdit();
            this.chkCode39Checksum = new DevExpress.XtraEditors.CheckEdit();
            this.chkCode39NeedStartStop = new DevExpress.XtraEditors.CheckEdit();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
            this.horizontalLine4 = new EvlaNia.Controls.HorizontalLine();
            this.horizontalLine5 = new EvlaNia.Controls.HorizontalLine();
            this.horizontalLine6 = new EvlaNia.Controls.HorizontalLine();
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
            this.lstValues = new DevExpress.XtraTreeList.TreeList();
            this.colProcessedValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colShowProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnShowProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
            this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.panelPages)).BeginInit();
            this.panelPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).BeginInit();
            this.panelSeparate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDeskewMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeskewMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstShowCodabarStartStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowDuplicateValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextToImageDpi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipTextToImageDpi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowCheckDigit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstReportUnreadBarcodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewLineJump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewTolerance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorProcessingLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorProcessingLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkewLineJump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSkewTolerance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMultipleRead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMaxBarcodesPerPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxBarcodesPerPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinOccurrence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCode25Checksum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefOccurrence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleRead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShortCode128MinLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCode39Checksum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCode39NeedStartStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
            this.grpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
            this.SuspendLayout();
            // 
            // grpZone
            // 
            this.grpZone.Appearance.Options.UseTextOptions = true;
            this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpZone.Location = new System.Drawing.Point(571, 80);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size(142, 13);
            this.grpZone.TabIndex = 16;
            this.grpZone.Text = "Zone";
            // 
            // grpPage
            // 
            this.grpPage.Appearance.Options.UseTextOptions = true;
            this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpPage.Location = new System.Drawing.Point(329, 80);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(233, 13);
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
            this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
            this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
            this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSelectionType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSelectionType.DropDownControl = this.popupMenuSelectionType;
            this.btnSelectionType.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionType.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSelectionType.Location = new System.Drawing.Point(571, 3);
            this.btnSelectionType.Name = "btnSelectionType";
            this.btnSelectionType.Size = new System.Drawing.Size(60, 74);
            this.btnSelectionType.TabIndex = 17;
            this.btnSelectionType.TabStop = false;
            this.btnSelectionType.Text = "Lasso";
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
            this.chkAutoTest});
            this.barManagerPopupMenu.MaxItemId = 11;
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
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnLassoAlignment
            // 
            this.btnLassoAlignment.AllowFocus = false;
            this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
            this.btnLassoAlignment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLassoAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnLassoAlignment.DropDownControl = this.popupMenuLassoAlignment;
            this.btnLassoAlignment.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoAlignment.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnLassoAlignment.Location = new System.Drawing.Point(632, 3);
            this.btnLassoAlignment.Name = "btnLassoAlignment";
            this.btnLassoAlignment.Size = new System.Drawing.Size(82, 74);
            this.btnLassoAlignment.TabIndex = 18;
            this.btnLassoAlignment.TabStop = false;
            this.btnLassoAlignment.Text = "Align Top Left";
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
            this.verticalLine3.Location = new System.Drawing.Point(714, 6);
            this.verticalLine3.Name = "verticalLine3";
            this.verticalLine3.Size = new System.Drawing.Size(7, 85);
            this.verticalLine3.TabIndex = 19;
            this.verticalLine3.TabStop = false;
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
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.Setup;
            this.imgPage.Location = new System.Drawing.Point(1, 11);
            this.imgPage.Name = "imgPage";
            this.imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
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
            // panelPages
            // 
            this.panelPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPages.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelPages.Appearance.Options.UseBackColor = true;
            this.panelPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPages.Controls.Add(this.lblPages);
            this.panelPages.Controls.Add(this.txtPages);
            this.panelPages.Controls.Add(this.tipPages);
            this.panelPages.Controls.Add(this.horizontalLine2);
            this.panelPages.Location = new System.Drawing.Point(0, 60);
            this.panelPages.Name = "panelPages";
            this.panelPages.Size = new System.Drawing.Size(360, 31);
            this.panelPages.TabIndex = 6;
            // 
            // lblPages
            // 
            this.lblPages.Location = new System.Drawing.Point(9, 9);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(41, 13);
            this.lblPages.TabIndex = 1;
            this.lblPages.Text = "Page(s):";
            // 
            // txtPages
            // 
            this.txtPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPages.Location = new System.Drawing.Point(130, 6);
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(222, 20);
            this.txtPages.TabIndex = 3;
            this.txtPages.EditValueChanged += new System.EventHandler(this.txtPages_EditValueChanged);
            // 
            // tipPages
            // 
            this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPages.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPages.Location = new System.Drawing.Point(100, 4);
            this.tipPages.Name = "tipPages";
            this.tipPages.Properties.AllowFocused = false;
            this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPages.Properties.Appearance.Options.UseBackColor = true;
            this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPages.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipPages.SuperTip = superToolTip2;
            this.tipPages.TabIndex = 2;
            this.tipPages.ToolTipController = this.toolTipControllerPopupMenu;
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
            this.lstField.Location = new System.Drawing.Point(130, 4);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(222, 20);
            this.lstField.TabIndex = 1;
            // 
            // panelSeparate
            // 
            this.panelSeparate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeparate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSeparate.Appearance.Options.UseBackColor = true;
            this.panelSeparate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeparate.Controls.Add(this.tipDeskewMode);
            this.panelSeparate.Controls.Add(this.lblDeskewMode);
            this.panelSeparate.Controls.Add(this.lstDeskewMode);
            this.panelSeparate.Controls.Add(this.chkAutoRotate);
            this.panelSeparate.Controls.Add(this.horizontalLine7);
            this.panelSeparate.Controls.Add(this.chkDeskew);
            this.panelSeparate.Controls.Add(this.btnAdvancedImage);
            this.panelSeparate.Controls.Add(this.btnAdvancedBarcode);
            this.panelSeparate.Controls.Add(this.tipEncoding);
            this.panelSeparate.Controls.Add(this.lstShowCodabarStartStop);
            this.panelSeparate.Controls.Add(this.chkAllowDuplicateValues);
            this.panelSeparate.Controls.Add(this.lstTextToImageDpi);
            this.panelSeparate.Controls.Add(this.lblTextToImageDpi);
            this.panelSeparate.Controls.Add(this.lstEncoding);
            this.panelSeparate.Controls.Add(this.lblDpi);
            this.panelSeparate.Controls.Add(this.lblReportUnreadBarcodes);
            this.panelSeparate.Controls.Add(this.tipTextToImageDpi);
            this.panelSeparate.Controls.Add(this.lblEncoding);
            this.panelSeparate.Controls.Add(this.lblShowCodabarStartStop);
            this.panelSeparate.Controls.Add(this.chkShowCheckDigit);
            this.panelSeparate.Controls.Add(this.lstReportUnreadBarcodes);
            this.panelSeparate.Controls.Add(this.tipSkewLineJump);
            this.panelSeparate.Controls.Add(this.tipSkewTolerance);
            this.panelSeparate.Controls.Add(this.tipColorThreshold);
            this.panelSeparate.Controls.Add(this.tipColorProcessingLevel);
            this.panelSeparate.Controls.Add(this.lblColorProcessingLevel);
            this.panelSeparate.Controls.Add(this.txtColorProcessingLevel);
            this.panelSeparate.Controls.Add(this.lblSkewLineJump);
            this.panelSeparate.Controls.Add(this.txtSkewLineJump);
            this.panelSeparate.Controls.Add(this.lblSkewTolerance);
            this.panelSeparate.Controls.Add(this.txtColorThreshold);
            this.panelSeparate.Controls.Add(this.lstSkewTolerance);
            this.panelSeparate.Controls.Add(this.lblColorThreshold);
            this.panelSeparate.Controls.Add(this.tipConfidence);
            this.panelSeparate.Controls.Add(this.tipMultipleRead);
            this.panelSeparate.Controls.Add(this.tipMaxBarcodesPerPage);
            this.panelSeparate.Controls.Add(this.lblMaxBarcodesPerPage);
            this.panelSeparate.Controls.Add(this.lblShortCode128MinLength);
            this.panelSeparate.Controls.Add(this.lblConfidence);
            this.panelSeparate.Controls.Add(this.lblMinOccurrence);
            this.panelSeparate.Controls.Add(this.lblPrefOccurrence);
            this.panelSeparate.Controls.Add(this.lstTypes);
            this.panelSeparate.Controls.Add(this.txtMaxBarcodesPerPage);
            this.panelSeparate.Controls.Add(this.txtMinOccurrence);
            this.panelSeparate.Controls.Add(this.chkCode25Checksum);
            this.panelSeparate.Controls.Add(this.txtPrefOccurrence);
            this.panelSeparate.Controls.Add(this.lblTypes);
            this.panelSeparate.Controls.Add(this.chkMultipleRead);
            this.panelSeparate.Controls.Add(this.txtShortCode128MinLength);
            this.panelSeparate.Controls.Add(this.chkCode39Checksum);
            this.panelSeparate.Controls.Add(this.chkCode39NeedStartStop);
            this.panelSeparate.Controls.Add(this.lblResult);
            this.panelSeparate.Controls.Add(this.chkOverwrite);
            this.panelSeparate.Controls.Add(this.chkClearIfBlank);
            this.panelSeparate.Controls.Add(this.tipOverwrite);
            this.panelSeparate.Controls.Add(this.tipClear);
            this.panelSeparate.Controls.Add(this.horizontalLine3);
            this.panelSeparate.Controls.Add(this.horizontalLine4);
            this.panelSeparate.Controls.Add(this.horizontalLine5);
            this.panelSeparate.Controls.Add(this.horizontalLine6);
            this.panelSeparate.Location = new System.Drawing.Point(0, 91);
            this.panelSeparate.Name = "panelSeparate";
            this.panelSeparate.Size = new System.Drawing.Size(358, 618);
            this.panelSeparate.TabIndex = 7;
            // 
            // tipDeskewMode
            // 
            this.tipDeskewMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDeskewMode.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDeskewMode.Location = new System.Drawing.Point(100, 347);
            this.tipDeskewMode.Name = "tipDeskewMode";
            this.tipDeskewMode.Properties.AllowFocused = false;
            this.tipDeskewMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDeskewMode.Properties.Appearance.Options.UseBackColor = true;
            this.tipDeskewMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDeskewMode.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipDeskewMode.SuperTip = superToolTip3;
            this.tipDeskewMode.TabIndex = 59;
            this.tipDeskewMode.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblDeskewMode
            // 
            this.lblDeskewMode.Location = new System.Drawing.Point(9, 352);
            this.lblDeskewMode.Name = "lblDeskewMode";
            this.lblDeskewMode.Size = new System.Drawing.Size(70, 13);
            this.lblDeskewMode.TabIndex = 58;
            this.lblDeskewMode.Text = "Deskew mode:";
            // 
            // lstDeskewMode
            // 
            this.lstDeskewMode.Location = new System.Drawing.Point(130, 349);
            this.lstDeskewMode.Name = "lstDeskewMode";
            this.lstDeskewMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDeskewMode.Properties.Items.AddRange(new object[] {
            "Legacy deskew method",
            "Deskew OFF",
            "Pre-printed barcodes",
            "1 barcode label",
            "3 barcode labels",
            "4 barcode labels",
            "More than 4 barcode labels"});
            this.lstDeskewMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDeskewMode.Size = new System.Drawing.Size(205, 20);
            this.lstDeskewMode.TabIndex = 60;
            this.lstDeskewMode.SelectedIndexChanged += new System.EventHandler(this.lstDeskewMode_SelectedIndexChanged);
            // 
            // chkAutoRotate
            // 
            this.chkAutoRotate.Location = new System.Drawing.Point(259, 245);
            this.chkAutoRotate.Name = "chkAutoRotate";
            this.chkAutoRotate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAutoRotate.Properties.Caption = "Auto rotate";
            this.chkAutoRotate.Size = new System.Drawing.Size(80, 19);
            this.chkAutoRotate.TabIndex = 57;
            // 
            // horizontalLine7
            // 
            this.horizontalLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine7.Location = new System.Drawing.Point(0, 612);
            this.horizontalLine7.Name = "horizontalLine7";
            this.horizontalLine7.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine7.TabIndex = 55;
            this.horizontalLine7.TabStop = false;
            // 
            // chkDeskew
            // 
            this.chkDeskew.Location = new System.Drawing.Point(129, 245);
            this.chkDeskew.Name = "chkDeskew";
            this.chkDeskew.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDeskew.Properties.Caption = "Deskew";
            this.chkDeskew.Size = new System.Drawing.Size(80, 19);
            this.chkDeskew.TabIndex = 56;
            // 
            // btnAdvancedImage
            // 
            this.btnAdvancedImage.Location = new System.Drawing.Point(260, 399);
            this.btnAdvancedImage.Name = "btnAdvancedImage";
            this.btnAdvancedImage.Size = new System.Drawing.Size(75, 23);
            this.btnAdvancedImage.TabIndex = 38;
            this.btnAdvancedImage.Text = "Advanced";
            this.btnAdvancedImage.Click += new System.EventHandler(this.btnAdvancedImage_Click);
            // 
            // btnAdvancedBarcode
            // 
            this.btnAdvancedBarcode.Location = new System.Drawing.Point(260, 211);
            this.btnAdvancedBarcode.Name = "btnAdvancedBarcode";
            this.btnAdvancedBarcode.Size = new System.Drawing.Size(75, 23);
            this.btnAdvancedBarcode.TabIndex = 20;
            this.btnAdvancedBarcode.Text = "Advanced";
            this.btnAdvancedBarcode.Click += new System.EventHandler(this.btnAdvancedBarcode_Click);
            // 
            // tipEncoding
            // 
            this.tipEncoding.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipEncoding.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipEncoding.Location = new System.Drawing.Point(100, 430);
            this.tipEncoding.Name = "tipEncoding";
            this.tipEncoding.Properties.AllowFocused = false;
            this.tipEncoding.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEncoding.Properties.Appearance.Options.UseBackColor = true;
            this.tipEncoding.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEncoding.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "This applies to barcode types that use full symbol sets, such as PDF-417.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipEncoding.SuperTip = superToolTip4;
            this.tipEncoding.TabIndex = 41;
            this.tipEncoding.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lstShowCodabarStartStop
            // 
            this.lstShowCodabarStartStop.Location = new System.Drawing.Point(130, 536);
            this.lstShowCodabarStartStop.Name = "lstShowCodabarStartStop";
            this.lstShowCodabarStartStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstShowCodabarStartStop.Properties.Items.AddRange(new object[] {
            "",
            "a, b, c, d / t, n, *, e",
            "A, B, C, D / T, N, *, E",
            "A, B, C, D / A, B, C, D"});
            this.lstShowCodabarStartStop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstShowCodabarStartStop.Size = new System.Drawing.Size(205, 20);
            this.lstShowCodabarStartStop.TabIndex = 48;
            // 
            // chkAllowDuplicateValues
            // 
            this.chkAllowDuplicateValues.Location = new System.Drawing.Point(129, 458);
            this.chkAllowDuplicateValues.Name = "chkAllowDuplicateValues";
            this.chkAllowDuplicateValues.Properties.Caption = "Allow duplicates";
            this.chkAllowDuplicateValues.Size = new System.Drawing.Size(127, 19);
            this.chkAllowDuplicateValues.TabIndex = 43;
            // 
            // lstTextToImageDpi
            // 
            this.lstTextToImageDpi.Location = new System.Drawing.Point(130, 271);
            this.lstTextToImageDpi.Name = "lstTextToImageDpi";
            this.lstTextToImageDpi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstTextToImageDpi.Properties.Items.AddRange(new object[] {
            "150",
            "200",
            "240",
            "300",
            "400"});
            this.lstTextToImageDpi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTextToImageDpi.Size = new System.Drawing.Size(75, 20);
            this.lstTextToImageDpi.TabIndex = 24;
            // 
            // lblTextToImageDpi
            // 
            this.lblTextToImageDpi.Location = new System.Drawing.Point(9, 274);
            this.lblTextToImageDpi.Name = "lblTextToImageDpi";
            this.lblTextToImageDpi.Size = new System.Drawing.Size(70, 13);
            this.lblTextToImageDpi.TabIndex = 22;
            this.lblTextToImageDpi.Text = "Text to image:";
            // 
            // lstEncoding
            // 
            this.lstEncoding.Location = new System.Drawing.Point(130, 432);
            this.lstEncoding.Name = "lstEncoding";
            this.lstEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstEncoding.Properties.Items.AddRange(new object[] {
            "Raw",
            "Quoted",
            "Unicode",
            "UTF-8"});
            this.lstEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstEncoding.Size = new System.Drawing.Size(205, 20);
            this.lstEncoding.TabIndex = 42;
            // 
            // lblDpi
            // 
            this.lblDpi.Location = new System.Drawing.Point(211, 274);
            this.lblDpi.Name = "lblDpi";
            this.lblDpi.Size = new System.Drawing.Size(14, 13);
            this.lblDpi.TabIndex = 25;
            this.lblDpi.Text = "dpi";
            // 
            // lblReportUnreadBarcodes
            // 
            this.lblReportUnreadBarcodes.Location = new System.Drawing.Point(9, 513);
            this.lblReportUnreadBarcodes.Name = "lblReportUnreadBarcodes";
            this.lblReportUnreadBarcodes.Size = new System.Drawing.Size(86, 13);
            this.lblReportUnreadBarcodes.TabIndex = 45;
            this.lblReportUnreadBarcodes.Text = "Unread barcodes:";
            // 
            // tipTextToImageDpi
            // 
            this.tipTextToImageDpi.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipTextToImageDpi.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipTextToImageDpi.Location = new System.Drawing.Point(100, 269);
            this.tipTextToImageDpi.Name = "tipTextToImageDpi";
            this.tipTextToImageDpi.Properties.AllowFocused = false;
            this.tipTextToImageDpi.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipTextToImageDpi.Properties.Appearance.Options.UseBackColor = true;
            this.tipTextToImageDpi.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipTextToImageDpi.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = "This resolution is used when converting pdf pages to images before extracting th" +
    "e barcode(s).";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipTextToImageDpi.SuperTip = superToolTip5;
            this.tipTextToImageDpi.TabIndex = 23;
            this.tipTextToImageDpi.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblEncoding
            // 
            this.lblEncoding.Location = new System.Drawing.Point(9, 435);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(47, 13);
            this.lblEncoding.TabIndex = 40;
            this.lblEncoding.Text = "Encoding:";
            // 
            // lblShowCodabarStartStop
            // 
            this.lblShowCodabarStartStop.Location = new System.Drawing.Point(9, 539);
            this.lblShowCodabarStartStop.Name = "lblShowCodabarStartStop";
            this.lblShowCodabarStartStop.Size = new System.Drawing.Size(96, 13);
            this.lblShowCodabarStartStop.TabIndex = 47;
            this.lblShowCodabarStartStop.Text = "Codabar start/stop:";
            // 
            // chkShowCheckDigit
            // 
            this.chkShowCheckDigit.Location = new System.Drawing.Point(129, 484);
            this.chkShowCheckDigit.Name = "chkShowCheckDigit";
            this.chkShowCheckDigit.Properties.Caption = "Return check digit";
            this.chkShowCheckDigit.Size = new System.Drawing.Size(184, 19);
            this.chkShowCheckDigit.TabIndex = 44;
            // 
            // lstReportUnreadBarcodes
            // 
            this.lstReportUnreadBarcodes.EditValue = "";
            this.lstReportUnreadBarcodes.Location = new System.Drawing.Point(130, 510);
            this.lstReportUnreadBarcodes.MenuManager = this.barManagerPopupMenu;
            this.lstReportUnreadBarcodes.Name = "lstReportUnreadBarcodes";
            this.lstReportUnreadBarcodes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstReportUnreadBarcodes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Linear"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Datamatrix"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "QR code"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PDF417")});
            this.lstReportUnreadBarcodes.Size = new System.Drawing.Size(205, 20);
            this.lstReportUnreadBarcodes.TabIndex = 46;
            // 
            // tipSkewLineJump
            // 
            this.tipSkewLineJump.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSkewLineJump.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipSkewLineJump.Location = new System.Drawing.Point(100, 399);
            this.tipSkewLineJump.Name = "tipSkewLineJump";
            this.tipSkewLineJump.Properties.AllowFocused = false;
            this.tipSkewLineJump.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSkewLineJump.Properties.Appearance.Options.UseBackColor = true;
            this.tipSkewLineJump.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSkewLineJump.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = "This is the frequency with which scan lines are sampled when searching for skewed" +
    " barcodes.\r\nIncreasing the value will increase the speed at which an image is p" +
    "rocessed but may decrease the read rate.";
            superToolTip6.Items.Add(toolTipItem6);
            this.tipSkewLineJump.SuperTip = superToolTip6;
            this.tipSkewLineJump.TabIndex = 36;
            this.tipSkewLineJump.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipSkewTolerance
            // 
            this.tipSkewTolerance.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSkewTolerance.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipSkewTolerance.Location = new System.Drawing.Point(100, 373);
            this.tipSkewTolerance.Name = "tipSkewTolerance";
            this.tipSkewTolerance.Properties.AllowFocused = false;
            this.tipSkewTolerance.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSkewTolerance.Properties.Appearance.Options.UseBackColor = true;
            this.tipSkewTolerance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSkewTolerance.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = "This is maximum angle from the horizontal or vertical at which a barcode will st" +
    "ill be read. ";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipSkewTolerance.SuperTip = superToolTip7;
            this.tipSkewTolerance.TabIndex = 33;
            this.tipSkewTolerance.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipColorThreshold
            // 
            this.tipColorThreshold.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipColorThreshold.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipColorThreshold.Location = new System.Drawing.Point(100, 295);
            this.tipColorThreshold.Name = "tipColorThreshold";
            this.tipColorThreshold.Properties.AllowFocused = false;
            this.tipColorThreshold.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipColorThreshold.Properties.Appearance.Options.UseBackColor = true;
            this.tipColorThreshold.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipColorThreshold.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "This value is the color level used to decide whether a pixel should be considered" +
    " to be black or white.\r\nA non-zero value disables the Color processing level.";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipColorThreshold.SuperTip = superToolTip8;
            this.tipColorThreshold.TabIndex = 27;
            this.tipColorThreshold.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipColorProcessingLevel
            // 
            this.tipColorProcessingLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipColorProcessingLevel.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipColorProcessingLevel.Location = new System.Drawing.Point(211, 321);
            this.tipColorProcessingLevel.Name = "tipColorProcessingLevel";
            this.tipColorProcessingLevel.Properties.AllowFocused = false;
            this.tipColorProcessingLevel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipColorProcessingLevel.Properties.Appearance.Options.UseBackColor = true;
            this.tipColorProcessingLevel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipColorProcessingLevel.Size = new System.Drawing.Size(24, 24);
            toolTipItem9.Text = "A high value will result in higher accuracy and read-rate levels but will be slow" +
    "er than a low value.";
            superToolTip9.Items.Add(toolTipItem9);
            this.tipColorProcessingLevel.SuperTip = superToolTip9;
            this.tipColorProcessingLevel.TabIndex = 31;
            this.tipColorProcessingLevel.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblColorProcessingLevel
            // 
            this.lblColorProcessingLevel.Location = new System.Drawing.Point(9, 326);
            this.lblColorProcessingLevel.Name = "lblColorProcessingLevel";
            this.lblColorProcessingLevel.Size = new System.Drawing.Size(108, 13);
            this.lblColorProcessingLevel.TabIndex = 29;
            this.lblColorProcessingLevel.Text = "Color processing level:";
            // 
            // txtColorProcessingLevel
            // 
            this.txtColorProcessingLevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtColorProcessingLevel.Location = new System.Drawing.Point(130, 323);
            this.txtColorProcessingLevel.Name = "txtColorProcessingLevel";
            this.txtColorProcessingLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtColorProcessingLevel.Properties.Mask.EditMask = "##0";
            this.txtColorProcessingLevel.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtColorProcessingLevel.Size = new System.Drawing.Size(75, 20);
            this.txtColorProcessingLevel.TabIndex = 30;
            // 
            // lblSkewLineJump
            // 
            this.lblSkewLineJump.Location = new System.Drawing.Point(9, 404);
            this.lblSkewLineJump.Name = "lblSkewLineJump";
            this.lblSkewLineJump.Size = new System.Drawing.Size(74, 13);
            this.lblSkewLineJump.TabIndex = 35;
            this.lblSkewLineJump.Text = "Skew line jump:";
            // 
            // txtSkewLineJump
            // 
            this.txtSkewLineJump.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSkewLineJump.Location = new System.Drawing.Point(130, 401);
            this.txtSkewLineJump.Name = "txtSkewLineJump";
            this.txtSkewLineJump.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSkewLineJump.Properties.Mask.EditMask = "##0";
            this.txtSkewLineJump.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtSkewLineJump.Size = new System.Drawing.Size(75, 20);
            this.txtSkewLineJump.TabIndex = 37;
            // 
            // lblSkewTolerance
            // 
            this.lblSkewTolerance.Location = new System.Drawing.Point(9, 378);
            this.lblSkewTolerance.Name = "lblSkewTolerance";
            this.lblSkewTolerance.Size = new System.Drawing.Size(77, 13);
            this.lblSkewTolerance.TabIndex = 32;
            this.lblSkewTolerance.Text = "Skew tolerance:";
            // 
            // txtColorThreshold
            // 
            this.txtColorThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtColorThreshold.Location = new System.Drawing.Point(130, 297);
            this.txtColorThreshold.Name = "txtColorThreshold";
            this.txtColorThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtColorThreshold.Properties.Mask.EditMask = "##0";
            this.txtColorThreshold.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtColorThreshold.Size = new System.Drawing.Size(75, 20);
            this.txtColorThreshold.TabIndex = 28;
            // 
            // lstSkewTolerance
            // 
            this.lstSkewTolerance.Location = new System.Drawing.Point(130, 375);
            this.lstSkewTolerance.Name = "lstSkewTolerance";
            this.lstSkewTolerance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSkewTolerance.Properties.Items.AddRange(new object[] {
            "5°",
            "13°",
            "21°",
            "29°",
            "37°",
            "45°"});
            this.lstSkewTolerance.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSkewTolerance.Size = new System.Drawing.Size(75, 20);
            this.lstSkewTolerance.TabIndex = 34;
            // 
            // lblColorThreshold
            // 
            this.lblColorThreshold.Location = new System.Drawing.Point(9, 300);
            this.lblColorThreshold.Name = "lblColorThreshold";
            this.lblColorThreshold.Size = new System.Drawing.Size(77, 13);
            this.lblColorThreshold.TabIndex = 26;
            this.lblColorThreshold.Text = "Color threshold:";
            // 
            // tipConfidence
            // 
            this.tipConfidence.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipConfidence.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipConfidence.Location = new System.Drawing.Point(100, 159);
            this.tipConfidence.Name = "tipConfidence";
            this.tipConfidence.Properties.AllowFocused = false;
            this.tipConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipConfidence.Properties.Appearance.Options.UseBackColor = true;
            this.tipConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipConfidence.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "Any candidates with a score >= Preferred are reported.\r\nIf no candidate meets th" +
    "is criteria then the candidate with the highest score is reported if it has a s" +
    "core >=  Minimum.";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipConfidence.SuperTip = superToolTip10;
            this.tipConfidence.TabIndex = 15;
            this.tipConfidence.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMultipleRead
            // 
            this.tipMultipleRead.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMultipleRead.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMultipleRead.Location = new System.Drawing.Point(100, 133);
            this.tipMultipleRead.Name = "tipMultipleRead";
            this.tipMultipleRead.Properties.AllowFocused = false;
            this.tipMultipleRead.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMultipleRead.Properties.Appearance.Options.UseBackColor = true;
            this.tipMultipleRead.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMultipleRead.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = "Select this option if more than one barcode is to be read.";
            superToolTip11.Items.Add(toolTipItem11);
            this.tipMultipleRead.SuperTip = superToolTip11;
            this.tipMultipleRead.TabIndex = 10;
            this.tipMultipleRead.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMaxBarcodesPerPage
            // 
            this.tipMaxBarcodesPerPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMaxBarcodesPerPage.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMaxBarcodesPerPage.Location = new System.Drawing.Point(230, 133);
            this.tipMaxBarcodesPerPage.Name = "tipMaxBarcodesPerPage";
            this.tipMaxBarcodesPerPage.Properties.AllowFocused = false;
            this.tipMaxBarcodesPerPage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMaxBarcodesPerPage.Properties.Appearance.Options.UseBackColor = true;
            this.tipMaxBarcodesPerPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMaxBarcodesPerPage.Size = new System.Drawing.Size(24, 24);
            toolTipItem12.Text = resources.GetString("toolTipItem12.Text");
            superToolTip12.Items.Add(toolTipItem12);
            this.tipMaxBarcodesPerPage.SuperTip = superToolTip12;
            this.tipMaxBarcodesPerPage.TabIndex = 12;
            this.tipMaxBarcodesPerPage.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblMaxBarcodesPerPage
            // 
            this.lblMaxBarcodesPerPage.Location = new System.Drawing.Point(130, 138);
            this.lblMaxBarcodesPerPage.Name = "lblMaxBarcodesPerPage";
            this.lblMaxBarcodesPerPage.Size = new System.Drawing.Size(95, 13);
            this.lblMaxBarcodesPerPage.TabIndex = 11;
            this.lblMaxBarcodesPerPage.Text = "Maximum barcodes:";
            // 
            // lblShortCode128MinLength
            // 
            this.lblShortCode128MinLength.Location = new System.Drawing.Point(9, 35);
            this.lblShortCode128MinLength.Name = "lblShortCode128MinLength";
            this.lblShortCode128MinLength.Size = new System.Drawing.Size(155, 13);
            this.lblShortCode128MinLength.TabIndex = 4;
            this.lblShortCode128MinLength.Text = "Short Code 128 minimum length:";
            // 
            // lblConfidence
            // 
            this.lblConfidence.Location = new System.Drawing.Point(9, 164);
            this.lblConfidence.Name = "lblConfidence";
            this.lblConfidence.Size = new System.Drawing.Size(83, 13);
            this.lblConfidence.TabIndex = 14;
            this.lblConfidence.Text = "Confidence level:";
            // 
            // lblMinOccurrence
            // 
            this.lblMinOccurrence.Location = new System.Drawing.Point(130, 190);
            this.lblMinOccurrence.Name = "lblMinOccurrence";
            this.lblMinOccurrence.Size = new System.Drawing.Size(44, 13);
            this.lblMinOccurrence.TabIndex = 18;
            this.lblMinOccurrence.Text = "Minimum:";
            // 
            // lblPrefOccurrence
            // 
            this.lblPrefOccurrence.Location = new System.Drawing.Point(130, 164);
            this.lblPrefOccurrence.Name = "lblPrefOccurrence";
            this.lblPrefOccurrence.Size = new System.Drawing.Size(50, 13);
            this.lblPrefOccurrence.TabIndex = 16;
            this.lblPrefOccurrence.Text = "Preferred:";
            // 
            // lstTypes
            // 
            this.lstTypes.EditValue = "";
            this.lstTypes.Location = new System.Drawing.Point(130, 6);
            this.lstTypes.MenuManager = this.barManagerPopupMenu;
            this.lstTypes.Name = "lstTypes";
            this.lstTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstTypes.Properties.DropDownRows = 20;
            this.lstTypes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Codabar"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Code 2 of 5 interleaved"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Code 2 of 5 non-interleaved"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Code 39"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Extended Code 39"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Code 93"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Code 128"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Short Code 128"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Databar"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Datamatrix"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "EAN 8"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "EAN 13"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Micro PDF417"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PDF417"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "QR code"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "UPC-A"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "UPC-E"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Patch Codes")});
            this.lstTypes.Size = new System.Drawing.Size(205, 20);
            this.lstTypes.TabIndex = 3;
            // 
            // txtMaxBarcodesPerPage
            // 
            this.txtMaxBarcodesPerPage.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMaxBarcodesPerPage.Location = new System.Drawing.Point(260, 135);
            this.txtMaxBarcodesPerPage.Name = "txtMaxBarcodesPerPage";
            this.txtMaxBarcodesPerPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMaxBarcodesPerPage.Properties.Mask.EditMask = "##0";
            this.txtMaxBarcodesPerPage.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtMaxBarcodesPerPage.Size = new System.Drawing.Size(75, 20);
            this.txtMaxBarcodesPerPage.TabIndex = 13;
            // 
            // txtMinOccurrence
            // 
            this.txtMinOccurrence.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtMinOccurrence.Location = new System.Drawing.Point(260, 187);
            this.txtMinOccurrence.Name = "txtMinOccurrence";
            this.txtMinOccurrence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinOccurrence.Properties.Mask.EditMask = "##0";
            this.txtMinOccurrence.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtMinOccurrence.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtMinOccurrence.Size = new System.Drawing.Size(75, 20);
            this.txtMinOccurrence.TabIndex = 19;
            // 
            // chkCode25Checksum
            // 
            this.chkCode25Checksum.Location = new System.Drawing.Point(129, 58);
            this.chkCode25Checksum.Name = "chkCode25Checksum";
            this.chkCode25Checksum.Properties.Caption = "Code 2 of 5 includes checksum";
            this.chkCode25Checksum.Size = new System.Drawing.Size(200, 19);
            this.chkCode25Checksum.TabIndex = 6;
            // 
            // txtPrefOccurrence
            // 
            this.txtPrefOccurrence.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtPrefOccurrence.Location = new System.Drawing.Point(260, 161);
            this.txtPrefOccurrence.Name = "txtPrefOccurrence";
            this.txtPrefOccurrence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrefOccurrence.Properties.Mask.EditMask = "##0";
            this.txtPrefOccurrence.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtPrefOccurrence.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtPrefOccurrence.Size = new System.Drawing.Size(75, 20);
            this.txtPrefOccurrence.TabIndex = 17;
            // 
            // lblTypes
            // 
            this.lblTypes.Location = new System.Drawing.Point(9, 9);
            this.lblTypes.Name = "lblTypes";
            this.lblTypes.Size = new System.Drawing.Size(33, 13);
            this.lblTypes.TabIndex = 2;
            this.lblTypes.Text = "Types:";
            // 
            // chkMultipleRead
            // 
            this.chkMultipleRead.Location = new System.Drawing.Point(8, 135);
            this.chkMultipleRead.Name = "chkMultipleRead";
            this.chkMultipleRead.Properties.Caption = "Multiple read";
            this.chkMultipleRead.Size = new System.Drawing.Size(127, 19);
            this.chkMultipleRead.TabIndex = 9;
            // 
            // txtShortCode128MinLength
            // 
            this.txtShortCode128MinLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtShortCode128MinLength.Location = new System.Drawing.Point(260, 32);
            this.txtShortCode128MinLength.Name = "txtShortCode128MinLength";
            this.txtShortCode128MinLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtShortCode128MinLength.Properties.Mask.EditMask = "###0";
            this.txtShortCode128MinLength.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtShortCode128MinLength.Size = new System.Drawing.Size(75, 20);
            this.txtShortCode128MinLength.TabIndex = 5;
            // 
            // chkCode39Checksum
            // 
            this.chkCode39Checksum.Location = new System.Drawing.Point(129, 84);
            this.chkCode39Checksum.Name = "chkCode39Checksum";
            this.chkCode39Checksum.Properties.Caption = "Code 39 includes checksum";
            this.chkCode39Checksum.Size = new System.Drawing.Size(200, 19);
            this.chkCode39Checksum.TabIndex = 7;
            // 
            // chkCode39NeedStartStop
            // 
            this.chkCode39NeedStartStop.Location = new System.Drawing.Point(129, 110);
            this.chkCode39NeedStartStop.Name = "chkCode39NeedStartStop";
            this.chkCode39NeedStartStop.Properties.Caption = "Code 39 includes start/stop";
            this.chkCode39NeedStartStop.Size = new System.Drawing.Size(200, 19);
            this.chkCode39NeedStartStop.TabIndex = 8;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(9, 570);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(34, 13);
            this.lblResult.TabIndex = 50;
            this.lblResult.Text = "Result:";
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Location = new System.Drawing.Point(129, 567);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 52;
            // 
            // chkClearIfBlank
            // 
            this.chkClearIfBlank.Location = new System.Drawing.Point(129, 593);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 54;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(100, 565);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem13.Text = "Disable the option to append the result to the value \r\nthat is already in the in" +
    "dex field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip13.Items.Add(toolTipItem13);
            this.tipOverwrite.SuperTip = superToolTip13;
            this.tipOverwrite.TabIndex = 51;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipClear
            // 
            this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(100, 591);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem14.Text = "If no text is found, the selected field is cleared.";
            superToolTip14.Items.Add(toolTipItem14);
            this.tipClear.SuperTip = superToolTip14;
            this.tipClear.TabIndex = 53;
            this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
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
            this.horizontalLine4.Location = new System.Drawing.Point(0, 234);
            this.horizontalLine4.Name = "horizontalLine4";
            this.horizontalLine4.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine4.TabIndex = 21;
            this.horizontalLine4.TabStop = false;
            // 
            // horizontalLine5
            // 
            this.horizontalLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine5.Location = new System.Drawing.Point(0, 421);
            this.horizontalLine5.Name = "horizontalLine5";
            this.horizontalLine5.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine5.TabIndex = 39;
            this.horizontalLine5.TabStop = false;
            // 
            // horizontalLine6
            // 
            this.horizontalLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine6.Location = new System.Drawing.Point(0, 556);
            this.horizontalLine6.Name = "horizontalLine6";
            this.horizontalLine6.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine6.TabIndex = 49;
            this.horizontalLine6.TabStop = false;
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
            this.lstCondition.Location = new System.Drawing.Point(130, 35);
            this.lstCondition.Name = "lstCondition";
            toolTipItem15.Text = "Select a field and a value";
            superToolTip15.Items.Add(toolTipItem15);
            this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip15, DevExpress.Utils.ToolTipAnchor.Default)});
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
            this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCondition.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCondition_Properties_ButtonClick);
            this.lstCondition.Size = new System.Drawing.Size(222, 20);
            this.lstCondition.TabIndex = 5;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
            // 
            // tipCondition
            // 
            this.tipCondition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCondition.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCondition.Location = new System.Drawing.Point(100, 33);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItem16.Text = "Only extract text if the condition applies. ";
            superToolTip16.Items.Add(toolTipItem16);
            this.tipCondition.SuperTip = superToolTip16;
            this.tipCondition.TabIndex = 4;
            this.tipCondition.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblCondition
            // 
            this.lblCondition.Location = new System.Drawing.Point(9, 38);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(31, 13);
            this.lblCondition.TabIndex = 3;
            this.lblCondition.Text = "Apply:";
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine1.Location = new System.Drawing.Point(0, 24);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(358, 10);
            this.horizontalLine1.TabIndex = 2;
            this.horizontalLine1.TabStop = false;
            // 
            // btnDirectory
            // 
            this.btnDirectory.AllowFocus = false;
            this.btnDirectory.Appearance.Options.UseTextOptions = true;
            this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDirectory.DropDownControl = this.lstMruContainer;
            this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentGoTo.Enabled = false;
            this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
            this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
            this.btnDocumentGoTo.Name = "btnDocumentGoTo";
            this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
            toolTipItem17.Text = "Select file";
            superToolTip17.Items.Add(toolTipItem17);
            this.btnDocumentGoTo.SuperTip = superToolTip17;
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
            toolTipItem18.Text = "Select file (Go To Document)";
            superToolTip18.Items.Add(toolTipItem18);
            this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip18, DevExpress.Utils.ToolTipAnchor.Default)});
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
            this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentLast.Enabled = false;
            this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
            this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
            this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnTest.DropDownControl = this.popupMenuTest;
            this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
            this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.grpResult.Controls.Add(this.lstValues);
            this.grpResult.Location = new System.Drawing.Point(0, 92);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(293, 323);
            this.grpResult.TabIndex = 4;
            this.grpResult.Text = "Result";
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
            this.colType});
            this.lstValues.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstValues.Location = new System.Drawing.Point(6, 20);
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
            this.lstValues.Size = new System.Drawing.Size(281, 297);
            this.lstValues.TabIndex = 0;
            this.lstValues.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstValues_CustomNodeCellEdit);
            this.lstValues.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstValues_FocusedNodeChanged);
            this.lstValues.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstValues_MouseDoubleClick);
            // 
            // colProcessedValue
            // 
            this.colProcessedValue.AppearanceCell.Options.UseTextOptions = true;
            this.colProcessedValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colProcessedValue.Caption = "Value";
            this.colProcessedValue.ColumnEdit = this.txtProcessed;
            this.colProcessedValue.FieldName = "Value";
            this.colProcessedValue.MinWidth = 120;
            this.colProcessedValue.Name = "colProcessedValue";
            this.colProcessedValue.OptionsColumn.AllowEdit = false;
            this.colProcessedValue.OptionsColumn.AllowMove = false;
            this.colProcessedValue.OptionsFilter.AllowFilter = false;
            this.colProcessedValue.Visible = true;
            this.colProcessedValue.VisibleIndex = 0;
            this.colProcessedValue.Width = 184;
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
            this.colShowProcessed.VisibleIndex = 1;
            this.colShowProcessed.Width = 20;
            // 
            // btnShowProcessed
            // 
            this.btnShowProcessed.AutoHeight = false;
            this.btnShowProcessed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShowProcessed.Name = "btnShowProcessed";
            this.btnShowProcessed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnShowProcessed.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShowProcessed_ButtonClick);
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.AllowMove = false;
            this.colType.OptionsFilter.AllowFilter = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            this.colType.Width = 71;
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
            // ExtractRuleExtractBarcodeSetupDialog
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
            this.SizeChanged += new System.EventHandler(this.ExtractRuleExtractBarcodeSetupDialog_SizeChanged);
            this.Name = "ExtractRuleExtractBarcodeSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extract Barcode - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtractRuleExtractBarcodeSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ExtractRuleExtractBarcodeSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractBarcodeSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractBarcodeSetupDialog_KeyUp);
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
            ((System.ComponentModel.ISupportInitialize)(this.panelPages)).EndInit();
            this.panelPages.ResumeLayout(false);
            this.panelPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).EndInit();
            this.panelSeparate.ResumeLayout(false);
            this.panelSeparate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDeskewMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeskewMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstShowCodabarStartStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowDuplicateValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextToImageDpi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipTextToImageDpi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowCheckDigit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstReportUnreadBarcodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewLineJump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewTolerance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorProcessingLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorProcessingLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkewLineJump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSkewTolerance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMultipleRead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMaxBarcodesPerPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxBarcodesPerPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinOccurrence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCode25Checksum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefOccurrence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleRead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShortCode128MinLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCode39Checksum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCode39NeedStartStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
            this.grpResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
