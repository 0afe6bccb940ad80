namespace EvlaNia.Actions.Extract.Find.SelectedText {
	partial class ExtractRuleFindSelectedTextSetupDialog {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleFindSelectedTextSetupDialog));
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
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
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
			this.tipPages = new DevExpress.XtraEditors.PictureEdit();
			this.horizontalLine2 = new EvlaNia.Controls.HorizontalLine();
			this.lstSourceField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblSourceField = new DevExpress.XtraEditors.LabelControl();
			this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelSeparate = new DevExpress.XtraEditors.GroupControl();
			this.lstReadTextType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblReadTextType = new DevExpress.XtraEditors.LabelControl();
			this.horizontalLine8 = new EvlaNia.Controls.HorizontalLine();
			this.lblResult = new DevExpress.XtraEditors.LabelControl();
			this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
			this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
			this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
			this.tipClear = new DevExpress.XtraEditors.PictureEdit();
			this.lblFontSizeHighUnit = new DevExpress.XtraEditors.LabelControl();
			this.txtConfidence = new DevExpress.XtraEditors.SpinEdit();
			this.lblConfidence = new DevExpress.XtraEditors.LabelControl();
			this.tipConfidence = new DevExpress.XtraEditors.PictureEdit();
			this.tipFontSize = new DevExpress.XtraEditors.PictureEdit();
			this.tipBetweenKeep = new DevExpress.XtraEditors.PictureEdit();
			this.txtFontSizeLow = new DevExpress.XtraEditors.SpinEdit();
			this.lstFontSize = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstBetweenKeep = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFontSizeHigh = new DevExpress.XtraEditors.LabelControl();
			this.lblFontSize = new DevExpress.XtraEditors.LabelControl();
			this.lblBetweenKeep = new DevExpress.XtraEditors.LabelControl();
			this.lblFontSizeLowUnit = new DevExpress.XtraEditors.LabelControl();
			this.txtFontSizeHigh = new DevExpress.XtraEditors.SpinEdit();
			this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
			this.horizontalLine7 = new EvlaNia.Controls.HorizontalLine();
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
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.lstPages = new DevExpress.XtraEditors.ComboBoxEdit();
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
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).BeginInit();
			this.panelSeparate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstReadTextType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFontSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBetweenKeep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeLow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFontSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstBetweenKeep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeHigh.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPages.Properties)).BeginInit();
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
			this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
			this.btnLassoBottomRight});
			this.barManagerPopupMenu.MaxItemId = 11;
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
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			// 
			// btnLassoAlignment
			// 
			this.btnLassoAlignment.AllowFocus = false;
			this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
			this.btnLassoAlignment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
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
			this.verticalLine3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine3.Name = "verticalLine3";
			this.verticalLine3.Size = new System.Drawing.Size(7, 85);
			this.verticalLine3.TabIndex = 19;
			this.verticalLine3.TabStop = false;
			// 
			// verticalLine2
			// 
			this.verticalLine2.Location = new System.Drawing.Point(563, 6);
			this.verticalLine2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine2.Name = "verticalLine2";
			this.verticalLine2.Size = new System.Drawing.Size(7, 85);
			this.verticalLine2.TabIndex = 15;
			this.verticalLine2.TabStop = false;
			// 
			// verticalLine1
			// 
			this.verticalLine1.Location = new System.Drawing.Point(321, 6);
			this.verticalLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
			this.txtDescription.Size = new System.Drawing.Size(617, 20);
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
			this.splitResult.Panel2.Text = "Panel2";
			this.splitResult.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			this.splitResult.Size = new System.Drawing.Size(734, 415);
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
			this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitSettings.Location = new System.Drawing.Point(0, 150);
			this.splitSettings.Name = "splitSettings";
			this.splitSettings.Panel1.Controls.Add(this.grpViewer);
			this.splitSettings.Panel1.Text = "Panel1";
			this.splitSettings.Panel2.Controls.Add(this.grpSettings);
			this.splitSettings.Panel2.Text = "Panel2";
			this.splitSettings.Size = new System.Drawing.Size(733, 265);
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
			this.grpViewer.Size = new System.Drawing.Size(374, 271);
			this.grpViewer.TabIndex = 7;
			// 
			// imgPage
			// 
			this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.imgPage.EditMode = EvlaNia.Controls.EditMode.Setup;
			this.imgPage.Location = new System.Drawing.Point(1, 11);
			this.imgPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.imgPage.Name = "imgPage";
			this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
			this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
			this.imgPage.ShowPreview = false;
			this.imgPage.Size = new System.Drawing.Size(372, 259);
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
			this.grpSettings.Size = new System.Drawing.Size(343, 271);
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
			this.xtraScrollableControl1.Controls.Add(this.lstSourceField);
			this.xtraScrollableControl1.Controls.Add(this.lblSourceField);
			this.xtraScrollableControl1.Controls.Add(this.lstField);
			this.xtraScrollableControl1.Controls.Add(this.panelSeparate);
			this.xtraScrollableControl1.Controls.Add(this.lblField);
			this.xtraScrollableControl1.Controls.Add(this.lstCondition);
			this.xtraScrollableControl1.Controls.Add(this.tipCondition);
			this.xtraScrollableControl1.Controls.Add(this.lblCondition);
			this.xtraScrollableControl1.Controls.Add(this.horizontalLine1);
			this.xtraScrollableControl1.Location = new System.Drawing.Point(1, 17);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(341, 253);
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
			this.panelPages.Controls.Add(this.lstPages);
			this.panelPages.Controls.Add(this.lblPages);
			this.panelPages.Controls.Add(this.tipPages);
			this.panelPages.Controls.Add(this.horizontalLine2);
			this.panelPages.Location = new System.Drawing.Point(0, 86);
			this.panelPages.Name = "panelPages";
			this.panelPages.Size = new System.Drawing.Size(341, 31);
			this.panelPages.TabIndex = 8;
			// 
			// lblPages
			// 
			this.lblPages.Location = new System.Drawing.Point(9, 9);
			this.lblPages.Name = "lblPages";
			this.lblPages.Size = new System.Drawing.Size(41, 13);
			this.lblPages.TabIndex = 1;
			this.lblPages.Text = "Page(s):";
			// 
			// tipPages
			// 
			this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipPages.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipPages.Location = new System.Drawing.Point(74, 4);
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
			this.horizontalLine2.Size = new System.Drawing.Size(341, 10);
			this.horizontalLine2.TabIndex = 0;
			this.horizontalLine2.TabStop = false;
			// 
			// lstSourceField
			// 
			this.lstSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstSourceField.Location = new System.Drawing.Point(103, 30);
			this.lstSourceField.Name = "lstSourceField";
			this.lstSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstSourceField.Properties.DropDownRows = 15;
			this.lstSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstSourceField.Size = new System.Drawing.Size(232, 20);
			this.lstSourceField.TabIndex = 3;
			this.lstSourceField.SelectedIndexChanged += new System.EventHandler(this.lstSourceField_SelectedIndexChanged);
			// 
			// lblSourceField
			// 
			this.lblSourceField.Location = new System.Drawing.Point(9, 33);
			this.lblSourceField.Name = "lblSourceField";
			this.lblSourceField.Size = new System.Drawing.Size(60, 13);
			this.lblSourceField.TabIndex = 2;
			this.lblSourceField.Text = "Source field:";
			// 
			// lstField
			// 
			this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstField.Location = new System.Drawing.Point(103, 4);
			this.lstField.Name = "lstField";
			this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField.Properties.DropDownRows = 15;
			this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstField.Size = new System.Drawing.Size(232, 20);
			this.lstField.TabIndex = 1;
			this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
			// 
			// panelSeparate
			// 
			this.panelSeparate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelSeparate.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelSeparate.Appearance.Options.UseBackColor = true;
			this.panelSeparate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelSeparate.Controls.Add(this.lstReadTextType);
			this.panelSeparate.Controls.Add(this.lblReadTextType);
			this.panelSeparate.Controls.Add(this.horizontalLine8);
			this.panelSeparate.Controls.Add(this.lblResult);
			this.panelSeparate.Controls.Add(this.chkOverwrite);
			this.panelSeparate.Controls.Add(this.chkClearIfBlank);
			this.panelSeparate.Controls.Add(this.tipOverwrite);
			this.panelSeparate.Controls.Add(this.tipClear);
			this.panelSeparate.Controls.Add(this.lblFontSizeHighUnit);
			this.panelSeparate.Controls.Add(this.txtConfidence);
			this.panelSeparate.Controls.Add(this.lblConfidence);
			this.panelSeparate.Controls.Add(this.tipConfidence);
			this.panelSeparate.Controls.Add(this.tipFontSize);
			this.panelSeparate.Controls.Add(this.tipBetweenKeep);
			this.panelSeparate.Controls.Add(this.txtFontSizeLow);
			this.panelSeparate.Controls.Add(this.lstFontSize);
			this.panelSeparate.Controls.Add(this.lstBetweenKeep);
			this.panelSeparate.Controls.Add(this.lblFontSizeHigh);
			this.panelSeparate.Controls.Add(this.lblFontSize);
			this.panelSeparate.Controls.Add(this.lblBetweenKeep);
			this.panelSeparate.Controls.Add(this.lblFontSizeLowUnit);
			this.panelSeparate.Controls.Add(this.txtFontSizeHigh);
			this.panelSeparate.Controls.Add(this.horizontalLine3);
			this.panelSeparate.Controls.Add(this.horizontalLine7);
			this.panelSeparate.Location = new System.Drawing.Point(0, 117);
			this.panelSeparate.Name = "panelSeparate";
			this.panelSeparate.Size = new System.Drawing.Size(341, 192);
			this.panelSeparate.TabIndex = 9;
			// 
			// lstReadTextType
			// 
			this.lstReadTextType.EditValue = "Printed and handwritten text";
			this.lstReadTextType.Location = new System.Drawing.Point(103, 6);
			this.lstReadTextType.Name = "lstReadTextType";
			this.lstReadTextType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstReadTextType.Properties.DropDownRows = 15;
			this.lstReadTextType.Properties.Items.AddRange(new object[] {
			"Printed and handwritten text",
			"Printed text",
			"Handwritten text"});
			this.lstReadTextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstReadTextType.Size = new System.Drawing.Size(221, 20);
			this.lstReadTextType.TabIndex = 2;
			// 
			// lblReadTextType
			// 
			this.lblReadTextType.Location = new System.Drawing.Point(9, 9);
			this.lblReadTextType.Name = "lblReadTextType";
			this.lblReadTextType.Size = new System.Drawing.Size(39, 13);
			this.lblReadTextType.TabIndex = 1;
			this.lblReadTextType.Text = "Extract:";
			// 
			// horizontalLine8
			// 
			this.horizontalLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine8.Location = new System.Drawing.Point(0, 186);
			this.horizontalLine8.Name = "horizontalLine8";
			this.horizontalLine8.Size = new System.Drawing.Size(341, 10);
			this.horizontalLine8.TabIndex = 25;
			this.horizontalLine8.TabStop = false;
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(9, 144);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(34, 13);
			this.lblResult.TabIndex = 20;
			this.lblResult.Text = "Result:";
			// 
			// chkOverwrite
			// 
			this.chkOverwrite.Location = new System.Drawing.Point(102, 141);
			this.chkOverwrite.Name = "chkOverwrite";
			this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkOverwrite.Properties.Caption = "Overwrite";
			this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
			this.chkOverwrite.TabIndex = 22;
			// 
			// chkClearIfBlank
			// 
			this.chkClearIfBlank.Location = new System.Drawing.Point(102, 167);
			this.chkClearIfBlank.Name = "chkClearIfBlank";
			this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
			this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
			this.chkClearIfBlank.TabIndex = 24;
			// 
			// tipOverwrite
			// 
			this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipOverwrite.Location = new System.Drawing.Point(74, 139);
			this.tipOverwrite.Name = "tipOverwrite";
			this.tipOverwrite.Properties.AllowFocused = false;
			this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
			this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
			toolTipItem3.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
			superToolTip3.Items.Add(toolTipItem3);
			this.tipOverwrite.SuperTip = superToolTip3;
			this.tipOverwrite.TabIndex = 21;
			this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipClear
			// 
			this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipClear.Location = new System.Drawing.Point(74, 165);
			this.tipClear.Name = "tipClear";
			this.tipClear.Properties.AllowFocused = false;
			this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipClear.Properties.Appearance.Options.UseBackColor = true;
			this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipClear.Size = new System.Drawing.Size(24, 24);
			toolTipItem4.Text = "If no text is found, the selected field is cleared.";
			superToolTip4.Items.Add(toolTipItem4);
			this.tipClear.SuperTip = superToolTip4;
			this.tipClear.TabIndex = 23;
			this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblFontSizeHighUnit
			// 
			this.lblFontSizeHighUnit.Enabled = false;
			this.lblFontSizeHighUnit.Location = new System.Drawing.Point(235, 86);
			this.lblFontSizeHighUnit.Name = "lblFontSizeHighUnit";
			this.lblFontSizeHighUnit.Size = new System.Drawing.Size(10, 13);
			this.lblFontSizeHighUnit.TabIndex = 15;
			this.lblFontSizeHighUnit.Text = "pt";
			// 
			// txtConfidence
			// 
			this.txtConfidence.EditValue = new decimal(new int[] {
			70,
			0,
			0,
			0});
			this.txtConfidence.Location = new System.Drawing.Point(103, 32);
			this.txtConfidence.Name = "txtConfidence";
			this.txtConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtConfidence.Properties.Mask.EditMask = "##0";
			this.txtConfidence.Properties.MaxValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.txtConfidence.Size = new System.Drawing.Size(75, 20);
			this.txtConfidence.TabIndex = 6;
			// 
			// lblConfidence
			// 
			this.lblConfidence.Location = new System.Drawing.Point(9, 35);
			this.lblConfidence.Name = "lblConfidence";
			this.lblConfidence.Size = new System.Drawing.Size(58, 13);
			this.lblConfidence.TabIndex = 4;
			this.lblConfidence.Text = "Confidence:";
			// 
			// tipConfidence
			// 
			this.tipConfidence.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipConfidence.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipConfidence.Location = new System.Drawing.Point(74, 30);
			this.tipConfidence.Name = "tipConfidence";
			this.tipConfidence.Properties.AllowFocused = false;
			this.tipConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipConfidence.Properties.Appearance.Options.UseBackColor = true;
			this.tipConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipConfidence.Size = new System.Drawing.Size(24, 24);
			toolTipItem5.Text = "Characters with a confidence level lower than the set confidence level will be ignored.\r\nAt level 0, all characters are accepted";
			superToolTip5.Items.Add(toolTipItem5);
			this.tipConfidence.SuperTip = superToolTip5;
			this.tipConfidence.TabIndex = 5;
			this.tipConfidence.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipFontSize
			// 
			this.tipFontSize.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFontSize.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFontSize.Location = new System.Drawing.Point(74, 56);
			this.tipFontSize.Name = "tipFontSize";
			this.tipFontSize.Properties.AllowFocused = false;
			this.tipFontSize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFontSize.Properties.Appearance.Options.UseBackColor = true;
			this.tipFontSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFontSize.Size = new System.Drawing.Size(24, 24);
			toolTipItem6.Text = "Only lines containing at least one character with a font size in the set range will be accepted.";
			superToolTip6.Items.Add(toolTipItem6);
			this.tipFontSize.SuperTip = superToolTip6;
			this.tipFontSize.TabIndex = 8;
			this.tipFontSize.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipBetweenKeep
			// 
			this.tipBetweenKeep.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipBetweenKeep.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipBetweenKeep.Enabled = false;
			this.tipBetweenKeep.Location = new System.Drawing.Point(154, 108);
			this.tipBetweenKeep.Name = "tipBetweenKeep";
			this.tipBetweenKeep.Properties.AllowFocused = false;
			this.tipBetweenKeep.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipBetweenKeep.Properties.Appearance.Options.UseBackColor = true;
			this.tipBetweenKeep.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipBetweenKeep.Size = new System.Drawing.Size(24, 24);
			this.tipBetweenKeep.TabIndex = 17;
			this.tipBetweenKeep.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtFontSizeLow
			// 
			this.txtFontSizeLow.EditValue = new decimal(new int[] {
			4,
			0,
			0,
			0});
			this.txtFontSizeLow.Enabled = false;
			this.txtFontSizeLow.Location = new System.Drawing.Point(184, 58);
			this.txtFontSizeLow.Name = "txtFontSizeLow";
			this.txtFontSizeLow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFontSizeLow.Properties.Mask.EditMask = "##0";
			this.txtFontSizeLow.Properties.MaxValue = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.txtFontSizeLow.Properties.MinValue = new decimal(new int[] {
			4,
			0,
			0,
			0});
			this.txtFontSizeLow.Size = new System.Drawing.Size(45, 20);
			this.txtFontSizeLow.TabIndex = 11;
			// 
			// lstFontSize
			// 
			this.lstFontSize.EditValue = "All";
			this.lstFontSize.Location = new System.Drawing.Point(103, 58);
			this.lstFontSize.Name = "lstFontSize";
			this.lstFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstFontSize.Properties.DropDownRows = 15;
			this.lstFontSize.Properties.Items.AddRange(new object[] {
			"All",
			"Between"});
			this.lstFontSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFontSize.Size = new System.Drawing.Size(75, 20);
			this.lstFontSize.TabIndex = 9;
			this.lstFontSize.SelectedIndexChanged += new System.EventHandler(this.lstFontSize_SelectedIndexChanged);
			// 
			// lstBetweenKeep
			// 
			this.lstBetweenKeep.EditValue = "matching word groups";
			this.lstBetweenKeep.Enabled = false;
			this.lstBetweenKeep.Location = new System.Drawing.Point(184, 110);
			this.lstBetweenKeep.Name = "lstBetweenKeep";
			this.lstBetweenKeep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstBetweenKeep.Properties.DropDownRows = 15;
			this.lstBetweenKeep.Properties.Items.AddRange(new object[] {
			"matching lines",
			"matching word groups"});
			this.lstBetweenKeep.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstBetweenKeep.Size = new System.Drawing.Size(140, 20);
			this.lstBetweenKeep.TabIndex = 18;
			// 
			// lblFontSizeHigh
			// 
			this.lblFontSizeHigh.Enabled = false;
			this.lblFontSizeHigh.Location = new System.Drawing.Point(160, 86);
			this.lblFontSizeHigh.Name = "lblFontSizeHigh";
			this.lblFontSizeHigh.Size = new System.Drawing.Size(18, 13);
			this.lblFontSizeHigh.TabIndex = 14;
			this.lblFontSizeHigh.Text = "and";
			// 
			// lblFontSize
			// 
			this.lblFontSize.Location = new System.Drawing.Point(9, 61);
			this.lblFontSize.Name = "lblFontSize";
			this.lblFontSize.Size = new System.Drawing.Size(47, 13);
			this.lblFontSize.TabIndex = 7;
			this.lblFontSize.Text = "Font size:";
			// 
			// lblBetweenKeep
			// 
			this.lblBetweenKeep.Enabled = false;
			this.lblBetweenKeep.Location = new System.Drawing.Point(120, 113);
			this.lblBetweenKeep.Name = "lblBetweenKeep";
			this.lblBetweenKeep.Size = new System.Drawing.Size(28, 13);
			this.lblBetweenKeep.TabIndex = 16;
			this.lblBetweenKeep.Text = "Keep:";
			// 
			// lblFontSizeLowUnit
			// 
			this.lblFontSizeLowUnit.Enabled = false;
			this.lblFontSizeLowUnit.Location = new System.Drawing.Point(235, 61);
			this.lblFontSizeLowUnit.Name = "lblFontSizeLowUnit";
			this.lblFontSizeLowUnit.Size = new System.Drawing.Size(10, 13);
			this.lblFontSizeLowUnit.TabIndex = 12;
			this.lblFontSizeLowUnit.Text = "pt";
			// 
			// txtFontSizeHigh
			// 
			this.txtFontSizeHigh.EditValue = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.txtFontSizeHigh.Enabled = false;
			this.txtFontSizeHigh.Location = new System.Drawing.Point(184, 84);
			this.txtFontSizeHigh.Name = "txtFontSizeHigh";
			this.txtFontSizeHigh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFontSizeHigh.Properties.Mask.EditMask = "##0";
			this.txtFontSizeHigh.Properties.MaxValue = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.txtFontSizeHigh.Properties.MinValue = new decimal(new int[] {
			4,
			0,
			0,
			0});
			this.txtFontSizeHigh.Size = new System.Drawing.Size(45, 20);
			this.txtFontSizeHigh.TabIndex = 14;
			// 
			// horizontalLine3
			// 
			this.horizontalLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine3.Location = new System.Drawing.Point(0, -5);
			this.horizontalLine3.Name = "horizontalLine3";
			this.horizontalLine3.Size = new System.Drawing.Size(341, 10);
			this.horizontalLine3.TabIndex = 0;
			this.horizontalLine3.TabStop = false;
			// 
			// horizontalLine7
			// 
			this.horizontalLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine7.Location = new System.Drawing.Point(0, 130);
			this.horizontalLine7.Name = "horizontalLine7";
			this.horizontalLine7.Size = new System.Drawing.Size(341, 10);
			this.horizontalLine7.TabIndex = 19;
			this.horizontalLine7.TabStop = false;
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
			this.lstCondition.Location = new System.Drawing.Point(103, 61);
			this.lstCondition.Name = "lstCondition";
			toolTipItem7.Text = "Select a field and a value";
			superToolTip7.Items.Add(toolTipItem7);
			this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip7, DevExpress.Utils.ToolTipAnchor.Default)});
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
			this.lstCondition.Size = new System.Drawing.Size(232, 20);
			this.lstCondition.TabIndex = 7;
			this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
			// 
			// tipCondition
			// 
			this.tipCondition.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipCondition.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipCondition.Location = new System.Drawing.Point(74, 59);
			this.tipCondition.Name = "tipCondition";
			this.tipCondition.Properties.AllowFocused = false;
			this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
			this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCondition.Size = new System.Drawing.Size(24, 24);
			toolTipItem8.Text = "Only extract text if the condition applies. ";
			superToolTip8.Items.Add(toolTipItem8);
			this.tipCondition.SuperTip = superToolTip8;
			this.tipCondition.TabIndex = 6;
			this.tipCondition.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblCondition
			// 
			this.lblCondition.Location = new System.Drawing.Point(9, 64);
			this.lblCondition.Name = "lblCondition";
			this.lblCondition.Size = new System.Drawing.Size(31, 13);
			this.lblCondition.TabIndex = 5;
			this.lblCondition.Text = "Apply:";
			// 
			// horizontalLine1
			// 
			this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine1.Location = new System.Drawing.Point(0, 50);
			this.horizontalLine1.Name = "horizontalLine1";
			this.horizontalLine1.Size = new System.Drawing.Size(341, 10);
			this.horizontalLine1.TabIndex = 4;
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
			toolTipItem9.Text = "Select file";
			superToolTip9.Items.Add(toolTipItem9);
			this.btnDocumentGoTo.SuperTip = superToolTip9;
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
			toolTipItem10.Text = "Select file (Go To Document)";
			superToolTip10.Items.Add(toolTipItem10);
			this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip10, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstFile.Properties.DropDownRows = 30;
			this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
			this.lstFile.Size = new System.Drawing.Size(617, 20);
			this.lstFile.TabIndex = 21;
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
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(647, 426);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(558, 426);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// timerPageChanged
			// 
			this.timerPageChanged.Interval = 500;
			this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(469, 426);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// lstPages
			// 
			this.lstPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstPages.Location = new System.Drawing.Point(103, 5);
			this.lstPages.Name = "lstPages";
			this.lstPages.Properties.AutoComplete = false;
			this.lstPages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstPages.Properties.DropDownRows = 15;
			this.lstPages.Size = new System.Drawing.Size(232, 20);
			this.lstPages.TabIndex = 3;
			this.lstPages.SelectedIndexChanged += new System.EventHandler(this.lstPages_SelectedIndexChanged);
			// 
			// ExtractRuleFindSelectedTextSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(734, 461);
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
			this.Name = "ExtractRuleFindSelectedTextSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find Selected Text - Setup";
			this.SizeChanged += new System.EventHandler(this.ExtractRuleFindSelectedTextSetupDialog_SizeChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtractRuleFindSelectedTextSetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.ExtractRuleFindSelectedTextSetupDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleFindSelectedTextSetupDialog_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleFindSelectedTextSetupDialog_KeyUp);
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
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).EndInit();
			this.panelSeparate.ResumeLayout(false);
			this.panelSeparate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstReadTextType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFontSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBetweenKeep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeLow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFontSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstBetweenKeep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeHigh.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPages.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private EvlaNia.Controls.VerticalLine verticalLine3;
		private DevExpress.XtraEditors.LabelControl grpZone;
		private DevExpress.XtraEditors.LabelControl grpPage;
		private EvlaNia.Controls.VerticalLine verticalLine2;
		private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
		private DevExpress.XtraEditors.SimpleButton btnPageLast;
		private DevExpress.XtraEditors.SimpleButton btnPageNext;
		private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
		private DevExpress.XtraEditors.LabelControl grpDocument;
		private DevExpress.XtraEditors.SimpleButton btnPageFirst;
		private EvlaNia.Controls.VerticalLine verticalLine1;
		private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
		private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
		private DevExpress.XtraEditors.DropDownButton btnSelectionType;
		private DevExpress.XtraEditors.DropDownButton btnLassoAlignment;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SplitContainerControl splitResult;
		private DevExpress.XtraEditors.SplitContainerControl splitSettings;
		private EvlaNia.Controls.ImageEditor imgPage;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraBars.PopupMenu popupMenuSelectionType;
		private DevExpress.XtraBars.PopupMenu popupMenuLassoAlignment;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypeLasso;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypePage;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypeTop;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypeBottom;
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
		private DevExpress.XtraEditors.GroupControl panelSeparate;
		private DevExpress.XtraEditors.LabelControl lblResult;
		private DevExpress.XtraEditors.CheckEdit chkOverwrite;
		private DevExpress.XtraEditors.CheckEdit chkClearIfBlank;
		private DevExpress.XtraEditors.PictureEdit tipOverwrite;
		private DevExpress.XtraEditors.PictureEdit tipClear;
		private DevExpress.XtraEditors.LabelControl lblFontSizeHighUnit;
		private DevExpress.XtraEditors.SpinEdit txtConfidence;
		private DevExpress.XtraEditors.LabelControl lblConfidence;
		private DevExpress.XtraEditors.PictureEdit tipConfidence;
		private DevExpress.XtraEditors.PictureEdit tipFontSize;
		private DevExpress.XtraEditors.PictureEdit tipBetweenKeep;
		private DevExpress.XtraEditors.SpinEdit txtFontSizeLow;
		private DevExpress.XtraEditors.ComboBoxEdit lstFontSize;
		private DevExpress.XtraEditors.ComboBoxEdit lstBetweenKeep;
		private DevExpress.XtraEditors.LabelControl lblFontSizeHigh;
		private DevExpress.XtraEditors.LabelControl lblFontSize;
		private DevExpress.XtraEditors.LabelControl lblBetweenKeep;
		private DevExpress.XtraEditors.LabelControl lblFontSizeLowUnit;
		private DevExpress.XtraEditors.SpinEdit txtFontSizeHigh;
		private DevExpress.XtraEditors.ComboBoxEdit lstCondition;
		private DevExpress.XtraEditors.PictureEdit tipCondition;
		private DevExpress.XtraEditors.LabelControl lblCondition;
		private DevExpress.XtraEditors.ComboBoxEdit lstField;
		private DevExpress.XtraEditors.LabelControl lblField;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private EvlaNia.Controls.HorizontalLine horizontalLine1;
		private EvlaNia.Controls.HorizontalLine horizontalLine8;
		private EvlaNia.Controls.HorizontalLine horizontalLine3;
		private EvlaNia.Controls.HorizontalLine horizontalLine7;
		private DevExpress.XtraEditors.ComboBoxEdit lstSourceField;
		private DevExpress.XtraEditors.LabelControl lblSourceField;
		private DevExpress.XtraEditors.ComboBoxEdit lstReadTextType;
		private DevExpress.XtraEditors.LabelControl lblReadTextType;
		private DevExpress.XtraEditors.GroupControl panelPages;
		private DevExpress.XtraEditors.LabelControl lblPages;
		private DevExpress.XtraEditors.PictureEdit tipPages;
		private EvlaNia.Controls.HorizontalLine horizontalLine2;
		private DevExpress.XtraEditors.ComboBoxEdit lstPages;
	}
}
