namespace EvlaNia.Actions.ConvertSetPdfProperties {
    partial class ConvertSetPdfPropertiesSetupDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertSetPdfPropertiesSetupDialog));
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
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
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.txtOpenPassword = new DevExpress.XtraEditors.LabelControl();
            this.tipOpenPassword = new DevExpress.XtraEditors.PictureEdit();
            this.lstOpenPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstPermissionPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPermissionPassword = new DevExpress.XtraEditors.LabelControl();
            this.lstPrinting = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPrinting = new DevExpress.XtraEditors.LabelControl();
            this.tipPrinting = new DevExpress.XtraEditors.PictureEdit();
            this.lstDataExtraction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDataExtraction = new DevExpress.XtraEditors.LabelControl();
            this.tipDataExtraction = new DevExpress.XtraEditors.PictureEdit();
            this.lstModification = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblModification = new DevExpress.XtraEditors.LabelControl();
            this.tipModification = new DevExpress.XtraEditors.PictureEdit();
            this.lstInteractivity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblInteractivity = new DevExpress.XtraEditors.LabelControl();
            this.tipInteractivity = new DevExpress.XtraEditors.PictureEdit();
            this.lstAlgorithm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAlgorithm = new DevExpress.XtraEditors.LabelControl();
            this.tipAlgorithm = new DevExpress.XtraEditors.PictureEdit();
            this.tipPermissionPassword = new DevExpress.XtraEditors.PictureEdit();
            this.panelPermissions = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOpenPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOpenPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissionPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPrinting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPrinting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDataExtraction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDataExtraction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstModification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipModification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstInteractivity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInteractivity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlgorithm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAlgorithm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPermissionPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPermissions)).BeginInit();
            this.panelPermissions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(149, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(235, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(119, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(131, 226);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 226);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 10;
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
            this.barManagerPopupMenu.MaxItemId = 3;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(396, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 261);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(396, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 261);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(396, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 261);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(309, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(220, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            this.toolTipController.KeepWhileHovered = true;
            // 
            // txtOpenPassword
            // 
            this.txtOpenPassword.Location = new System.Drawing.Point(12, 41);
            this.txtOpenPassword.Name = "txtOpenPassword";
            this.txtOpenPassword.Size = new System.Drawing.Size(79, 13);
            this.txtOpenPassword.TabIndex = 3;
            this.txtOpenPassword.Text = "Open password:";
            // 
            // tipOpenPassword
            // 
            this.tipOpenPassword.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOpenPassword.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOpenPassword.Location = new System.Drawing.Point(119, 36);
            this.tipOpenPassword.Name = "tipOpenPassword";
            this.tipOpenPassword.Properties.AllowFocused = false;
            this.tipOpenPassword.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOpenPassword.Properties.Appearance.Options.UseBackColor = true;
            this.tipOpenPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOpenPassword.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "This password will be required for recipients to open the documents.\r\nIt also let's you change the default documents' permissions.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipOpenPassword.SuperTip = superToolTip3;
            this.tipOpenPassword.TabIndex = 4;
            this.tipOpenPassword.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lstOpenPassword
            // 
            this.lstOpenPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOpenPassword.Location = new System.Drawing.Point(149, 38);
            this.lstOpenPassword.Name = "lstOpenPassword";
            this.lstOpenPassword.Properties.ActionButtonIndex = 1;
            this.lstOpenPassword.Properties.AutoComplete = false;
            editorButtonImageOptions1.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem4.Text = "Show password";
            superToolTip4.Items.Add(toolTipItem4);
            this.lstOpenPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstOpenPassword.Properties.DropDownRows = 15;
            this.lstOpenPassword.Size = new System.Drawing.Size(235, 20);
            this.lstOpenPassword.TabIndex = 5;
            this.lstOpenPassword.SelectedIndexChanged += new System.EventHandler(this.lstOpenPassword_SelectedIndexChanged);
            this.lstOpenPassword.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstOpenPassword_ButtonPressed);
            this.lstOpenPassword.EditValueChanged += new System.EventHandler(this.lstOpenPassword_EditValueChanged);
            this.lstOpenPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lstOpenPassword_EditValueChanging);
            this.lstOpenPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstOpenPassword_MouseUp);
            // 
            // lstPermissionPassword
            // 
            this.lstPermissionPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPermissionPassword.Location = new System.Drawing.Point(149, 64);
            this.lstPermissionPassword.Name = "lstPermissionPassword";
            this.lstPermissionPassword.Properties.ActionButtonIndex = 1;
            this.lstPermissionPassword.Properties.AutoComplete = false;
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem5.Text = "Show password";
            superToolTip5.Items.Add(toolTipItem5);
            this.lstPermissionPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPermissionPassword.Properties.DropDownRows = 15;
            this.lstPermissionPassword.Size = new System.Drawing.Size(235, 20);
            this.lstPermissionPassword.TabIndex = 8;
            this.lstPermissionPassword.SelectedIndexChanged += new System.EventHandler(this.lstPermissionPassword_SelectedIndexChanged);
            this.lstPermissionPassword.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstPermissionPassword_ButtonPressed);
            this.lstPermissionPassword.EditValueChanged += new System.EventHandler(this.lstPermissionPassword_EditValueChanged);
            this.lstPermissionPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lstPermissionPassword_EditValueChanging);
            this.lstPermissionPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstPermissionPassword_MouseUp);
            // 
            // lblPermissionPassword
            // 
            this.lblPermissionPassword.Location = new System.Drawing.Point(12, 67);
            this.lblPermissionPassword.Name = "lblPermissionPassword";
            this.lblPermissionPassword.Size = new System.Drawing.Size(103, 13);
            this.lblPermissionPassword.TabIndex = 6;
            this.lblPermissionPassword.Text = "Permission password:";
            // 
            // lstPrinting
            // 
            this.lstPrinting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPrinting.Location = new System.Drawing.Point(179, 4);
            this.lstPrinting.Name = "lstPrinting";
            this.lstPrinting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPrinting.Properties.DropDownRows = 15;
            this.lstPrinting.Properties.Items.AddRange(new object[] {
            "Not allowed",
            "Low resolution",
            "High resolution"});
            this.lstPrinting.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstPrinting.Size = new System.Drawing.Size(205, 20);
            this.lstPrinting.TabIndex = 2;
            // 
            // lblPrinting
            // 
            this.lblPrinting.Location = new System.Drawing.Point(42, 7);
            this.lblPrinting.Name = "lblPrinting";
            this.lblPrinting.Size = new System.Drawing.Size(40, 13);
            this.lblPrinting.TabIndex = 0;
            this.lblPrinting.Text = "Printing:";
            // 
            // tipPrinting
            // 
            this.tipPrinting.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPrinting.Location = new System.Drawing.Point(149, 2);
            this.tipPrinting.Name = "tipPrinting";
            this.tipPrinting.Properties.AllowFocused = false;
            this.tipPrinting.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPrinting.Properties.Appearance.Options.UseBackColor = true;
            this.tipPrinting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPrinting.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = "Not allowed: Prohibit document printing.\r\n\r\nLow resolution: Prohibit document printing at the highest quality level.\r\n\r\nHigh resolution: Permit document printing at the highest quality level.";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipPrinting.SuperTip = superToolTip7;
            this.tipPrinting.TabIndex = 1;
            this.tipPrinting.ToolTipController = this.toolTipController;
            // 
            // lstDataExtraction
            // 
            this.lstDataExtraction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDataExtraction.Location = new System.Drawing.Point(179, 30);
            this.lstDataExtraction.Name = "lstDataExtraction";
            this.lstDataExtraction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDataExtraction.Properties.DropDownRows = 15;
            this.lstDataExtraction.Properties.Items.AddRange(new object[] {
            "Not allowed",
            "Accessibility",
            "Allowed"});
            this.lstDataExtraction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDataExtraction.Size = new System.Drawing.Size(205, 20);
            this.lstDataExtraction.TabIndex = 5;
            // 
            // lblDataExtraction
            // 
            this.lblDataExtraction.Location = new System.Drawing.Point(42, 33);
            this.lblDataExtraction.Name = "lblDataExtraction";
            this.lblDataExtraction.Size = new System.Drawing.Size(79, 13);
            this.lblDataExtraction.TabIndex = 3;
            this.lblDataExtraction.Text = "Data extraction:";
            // 
            // tipDataExtraction
            // 
            this.tipDataExtraction.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDataExtraction.Location = new System.Drawing.Point(149, 28);
            this.tipDataExtraction.Name = "tipDataExtraction";
            this.tipDataExtraction.Properties.AllowFocused = false;
            this.tipDataExtraction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDataExtraction.Properties.Appearance.Options.UseBackColor = true;
            this.tipDataExtraction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDataExtraction.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = resources.GetString("toolTipItem8.Text");
            superToolTip8.Items.Add(toolTipItem8);
            this.tipDataExtraction.SuperTip = superToolTip8;
            this.tipDataExtraction.TabIndex = 4;
            this.tipDataExtraction.ToolTipController = this.toolTipController;
            // 
            // lstModification
            // 
            this.lstModification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstModification.Location = new System.Drawing.Point(179, 56);
            this.lstModification.Name = "lstModification";
            this.lstModification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstModification.Properties.DropDownRows = 15;
            this.lstModification.Properties.Items.AddRange(new object[] {
            "Not allowed",
            "Document assembling",
            "Allowed"});
            this.lstModification.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstModification.Size = new System.Drawing.Size(205, 20);
            this.lstModification.TabIndex = 8;
            // 
            // lblModification
            // 
            this.lblModification.Location = new System.Drawing.Point(42, 59);
            this.lblModification.Name = "lblModification";
            this.lblModification.Size = new System.Drawing.Size(61, 13);
            this.lblModification.TabIndex = 6;
            this.lblModification.Text = "Modification:";
            // 
            // tipModification
            // 
            this.tipModification.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipModification.Location = new System.Drawing.Point(149, 54);
            this.tipModification.Name = "tipModification";
            this.tipModification.Properties.AllowFocused = false;
            this.tipModification.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipModification.Properties.Appearance.Options.UseBackColor = true;
            this.tipModification.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipModification.Size = new System.Drawing.Size(24, 24);
            this.tipModification.TabIndex = 7;
            this.tipModification.ToolTipController = this.toolTipController;
            // 
            // lstInteractivity
            // 
            this.lstInteractivity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInteractivity.Location = new System.Drawing.Point(179, 82);
            this.lstInteractivity.Name = "lstInteractivity";
            this.lstInteractivity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstInteractivity.Properties.DropDownRows = 15;
            this.lstInteractivity.Properties.Items.AddRange(new object[] {
            "Not allowed",
            "Form filling and signing",
            "Allowed"});
            this.lstInteractivity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstInteractivity.Size = new System.Drawing.Size(205, 20);
            this.lstInteractivity.TabIndex = 11;
            // 
            // lblInteractivity
            // 
            this.lblInteractivity.Location = new System.Drawing.Point(42, 85);
            this.lblInteractivity.Name = "lblInteractivity";
            this.lblInteractivity.Size = new System.Drawing.Size(63, 13);
            this.lblInteractivity.TabIndex = 9;
            this.lblInteractivity.Text = "Interactivity:";
            // 
            // tipInteractivity
            // 
            this.tipInteractivity.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipInteractivity.Location = new System.Drawing.Point(149, 80);
            this.tipInteractivity.Name = "tipInteractivity";
            this.tipInteractivity.Properties.AllowFocused = false;
            this.tipInteractivity.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipInteractivity.Properties.Appearance.Options.UseBackColor = true;
            this.tipInteractivity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipInteractivity.Size = new System.Drawing.Size(24, 24);
            toolTipItem9.Text = resources.GetString("toolTipItem9.Text");
            superToolTip9.Items.Add(toolTipItem9);
            this.tipInteractivity.SuperTip = superToolTip9;
            this.tipInteractivity.TabIndex = 10;
            this.tipInteractivity.ToolTipController = this.toolTipController;
            // 
            // lstAlgorithm
            // 
            this.lstAlgorithm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAlgorithm.Location = new System.Drawing.Point(179, 108);
            this.lstAlgorithm.Name = "lstAlgorithm";
            this.lstAlgorithm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAlgorithm.Properties.DropDownRows = 15;
            this.lstAlgorithm.Properties.Items.AddRange(new object[] {
            "128-bit RC4",
            "128-bit AES",
            "256-bit AES"});
            this.lstAlgorithm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstAlgorithm.Size = new System.Drawing.Size(205, 20);
            this.lstAlgorithm.TabIndex = 14;
            // 
            // lblAlgorithm
            // 
            this.lblAlgorithm.Location = new System.Drawing.Point(42, 111);
            this.lblAlgorithm.Name = "lblAlgorithm";
            this.lblAlgorithm.Size = new System.Drawing.Size(49, 13);
            this.lblAlgorithm.TabIndex = 12;
            this.lblAlgorithm.Text = "Algorithm:";
            // 
            // tipAlgorithm
            // 
            this.tipAlgorithm.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipAlgorithm.Location = new System.Drawing.Point(149, 106);
            this.tipAlgorithm.Name = "tipAlgorithm";
            this.tipAlgorithm.Properties.AllowFocused = false;
            this.tipAlgorithm.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAlgorithm.Properties.Appearance.Options.UseBackColor = true;
            this.tipAlgorithm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAlgorithm.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "128-bit RC4: Acrobat 5.0 and later\r\n128-bit AES: Acrobat 7.0 and later\r\n256-bit AES: Acrobat 9.0 and later";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipAlgorithm.SuperTip = superToolTip10;
            this.tipAlgorithm.TabIndex = 13;
            this.tipAlgorithm.ToolTipController = this.toolTipController;
            // 
            // tipPermissionPassword
            // 
            this.tipPermissionPassword.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPermissionPassword.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPermissionPassword.Location = new System.Drawing.Point(119, 62);
            this.tipPermissionPassword.Name = "tipPermissionPassword";
            this.tipPermissionPassword.Properties.AllowFocused = false;
            this.tipPermissionPassword.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPermissionPassword.Properties.Appearance.Options.UseBackColor = true;
            this.tipPermissionPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPermissionPassword.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipPermissionPassword.SuperTip = superToolTip2;
            this.tipPermissionPassword.TabIndex = 7;
            this.tipPermissionPassword.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // panelPermissions
            // 
            this.panelPermissions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPermissions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPermissions.Controls.Add(this.lstPrinting);
            this.panelPermissions.Controls.Add(this.lstAlgorithm);
            this.panelPermissions.Controls.Add(this.lblAlgorithm);
            this.panelPermissions.Controls.Add(this.tipPrinting);
            this.panelPermissions.Controls.Add(this.tipAlgorithm);
            this.panelPermissions.Controls.Add(this.lblPrinting);
            this.panelPermissions.Controls.Add(this.tipDataExtraction);
            this.panelPermissions.Controls.Add(this.lstInteractivity);
            this.panelPermissions.Controls.Add(this.lblDataExtraction);
            this.panelPermissions.Controls.Add(this.lblInteractivity);
            this.panelPermissions.Controls.Add(this.lstDataExtraction);
            this.panelPermissions.Controls.Add(this.tipInteractivity);
            this.panelPermissions.Controls.Add(this.tipModification);
            this.panelPermissions.Controls.Add(this.lstModification);
            this.panelPermissions.Controls.Add(this.lblModification);
            this.panelPermissions.Enabled = false;
            this.panelPermissions.Location = new System.Drawing.Point(0, 86);
            this.panelPermissions.Name = "panelPermissions";
            this.panelPermissions.Size = new System.Drawing.Size(396, 131);
            this.panelPermissions.TabIndex = 9;
            // 
            // ConvertSetPdfPropertiesSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(396, 261);
            this.Controls.Add(this.tipPermissionPassword);
            this.Controls.Add(this.lstPermissionPassword);
            this.Controls.Add(this.lblPermissionPassword);
            this.Controls.Add(this.lstOpenPassword);
            this.Controls.Add(this.tipOpenPassword);
            this.Controls.Add(this.txtOpenPassword);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelPermissions);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertSetPdfPropertiesSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set PDF Properties - Setup";
            this.Load += new System.EventHandler(this.ConvertSetPdfPropertiesSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOpenPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOpenPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissionPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPrinting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPrinting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDataExtraction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDataExtraction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstModification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipModification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstInteractivity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInteractivity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlgorithm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAlgorithm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPermissionPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPermissions)).EndInit();
            this.panelPermissions.ResumeLayout(false);
            this.panelPermissions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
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
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.LabelControl txtOpenPassword;
        private DevExpress.XtraEditors.PictureEdit tipOpenPassword;
        private DevExpress.XtraEditors.ComboBoxEdit lstPermissionPassword;
        private DevExpress.XtraEditors.LabelControl lblPermissionPassword;
        private DevExpress.XtraEditors.ComboBoxEdit lstOpenPassword;
        private DevExpress.XtraEditors.ComboBoxEdit lstAlgorithm;
        private DevExpress.XtraEditors.LabelControl lblAlgorithm;
        private DevExpress.XtraEditors.PictureEdit tipAlgorithm;
        private DevExpress.XtraEditors.ComboBoxEdit lstInteractivity;
        private DevExpress.XtraEditors.LabelControl lblInteractivity;
        private DevExpress.XtraEditors.PictureEdit tipInteractivity;
        private DevExpress.XtraEditors.ComboBoxEdit lstModification;
        private DevExpress.XtraEditors.LabelControl lblModification;
        private DevExpress.XtraEditors.PictureEdit tipModification;
        private DevExpress.XtraEditors.ComboBoxEdit lstDataExtraction;
        private DevExpress.XtraEditors.LabelControl lblDataExtraction;
        private DevExpress.XtraEditors.PictureEdit tipDataExtraction;
        private DevExpress.XtraEditors.ComboBoxEdit lstPrinting;
        private DevExpress.XtraEditors.LabelControl lblPrinting;
        private DevExpress.XtraEditors.PictureEdit tipPrinting;
        private DevExpress.XtraEditors.PictureEdit tipPermissionPassword;
        private DevExpress.XtraEditors.PanelControl panelPermissions;
    }
}
