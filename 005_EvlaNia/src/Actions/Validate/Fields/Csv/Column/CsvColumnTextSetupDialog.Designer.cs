namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    partial class CsvColumnTextSetupDialog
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.lblLabel = new DevExpress.XtraEditors.LabelControl();
            this.chkRequired = new DevExpress.XtraEditors.CheckEdit();
            this.txtLabel = new DevExpress.XtraEditors.TextEdit();
            this.panelSettings = new DevExpress.XtraEditors.GroupControl();
            this.chkAlignRight = new DevExpress.XtraEditors.CheckEdit();
            this.tipBlacklist = new DevExpress.XtraEditors.PictureEdit();
            this.btnBlacklist = new DevExpress.XtraEditors.SimpleButton();
            this.chkBlacklist = new DevExpress.XtraEditors.CheckEdit();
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
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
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
            this.lblView = new DevExpress.XtraEditors.LabelControl();
            this.lstView = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlignRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point(12, 15);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 13);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "Label:";
            // 
            // chkRequired
            // 
            this.chkRequired.Location = new System.Drawing.Point(71, 64);
            this.chkRequired.Name = "chkRequired";
            this.chkRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRequired.Properties.Caption = "Required";
            this.chkRequired.Size = new System.Drawing.Size(141, 19);
            this.chkRequired.TabIndex = 4;
            // 
            // txtLabel
            // 
            this.txtLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel.Location = new System.Drawing.Point(72, 12);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(282, 20);
            this.txtLabel.TabIndex = 1;
            // 
            // panelSettings
            // 
            this.panelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSettings.Appearance.Options.UseBackColor = true;
            this.panelSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSettings.Controls.Add(this.chkAlignRight);
            this.panelSettings.Controls.Add(this.tipBlacklist);
            this.panelSettings.Controls.Add(this.btnBlacklist);
            this.panelSettings.Controls.Add(this.chkBlacklist);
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
            this.panelSettings.Location = new System.Drawing.Point(2, 87);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(358, 266);
            this.panelSettings.TabIndex = 5;
            // 
            // chkAlignRight
            // 
            this.chkAlignRight.Location = new System.Drawing.Point(70, 159);
            this.chkAlignRight.Name = "chkAlignRight";
            this.chkAlignRight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAlignRight.Properties.Caption = "Align right";
            this.chkAlignRight.Size = new System.Drawing.Size(141, 19);
            this.chkAlignRight.TabIndex = 21;
            // 
            // tipBlacklist
            // 
            this.tipBlacklist.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipBlacklist.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipBlacklist.Location = new System.Drawing.Point(40, 209);
            this.tipBlacklist.Name = "tipBlacklist";
            this.tipBlacklist.Properties.AllowFocused = false;
            this.tipBlacklist.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBlacklist.Properties.Appearance.Options.UseBackColor = true;
            this.tipBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBlacklist.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Create a list of values that are not allowed. For example to reject own VAT number(s) when processing incoming invoices.";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipBlacklist.SuperTip = superToolTip1;
            this.tipBlacklist.TabIndex = 16;
            // 
            // btnBlacklist
            // 
            this.btnBlacklist.Enabled = false;
            this.btnBlacklist.Location = new System.Drawing.Point(189, 209);
            this.btnBlacklist.Name = "btnBlacklist";
            this.btnBlacklist.Size = new System.Drawing.Size(75, 23);
            this.btnBlacklist.TabIndex = 18;
            this.btnBlacklist.Text = "Setup";
            this.btnBlacklist.Click += new System.EventHandler(this.btnBlacklist_Click);
            // 
            // chkBlacklist
            // 
            this.chkBlacklist.Location = new System.Drawing.Point(69, 211);
            this.chkBlacklist.Name = "chkBlacklist";
            this.chkBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkBlacklist.Properties.Caption = "Use blacklist";
            this.chkBlacklist.Size = new System.Drawing.Size(125, 19);
            this.chkBlacklist.TabIndex = 17;
            this.chkBlacklist.CheckedChanged += new System.EventHandler(this.chkBlacklist_CheckedChanged);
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
            this.lstDefaultTool.Size = new System.Drawing.Size(163, 20);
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
            this.chkCheckIfNotBlank.Location = new System.Drawing.Point(69, 107);
            this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
            this.chkCheckIfNotBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
            this.chkCheckIfNotBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfNotBlank.TabIndex = 7;
            // 
            // lstTextType
            // 
            this.lstTextType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTextType.Location = new System.Drawing.Point(70, 185);
            this.lstTextType.Name = "lstTextType";
            toolTipItem2.Text = "Setup";
            superToolTip2.Items.Add(toolTipItem2);
            this.lstTextType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTextType.Properties.DropDownRows = 15;
            this.lstTextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTextType.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTextType_Properties_ButtonClick);
            this.lstTextType.Size = new System.Drawing.Size(282, 20);
            this.lstTextType.TabIndex = 15;
            this.lstTextType.SelectedIndexChanged += new System.EventHandler(this.lstTextType_SelectedIndexChanged);
            // 
            // lblTextType
            // 
            this.lblTextType.Location = new System.Drawing.Point(10, 188);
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
            this.chkUppercase.Location = new System.Drawing.Point(69, 133);
            this.chkUppercase.Name = "chkUppercase";
            this.chkUppercase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkUppercase.Properties.Caption = "Uppercase";
            this.chkUppercase.Size = new System.Drawing.Size(141, 19);
            this.chkUppercase.TabIndex = 11;
            // 
            // lblCursor
            // 
            this.lblCursor.Location = new System.Drawing.Point(10, 240);
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size(36, 13);
            this.lblCursor.TabIndex = 19;
            this.lblCursor.Text = "Cursor:";
            // 
            // chkCheckIfBlank
            // 
            this.chkCheckIfBlank.Location = new System.Drawing.Point(69, 81);
            this.chkCheckIfBlank.Name = "chkCheckIfBlank";
            this.chkCheckIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfBlank.Properties.Caption = "Check if blank";
            this.chkCheckIfBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfBlank.TabIndex = 6;
            // 
            // lstCursor
            // 
            this.lstCursor.EditValue = "Preselect all";
            this.lstCursor.Location = new System.Drawing.Point(70, 237);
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
            this.lstCursor.TabIndex = 20;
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
            this.btnTestExtractText.Visible = false;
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
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(101, 356);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 356);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 6;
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
            this.barManagerPopupMenu.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(366, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 391);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(366, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 391);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(366, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 391);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(279, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(190, 356);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblView
            // 
            this.lblView.Location = new System.Drawing.Point(12, 41);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(26, 13);
            this.lblView.TabIndex = 2;
            this.lblView.Text = "View:";
            // 
            // lstView
            // 
            this.lstView.EditValue = "Input";
            this.lstView.Location = new System.Drawing.Point(72, 38);
            this.lstView.Name = "lstView";
            this.lstView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstView.Properties.DropDownRows = 15;
            this.lstView.Properties.Items.AddRange(new object[] {
            "Input",
            "Input (manual navigation)",
            "Read only"});
            this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstView.Size = new System.Drawing.Size(282, 20);
            this.lstView.TabIndex = 3;
            this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
            // 
            // CsvColumnTextSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(366, 391);
            this.Controls.Add(this.lblView);
            this.Controls.Add(this.lstView);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.chkRequired);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CsvColumnTextSetupDialog";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text Column - Setup";
            this.Load += new System.EventHandler(this.CsvColumnTextSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlignRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblLabel;
        private DevExpress.XtraEditors.CheckEdit chkRequired;
        private DevExpress.XtraEditors.TextEdit txtLabel;
        private DevExpress.XtraEditors.GroupControl panelSettings;
        private DevExpress.XtraEditors.PictureEdit tipBlacklist;
        private DevExpress.XtraEditors.SimpleButton btnBlacklist;
        private DevExpress.XtraEditors.CheckEdit chkBlacklist;
        private DevExpress.XtraEditors.ComboBoxEdit lstDefaultTool;
        private DevExpress.XtraEditors.LabelControl lblDefaultTool;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfNotBlank;
        private DevExpress.XtraEditors.ComboBoxEdit lstTextType;
        private DevExpress.XtraEditors.LabelControl lblTextType;
        private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
        private DevExpress.XtraEditors.CheckEdit chkUppercase;
        private DevExpress.XtraEditors.LabelControl lblCursor;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfBlank;
        private DevExpress.XtraEditors.ComboBoxEdit lstCursor;
        private DevExpress.XtraEditors.SimpleButton btnExtractText;
        private DevExpress.XtraEditors.SimpleButton btnTestExtractText;
        private DevExpress.XtraEditors.CheckEdit chkExtractText;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.CheckEdit chkAlignRight;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraEditors.LabelControl lblView;
        private DevExpress.XtraEditors.ComboBoxEdit lstView;
    }
}
