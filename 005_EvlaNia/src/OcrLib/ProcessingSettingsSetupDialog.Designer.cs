namespace EvlaNia.OcrLib
{
    using System;

    partial class ProcessingSettingsSetupDialog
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
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessingSettingsSetupDialog));
            DevExpress.Utils.ToolTipTitleItem superTip_ToolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            this.grpImageProcessing = new System.Windows.Forms.GroupBox();
            this.tipDeskew = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.chkDeskew = new DevExpress.XtraEditors.CheckEdit();
            this.tipInvertPage = new DevExpress.XtraEditors.PictureEdit();
            this.tipInvertText = new DevExpress.XtraEditors.PictureEdit();
            this.chkInvertPage = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvertText = new DevExpress.XtraEditors.CheckEdit();
            this.lstRotate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipRotate = new DevExpress.XtraEditors.PictureEdit();
            this.lblRotate = new DevExpress.XtraEditors.LabelControl();
            this.grpOcrProcessing = new System.Windows.Forms.GroupBox();
            this.chkSectionPage = new DevExpress.XtraEditors.CheckEdit();
            this.chkRejectRubbish = new DevExpress.XtraEditors.CheckEdit();
            this.tipOcrB = new DevExpress.XtraEditors.PictureEdit();
            this.tipMergeBreakChars = new DevExpress.XtraEditors.PictureEdit();
            this.chkOcrB = new DevExpress.XtraEditors.CheckEdit();
            this.chkMergeBreakChars = new DevExpress.XtraEditors.CheckEdit();
            this.lstSpeed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipSpeed = new DevExpress.XtraEditors.PictureEdit();
            this.lblSpeed = new DevExpress.XtraEditors.LabelControl();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.grpImageProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDeskew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInvertPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInvertText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvertPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvertText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRotate.Properties)).BeginInit();
            this.grpOcrProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSectionPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRejectRubbish.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOcrB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMergeBreakChars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOcrB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMergeBreakChars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // grpImageProcessing
            // 
            this.grpImageProcessing.Controls.Add(this.tipDeskew);
            this.grpImageProcessing.Controls.Add(this.chkDeskew);
            this.grpImageProcessing.Controls.Add(this.tipInvertPage);
            this.grpImageProcessing.Controls.Add(this.tipInvertText);
            this.grpImageProcessing.Controls.Add(this.chkInvertPage);
            this.grpImageProcessing.Controls.Add(this.chkInvertText);
            this.grpImageProcessing.Controls.Add(this.lstRotate);
            this.grpImageProcessing.Controls.Add(this.tipRotate);
            this.grpImageProcessing.Controls.Add(this.lblRotate);
            this.grpImageProcessing.Location = new System.Drawing.Point(12, 5);
            this.grpImageProcessing.Name = "grpImageProcessing";
            this.grpImageProcessing.Size = new System.Drawing.Size(400, 100);
            this.grpImageProcessing.TabIndex = 0;
            this.grpImageProcessing.TabStop = false;
            this.grpImageProcessing.Text = "Image Processing";
            // 
            // tipDeskew
            // 
            this.tipDeskew.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDeskew.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDeskew.Location = new System.Drawing.Point(205, 15);
            this.tipDeskew.Name = "tipDeskew";
            this.tipDeskew.Properties.AllowFocused = false;
            this.tipDeskew.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDeskew.Properties.Appearance.Options.UseBackColor = true;
            this.tipDeskew.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDeskew.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Deskew the image before OCR extraction";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDeskew.SuperTip = superToolTip1;
            this.tipDeskew.TabIndex = 3;
            this.tipDeskew.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // chkDeskew
            // 
            this.chkDeskew.Location = new System.Drawing.Point(234, 17);
            this.chkDeskew.Name = "chkDeskew";
            this.chkDeskew.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDeskew.Properties.Caption = "Deskew";
            this.chkDeskew.Size = new System.Drawing.Size(97, 19);
            this.chkDeskew.TabIndex = 4;
            // 
            // tipInvertPage
            // 
            this.tipInvertPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipInvertPage.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipInvertPage.Location = new System.Drawing.Point(205, 67);
            this.tipInvertPage.Name = "tipInvertPage";
            this.tipInvertPage.Properties.AllowFocused = false;
            this.tipInvertPage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipInvertPage.Properties.Appearance.Options.UseBackColor = true;
            this.tipInvertPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipInvertPage.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Inverts the whole selection before sending it to the OCR engine.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipInvertPage.SuperTip = superToolTip2;
            this.tipInvertPage.TabIndex = 7;
            this.tipInvertPage.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipInvertText
            // 
            this.tipInvertText.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipInvertText.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipInvertText.Location = new System.Drawing.Point(205, 41);
            this.tipInvertText.Name = "tipInvertText";
            this.tipInvertText.Properties.AllowFocused = false;
            this.tipInvertText.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipInvertText.Properties.Appearance.Options.UseBackColor = true;
            this.tipInvertText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipInvertText.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Automatically detects inverted text objects in the selection (white text on dark" +
    " background) and inverts them before sending the selection to the OCR engine.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipInvertText.SuperTip = superToolTip3;
            this.tipInvertText.TabIndex = 5;
            this.tipInvertText.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkInvertPage
            // 
            this.chkInvertPage.Location = new System.Drawing.Point(234, 69);
            this.chkInvertPage.Name = "chkInvertPage";
            this.chkInvertPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkInvertPage.Properties.Caption = "Invert whole selection";
            this.chkInvertPage.Size = new System.Drawing.Size(140, 19);
            this.chkInvertPage.TabIndex = 8;
            // 
            // chkInvertText
            // 
            this.chkInvertText.Location = new System.Drawing.Point(234, 43);
            this.chkInvertText.Name = "chkInvertText";
            this.chkInvertText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkInvertText.Properties.Caption = "Automatically invert text";
            this.chkInvertText.Size = new System.Drawing.Size(155, 19);
            this.chkInvertText.TabIndex = 6;
            // 
            // lstRotate
            // 
            this.lstRotate.EditValue = "Automatic";
            this.lstRotate.Location = new System.Drawing.Point(100, 17);
            this.lstRotate.Name = "lstRotate";
            this.lstRotate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstRotate.Properties.DropDownRows = 15;
            this.lstRotate.Properties.Items.AddRange(new object[] {
            "Off",
            "Automatic",
            "90° right",
            "180°",
            "90° left"});
            this.lstRotate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstRotate.Size = new System.Drawing.Size(85, 20);
            this.lstRotate.TabIndex = 2;
            // 
            // tipRotate
            // 
            this.tipRotate.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipRotate.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipRotate.Location = new System.Drawing.Point(70, 15);
            this.tipRotate.Name = "tipRotate";
            this.tipRotate.Properties.AllowFocused = false;
            this.tipRotate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipRotate.Properties.Appearance.Options.UseBackColor = true;
            this.tipRotate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipRotate.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "The selection will be rotated as specified before OCR processing.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipRotate.SuperTip = superToolTip4;
            this.tipRotate.TabIndex = 1;
            this.tipRotate.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblRotate
            // 
            this.lblRotate.Location = new System.Drawing.Point(13, 20);
            this.lblRotate.Name = "lblRotate";
            this.lblRotate.Size = new System.Drawing.Size(37, 13);
            this.lblRotate.TabIndex = 0;
            this.lblRotate.Text = "Rotate:";
            // 
            // grpOcrProcessing
            // 
            this.grpOcrProcessing.Controls.Add(this.chkSectionPage);
            this.grpOcrProcessing.Controls.Add(this.chkRejectRubbish);
            this.grpOcrProcessing.Controls.Add(this.tipOcrB);
            this.grpOcrProcessing.Controls.Add(this.tipMergeBreakChars);
            this.grpOcrProcessing.Controls.Add(this.chkOcrB);
            this.grpOcrProcessing.Controls.Add(this.chkMergeBreakChars);
            this.grpOcrProcessing.Controls.Add(this.lstSpeed);
            this.grpOcrProcessing.Controls.Add(this.tipSpeed);
            this.grpOcrProcessing.Controls.Add(this.lblSpeed);
            this.grpOcrProcessing.Location = new System.Drawing.Point(12, 106);
            this.grpOcrProcessing.Name = "grpOcrProcessing";
            this.grpOcrProcessing.Size = new System.Drawing.Size(400, 126);
            this.grpOcrProcessing.TabIndex = 1;
            this.grpOcrProcessing.TabStop = false;
            this.grpOcrProcessing.Text = "OCR Processing";
            // 
            // chkSectionPage
            // 
            this.chkSectionPage.Location = new System.Drawing.Point(234, 95);
            this.chkSectionPage.Name = "chkSectionPage";
            this.chkSectionPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSectionPage.Properties.Caption = "Section selection";
            this.chkSectionPage.Size = new System.Drawing.Size(116, 19);
            this.chkSectionPage.TabIndex = 8;
            // 
            // chkRejectRubbish
            // 
            this.chkRejectRubbish.Location = new System.Drawing.Point(234, 17);
            this.chkRejectRubbish.Name = "chkRejectRubbish";
            this.chkRejectRubbish.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRejectRubbish.Properties.Caption = "Reject lines of rubbish";
            this.chkRejectRubbish.Size = new System.Drawing.Size(140, 19);
            this.chkRejectRubbish.TabIndex = 3;
            // 
            // tipOcrB
            // 
            this.tipOcrB.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOcrB.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOcrB.Location = new System.Drawing.Point(205, 67);
            this.tipOcrB.Name = "tipOcrB";
            this.tipOcrB.Properties.AllowFocused = false;
            this.tipOcrB.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOcrB.Properties.Appearance.Options.UseBackColor = true;
            this.tipOcrB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOcrB.Size = new System.Drawing.Size(24, 24);
            superTip_ToolTipTitleItem.Appearance.Image = global::EvlaNia.Properties.Resources.OcrB;
            superTip_ToolTipTitleItem.Appearance.Options.UseImage = true;
            superTip_ToolTipTitleItem.ImageOptions.Image = global::EvlaNia.Properties.Resources.OcrB;
            toolTipItem5.Text = resources.GetString("toolTipItem4.Text");
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.Items.Add(superTip_ToolTipTitleItem);
            this.tipOcrB.SuperTip = superToolTip5;
            this.tipOcrB.TabIndex = 6;
            this.tipOcrB.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMergeBreakChars
            // 
            this.tipMergeBreakChars.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMergeBreakChars.Location = new System.Drawing.Point(205, 41);
            this.tipMergeBreakChars.Name = "tipMergeBreakChars";
            this.tipMergeBreakChars.Properties.AllowFocused = false;
            this.tipMergeBreakChars.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMergeBreakChars.Properties.Appearance.Options.UseBackColor = true;
            this.tipMergeBreakChars.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMergeBreakChars.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = resources.GetString("toolTipItem5.Text");
            superToolTip6.Items.Add(toolTipItem6);
            this.tipMergeBreakChars.SuperTip = superToolTip6;
            this.tipMergeBreakChars.TabIndex = 4;
            this.tipMergeBreakChars.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkOcrB
            // 
            this.chkOcrB.Location = new System.Drawing.Point(234, 69);
            this.chkOcrB.Name = "chkOcrB";
            this.chkOcrB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOcrB.Properties.Caption = "OCR-B font";
            this.chkOcrB.Size = new System.Drawing.Size(97, 19);
            this.chkOcrB.TabIndex = 7;
            // 
            // chkMergeBreakChars
            // 
            this.chkMergeBreakChars.Location = new System.Drawing.Point(234, 43);
            this.chkMergeBreakChars.Name = "chkMergeBreakChars";
            this.chkMergeBreakChars.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkMergeBreakChars.Properties.Caption = "Merge / break characters";
            this.chkMergeBreakChars.Size = new System.Drawing.Size(155, 19);
            this.chkMergeBreakChars.TabIndex = 5;
            // 
            // lstSpeed
            // 
            this.lstSpeed.EditValue = "Medium";
            this.lstSpeed.Location = new System.Drawing.Point(100, 17);
            this.lstSpeed.Name = "lstSpeed";
            this.lstSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSpeed.Properties.DropDownRows = 15;
            this.lstSpeed.Properties.Items.AddRange(new object[] {
            "Slow",
            "Medium",
            "Fast",
            "Express"});
            this.lstSpeed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSpeed.Size = new System.Drawing.Size(85, 20);
            this.lstSpeed.TabIndex = 2;
            // 
            // tipSpeed
            // 
            this.tipSpeed.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipSpeed.Location = new System.Drawing.Point(70, 15);
            this.tipSpeed.Name = "tipSpeed";
            this.tipSpeed.Properties.AllowFocused = false;
            this.tipSpeed.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSpeed.Properties.Appearance.Options.UseBackColor = true;
            this.tipSpeed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSpeed.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = "The speed option indicates how exhaustive the OCR process should be looking for " +
    "improvements.\r\nThere is a small loss in accuracy from slower to faster speed opt" +
    "ions.";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipSpeed.SuperTip = superToolTip7;
            this.tipSpeed.TabIndex = 1;
            this.tipSpeed.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(13, 20);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(34, 13);
            this.lblSpeed.TabIndex = 0;
            this.lblSpeed.Text = "Speed:";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 241);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 2;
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
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
            this.barManagerPopupMenu.MaxItemId = 11;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(424, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 276);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(424, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 276);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(424, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 276);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 241);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(248, 241);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(159, 241);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ProcessingSettingsSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 276);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpOcrProcessing);
            this.Controls.Add(this.grpImageProcessing);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessingSettingsSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Processing Options - Setup";
            this.Load += new System.EventHandler(this.ProcessingSettingsSetupDialog_Load);
            this.grpImageProcessing.ResumeLayout(false);
            this.grpImageProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDeskew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInvertPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInvertText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvertPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvertText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRotate.Properties)).EndInit();
            this.grpOcrProcessing.ResumeLayout(false);
            this.grpOcrProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSectionPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRejectRubbish.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOcrB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMergeBreakChars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOcrB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMergeBreakChars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grpImageProcessing;
        private DevExpress.XtraEditors.ComboBoxEdit lstRotate;
        private DevExpress.XtraEditors.PictureEdit tipRotate;
        private DevExpress.XtraEditors.LabelControl lblRotate;
        private DevExpress.XtraEditors.PictureEdit tipInvertPage;
        private DevExpress.XtraEditors.PictureEdit tipInvertText;
        private DevExpress.XtraEditors.CheckEdit chkInvertPage;
        private DevExpress.XtraEditors.CheckEdit chkInvertText;
        private System.Windows.Forms.GroupBox grpOcrProcessing;
        private DevExpress.XtraEditors.PictureEdit tipOcrB;
        private DevExpress.XtraEditors.PictureEdit tipMergeBreakChars;
        private DevExpress.XtraEditors.CheckEdit chkOcrB;
        private DevExpress.XtraEditors.CheckEdit chkMergeBreakChars;
        private DevExpress.XtraEditors.ComboBoxEdit lstSpeed;
        private DevExpress.XtraEditors.PictureEdit tipSpeed;
        private DevExpress.XtraEditors.LabelControl lblSpeed;
        private DevExpress.XtraEditors.CheckEdit chkSectionPage;
        private DevExpress.XtraEditors.CheckEdit chkRejectRubbish;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.PictureEdit tipDeskew;
        private DevExpress.XtraEditors.CheckEdit chkDeskew;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
