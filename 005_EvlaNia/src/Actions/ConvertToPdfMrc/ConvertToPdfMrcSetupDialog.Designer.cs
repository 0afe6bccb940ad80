namespace EvlaNia.Actions.ConvertToPdfMrc
{
  partial class ConvertToPdfMrcSetupDialog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

      /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertToPdfMrcSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            this.grpPage = new DevExpress.XtraEditors.LabelControl();
            this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
            this.grpDocument = new DevExpress.XtraEditors.LabelControl();
            this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
            this.linePage = new EvlaNia.Controls.VerticalLine();
            this.lineDocumentSmall = new EvlaNia.Controls.VerticalLine();
            this.splitResult = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnConvertTextBased = new DevExpress.XtraEditors.CheckButton();
            this.btnCompressionJ2K = new DevExpress.XtraEditors.CheckButton();
            this.btnCompressionMrc = new DevExpress.XtraEditors.CheckButton();
            this.btnCompressionJ2KHigh = new DevExpress.XtraEditors.CheckButton();
            this.btnCompressionJ2KMedium = new DevExpress.XtraEditors.CheckButton();
            this.btnCompressionJ2KLow = new DevExpress.XtraEditors.CheckButton();
            this.txtSizeProcessed = new DevExpress.XtraEditors.LabelControl();
            this.txtSize = new DevExpress.XtraEditors.LabelControl();
            this.btnCompressionMrcLow = new DevExpress.XtraEditors.CheckButton();
            this.btnCompressionMrcMedium = new DevExpress.XtraEditors.CheckButton();
            this.btnCompressionMrcHigh = new DevExpress.XtraEditors.CheckButton();
            this.lineDocumentStart = new EvlaNia.Controls.VerticalLine();
            this.lineDocumentLarge = new EvlaNia.Controls.VerticalLine();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.grpTest = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.btnTest = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuTest = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lineTest = new EvlaNia.Controls.VerticalLine();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.grpCompression = new DevExpress.XtraEditors.LabelControl();
            this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.imgPage = new EvlaNia.Controls.ImageEditor();
            this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
            this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
            this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.lineCompression = new EvlaNia.Controls.VerticalLine();
            this.btnDocumentFirstLarge = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentPreviousLarge = new DevExpress.XtraEditors.SimpleButton();
            this.lineConvert = new EvlaNia.Controls.VerticalLine();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).BeginInit();
            this.splitResult.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).BeginInit();
            this.splitResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
            this.splitSettings.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
            this.splitSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
            this.grpViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
            this.lstMruContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPage
            // 
            this.grpPage.Appearance.Options.UseTextOptions = true;
            this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpPage.Location = new System.Drawing.Point(217, 80);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(121, 13);
            this.grpPage.TabIndex = 8;
            this.grpPage.Text = "Page";
            // 
            // btnPageGoTo
            // 
            this.btnPageGoTo.AllowFocus = false;
            this.btnPageGoTo.Appearance.Options.UseTextOptions = true;
            this.btnPageGoTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageGoTo.Enabled = false;
            this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_16;
            this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPageGoTo.Location = new System.Drawing.Point(217, 53);
            this.btnPageGoTo.Name = "btnPageGoTo";
            this.btnPageGoTo.Size = new System.Drawing.Size(70, 24);
            this.btnPageGoTo.TabIndex = 11;
            this.btnPageGoTo.TabStop = false;
            this.btnPageGoTo.Text = "Go To";
            this.btnPageGoTo.Click += new System.EventHandler(this.btnPageGoTo_Click);
            // 
            // btnPageLast
            // 
            this.btnPageLast.AllowFocus = false;
            this.btnPageLast.Appearance.Options.UseTextOptions = true;
            this.btnPageLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageLast.Enabled = false;
            this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_16;
            this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPageLast.Location = new System.Drawing.Point(288, 28);
            this.btnPageLast.Name = "btnPageLast";
            this.btnPageLast.Size = new System.Drawing.Size(50, 24);
            this.btnPageLast.TabIndex = 13;
            this.btnPageLast.TabStop = false;
            this.btnPageLast.Text = "Last";
            this.btnPageLast.Click += new System.EventHandler(this.btnPageLast_Click);
            // 
            // btnPageNext
            // 
            this.btnPageNext.AllowFocus = false;
            this.btnPageNext.Appearance.Options.UseTextOptions = true;
            this.btnPageNext.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageNext.Enabled = false;
            this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_16;
            this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPageNext.Location = new System.Drawing.Point(217, 28);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size(70, 24);
            this.btnPageNext.TabIndex = 10;
            this.btnPageNext.TabStop = false;
            this.btnPageNext.Text = "Next";
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.AllowFocus = false;
            this.btnPagePrevious.Appearance.Options.UseTextOptions = true;
            this.btnPagePrevious.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPagePrevious.Enabled = false;
            this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_16;
            this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPagePrevious.Location = new System.Drawing.Point(217, 3);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size(70, 24);
            this.btnPagePrevious.TabIndex = 9;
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
            this.grpDocument.Size = new System.Drawing.Size(205, 13);
            this.grpDocument.TabIndex = 0;
            this.grpDocument.Text = "Document";
            // 
            // btnPageFirst
            // 
            this.btnPageFirst.AllowFocus = false;
            this.btnPageFirst.Appearance.Options.UseTextOptions = true;
            this.btnPageFirst.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageFirst.Enabled = false;
            this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_16;
            this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPageFirst.Location = new System.Drawing.Point(288, 3);
            this.btnPageFirst.Name = "btnPageFirst";
            this.btnPageFirst.Size = new System.Drawing.Size(50, 24);
            this.btnPageFirst.TabIndex = 12;
            this.btnPageFirst.TabStop = false;
            this.btnPageFirst.Text = "First";
            this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
            // 
            // btnDocumentNext
            // 
            this.btnDocumentNext.AllowFocus = false;
            this.btnDocumentNext.Appearance.Options.UseTextOptions = true;
            this.btnDocumentNext.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_16;
            this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDocumentNext.Location = new System.Drawing.Point(87, 28);
            this.btnDocumentNext.Name = "btnDocumentNext";
            this.btnDocumentNext.Size = new System.Drawing.Size(70, 24);
            this.btnDocumentNext.TabIndex = 3;
            this.btnDocumentNext.TabStop = false;
            this.btnDocumentNext.Text = "Next";
            this.btnDocumentNext.Click += new System.EventHandler(this.btnDocumentNext_Click);
            // 
            // btnDocumentPrevious
            // 
            this.btnDocumentPrevious.AllowFocus = false;
            this.btnDocumentPrevious.Appearance.Options.UseTextOptions = true;
            this.btnDocumentPrevious.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_16;
            this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDocumentPrevious.Location = new System.Drawing.Point(87, 3);
            this.btnDocumentPrevious.Name = "btnDocumentPrevious";
            this.btnDocumentPrevious.Size = new System.Drawing.Size(70, 24);
            this.btnDocumentPrevious.TabIndex = 2;
            this.btnDocumentPrevious.TabStop = false;
            this.btnDocumentPrevious.Text = "Previous";
            this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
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
            this.chkAutoTest});
            this.barManagerPopupMenu.MaxItemId = 16;
            this.barManagerPopupMenu.ShowScreenTipsInMenus = true;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(934, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 618);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(934, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 618);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(934, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 618);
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
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 583);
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
            // chkAutoTest
            // 
            this.chkAutoTest.Caption = "Auto Test";
            this.chkAutoTest.Id = 10;
            this.chkAutoTest.Name = "chkAutoTest";
            this.chkAutoTest.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAutoTest_CheckedChanged);
            // 
            // linePage
            // 
            this.linePage.Location = new System.Drawing.Point(339, 6);
            this.linePage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.linePage.Name = "linePage";
            this.linePage.Size = new System.Drawing.Size(7, 85);
            this.linePage.TabIndex = 14;
            this.linePage.TabStop = false;
            // 
            // lineDocumentSmall
            // 
            this.lineDocumentSmall.Location = new System.Drawing.Point(209, 6);
            this.lineDocumentSmall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineDocumentSmall.Name = "lineDocumentSmall";
            this.lineDocumentSmall.Size = new System.Drawing.Size(7, 85);
            this.lineDocumentSmall.TabIndex = 7;
            this.lineDocumentSmall.TabStop = false;
            // 
            // splitResult
            // 
            this.splitResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitResult.Location = new System.Drawing.Point(0, 0);
            this.splitResult.Name = "splitResult";
            // 
            // splitResult.Panel1
            // 
            this.splitResult.Panel1.Controls.Add(this.splitSettings);
            this.splitResult.Panel1.Text = "Panel1";
            this.splitResult.Panel2.Text = "Panel2";
            this.splitResult.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitResult.Size = new System.Drawing.Size(936, 571);
            this.splitResult.SplitterPosition = 90;
            this.splitResult.TabIndex = 0;
            this.splitResult.Text = "splitResult";
            // 
            // splitSettings
            // 
            this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitSettings.Location = new System.Drawing.Point(0, 0);
            this.splitSettings.Name = "splitSettings";
            // 
            // splitSettings.Panel1
            // 
            this.splitSettings.Panel1.Controls.Add(this.btnConvertTextBased);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionJ2K);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionMrc);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionJ2KHigh);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionJ2KMedium);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionJ2KLow);
            this.splitSettings.Panel1.Controls.Add(this.txtSizeProcessed);
            this.splitSettings.Panel1.Controls.Add(this.txtSize);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionMrcLow);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionMrcMedium);
            this.splitSettings.Panel1.Controls.Add(this.btnCompressionMrcHigh);
            this.splitSettings.Panel1.Controls.Add(this.lineDocumentStart);
            this.splitSettings.Panel1.Controls.Add(this.lineDocumentLarge);
            this.splitSettings.Panel1.Controls.Add(this.tipDescription);
            this.splitSettings.Panel1.Controls.Add(this.grpTest);
            this.splitSettings.Panel1.Controls.Add(this.txtDescription);
            this.splitSettings.Panel1.Controls.Add(this.btnTest);
            this.splitSettings.Panel1.Controls.Add(this.lineTest);
            this.splitSettings.Panel1.Controls.Add(this.lblDescription);
            this.splitSettings.Panel1.Controls.Add(this.grpCompression);
            this.splitSettings.Panel1.Controls.Add(this.grpViewer);
            this.splitSettings.Panel1.Controls.Add(this.lstMruContainer);
            this.splitSettings.Panel1.Controls.Add(this.btnDirectory);
            this.splitSettings.Panel1.Controls.Add(this.grpPage);
            this.splitSettings.Panel1.Controls.Add(this.linePage);
            this.splitSettings.Panel1.Controls.Add(this.btnDocumentFirst);
            this.splitSettings.Panel1.Controls.Add(this.btnPageGoTo);
            this.splitSettings.Panel1.Controls.Add(this.btnDocumentLast);
            this.splitSettings.Panel1.Controls.Add(this.btnDocumentPrevious);
            this.splitSettings.Panel1.Controls.Add(this.btnPageLast);
            this.splitSettings.Panel1.Controls.Add(this.btnDocumentNext);
            this.splitSettings.Panel1.Controls.Add(this.btnPageNext);
            this.splitSettings.Panel1.Controls.Add(this.btnDocumentGoTo);
            this.splitSettings.Panel1.Controls.Add(this.lstFile);
            this.splitSettings.Panel1.Controls.Add(this.lineDocumentSmall);
            this.splitSettings.Panel1.Controls.Add(this.btnPagePrevious);
            this.splitSettings.Panel1.Controls.Add(this.btnPageFirst);
            this.splitSettings.Panel1.Controls.Add(this.grpDocument);
            this.splitSettings.Panel1.Controls.Add(this.lblFile);
            this.splitSettings.Panel1.Controls.Add(this.lineCompression);
            this.splitSettings.Panel1.Controls.Add(this.btnDocumentFirstLarge);
            this.splitSettings.Panel1.Controls.Add(this.btnDocumentPreviousLarge);
            this.splitSettings.Panel1.Controls.Add(this.lineConvert);
            this.splitSettings.Panel1.Text = "Panel1";
            this.splitSettings.Panel2.Text = "Panel2";
            this.splitSettings.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitSettings.Size = new System.Drawing.Size(935, 571);
            this.splitSettings.SplitterPosition = 23;
            this.splitSettings.TabIndex = 0;
            this.splitSettings.Text = "splitSettings";
            // 
            // btnConvertTextBased
            // 
            this.btnConvertTextBased.AllowFocus = false;
            this.btnConvertTextBased.Appearance.Options.UseTextOptions = true;
            this.btnConvertTextBased.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnConvertTextBased.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnConvertTextBased.ImageOptions.Image = global::EvlaNia.Properties.Resources.CompressionConvertText_32;
            this.btnConvertTextBased.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnConvertTextBased.Location = new System.Drawing.Point(616, 3);
            this.btnConvertTextBased.Name = "btnConvertTextBased";
            this.btnConvertTextBased.Size = new System.Drawing.Size(76, 74);
            this.btnConvertTextBased.TabIndex = 25;
            this.btnConvertTextBased.TabStop = false;
            this.btnConvertTextBased.Text = "Convert Text Based PDF";
            this.btnConvertTextBased.CheckedChanged += new System.EventHandler(this.btnConvertTextBased_CheckedChanged);
            // 
            // btnCompressionJ2K
            // 
            this.btnCompressionJ2K.AllowFocus = false;
            this.btnCompressionJ2K.Appearance.Options.UseTextOptions = true;
            this.btnCompressionJ2K.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCompressionJ2K.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionJ2K.GroupIndex = 0;
            this.btnCompressionJ2K.ImageOptions.Image = global::EvlaNia.Properties.Resources.CompressionJ2K_32;
            this.btnCompressionJ2K.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCompressionJ2K.Location = new System.Drawing.Point(489, 3);
            this.btnCompressionJ2K.Name = "btnCompressionJ2K";
            this.btnCompressionJ2K.Size = new System.Drawing.Size(52, 74);
            toolTipItem29.Text = "JPEG 2000 compression is the modern version of the JPEG compression. It produces" +
    " better image quality with smaller file size.\r\nJPEG 2000 compressed PDF files ca" +
    "n be viewed in any standard PDF viewer.";
            superToolTip16.Items.Add(toolTipItem29);
            this.btnCompressionJ2K.SuperTip = superToolTip16;
            this.btnCompressionJ2K.TabIndex = 20;
            this.btnCompressionJ2K.TabStop = false;
            this.btnCompressionJ2K.Tag = "1";
            this.btnCompressionJ2K.Text = "JPEG 2000";
            this.btnCompressionJ2K.CheckedChanged += new System.EventHandler(this.btnCompressionJ2K_CheckedChanged);
            // 
            // btnCompressionMrc
            // 
            this.btnCompressionMrc.AllowFocus = false;
            this.btnCompressionMrc.Appearance.Options.UseTextOptions = true;
            this.btnCompressionMrc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCompressionMrc.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionMrc.GroupIndex = 0;
            this.btnCompressionMrc.ImageOptions.Image = global::EvlaNia.Properties.Resources.CompressionMRC_32;
            this.btnCompressionMrc.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCompressionMrc.Location = new System.Drawing.Point(347, 3);
            this.btnCompressionMrc.Name = "btnCompressionMrc";
            this.btnCompressionMrc.Size = new System.Drawing.Size(75, 74);
            toolTipItem30.Text = "Mixed raster content (MRC) is a method for compressing images that contain both " +
    "text and images using segmentation methods.\r\nMRC compressed PDF files can be vi" +
    "ewed in any standard PDF viewer.";
            superToolTip15.Items.Add(toolTipItem30);
            this.btnCompressionMrc.SuperTip = superToolTip15;
            this.btnCompressionMrc.TabIndex = 16;
            this.btnCompressionMrc.TabStop = false;
            this.btnCompressionMrc.Tag = "0";
            this.btnCompressionMrc.Text = "Mixed Raster Content";
            this.btnCompressionMrc.CheckedChanged += new System.EventHandler(this.btnCompressionMrc_CheckedChanged);
            // 
            // btnCompressionJ2KHigh
            // 
            this.btnCompressionJ2KHigh.AllowFocus = false;
            this.btnCompressionJ2KHigh.Appearance.Options.UseTextOptions = true;
            this.btnCompressionJ2KHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCompressionJ2KHigh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionJ2KHigh.Enabled = false;
            this.btnCompressionJ2KHigh.GroupIndex = 2;
            this.btnCompressionJ2KHigh.ImageOptions.Image = global::EvlaNia.Properties.Resources.MrcCompressionHigh_16;
            this.btnCompressionJ2KHigh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCompressionJ2KHigh.Location = new System.Drawing.Point(542, 53);
            this.btnCompressionJ2KHigh.Name = "btnCompressionJ2KHigh";
            this.btnCompressionJ2KHigh.Size = new System.Drawing.Size(65, 24);
            toolTipItem28.Text = "Produces very compact PDFs with good image quality";
            superToolTip8.Items.Add(toolTipItem28);
            this.btnCompressionJ2KHigh.SuperTip = superToolTip8;
            this.btnCompressionJ2KHigh.TabIndex = 23;
            this.btnCompressionJ2KHigh.TabStop = false;
            this.btnCompressionJ2KHigh.Tag = "0";
            this.btnCompressionJ2KHigh.Text = "High";
            this.btnCompressionJ2KHigh.CheckedChanged += new System.EventHandler(this.btnCompressionJ2KHigh_CheckedChanged);
            // 
            // btnCompressionJ2KMedium
            // 
            this.btnCompressionJ2KMedium.AllowFocus = false;
            this.btnCompressionJ2KMedium.Appearance.Options.UseTextOptions = true;
            this.btnCompressionJ2KMedium.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCompressionJ2KMedium.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionJ2KMedium.Checked = true;
            this.btnCompressionJ2KMedium.Enabled = false;
            this.btnCompressionJ2KMedium.GroupIndex = 2;
            this.btnCompressionJ2KMedium.ImageOptions.Image = global::EvlaNia.Properties.Resources.MrcCompressionMedium_16;
            this.btnCompressionJ2KMedium.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCompressionJ2KMedium.Location = new System.Drawing.Point(542, 28);
            this.btnCompressionJ2KMedium.Name = "btnCompressionJ2KMedium";
            this.btnCompressionJ2KMedium.Size = new System.Drawing.Size(65, 24);
            toolTipItem1.Text = "Produces compact PDFs with excellent image quality";
            superToolTip11.Items.Add(toolTipItem1);
            this.btnCompressionJ2KMedium.SuperTip = superToolTip11;
            this.btnCompressionJ2KMedium.TabIndex = 22;
            this.btnCompressionJ2KMedium.Tag = "1";
            this.btnCompressionJ2KMedium.Text = "Medium";
            this.btnCompressionJ2KMedium.CheckedChanged += new System.EventHandler(this.btnCompressionJ2KMedium_CheckedChanged);
            // 
            // btnCompressionJ2KLow
            // 
            this.btnCompressionJ2KLow.AllowFocus = false;
            this.btnCompressionJ2KLow.Appearance.Options.UseTextOptions = true;
            this.btnCompressionJ2KLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCompressionJ2KLow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionJ2KLow.Enabled = false;
            this.btnCompressionJ2KLow.GroupIndex = 2;
            this.btnCompressionJ2KLow.ImageOptions.Image = global::EvlaNia.Properties.Resources.MrcCompressionLow_16;
            this.btnCompressionJ2KLow.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCompressionJ2KLow.Location = new System.Drawing.Point(542, 3);
            this.btnCompressionJ2KLow.Name = "btnCompressionJ2KLow";
            this.btnCompressionJ2KLow.Size = new System.Drawing.Size(65, 24);
            toolTipItem9.Text = "Produces compact PDFs with superb image quality";
            superToolTip12.Items.Add(toolTipItem9);
            this.btnCompressionJ2KLow.SuperTip = superToolTip12;
            this.btnCompressionJ2KLow.TabIndex = 21;
            this.btnCompressionJ2KLow.TabStop = false;
            this.btnCompressionJ2KLow.Tag = "2";
            this.btnCompressionJ2KLow.Text = "Low";
            this.btnCompressionJ2KLow.CheckedChanged += new System.EventHandler(this.btnCompressionJ2KLow_CheckedChanged);
            // 
            // txtSizeProcessed
            // 
            this.txtSizeProcessed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSizeProcessed.Appearance.Options.UseTextOptions = true;
            this.txtSizeProcessed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSizeProcessed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSizeProcessed.Location = new System.Drawing.Point(776, 146);
            this.txtSizeProcessed.Name = "txtSizeProcessed";
            this.txtSizeProcessed.Size = new System.Drawing.Size(150, 13);
            this.txtSizeProcessed.TabIndex = 45;
            // 
            // txtSize
            // 
            this.txtSize.Appearance.Options.UseTextOptions = true;
            this.txtSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSize.Location = new System.Drawing.Point(8, 146);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(150, 13);
            this.txtSize.TabIndex = 44;
            // 
            // btnCompressionMrcLow
            // 
            this.btnCompressionMrcLow.AllowFocus = false;
            this.btnCompressionMrcLow.Appearance.Options.UseTextOptions = true;
            this.btnCompressionMrcLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCompressionMrcLow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionMrcLow.GroupIndex = 1;
            this.btnCompressionMrcLow.ImageOptions.Image = global::EvlaNia.Properties.Resources.MrcCompressionLow_16;
            this.btnCompressionMrcLow.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCompressionMrcLow.Location = new System.Drawing.Point(423, 3);
            this.btnCompressionMrcLow.Name = "btnCompressionMrcLow";
            this.btnCompressionMrcLow.Size = new System.Drawing.Size(65, 24);
            toolTipItem31.Text = "Produces compact PDFs with good image quality";
            superToolTip13.Items.Add(toolTipItem31);
            this.btnCompressionMrcLow.SuperTip = superToolTip13;
            this.btnCompressionMrcLow.TabIndex = 17;
            this.btnCompressionMrcLow.TabStop = false;
            this.btnCompressionMrcLow.Tag = "2";
            this.btnCompressionMrcLow.Text = "Low";
            this.btnCompressionMrcLow.CheckedChanged += new System.EventHandler(this.btnCompressionMrcLow_CheckedChanged);
            // 
            // btnCompressionMrcMedium
            // 
            this.btnCompressionMrcMedium.AllowFocus = false;
            this.btnCompressionMrcMedium.Appearance.Options.UseTextOptions = true;
            this.btnCompressionMrcMedium.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCompressionMrcMedium.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionMrcMedium.Checked = true;
            this.btnCompressionMrcMedium.GroupIndex = 1;
            this.btnCompressionMrcMedium.ImageOptions.Image = global::EvlaNia.Properties.Resources.MrcCompressionMedium_16;
            this.btnCompressionMrcMedium.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCompressionMrcMedium.Location = new System.Drawing.Point(423, 28);
            this.btnCompressionMrcMedium.Name = "btnCompressionMrcMedium";
            this.btnCompressionMrcMedium.Size = new System.Drawing.Size(65, 24);
            toolTipItem32.Text = "Produces very compact PDFs with normal image quality";
            superToolTip5.Items.Add(toolTipItem32);
            this.btnCompressionMrcMedium.SuperTip = superToolTip5;
            this.btnCompressionMrcMedium.TabIndex = 18;
            this.btnCompressionMrcMedium.Tag = "1";
            this.btnCompressionMrcMedium.Text = "Medium";
            this.btnCompressionMrcMedium.CheckedChanged += new System.EventHandler(this.btnCompressionMrcMedium_CheckedChanged);
            // 
            // btnCompressionMrcHigh
            // 
            this.btnCompressionMrcHigh.AllowFocus = false;
            this.btnCompressionMrcHigh.Appearance.Options.UseTextOptions = true;
            this.btnCompressionMrcHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCompressionMrcHigh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCompressionMrcHigh.GroupIndex = 1;
            this.btnCompressionMrcHigh.ImageOptions.Image = global::EvlaNia.Properties.Resources.MrcCompressionHigh_16;
            this.btnCompressionMrcHigh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCompressionMrcHigh.Location = new System.Drawing.Point(423, 53);
            this.btnCompressionMrcHigh.Name = "btnCompressionMrcHigh";
            this.btnCompressionMrcHigh.Size = new System.Drawing.Size(65, 24);
            toolTipItem27.Text = "Produces ultra-compact PDFs with lower image quality";
            superToolTip7.Items.Add(toolTipItem27);
            this.btnCompressionMrcHigh.SuperTip = superToolTip7;
            this.btnCompressionMrcHigh.TabIndex = 19;
            this.btnCompressionMrcHigh.TabStop = false;
            this.btnCompressionMrcHigh.Tag = "0";
            this.btnCompressionMrcHigh.Text = "High";
            this.btnCompressionMrcHigh.CheckedChanged += new System.EventHandler(this.btnCompressionMrcHigh_CheckedChanged);
            // 
            // lineDocumentStart
            // 
            this.lineDocumentStart.Location = new System.Drawing.Point(79, 6);
            this.lineDocumentStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineDocumentStart.Name = "lineDocumentStart";
            this.lineDocumentStart.Size = new System.Drawing.Size(7, 85);
            this.lineDocumentStart.TabIndex = 43;
            this.lineDocumentStart.TabStop = false;
            this.lineDocumentStart.Visible = false;
            // 
            // lineDocumentLarge
            // 
            this.lineDocumentLarge.Location = new System.Drawing.Point(321, 6);
            this.lineDocumentLarge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineDocumentLarge.Name = "lineDocumentLarge";
            this.lineDocumentLarge.Size = new System.Drawing.Size(7, 85);
            this.lineDocumentLarge.TabIndex = 42;
            this.lineDocumentLarge.TabStop = false;
            this.lineDocumentLarge.Visible = false;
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
            toolTipItem23.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip3.Items.Add(toolTipItem23);
            this.tipDescription.SuperTip = superToolTip3;
            this.tipDescription.TabIndex = 37;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // grpTest
            // 
            this.grpTest.Appearance.Options.UseTextOptions = true;
            this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpTest.Location = new System.Drawing.Point(701, 80);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(75, 13);
            this.grpTest.TabIndex = 29;
            this.grpTest.Text = "Test";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(106, 124);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(818, 20);
            this.txtDescription.TabIndex = 38;
            // 
            // btnTest
            // 
            this.btnTest.AllowFocus = false;
            this.btnTest.Appearance.Options.UseTextOptions = true;
            this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.btnTest.DropDownControl = this.popupMenuTest;
            this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
            this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnTest.Location = new System.Drawing.Point(701, 3);
            this.btnTest.MenuManager = this.barManagerPopupMenu;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(76, 74);
            this.btnTest.TabIndex = 30;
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
            // lineTest
            // 
            this.lineTest.Location = new System.Drawing.Point(777, 6);
            this.lineTest.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineTest.Name = "lineTest";
            this.lineTest.Size = new System.Drawing.Size(7, 85);
            this.lineTest.TabIndex = 31;
            this.lineTest.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 127);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 36;
            this.lblDescription.Text = "Description:";
            // 
            // grpCompression
            // 
            this.grpCompression.Appearance.Options.UseTextOptions = true;
            this.grpCompression.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpCompression.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grpCompression.Location = new System.Drawing.Point(347, 80);
            this.grpCompression.Name = "grpCompression";
            this.grpCompression.Size = new System.Drawing.Size(345, 13);
            this.grpCompression.TabIndex = 15;
            this.grpCompression.Text = "Compression";
            // 
            // grpViewer
            // 
            this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewer.Controls.Add(this.imgPage);
            this.grpViewer.Location = new System.Drawing.Point(-1, 152);
            this.grpViewer.Name = "grpViewer";
            this.grpViewer.Size = new System.Drawing.Size(936, 419);
            this.grpViewer.TabIndex = 39;
            // 
            // imgPage
            // 
            this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.View;
            this.imgPage.Location = new System.Drawing.Point(1, 11);
            this.imgPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgPage.Name = "imgPage";
            this.imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.Size = new System.Drawing.Size(934, 407);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            this.imgPage.ShowPreview = true;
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
            // btnDocumentFirst
            // 
            this.btnDocumentFirst.AllowFocus = false;
            this.btnDocumentFirst.Appearance.Options.UseTextOptions = true;
            this.btnDocumentFirst.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirst.Enabled = false;
            this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_16;
            this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDocumentFirst.Location = new System.Drawing.Point(158, 3);
            this.btnDocumentFirst.Name = "btnDocumentFirst";
            this.btnDocumentFirst.Size = new System.Drawing.Size(50, 24);
            this.btnDocumentFirst.TabIndex = 5;
            this.btnDocumentFirst.TabStop = false;
            this.btnDocumentFirst.Text = "First";
            this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
            // 
            // btnDocumentLast
            // 
            this.btnDocumentLast.AllowFocus = false;
            this.btnDocumentLast.Appearance.Options.UseTextOptions = true;
            this.btnDocumentLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentLast.Enabled = false;
            this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_16;
            this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDocumentLast.Location = new System.Drawing.Point(158, 28);
            this.btnDocumentLast.Name = "btnDocumentLast";
            this.btnDocumentLast.Size = new System.Drawing.Size(50, 24);
            this.btnDocumentLast.TabIndex = 6;
            this.btnDocumentLast.TabStop = false;
            this.btnDocumentLast.Text = "Last";
            this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
            // 
            // btnDocumentGoTo
            // 
            this.btnDocumentGoTo.AllowFocus = false;
            this.btnDocumentGoTo.Appearance.Options.UseTextOptions = true;
            this.btnDocumentGoTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentGoTo.Enabled = false;
            this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_16;
            this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDocumentGoTo.Location = new System.Drawing.Point(87, 53);
            this.btnDocumentGoTo.Name = "btnDocumentGoTo";
            this.btnDocumentGoTo.Size = new System.Drawing.Size(70, 24);
            toolTipItem26.Text = "Select file";
            superToolTip1.Items.Add(toolTipItem26);
            this.btnDocumentGoTo.SuperTip = superToolTip1;
            this.btnDocumentGoTo.TabIndex = 4;
            this.btnDocumentGoTo.TabStop = false;
            this.btnDocumentGoTo.Text = "Go To";
            this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
            // 
            // lstFile
            // 
            this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFile.Location = new System.Drawing.Point(106, 98);
            this.lstFile.Name = "lstFile";
            toolTipItem25.Text = "Select file (Go To Document)";
            superToolTip6.Items.Add(toolTipItem25);
            this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip6, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFile.Properties.DropDownRows = 30;
            this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
            this.lstFile.Size = new System.Drawing.Size(818, 20);
            this.lstFile.TabIndex = 35;
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(8, 101);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(20, 13);
            this.lblFile.TabIndex = 34;
            this.lblFile.Text = "File:";
            // 
            // lineCompression
            // 
            this.lineCompression.Location = new System.Drawing.Point(693, 6);
            this.lineCompression.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineCompression.Name = "lineCompression";
            this.lineCompression.Size = new System.Drawing.Size(7, 85);
            this.lineCompression.TabIndex = 28;
            this.lineCompression.TabStop = false;
            // 
            // btnDocumentFirstLarge
            // 
            this.btnDocumentFirstLarge.AllowFocus = false;
            this.btnDocumentFirstLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirstLarge.Enabled = false;
            this.btnDocumentFirstLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
            this.btnDocumentFirstLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentFirstLarge.Location = new System.Drawing.Point(817, 17);
            this.btnDocumentFirstLarge.Name = "btnDocumentFirstLarge";
            this.btnDocumentFirstLarge.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentFirstLarge.TabIndex = 42;
            this.btnDocumentFirstLarge.TabStop = false;
            this.btnDocumentFirstLarge.Text = "First";
            this.btnDocumentFirstLarge.Visible = false;
            // 
            // btnDocumentPreviousLarge
            // 
            this.btnDocumentPreviousLarge.AllowFocus = false;
            this.btnDocumentPreviousLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentPreviousLarge.Enabled = false;
            this.btnDocumentPreviousLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnDocumentPreviousLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentPreviousLarge.Location = new System.Drawing.Point(949, 17);
            this.btnDocumentPreviousLarge.Name = "btnDocumentPreviousLarge";
            this.btnDocumentPreviousLarge.Size = new System.Drawing.Size(53, 74);
            this.btnDocumentPreviousLarge.TabIndex = 43;
            this.btnDocumentPreviousLarge.TabStop = false;
            this.btnDocumentPreviousLarge.Text = "Previous";
            this.btnDocumentPreviousLarge.Visible = false;
            // 
            // lineConvert
            // 
            this.lineConvert.Location = new System.Drawing.Point(608, 6);
            this.lineConvert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineConvert.Name = "lineConvert";
            this.lineConvert.Size = new System.Drawing.Size(7, 65);
            this.lineConvert.TabIndex = 24;
            this.lineConvert.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(847, 583);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(758, 583);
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
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(669, 583);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ConvertToPdfMrcSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(934, 618);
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
            this.Name = "ConvertToPdfMrcSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Convert to PDF MRC - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConvertToPdfMrcSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ConvertToPdfMrcSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConvertToPdfMrcSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ConvertToPdfMrcSetupDialog_KeyUp);
            this.SizeChanged += new System.EventHandler(this.ConvertToPdfMrcSetupDialog_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).EndInit();
            this.splitResult.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult)).EndInit();
            this.splitResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
            this.splitSettings.Panel1.ResumeLayout(false);
            this.splitSettings.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
            this.splitSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
            this.grpViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
            this.lstMruContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl grpPage;
    private EvlaNia.Controls.VerticalLine linePage;
    private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
    private DevExpress.XtraEditors.SimpleButton btnPageLast;
    private DevExpress.XtraEditors.SimpleButton btnPageNext;
    private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
    private DevExpress.XtraEditors.LabelControl grpDocument;
    private DevExpress.XtraEditors.SimpleButton btnPageFirst;
    private EvlaNia.Controls.VerticalLine lineDocumentSmall;
    private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
    private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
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
    private DevExpress.XtraEditors.DropDownButton btnDirectory;
    private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
    private DevExpress.XtraEditors.ListBoxControl lstMru;
    private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
    private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
    private DevExpress.XtraEditors.LabelControl lblFile;
    private DevExpress.XtraEditors.ComboBoxEdit lstFile;
    private System.Windows.Forms.Timer timerAutoTest;
    private DevExpress.XtraBars.PopupMenu popupMenuTest;
    private DevExpress.XtraBars.BarCheckItem chkAutoTest;
    private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
    private DevExpress.XtraEditors.DropDownButton btnTest;
    private EvlaNia.Controls.VerticalLine lineTest;
    private DevExpress.XtraEditors.LabelControl grpTest;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.LabelControl grpCompression;
    private EvlaNia.Controls.VerticalLine lineCompression;
    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.LabelControl lblDescription;
        private EvlaNia.Controls.VerticalLine lineDocumentStart;
        private EvlaNia.Controls.VerticalLine lineDocumentLarge;
        private DevExpress.XtraEditors.SimpleButton btnDocumentFirstLarge;
        private DevExpress.XtraEditors.SimpleButton btnDocumentPreviousLarge;
        private DevExpress.XtraEditors.CheckButton btnCompressionMrcLow;
        private DevExpress.XtraEditors.CheckButton btnCompressionMrcMedium;
        private DevExpress.XtraEditors.CheckButton btnCompressionMrcHigh;
        private DevExpress.XtraEditors.LabelControl txtSizeProcessed;
        private DevExpress.XtraEditors.LabelControl txtSize;
        private DevExpress.XtraEditors.CheckButton btnCompressionJ2KLow;
        private DevExpress.XtraEditors.CheckButton btnCompressionJ2KMedium;
        private DevExpress.XtraEditors.CheckButton btnCompressionJ2KHigh;
        private DevExpress.XtraEditors.CheckButton btnCompressionMrc;
        private DevExpress.XtraEditors.CheckButton btnCompressionJ2K;
        private DevExpress.XtraEditors.CheckButton btnConvertTextBased;
        private EvlaNia.Controls.VerticalLine lineConvert;
  }
}
