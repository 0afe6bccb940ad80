namespace EvlaNia.Actions.Validate.Fields.Note {
    partial class ValidateNoteSetupDialog {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateNoteSetupDialog));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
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
            this.btnSelectionTypeAuto = new DevExpress.XtraBars.BarCheckItem();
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
            this.mnuCopyZone = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnLassoAlignment = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuLassoAlignment = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
            this.panelSetup = new DevExpress.XtraEditors.PanelControl();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.imgPage = new EvlaNia.Controls.ImageEditor();
            this.grpSettings = new DevExpress.XtraTab.XtraTabControl();
            this.pageDestination = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblLines = new DevExpress.XtraEditors.LabelControl();
            this.txtHeight = new DevExpress.XtraEditors.SpinEdit();
            this.lblHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblView = new DevExpress.XtraEditors.LabelControl();
            this.lblLabel = new DevExpress.XtraEditors.LabelControl();
            this.lstZoom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFontSizeUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.chkRequired = new DevExpress.XtraEditors.CheckEdit();
            this.lstView = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabel = new DevExpress.XtraEditors.TextEdit();
            this.lblZoom = new DevExpress.XtraEditors.LabelControl();
            this.lblPage = new DevExpress.XtraEditors.LabelControl();
            this.panelSettings = new DevExpress.XtraEditors.GroupControl();
            this.lstDoubleEntryField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkDoubleEntry = new DevExpress.XtraEditors.CheckEdit();
            this.chkSticky = new DevExpress.XtraEditors.CheckEdit();
            this.lstDefaultTool = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDefaultTool = new DevExpress.XtraEditors.LabelControl();
            this.chkCheckIfNotBlank = new DevExpress.XtraEditors.CheckEdit();
            this.lstTextType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTextType = new DevExpress.XtraEditors.LabelControl();
            this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit();
            this.chkUppercase = new DevExpress.XtraEditors.CheckEdit();
            this.lblCursor = new DevExpress.XtraEditors.LabelControl();
            this.chkCheckIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.lstCursor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnExtractText = new DevExpress.XtraEditors.SimpleButton();
            this.btnTestExtractText = new DevExpress.XtraEditors.SimpleButton();
            this.chkExtractText = new DevExpress.XtraEditors.CheckEdit();
            this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
            this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
            this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
            this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.panelIfConfidence = new DevExpress.XtraEditors.GroupControl();
            this.txtIfConfidence = new DevExpress.XtraEditors.SpinEdit();
            this.lblIfConfidence = new DevExpress.XtraEditors.LabelControl();
            this.chkCheckIfConfidence = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSetup)).BeginInit();
            this.panelSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
            this.splitSettings.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
            this.splitSettings.Panel2.SuspendLayout();
            this.splitSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            this.pageDestination.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
            this.lstMruContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelIfConfidence)).BeginInit();
            this.panelIfConfidence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIfConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfConfidence.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpZone
            // 
            this.grpZone.Appearance.Options.UseTextOptions = true;
            this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
            this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
            // btnDocumentNext
            // 
            this.btnDocumentNext.AllowFocus = false;
            this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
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
            // btnSelectionType
            // 
            this.btnSelectionType.AllowFocus = false;
            this.btnSelectionType.Appearance.Options.UseTextOptions = true;
            this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSelectionType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSelectionType.DropDownControl = this.popupMenuSelectionType;
            this.btnSelectionType.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionType.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.btnSelectionTypeTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeTop_ItemClick);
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
            this.btnSelectionTypeAuto,
            this.mnuCopyZone});
            this.barManagerPopupMenu.MaxItemId = 14;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(734, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(734, 0);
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
            this.barDockControlRight.Location = new System.Drawing.Point(734, 0);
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
            // mnuCopyZone
            // 
            this.mnuCopyZone.Caption = "Copy Zone";
            this.mnuCopyZone.Id = 13;
            this.mnuCopyZone.Name = "mnuCopyZone";
            this.mnuCopyZone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyZone_ItemClick);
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
            this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnLassoAlignment.DropDownControl = this.popupMenuLassoAlignment;
            this.btnLassoAlignment.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoAlignment.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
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
            this.btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 426);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 23;
            this.btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyZone),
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
            // panelSetup
            // 
            this.panelSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSetup.Controls.Add(this.tipDescription);
            this.panelSetup.Controls.Add(this.txtDescription);
            this.panelSetup.Controls.Add(this.lblDescription);
            this.panelSetup.Controls.Add(this.splitSettings);
            this.panelSetup.Location = new System.Drawing.Point(0, 120);
            this.panelSetup.Name = "panelSetup";
            this.panelSetup.Size = new System.Drawing.Size(734, 294);
            this.panelSetup.TabIndex = 22;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(75, 2);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipDescription.SuperTip = superToolTip5;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(105, 4);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(617, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // splitSettings
            // 
            this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitSettings.Location = new System.Drawing.Point(0, 30);
            this.splitSettings.Name = "splitSettings";
            // 
            // splitSettings.Panel1
            // 
            this.splitSettings.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.splitSettings.Panel1.Controls.Add(this.imgPage);
            this.splitSettings.Panel1.Text = "Panel1";
            // 
            // splitSettings.Panel2
            // 
            this.splitSettings.Panel2.Controls.Add(this.grpSettings);
            this.splitSettings.Panel2.Text = "Panel2";
            this.splitSettings.Size = new System.Drawing.Size(734, 264);
            this.splitSettings.SplitterPosition = 375;
            this.splitSettings.TabIndex = 3;
            this.splitSettings.Text = "splitSettings";
            this.splitSettings.SplitterMoved += new System.EventHandler(this.splitSettings_SplitterMoved);
            // 
            // imgPage
            // 
            this.imgPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.Setup;
            this.imgPage.Location = new System.Drawing.Point(0, 0);
            this.imgPage.Name = "imgPage";
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.ShowPreview = false;
            this.imgPage.Size = new System.Drawing.Size(343, 260);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.Location = new System.Drawing.Point(0, 0);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.SelectedTabPage = this.pageDestination;
            this.grpSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grpSettings.Size = new System.Drawing.Size(370, 264);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDestination});
            this.grpSettings.TabStop = false;
            // 
            // pageDestination
            // 
            this.pageDestination.Controls.Add(this.xtraScrollableControl1);
            this.pageDestination.Name = "pageDestination";
            this.pageDestination.Size = new System.Drawing.Size(368, 262);
            this.pageDestination.Text = "Destination";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.lblLines);
            this.xtraScrollableControl1.Controls.Add(this.txtHeight);
            this.xtraScrollableControl1.Controls.Add(this.lblHeight);
            this.xtraScrollableControl1.Controls.Add(this.txtPage);
            this.xtraScrollableControl1.Controls.Add(this.lblField);
            this.xtraScrollableControl1.Controls.Add(this.lstField);
            this.xtraScrollableControl1.Controls.Add(this.lblView);
            this.xtraScrollableControl1.Controls.Add(this.lblLabel);
            this.xtraScrollableControl1.Controls.Add(this.lstZoom);
            this.xtraScrollableControl1.Controls.Add(this.lblFontSizeUnit);
            this.xtraScrollableControl1.Controls.Add(this.txtFontSize);
            this.xtraScrollableControl1.Controls.Add(this.chkRequired);
            this.xtraScrollableControl1.Controls.Add(this.lstView);
            this.xtraScrollableControl1.Controls.Add(this.txtLabel);
            this.xtraScrollableControl1.Controls.Add(this.lblZoom);
            this.xtraScrollableControl1.Controls.Add(this.lblPage);
            this.xtraScrollableControl1.Controls.Add(this.panelSettings);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(368, 262);
            this.xtraScrollableControl1.TabIndex = 0;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // lblLines
            // 
            this.lblLines.Location = new System.Drawing.Point(146, 139);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(21, 13);
            this.lblLines.TabIndex = 14;
            this.lblLines.Text = "lines";
            // 
            // txtHeight
            // 
            this.txtHeight.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHeight.Location = new System.Drawing.Point(70, 136);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtHeight.Properties.Mask.EditMask = "###0";
            this.txtHeight.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHeight.Size = new System.Drawing.Size(70, 20);
            this.txtHeight.TabIndex = 13;
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(10, 139);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(35, 13);
            this.lblHeight.TabIndex = 12;
            this.lblHeight.Text = "Height:";
            // 
            // txtPage
            // 
            this.txtPage.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPage.Location = new System.Drawing.Point(70, 84);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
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
            this.txtPage.Size = new System.Drawing.Size(70, 20);
            this.txtPage.TabIndex = 7;
            this.txtPage.EditValueChanged += new System.EventHandler(this.txtPage_EditValueChanged);
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(10, 9);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "Field:";
            // 
            // lstField
            // 
            this.lstField.Location = new System.Drawing.Point(70, 6);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(292, 20);
            this.lstField.TabIndex = 1;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // lblView
            // 
            this.lblView.Location = new System.Drawing.Point(10, 61);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(26, 13);
            this.lblView.TabIndex = 4;
            this.lblView.Text = "View:";
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point(10, 35);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 13);
            this.lblLabel.TabIndex = 2;
            this.lblLabel.Text = "Label:";
            // 
            // lstZoom
            // 
            this.lstZoom.EditValue = "Whole page";
            this.lstZoom.Location = new System.Drawing.Point(70, 110);
            this.lstZoom.Name = "lstZoom";
            this.lstZoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstZoom.Properties.DropDownRows = 15;
            this.lstZoom.Properties.Items.AddRange(new object[] {
            "Whole page",
            "Page width",
            "Page height",
            "100%",
            "Font size",
            "Zone"});
            this.lstZoom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstZoom.Size = new System.Drawing.Size(113, 20);
            this.lstZoom.TabIndex = 9;
            this.lstZoom.SelectedIndexChanged += new System.EventHandler(this.lstZoom_SelectedIndexChanged);
            // 
            // lblFontSizeUnit
            // 
            this.lblFontSizeUnit.Enabled = false;
            this.lblFontSizeUnit.Location = new System.Drawing.Point(240, 113);
            this.lblFontSizeUnit.Name = "lblFontSizeUnit";
            this.lblFontSizeUnit.Size = new System.Drawing.Size(10, 13);
            this.lblFontSizeUnit.TabIndex = 11;
            this.lblFontSizeUnit.Text = "pt";
            // 
            // txtFontSize
            // 
            this.txtFontSize.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.txtFontSize.Enabled = false;
            this.txtFontSize.Location = new System.Drawing.Point(189, 110);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFontSize.Properties.Mask.EditMask = "##0";
            this.txtFontSize.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtFontSize.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtFontSize.Size = new System.Drawing.Size(45, 20);
            this.txtFontSize.TabIndex = 10;
            this.txtFontSize.EditValueChanged += new System.EventHandler(this.txtFontSize_EditValueChanged);
            // 
            // chkRequired
            // 
            this.chkRequired.Location = new System.Drawing.Point(69, 162);
            this.chkRequired.Name = "chkRequired";
            this.chkRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRequired.Properties.Caption = "Required";
            this.chkRequired.Size = new System.Drawing.Size(141, 19);
            this.chkRequired.TabIndex = 15;
            // 
            // lstView
            // 
            this.lstView.EditValue = "Input";
            this.lstView.Location = new System.Drawing.Point(70, 58);
            this.lstView.Name = "lstView";
            this.lstView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstView.Properties.DropDownRows = 15;
            this.lstView.Properties.Items.AddRange(new object[] {
            "Input",
            "Input (manual navigation)",
            "Read only"});
            this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstView.Size = new System.Drawing.Size(292, 20);
            this.lstView.TabIndex = 5;
            this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(70, 32);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(292, 20);
            this.txtLabel.TabIndex = 3;
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new System.Drawing.Point(11, 113);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(30, 13);
            this.lblZoom.TabIndex = 8;
            this.lblZoom.Text = "Zoom:";
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(10, 87);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(45, 13);
            this.lblPage.TabIndex = 6;
            this.lblPage.Text = "On page:";
            // 
            // panelSettings
            // 
            this.panelSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSettings.Appearance.Options.UseBackColor = true;
            this.panelSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSettings.Controls.Add(this.panelIfConfidence);
            this.panelSettings.Controls.Add(this.chkCheckIfConfidence);
            this.panelSettings.Controls.Add(this.lstDoubleEntryField);
            this.panelSettings.Controls.Add(this.chkDoubleEntry);
            this.panelSettings.Controls.Add(this.chkSticky);
            this.panelSettings.Controls.Add(this.lstDefaultTool);
            this.panelSettings.Controls.Add(this.lblDefaultTool);
            this.panelSettings.Controls.Add(this.chkCheckIfNotBlank);
            this.panelSettings.Controls.Add(this.lstTextType);
            this.panelSettings.Controls.Add(this.lblTextType);
            this.panelSettings.Controls.Add(this.chkAlwaysCheck);
            this.panelSettings.Controls.Add(this.chkUppercase);
            this.panelSettings.Controls.Add(this.lblCursor);
            this.panelSettings.Controls.Add(this.chkCheckIfBlank);
            this.panelSettings.Controls.Add(this.lstCursor);
            this.panelSettings.Controls.Add(this.btnExtractText);
            this.panelSettings.Controls.Add(this.btnTestExtractText);
            this.panelSettings.Controls.Add(this.chkExtractText);
            this.panelSettings.Controls.Add(this.horizontalLine3);
            this.panelSettings.Location = new System.Drawing.Point(0, 185);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(368, 292);
            this.panelSettings.TabIndex = 16;
            // 
            // lstDoubleEntryField
            // 
            this.lstDoubleEntryField.Enabled = false;
            this.lstDoubleEntryField.Location = new System.Drawing.Point(189, 159);
            this.lstDoubleEntryField.Name = "lstDoubleEntryField";
            this.lstDoubleEntryField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDoubleEntryField.Properties.DropDownRows = 15;
            this.lstDoubleEntryField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDoubleEntryField.Size = new System.Drawing.Size(156, 20);
            this.lstDoubleEntryField.TabIndex = 11;
            // 
            // chkDoubleEntry
            // 
            this.chkDoubleEntry.Location = new System.Drawing.Point(69, 159);
            this.chkDoubleEntry.Name = "chkDoubleEntry";
            this.chkDoubleEntry.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDoubleEntry.Properties.Caption = "Double entry of:";
            this.chkDoubleEntry.Size = new System.Drawing.Size(114, 19);
            this.chkDoubleEntry.TabIndex = 10;
            this.chkDoubleEntry.CheckedChanged += new System.EventHandler(this.chkDoubleEntry_CheckedChanged);
            // 
            // chkSticky
            // 
            this.chkSticky.Location = new System.Drawing.Point(69, 185);
            this.chkSticky.Name = "chkSticky";
            this.chkSticky.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSticky.Properties.Caption = "Sticky";
            this.chkSticky.Size = new System.Drawing.Size(141, 19);
            this.chkSticky.TabIndex = 12;
            // 
            // lstDefaultTool
            // 
            this.lstDefaultTool.EditValue = "Select Text";
            this.lstDefaultTool.Enabled = false;
            this.lstDefaultTool.Location = new System.Drawing.Point(189, 29);
            this.lstDefaultTool.Name = "lstDefaultTool";
            this.lstDefaultTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDefaultTool.Properties.DropDownRows = 15;
            this.lstDefaultTool.Properties.Items.AddRange(new object[] {
            "Zoom",
            "Select Text"});
            this.lstDefaultTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDefaultTool.Size = new System.Drawing.Size(156, 20);
            this.lstDefaultTool.TabIndex = 4;
            // 
            // lblDefaultTool
            // 
            this.lblDefaultTool.Enabled = false;
            this.lblDefaultTool.Location = new System.Drawing.Point(103, 32);
            this.lblDefaultTool.Name = "lblDefaultTool";
            this.lblDefaultTool.Size = new System.Drawing.Size(60, 13);
            this.lblDefaultTool.TabIndex = 3;
            this.lblDefaultTool.Text = "Default tool:";
            // 
            // chkCheckIfNotBlank
            // 
            this.chkCheckIfNotBlank.Location = new System.Drawing.Point(69, 133);
            this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
            this.chkCheckIfNotBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
            this.chkCheckIfNotBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfNotBlank.TabIndex = 9;
            // 
            // lstTextType
            // 
            this.lstTextType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTextType.Location = new System.Drawing.Point(70, 237);
            this.lstTextType.Name = "lstTextType";
            toolTipItem6.Text = "Setup";
            superToolTip6.Items.Add(toolTipItem6);
            this.lstTextType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip6, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTextType.Properties.DropDownRows = 15;
            this.lstTextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTextType.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTextType_Properties_ButtonClick);
            this.lstTextType.Size = new System.Drawing.Size(292, 20);
            this.lstTextType.TabIndex = 15;
            this.lstTextType.SelectedIndexChanged += new System.EventHandler(this.lstTextType_SelectedIndexChanged);
            // 
            // lblTextType
            // 
            this.lblTextType.Location = new System.Drawing.Point(10, 240);
            this.lblTextType.Name = "lblTextType";
            this.lblTextType.Size = new System.Drawing.Size(28, 13);
            this.lblTextType.TabIndex = 14;
            this.lblTextType.Text = "Type:";
            // 
            // chkAlwaysCheck
            // 
            this.chkAlwaysCheck.Location = new System.Drawing.Point(69, 55);
            this.chkAlwaysCheck.Name = "chkAlwaysCheck";
            this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAlwaysCheck.Properties.Caption = "Always check";
            this.chkAlwaysCheck.Size = new System.Drawing.Size(141, 19);
            this.chkAlwaysCheck.TabIndex = 5;
            this.chkAlwaysCheck.CheckedChanged += new System.EventHandler(this.chkAlwaysCheck_CheckedChanged);
            // 
            // chkUppercase
            // 
            this.chkUppercase.Location = new System.Drawing.Point(69, 211);
            this.chkUppercase.Name = "chkUppercase";
            this.chkUppercase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkUppercase.Properties.Caption = "Uppercase";
            this.chkUppercase.Size = new System.Drawing.Size(141, 19);
            this.chkUppercase.TabIndex = 13;
            // 
            // lblCursor
            // 
            this.lblCursor.Location = new System.Drawing.Point(10, 266);
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size(36, 13);
            this.lblCursor.TabIndex = 16;
            this.lblCursor.Text = "Cursor:";
            // 
            // chkCheckIfBlank
            // 
            this.chkCheckIfBlank.Location = new System.Drawing.Point(69, 107);
            this.chkCheckIfBlank.Name = "chkCheckIfBlank";
            this.chkCheckIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfBlank.Properties.Caption = "Check if blank";
            this.chkCheckIfBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfBlank.TabIndex = 8;
            // 
            // lstCursor
            // 
            this.lstCursor.EditValue = "Preselect all";
            this.lstCursor.Location = new System.Drawing.Point(70, 263);
            this.lstCursor.Name = "lstCursor";
            this.lstCursor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCursor.Properties.DropDownRows = 15;
            this.lstCursor.Properties.Items.AddRange(new object[] {
            "Preselect all",
            "In front",
            "At the end"});
            this.lstCursor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCursor.Size = new System.Drawing.Size(113, 20);
            this.lstCursor.TabIndex = 17;
            // 
            // btnExtractText
            // 
            this.btnExtractText.Enabled = false;
            this.btnExtractText.Location = new System.Drawing.Point(189, 1);
            this.btnExtractText.Name = "btnExtractText";
            this.btnExtractText.Size = new System.Drawing.Size(75, 23);
            this.btnExtractText.TabIndex = 1;
            this.btnExtractText.Text = "Setup";
            this.btnExtractText.Click += new System.EventHandler(this.btnExtractText_Click);
            // 
            // btnTestExtractText
            // 
            this.btnTestExtractText.Enabled = false;
            this.btnTestExtractText.Location = new System.Drawing.Point(270, 1);
            this.btnTestExtractText.Name = "btnTestExtractText";
            this.btnTestExtractText.Size = new System.Drawing.Size(75, 23);
            this.btnTestExtractText.TabIndex = 2;
            this.btnTestExtractText.Text = "Test";
            this.btnTestExtractText.Click += new System.EventHandler(this.btnTestExtractText_Click);
            // 
            // chkExtractText
            // 
            this.chkExtractText.Location = new System.Drawing.Point(69, 3);
            this.chkExtractText.Name = "chkExtractText";
            this.chkExtractText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkExtractText.Properties.Caption = "Select text tool";
            this.chkExtractText.Size = new System.Drawing.Size(125, 19);
            this.chkExtractText.TabIndex = 0;
            this.chkExtractText.CheckedChanged += new System.EventHandler(this.chkExtractText_CheckedChanged);
            // 
            // horizontalLine3
            // 
            this.horizontalLine3.Location = new System.Drawing.Point(0, 284);
            this.horizontalLine3.Name = "horizontalLine3";
            this.horizontalLine3.Size = new System.Drawing.Size(368, 10);
            this.horizontalLine3.TabIndex = 18;
            this.horizontalLine3.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(647, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(558, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDirectory
            // 
            this.btnDirectory.AllowFocus = false;
            this.btnDirectory.Appearance.Options.UseTextOptions = true;
            this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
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
            toolTipItem7.Text = "Select file (Go To Document)";
            superToolTip7.Items.Add(toolTipItem7);
            this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip7, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFile.Properties.DropDownRows = 30;
            this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
            this.lstFile.Size = new System.Drawing.Size(617, 20);
            this.lstFile.TabIndex = 21;
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // timerPageChanged
            // 
            this.timerPageChanged.Interval = 500;
            this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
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
            toolTipItem8.Text = "Select file";
            superToolTip8.Items.Add(toolTipItem8);
            this.btnDocumentGoTo.SuperTip = superToolTip8;
            this.btnDocumentGoTo.TabIndex = 7;
            this.btnDocumentGoTo.TabStop = false;
            this.btnDocumentGoTo.Text = "Go To";
            this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(469, 426);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 24;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelIfConfidence
            // 
            this.panelIfConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelIfConfidence.Controls.Add(this.txtIfConfidence);
            this.panelIfConfidence.Controls.Add(this.lblIfConfidence);
            this.panelIfConfidence.Location = new System.Drawing.Point(187, 79);
            this.panelIfConfidence.Name = "panelIfConfidence";
            this.panelIfConfidence.Size = new System.Drawing.Size(77, 23);
            this.panelIfConfidence.TabIndex = 7;
            // 
            // txtIfConfidence
            // 
            this.txtIfConfidence.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtIfConfidence.Enabled = false;
            this.txtIfConfidence.Location = new System.Drawing.Point(2, 2);
            this.txtIfConfidence.Name = "txtIfConfidence";
            this.txtIfConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtIfConfidence.Properties.Mask.EditMask = "##0";
            this.txtIfConfidence.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtIfConfidence.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtIfConfidence.Size = new System.Drawing.Size(45, 20);
            this.txtIfConfidence.TabIndex = 0;
            // 
            // lblIfConfidence
            // 
            this.lblIfConfidence.Enabled = false;
            this.lblIfConfidence.Location = new System.Drawing.Point(53, 5);
            this.lblIfConfidence.Name = "lblIfConfidence";
            this.lblIfConfidence.Size = new System.Drawing.Size(11, 13);
            this.lblIfConfidence.TabIndex = 1;
            this.lblIfConfidence.Text = "%";
            // 
            // chkCheckIfConfidence
            // 
            this.chkCheckIfConfidence.Location = new System.Drawing.Point(69, 81);
            this.chkCheckIfConfidence.Name = "chkCheckIfConfidence";
            this.chkCheckIfConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfConfidence.Properties.Caption = "If confidence <=";
            this.chkCheckIfConfidence.Size = new System.Drawing.Size(114, 19);
            this.chkCheckIfConfidence.TabIndex = 6;
            this.chkCheckIfConfidence.CheckedChanged += new System.EventHandler(this.chkCheckIfConfidence_CheckedChanged);
            // 
            // ValidateNoteSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 461);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnDocumentGoTo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lstMruContainer);
            this.Controls.Add(this.lstFile);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDocumentLast);
            this.Controls.Add(this.btnDocumentFirst);
            this.Controls.Add(this.btnDirectory);
            this.Controls.Add(this.panelSetup);
            this.Controls.Add(this.btnLassoAlignment);
            this.Controls.Add(this.btnSelectionType);
            this.Controls.Add(this.verticalLine3);
            this.Controls.Add(this.grpZone);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.verticalLine2);
            this.Controls.Add(this.btnPageGoTo);
            this.Controls.Add(this.btnPageLast);
            this.Controls.Add(this.btnPageNext);
            this.Controls.Add(this.btnPagePrevious);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.btnPageFirst);
            this.Controls.Add(this.verticalLine1);
            this.Controls.Add(this.btnDocumentNext);
            this.Controls.Add(this.btnDocumentPrevious);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "ValidateNoteSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Validate Note - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateNoteSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ValidateNoteSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidateNoteSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValidateNoteSetupDialog_KeyUp);
            this.SizeChanged += new System.EventHandler(this.ValidateNoteSetupDialog_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSetup)).EndInit();
            this.panelSetup.ResumeLayout(false);
            this.panelSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
            this.splitSettings.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
            this.splitSettings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
            this.splitSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.pageDestination.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
            this.lstMruContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelIfConfidence)).EndInit();
            this.panelIfConfidence.ResumeLayout(false);
            this.panelIfConfidence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIfConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfConfidence.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.VerticalLine verticalLine3;
        private DevExpress.XtraEditors.LabelControl grpZone;
        private DevExpress.XtraEditors.LabelControl grpPage;
        private Controls.VerticalLine verticalLine2;
        private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
        private DevExpress.XtraEditors.SimpleButton btnPageLast;
        private DevExpress.XtraEditors.SimpleButton btnPageNext;
        private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
        private DevExpress.XtraEditors.LabelControl grpDocument;
        private DevExpress.XtraEditors.SimpleButton btnPageFirst;
        private Controls.VerticalLine verticalLine1;
        private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
        private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
        private DevExpress.XtraEditors.DropDownButton btnSelectionType;
        private DevExpress.XtraEditors.DropDownButton btnLassoAlignment;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.PanelControl panelSetup;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Controls.ImageEditor imgPage;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSelectionType;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeLasso;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypePage;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeTop;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeBottom;
        private DevExpress.XtraBars.PopupMenu popupMenuLassoAlignment;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopRight;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomRight;
        private DevExpress.XtraEditors.DropDownButton btnDirectory;
        private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
        private DevExpress.XtraEditors.ListBoxControl lstMru;
        private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
        private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.ComboBoxEdit lstFile;
        private System.Windows.Forms.Timer timerPageChanged;
        private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
        private DevExpress.XtraEditors.SplitContainerControl splitSettings;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.LabelControl lblFontSizeUnit;
        private DevExpress.XtraEditors.ComboBoxEdit lstZoom;
        private DevExpress.XtraEditors.LabelControl lblZoom;
        private DevExpress.XtraEditors.SpinEdit txtPage;
        private DevExpress.XtraEditors.SimpleButton btnTestExtractText;
        private DevExpress.XtraEditors.SimpleButton btnExtractText;
        private DevExpress.XtraEditors.SpinEdit txtFontSize;
        private DevExpress.XtraEditors.ComboBoxEdit lstCursor;
        private DevExpress.XtraEditors.LabelControl lblCursor;
        private DevExpress.XtraEditors.LabelControl lblView;
        private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
        private DevExpress.XtraEditors.CheckEdit chkExtractText;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraBars.BarCheckItem btnSelectionTypeAuto;
        private DevExpress.XtraEditors.ComboBoxEdit lstView;
        private DevExpress.XtraEditors.LabelControl lblPage;
        private DevExpress.XtraEditors.LabelControl lblLabel;
        private DevExpress.XtraEditors.TextEdit txtLabel;
        private DevExpress.XtraEditors.CheckEdit chkUppercase;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfBlank;
        private DevExpress.XtraEditors.CheckEdit chkRequired;
        private DevExpress.XtraEditors.ComboBoxEdit lstTextType;
        private DevExpress.XtraEditors.LabelControl lblTextType;
        private DevExpress.XtraEditors.GroupControl panelSettings;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfNotBlank;
        private DevExpress.XtraTab.XtraTabControl grpSettings;
        private DevExpress.XtraTab.XtraTabPage pageDestination;
        private DevExpress.XtraEditors.ComboBoxEdit lstDefaultTool;
        private DevExpress.XtraEditors.LabelControl lblDefaultTool;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private Controls.HorizontalLine horizontalLine3;
        private DevExpress.XtraEditors.CheckEdit chkSticky;
        private DevExpress.XtraEditors.LabelControl lblLines;
        private DevExpress.XtraEditors.SpinEdit txtHeight;
        private DevExpress.XtraEditors.LabelControl lblHeight;
        private DevExpress.XtraEditors.ComboBoxEdit lstDoubleEntryField;
        private DevExpress.XtraEditors.CheckEdit chkDoubleEntry;
        private DevExpress.XtraBars.BarButtonItem mnuCopyZone;
        private DevExpress.XtraEditors.GroupControl panelIfConfidence;
        private DevExpress.XtraEditors.SpinEdit txtIfConfidence;
        private DevExpress.XtraEditors.LabelControl lblIfConfidence;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfConfidence;
    }
}
