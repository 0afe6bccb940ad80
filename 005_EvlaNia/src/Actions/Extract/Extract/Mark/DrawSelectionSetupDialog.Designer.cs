namespace EvlaNia.Actions.Extract.Extract.Mark
{
    partial class DrawSelectionSetupDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.imgPage = new EvlaNia.Controls.ImageEditor();
            this.grpZone = new DevExpress.XtraEditors.LabelControl();
            this.btnLassoAlignment = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuLassoAlignment = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnLassoTopLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoTopRight = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomRight = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeLasso = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypePage = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeTop = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeBottom = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
            this.btnSelectionType = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSelectionType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.splitAnchor = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitMarks = new DevExpress.XtraEditors.SplitContainerControl();
            this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lblMoveAll = new DevExpress.XtraEditors.LabelControl();
            this.lstMoveAll = new DevExpress.XtraEditors.RadioGroup();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.grpTest = new DevExpress.XtraEditors.LabelControl();
            this.verticalLine4 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine5 = new EvlaNia.Controls.VerticalLine();
            this.grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lblValues = new DevExpress.XtraEditors.LabelControl();
            this.lstValues = new DevExpress.XtraEditors.MemoEdit();
            this.txtValue = new DevExpress.XtraEditors.TextEdit();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAnchor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAnchor.Panel1)).BeginInit();
            this.splitAnchor.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitAnchor.Panel2)).BeginInit();
            this.splitAnchor.Panel2.SuspendLayout();
            this.splitAnchor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMarks.Panel1)).BeginInit();
            this.splitMarks.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMarks.Panel2)).BeginInit();
            this.splitMarks.Panel2.SuspendLayout();
            this.splitMarks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
            this.grpViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMoveAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
            this.grpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(508, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.imgPage.SelectionCm = new System.Drawing.RectangleF(0F, 0F, 0F, 0F);
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.ShowPreview = false;
            this.imgPage.Size = new System.Drawing.Size(226, 311);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            this.imgPage.MoveStarted += new EvlaNia.Controls.ClickEventHandler(this.imgPage_MoveStarted);
            this.imgPage.Moving += new EvlaNia.Controls.ClickEventHandler(this.imgPage_Moving);
            this.imgPage.Moved += new System.EventHandler(this.imgPage_Moved);
            // 
            // grpZone
            // 
            this.grpZone.Appearance.Options.UseTextOptions = true;
            this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpZone.Location = new System.Drawing.Point(4, 80);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size(142, 13);
            this.grpZone.TabIndex = 0;
            this.grpZone.Text = "Zone";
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
            this.btnLassoAlignment.Location = new System.Drawing.Point(65, 3);
            this.btnLassoAlignment.Name = "btnLassoAlignment";
            this.btnLassoAlignment.Size = new System.Drawing.Size(82, 74);
            this.btnLassoAlignment.TabIndex = 2;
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
            this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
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
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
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
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // verticalLine3
            // 
            this.verticalLine3.Location = new System.Drawing.Point(147, 6);
            this.verticalLine3.Name = "verticalLine3";
            this.verticalLine3.Size = new System.Drawing.Size(7, 85);
            this.verticalLine3.TabIndex = 3;
            this.verticalLine3.TabStop = false;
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
            this.btnSelectionType.Location = new System.Drawing.Point(4, 3);
            this.btnSelectionType.Name = "btnSelectionType";
            this.btnSelectionType.Size = new System.Drawing.Size(60, 74);
            this.btnSelectionType.TabIndex = 1;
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
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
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
            // splitAnchor
            // 
            this.splitAnchor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitAnchor.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitAnchor.Location = new System.Drawing.Point(-1, 0);
            this.splitAnchor.Name = "splitAnchor";
            // 
            // splitAnchor.Panel1
            // 
            this.splitAnchor.Panel1.Controls.Add(this.splitMarks);
            this.splitAnchor.Panel1.Controls.Add(this.btnSelectionType);
            this.splitAnchor.Panel1.Controls.Add(this.grpZone);
            this.splitAnchor.Panel1.Controls.Add(this.verticalLine3);
            this.splitAnchor.Panel1.Controls.Add(this.btnLassoAlignment);
            this.splitAnchor.Panel1.Text = "Panel1";
            // 
            // splitAnchor.Panel2
            // 
            this.splitAnchor.Panel2.Controls.Add(this.btnTest);
            this.splitAnchor.Panel2.Controls.Add(this.grpTest);
            this.splitAnchor.Panel2.Controls.Add(this.verticalLine4);
            this.splitAnchor.Panel2.Controls.Add(this.verticalLine5);
            this.splitAnchor.Panel2.Controls.Add(this.grpResult);
            this.splitAnchor.Panel2.Text = "Panel2";
            this.splitAnchor.Size = new System.Drawing.Size(686, 414);
            this.splitAnchor.SplitterPosition = 297;
            this.splitAnchor.TabIndex = 0;
            this.splitAnchor.Text = "splitContainerControl1";
            // 
            // splitMarks
            // 
            this.splitMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitMarks.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitMarks.Location = new System.Drawing.Point(0, 100);
            this.splitMarks.Name = "splitMarks";
            // 
            // splitMarks.Panel1
            // 
            this.splitMarks.Panel1.Controls.Add(this.grpViewer);
            this.splitMarks.Panel1.Text = "Panel1";
            // 
            // splitMarks.Panel2
            // 
            this.splitMarks.Panel2.Controls.Add(this.lblMoveAll);
            this.splitMarks.Panel2.Controls.Add(this.lstMoveAll);
            this.splitMarks.Panel2.Text = "Panel2";
            this.splitMarks.Size = new System.Drawing.Size(377, 313);
            this.splitMarks.SplitterPosition = 137;
            this.splitMarks.TabIndex = 5;
            this.splitMarks.Text = "splitContainerControl1";
            // 
            // grpViewer
            // 
            this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewer.Controls.Add(this.imgPage);
            this.grpViewer.Location = new System.Drawing.Point(0, -10);
            this.grpViewer.Name = "grpViewer";
            this.grpViewer.Size = new System.Drawing.Size(228, 323);
            this.grpViewer.TabIndex = 4;
            // 
            // lblMoveAll
            // 
            this.lblMoveAll.Location = new System.Drawing.Point(4, 9);
            this.lblMoveAll.Name = "lblMoveAll";
            this.lblMoveAll.Size = new System.Drawing.Size(30, 13);
            this.lblMoveAll.TabIndex = 14;
            this.lblMoveAll.Text = "Move:";
            // 
            // lstMoveAll
            // 
            this.lstMoveAll.Location = new System.Drawing.Point(38, -1);
            this.lstMoveAll.Name = "lstMoveAll";
            this.lstMoveAll.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstMoveAll.Properties.Appearance.Options.UseBackColor = true;
            this.lstMoveAll.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMoveAll.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Current mark"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All marks")});
            this.lstMoveAll.Size = new System.Drawing.Size(115, 60);
            this.lstMoveAll.TabIndex = 13;
            // 
            // btnTest
            // 
            this.btnTest.AllowFocus = false;
            this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
            this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnTest.Location = new System.Drawing.Point(6, 3);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(44, 74);
            this.btnTest.TabIndex = 2;
            this.btnTest.TabStop = false;
            this.btnTest.Tag = "Test";
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grpTest
            // 
            this.grpTest.Appearance.Options.UseTextOptions = true;
            this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpTest.Location = new System.Drawing.Point(6, 80);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(44, 13);
            this.grpTest.TabIndex = 1;
            this.grpTest.Text = "Test";
            // 
            // verticalLine4
            // 
            this.verticalLine4.Location = new System.Drawing.Point(51, 6);
            this.verticalLine4.Name = "verticalLine4";
            this.verticalLine4.Size = new System.Drawing.Size(7, 85);
            this.verticalLine4.TabIndex = 3;
            this.verticalLine4.TabStop = false;
            // 
            // verticalLine5
            // 
            this.verticalLine5.Location = new System.Drawing.Point(-2, 6);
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
            this.grpResult.Controls.Add(this.lblValues);
            this.grpResult.Controls.Add(this.lstValues);
            this.grpResult.Controls.Add(this.txtValue);
            this.grpResult.Controls.Add(this.lblValue);
            this.grpResult.Location = new System.Drawing.Point(0, 90);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(293, 323);
            this.grpResult.TabIndex = 4;
            this.grpResult.Text = "Result";
            // 
            // lblValues
            // 
            this.lblValues.Location = new System.Drawing.Point(10, 49);
            this.lblValues.Name = "lblValues";
            this.lblValues.Size = new System.Drawing.Size(90, 13);
            this.lblValues.TabIndex = 2;
            this.lblValues.Text = "Anchor field value:";
            // 
            // lstValues
            // 
            this.lstValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstValues.EditValue = "";
            this.lstValues.Location = new System.Drawing.Point(6, 71);
            this.lstValues.Name = "lstValues";
            this.lstValues.Properties.ReadOnly = true;
            this.lstValues.Size = new System.Drawing.Size(281, 246);
            this.lstValues.TabIndex = 3;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(90, 19);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(197, 20);
            this.txtValue.TabIndex = 1;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(10, 23);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(65, 13);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Anchor word:";
            // 
            // timerAutoTest
            // 
            this.timerAutoTest.Tick += new System.EventHandler(this.timerAutoTest_Tick);
            // 
            // DrawSelectionSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.splitAnchor);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "DrawSelectionSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anchor Word - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DrawSelectionSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.DrawSelectionSetupDialog_Load);
            this.SizeChanged += new System.EventHandler(this.DrawSelectionSetupDialog_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DrawSelectionSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DrawSelectionSetupDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAnchor.Panel1)).EndInit();
            this.splitAnchor.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAnchor.Panel2)).EndInit();
            this.splitAnchor.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAnchor)).EndInit();
            this.splitAnchor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMarks.Panel1)).EndInit();
            this.splitMarks.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMarks.Panel2)).EndInit();
            this.splitMarks.Panel2.ResumeLayout(false);
            this.splitMarks.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMarks)).EndInit();
            this.splitMarks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
            this.grpViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMoveAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private EvlaNia.Controls.ImageEditor imgPage;
        private DevExpress.XtraEditors.LabelControl grpZone;
        private DevExpress.XtraEditors.DropDownButton btnLassoAlignment;
        private DevExpress.XtraBars.PopupMenu popupMenuLassoAlignment;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopRight;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomRight;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private EvlaNia.Controls.VerticalLine verticalLine3;
        private DevExpress.XtraEditors.DropDownButton btnSelectionType;
        private DevExpress.XtraBars.PopupMenu popupMenuSelectionType;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeLasso;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypePage;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeTop;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeBottom;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraEditors.SplitContainerControl splitAnchor;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private DevExpress.XtraEditors.TextEdit txtValue;
        private DevExpress.XtraEditors.MemoEdit lstValues;
        private DevExpress.XtraEditors.LabelControl grpTest;
        private EvlaNia.Controls.VerticalLine verticalLine4;
        private EvlaNia.Controls.VerticalLine verticalLine5;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private System.Windows.Forms.Timer timerAutoTest;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
        private DevExpress.XtraEditors.LabelControl lblValues;
        private DevExpress.XtraEditors.SplitContainerControl splitMarks;
        private DevExpress.XtraEditors.LabelControl lblMoveAll;
        private DevExpress.XtraEditors.RadioGroup lstMoveAll;
    }
}
