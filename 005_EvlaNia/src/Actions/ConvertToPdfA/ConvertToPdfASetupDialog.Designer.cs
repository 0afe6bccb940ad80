namespace EvlaNia.Actions.ConvertToPdfA {
  partial class ConvertToPdfASetupDialog {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
      this.lblDescription = new DevExpress.XtraEditors.LabelControl();
      this.txtDescription = new DevExpress.XtraEditors.TextEdit();
      this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
      this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
      this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
      this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
      this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
      this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
      this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      this.chkLog = new DevExpress.XtraEditors.CheckEdit();
      this.lstFormat = new DevExpress.XtraEditors.ComboBoxEdit();
      this.chkLinearize = new DevExpress.XtraEditors.CheckEdit();
      this.tipLinearize = new DevExpress.XtraEditors.PictureEdit();
      this.chkAllowUpgrade = new DevExpress.XtraEditors.CheckEdit();
      this.chkAllowDowngrade = new DevExpress.XtraEditors.CheckEdit();
      this.chkConvertAlways = new DevExpress.XtraEditors.CheckEdit();
      this.chkErrorIfVisualDiff = new DevExpress.XtraEditors.CheckEdit();
      this.lblSignatureTimeStampUrl = new DevExpress.XtraEditors.LabelControl();
      this.txtSignatureTimeStampUrl = new DevExpress.XtraEditors.TextEdit();
      this.tipSignatureTimeStampUrl = new DevExpress.XtraEditors.PictureEdit();
      this.btnTest = new DevExpress.XtraEditors.SimpleButton();
      this.txtCertificatePassword = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtCertificateFileName = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblSignatureName = new DevExpress.XtraEditors.LabelControl();
      this.txtSignatureName = new DevExpress.XtraEditors.TextEdit();
      this.tipSignatureName = new DevExpress.XtraEditors.PictureEdit();
      this.lblServerUrl = new DevExpress.XtraEditors.LabelControl();
      this.txtServerUrl = new DevExpress.XtraEditors.TextEdit();
      this.tipServerUrl = new DevExpress.XtraEditors.PictureEdit();
      this.lblServerCertificate = new DevExpress.XtraEditors.LabelControl();
      this.txtServerCertificate = new DevExpress.XtraEditors.TextEdit();
      this.tipServerCertificate = new DevExpress.XtraEditors.PictureEdit();
      this.lblCertificatePassword = new DevExpress.XtraEditors.LabelControl();
      this.tipCertificatePassword = new DevExpress.XtraEditors.PictureEdit();
      this.lblCertificateFileName = new DevExpress.XtraEditors.LabelControl();
      this.tipCertificateFileName = new DevExpress.XtraEditors.PictureEdit();
      this.lblProfile = new DevExpress.XtraEditors.LabelControl();
      this.txtProfile = new DevExpress.XtraEditors.TextEdit();
      this.tipProfile = new DevExpress.XtraEditors.PictureEdit();
      this.lblIdentity = new DevExpress.XtraEditors.LabelControl();
      this.txtIdentity = new DevExpress.XtraEditors.TextEdit();
      this.tipIdentity = new DevExpress.XtraEditors.PictureEdit();
      this.btnNetworkFolders = new DevExpress.XtraEditors.SimpleButton();
      this.chkSign = new DevExpress.XtraEditors.CheckEdit();
      this.panelSign = new DevExpress.XtraEditors.PanelControl();
      this.txtReason = new DevExpress.XtraEditors.TextEdit();
      this.lblReason = new DevExpress.XtraEditors.LabelControl();
      this.grpSign = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      this.chkFlattenSignatures = new DevExpress.XtraEditors.CheckEdit();
      this.lstError = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblErrors = new DevExpress.XtraEditors.LabelControl();
      this.lstProcessing = new DevExpress.XtraEditors.RadioGroup();
      this.panelConvert = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstFormat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLinearize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipLinearize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowUpgrade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowDowngrade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkConvertAlways.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkErrorIfVisualDiff.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSignatureTimeStampUrl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipSignatureTimeStampUrl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCertificatePassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCertificateFileName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSignatureName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipSignatureName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServerUrl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipServerUrl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServerCertificate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipServerCertificate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipCertificatePassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipCertificateFileName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProfile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipProfile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtIdentity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipIdentity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSign.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelSign)).BeginInit();
      this.panelSign.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpSign)).BeginInit();
      this.grpSign.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkFlattenSignatures.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstError.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstProcessing.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelConvert)).BeginInit();
      this.panelConvert.SuspendLayout();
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
      this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDescription.Location = new System.Drawing.Point(113, 12);
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new System.Drawing.Size(489, 20);
      this.txtDescription.TabIndex = 2;
      // 
      // tipDescription
      // 
      this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDescription.Location = new System.Drawing.Point(83, 10);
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
      this.btnHelp.Location = new System.Drawing.Point(341, 428);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(75, 23);
      this.btnHelp.TabIndex = 19;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(527, 428);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 21;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(434, 428);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 20;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnSettings
      // 
      this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
      this.btnSettings.DropDownControl = this.popupMenuSettings;
      this.btnSettings.Location = new System.Drawing.Point(12, 428);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size(75, 23);
      this.btnSettings.TabIndex = 16;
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
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new System.Drawing.Size(614, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 463);
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new System.Drawing.Size(614, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 463);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(614, 0);
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 463);
      // 
      // toolTipController
      // 
      this.toolTipController.AutoPopDelay = 20000;
      // 
      // chkLog
      // 
      this.chkLog.Location = new System.Drawing.Point(48, 27);
      this.chkLog.Name = "chkLog";
      this.chkLog.Properties.Caption = "Log";
      this.chkLog.Size = new System.Drawing.Size(44, 19);
      this.chkLog.TabIndex = 10;
      this.chkLog.Visible = false;
      this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
      // 
      // lstFormat
      // 
      this.lstFormat.Enabled = false;
      this.lstFormat.Location = new System.Drawing.Point(113, 64);
      this.lstFormat.Name = "lstFormat";
      this.lstFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstFormat.Properties.Items.AddRange(new object[] {
            "PDF/A-1a",
            "PDF/A-1b",
            "PDF/A-2a",
            "PDF/A-2b",
            "PDF/A-2u",
            "PDF/A-3a",
            "PDF/A-3b",
            "PDF/A-3u"});
      this.lstFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstFormat.Size = new System.Drawing.Size(119, 20);
      this.lstFormat.TabIndex = 4;
      // 
      // chkLinearize
      // 
      this.chkLinearize.Location = new System.Drawing.Point(112, 1);
      this.chkLinearize.Name = "chkLinearize";
      this.chkLinearize.Properties.Caption = "Linearize";
      this.chkLinearize.Size = new System.Drawing.Size(74, 19);
      this.chkLinearize.TabIndex = 6;
      // 
      // tipLinearize
      // 
      this.tipLinearize.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipLinearize.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipLinearize.Location = new System.Drawing.Point(83, -1);
      this.tipLinearize.Name = "tipLinearize";
      this.tipLinearize.Properties.AllowFocused = false;
      this.tipLinearize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipLinearize.Properties.Appearance.Options.UseBackColor = true;
      this.tipLinearize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipLinearize.Size = new System.Drawing.Size(24, 24);
      toolTipItem12.Text = "Applies linearization. When a PDF file has been linearized a display application " +
    "can start displaying the first page almost as soon as it has downloaded the firs" +
    "t page data. ";
      superToolTip12.Items.Add(toolTipItem12);
      this.tipLinearize.SuperTip = superToolTip12;
      this.tipLinearize.TabIndex = 5;
      this.tipLinearize.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // chkAllowUpgrade
      // 
      this.chkAllowUpgrade.Location = new System.Drawing.Point(341, 1);
      this.chkAllowUpgrade.Name = "chkAllowUpgrade";
      this.chkAllowUpgrade.Properties.Caption = "Allow upgrade";
      this.chkAllowUpgrade.Size = new System.Drawing.Size(100, 19);
      this.chkAllowUpgrade.TabIndex = 8;
      // 
      // chkAllowDowngrade
      // 
      this.chkAllowDowngrade.Location = new System.Drawing.Point(479, 1);
      this.chkAllowDowngrade.Name = "chkAllowDowngrade";
      this.chkAllowDowngrade.Properties.Caption = "Allow downgrade";
      this.chkAllowDowngrade.Size = new System.Drawing.Size(117, 19);
      this.chkAllowDowngrade.TabIndex = 9;
      // 
      // chkConvertAlways
      // 
      this.chkConvertAlways.Location = new System.Drawing.Point(212, 1);
      this.chkConvertAlways.Name = "chkConvertAlways";
      this.chkConvertAlways.Properties.Caption = "Convert always";
      this.chkConvertAlways.Size = new System.Drawing.Size(100, 19);
      this.chkConvertAlways.TabIndex = 7;
      // 
      // chkErrorIfVisualDiff
      // 
      this.chkErrorIfVisualDiff.Location = new System.Drawing.Point(112, 27);
      this.chkErrorIfVisualDiff.Name = "chkErrorIfVisualDiff";
      this.chkErrorIfVisualDiff.Properties.Caption = "Error if visual difference";
      this.chkErrorIfVisualDiff.Size = new System.Drawing.Size(195, 19);
      this.chkErrorIfVisualDiff.TabIndex = 11;
      // 
      // lblSignatureTimeStampUrl
      // 
      this.lblSignatureTimeStampUrl.Location = new System.Drawing.Point(43, 33);
      this.lblSignatureTimeStampUrl.Name = "lblSignatureTimeStampUrl";
      this.lblSignatureTimeStampUrl.Size = new System.Drawing.Size(120, 13);
      this.lblSignatureTimeStampUrl.TabIndex = 4;
      this.lblSignatureTimeStampUrl.Text = "Signature time stamp url:";
      // 
      // txtSignatureTimeStampUrl
      // 
      this.txtSignatureTimeStampUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSignatureTimeStampUrl.Location = new System.Drawing.Point(182, 30);
      this.txtSignatureTimeStampUrl.Name = "txtSignatureTimeStampUrl";
      this.txtSignatureTimeStampUrl.Size = new System.Drawing.Size(341, 20);
      this.txtSignatureTimeStampUrl.TabIndex = 5;
      // 
      // tipSignatureTimeStampUrl
      // 
      this.tipSignatureTimeStampUrl.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipSignatureTimeStampUrl.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipSignatureTimeStampUrl.Location = new System.Drawing.Point(13, 28);
      this.tipSignatureTimeStampUrl.Name = "tipSignatureTimeStampUrl";
      this.tipSignatureTimeStampUrl.Properties.AllowFocused = false;
      this.tipSignatureTimeStampUrl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipSignatureTimeStampUrl.Properties.Appearance.Options.UseBackColor = true;
      this.tipSignatureTimeStampUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipSignatureTimeStampUrl.Size = new System.Drawing.Size(24, 24);
      toolTipItem2.Text = "Optional - Enter your Time Stamp URL";
      superToolTip2.Items.Add(toolTipItem2);
      this.tipSignatureTimeStampUrl.SuperTip = superToolTip2;
      this.tipSignatureTimeStampUrl.TabIndex = 3;
      this.tipSignatureTimeStampUrl.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // btnTest
      // 
      this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnTest.Location = new System.Drawing.Point(252, 428);
      this.btnTest.Name = "btnTest";
      this.btnTest.Size = new System.Drawing.Size(75, 23);
      this.btnTest.TabIndex = 18;
      this.btnTest.Text = "Test";
      this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
      // 
      // txtCertificatePassword
      // 
      this.txtCertificatePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificatePassword.Location = new System.Drawing.Point(182, 186);
      this.txtCertificatePassword.Name = "txtCertificatePassword";
      editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
      toolTipItem3.Text = "Show password";
      superToolTip3.Items.Add(toolTipItem3);
      this.txtCertificatePassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
      this.txtCertificatePassword.Properties.DropDownRows = 15;
      this.txtCertificatePassword.Properties.PasswordChar = '#';
      this.txtCertificatePassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCertificatePassword_Properties_ButtonPressed);
      this.txtCertificatePassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtCertificatePassword_Properties_MouseUp);
      this.txtCertificatePassword.Size = new System.Drawing.Size(341, 20);
      this.txtCertificatePassword.TabIndex = 23;
      this.txtCertificatePassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCertificatePassword_EditValueChanging);
      // 
      // txtCertificateFileName
      // 
      this.txtCertificateFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificateFileName.Location = new System.Drawing.Point(182, 160);
      this.txtCertificateFileName.Name = "txtCertificateFileName";
      toolTipItem4.Text = "Browse";
      superToolTip4.Items.Add(toolTipItem4);
      this.txtCertificateFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default)});
      this.txtCertificateFileName.Properties.DropDownRows = 15;
      this.txtCertificateFileName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.txtCertificateFileName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCertificateFileName_Properties_ButtonClick);
      this.txtCertificateFileName.Size = new System.Drawing.Size(341, 20);
      this.txtCertificateFileName.TabIndex = 20;
      // 
      // lblSignatureName
      // 
      this.lblSignatureName.Location = new System.Drawing.Point(43, 7);
      this.lblSignatureName.Name = "lblSignatureName";
      this.lblSignatureName.Size = new System.Drawing.Size(79, 13);
      this.lblSignatureName.TabIndex = 1;
      this.lblSignatureName.Text = "Signature name:";
      // 
      // txtSignatureName
      // 
      this.txtSignatureName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSignatureName.Location = new System.Drawing.Point(182, 4);
      this.txtSignatureName.Name = "txtSignatureName";
      this.txtSignatureName.Size = new System.Drawing.Size(341, 20);
      this.txtSignatureName.TabIndex = 2;
      // 
      // tipSignatureName
      // 
      this.tipSignatureName.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipSignatureName.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipSignatureName.Location = new System.Drawing.Point(13, 2);
      this.tipSignatureName.Name = "tipSignatureName";
      this.tipSignatureName.Properties.AllowFocused = false;
      this.tipSignatureName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipSignatureName.Properties.Appearance.Options.UseBackColor = true;
      this.tipSignatureName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipSignatureName.Size = new System.Drawing.Size(24, 24);
      toolTipItem5.Text = "The Signature name corresponds to the common name (CN) of the subject. In the Win" +
    "dows’ certificate store this corresponds to “Issued to”.";
      superToolTip5.Items.Add(toolTipItem5);
      this.tipSignatureName.SuperTip = superToolTip5;
      this.tipSignatureName.TabIndex = 0;
      this.tipSignatureName.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblServerUrl
      // 
      this.lblServerUrl.Location = new System.Drawing.Point(43, 59);
      this.lblServerUrl.Name = "lblServerUrl";
      this.lblServerUrl.Size = new System.Drawing.Size(17, 13);
      this.lblServerUrl.TabIndex = 7;
      this.lblServerUrl.Text = "Url:";
      // 
      // txtServerUrl
      // 
      this.txtServerUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtServerUrl.Location = new System.Drawing.Point(182, 56);
      this.txtServerUrl.Name = "txtServerUrl";
      this.txtServerUrl.Size = new System.Drawing.Size(341, 20);
      this.txtServerUrl.TabIndex = 8;
      // 
      // tipServerUrl
      // 
      this.tipServerUrl.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipServerUrl.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipServerUrl.Location = new System.Drawing.Point(13, 54);
      this.tipServerUrl.Name = "tipServerUrl";
      this.tipServerUrl.Properties.AllowFocused = false;
      this.tipServerUrl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipServerUrl.Properties.Appearance.Options.UseBackColor = true;
      this.tipServerUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipServerUrl.Size = new System.Drawing.Size(24, 24);
      toolTipItem6.Text = "The digital signing provider\'s URL to the service endpoint.";
      superToolTip6.Items.Add(toolTipItem6);
      this.tipServerUrl.SuperTip = superToolTip6;
      this.tipServerUrl.TabIndex = 6;
      this.tipServerUrl.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblServerCertificate
      // 
      this.lblServerCertificate.Location = new System.Drawing.Point(43, 85);
      this.lblServerCertificate.Name = "lblServerCertificate";
      this.lblServerCertificate.Size = new System.Drawing.Size(106, 13);
      this.lblServerCertificate.TabIndex = 10;
      this.lblServerCertificate.Text = "SSL server certificate:";
      // 
      // txtServerCertificate
      // 
      this.txtServerCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtServerCertificate.Location = new System.Drawing.Point(182, 82);
      this.txtServerCertificate.Name = "txtServerCertificate";
      this.txtServerCertificate.Size = new System.Drawing.Size(341, 20);
      this.txtServerCertificate.TabIndex = 11;
      // 
      // tipServerCertificate
      // 
      this.tipServerCertificate.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipServerCertificate.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipServerCertificate.Location = new System.Drawing.Point(13, 80);
      this.tipServerCertificate.Name = "tipServerCertificate";
      this.tipServerCertificate.Properties.AllowFocused = false;
      this.tipServerCertificate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipServerCertificate.Properties.Appearance.Options.UseBackColor = true;
      this.tipServerCertificate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipServerCertificate.Size = new System.Drawing.Size(24, 24);
      toolTipItem10.Text = "If you have downloaded your server certificate from Docusign, browse to your cert" +
    "ificate in PKCS#12 Format (.p12, .pfx) or enter the SHA-1 thumbprint of the cert" +
    "ificate.\r\n";
      superToolTip10.Items.Add(toolTipItem10);
      this.tipServerCertificate.SuperTip = superToolTip10;
      this.tipServerCertificate.TabIndex = 9;
      this.tipServerCertificate.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblCertificatePassword
      // 
      this.lblCertificatePassword.Location = new System.Drawing.Point(43, 189);
      this.lblCertificatePassword.Name = "lblCertificatePassword";
      this.lblCertificatePassword.Size = new System.Drawing.Size(103, 13);
      this.lblCertificatePassword.TabIndex = 22;
      this.lblCertificatePassword.Text = "Certificate password:";
      // 
      // tipCertificatePassword
      // 
      this.tipCertificatePassword.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipCertificatePassword.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipCertificatePassword.Location = new System.Drawing.Point(13, 184);
      this.tipCertificatePassword.Name = "tipCertificatePassword";
      this.tipCertificatePassword.Properties.AllowFocused = false;
      this.tipCertificatePassword.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipCertificatePassword.Properties.Appearance.Options.UseBackColor = true;
      this.tipCertificatePassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipCertificatePassword.Size = new System.Drawing.Size(24, 24);
      toolTipItem7.Text = " Set the password to decrypt the private key of the SSL client certificate.";
      superToolTip7.Items.Add(toolTipItem7);
      this.tipCertificatePassword.SuperTip = superToolTip7;
      this.tipCertificatePassword.TabIndex = 21;
      this.tipCertificatePassword.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblCertificateFileName
      // 
      this.lblCertificateFileName.Location = new System.Drawing.Point(43, 163);
      this.lblCertificateFileName.Name = "lblCertificateFileName";
      this.lblCertificateFileName.Size = new System.Drawing.Size(100, 13);
      this.lblCertificateFileName.TabIndex = 19;
      this.lblCertificateFileName.Text = "Certificate file name:";
      // 
      // tipCertificateFileName
      // 
      this.tipCertificateFileName.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipCertificateFileName.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipCertificateFileName.Location = new System.Drawing.Point(13, 158);
      this.tipCertificateFileName.Name = "tipCertificateFileName";
      this.tipCertificateFileName.Properties.AllowFocused = false;
      this.tipCertificateFileName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipCertificateFileName.Properties.Appearance.Options.UseBackColor = true;
      this.tipCertificateFileName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipCertificateFileName.Size = new System.Drawing.Size(24, 24);
      toolTipItem8.Text = "Browse to your SSL client certificate in PKCS#12 Format (.p12, .pfx).\r\nThe file m" +
    "ust contain the certificate itself, all certificates of the trust chain and the" +
    " private key.";
      superToolTip8.Items.Add(toolTipItem8);
      this.tipCertificateFileName.SuperTip = superToolTip8;
      this.tipCertificateFileName.TabIndex = 18;
      this.tipCertificateFileName.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblProfile
      // 
      this.lblProfile.Location = new System.Drawing.Point(43, 137);
      this.lblProfile.Name = "lblProfile";
      this.lblProfile.Size = new System.Drawing.Size(56, 13);
      this.lblProfile.TabIndex = 16;
      this.lblProfile.Text = "DSS profile:";
      // 
      // txtProfile
      // 
      this.txtProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtProfile.Location = new System.Drawing.Point(182, 134);
      this.txtProfile.Name = "txtProfile";
      this.txtProfile.Size = new System.Drawing.Size(341, 20);
      this.txtProfile.TabIndex = 17;
      // 
      // tipProfile
      // 
      this.tipProfile.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipProfile.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipProfile.Location = new System.Drawing.Point(13, 132);
      this.tipProfile.Name = "tipProfile";
      this.tipProfile.Properties.AllowFocused = false;
      this.tipProfile.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipProfile.Properties.Appearance.Options.UseBackColor = true;
      this.tipProfile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipProfile.Size = new System.Drawing.Size(24, 24);
      toolTipItem9.Text = "Enter your Digital Signing Service\'s profile.";
      superToolTip9.Items.Add(toolTipItem9);
      this.tipProfile.SuperTip = superToolTip9;
      this.tipProfile.TabIndex = 15;
      this.tipProfile.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblIdentity
      // 
      this.lblIdentity.Location = new System.Drawing.Point(43, 111);
      this.lblIdentity.Name = "lblIdentity";
      this.lblIdentity.Size = new System.Drawing.Size(42, 13);
      this.lblIdentity.TabIndex = 13;
      this.lblIdentity.Text = "Identity:";
      // 
      // txtIdentity
      // 
      this.txtIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtIdentity.Location = new System.Drawing.Point(182, 108);
      this.txtIdentity.Name = "txtIdentity";
      this.txtIdentity.Size = new System.Drawing.Size(341, 20);
      this.txtIdentity.TabIndex = 14;
      // 
      // tipIdentity
      // 
      this.tipIdentity.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipIdentity.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipIdentity.Location = new System.Drawing.Point(13, 106);
      this.tipIdentity.Name = "tipIdentity";
      this.tipIdentity.Properties.AllowFocused = false;
      this.tipIdentity.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipIdentity.Properties.Appearance.Options.UseBackColor = true;
      this.tipIdentity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipIdentity.Size = new System.Drawing.Size(24, 24);
      toolTipItem11.Text = "The identity of your signing certificate. Example: My Company:Signing Cert 1";
      superToolTip11.Items.Add(toolTipItem11);
      this.tipIdentity.SuperTip = superToolTip11;
      this.tipIdentity.TabIndex = 12;
      this.tipIdentity.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // btnNetworkFolders
      // 
      this.btnNetworkFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNetworkFolders.Location = new System.Drawing.Point(138, 428);
      this.btnNetworkFolders.Name = "btnNetworkFolders";
      this.btnNetworkFolders.Size = new System.Drawing.Size(100, 23);
      this.btnNetworkFolders.TabIndex = 17;
      this.btnNetworkFolders.Text = "Network Folders";
      this.btnNetworkFolders.Click += new System.EventHandler(this.btnNetworkFolders_Click);
      // 
      // chkSign
      // 
      this.chkSign.Location = new System.Drawing.Point(11, 19);
      this.chkSign.Name = "chkSign";
      this.chkSign.Properties.Caption = "Sign";
      this.chkSign.Size = new System.Drawing.Size(44, 19);
      this.chkSign.TabIndex = 12;
      this.chkSign.CheckedChanged += new System.EventHandler(this.chkSign_CheckedChanged);
      // 
      // panelSign
      // 
      this.panelSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelSign.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelSign.Controls.Add(this.txtReason);
      this.panelSign.Controls.Add(this.lblReason);
      this.panelSign.Controls.Add(this.tipSignatureName);
      this.panelSign.Controls.Add(this.lblSignatureTimeStampUrl);
      this.panelSign.Controls.Add(this.tipIdentity);
      this.panelSign.Controls.Add(this.txtSignatureTimeStampUrl);
      this.panelSign.Controls.Add(this.txtIdentity);
      this.panelSign.Controls.Add(this.tipSignatureTimeStampUrl);
      this.panelSign.Controls.Add(this.lblIdentity);
      this.panelSign.Controls.Add(this.tipProfile);
      this.panelSign.Controls.Add(this.txtCertificatePassword);
      this.panelSign.Controls.Add(this.txtProfile);
      this.panelSign.Controls.Add(this.txtCertificateFileName);
      this.panelSign.Controls.Add(this.lblProfile);
      this.panelSign.Controls.Add(this.lblSignatureName);
      this.panelSign.Controls.Add(this.tipCertificateFileName);
      this.panelSign.Controls.Add(this.txtSignatureName);
      this.panelSign.Controls.Add(this.lblCertificateFileName);
      this.panelSign.Controls.Add(this.tipCertificatePassword);
      this.panelSign.Controls.Add(this.lblServerUrl);
      this.panelSign.Controls.Add(this.lblCertificatePassword);
      this.panelSign.Controls.Add(this.txtServerUrl);
      this.panelSign.Controls.Add(this.tipServerCertificate);
      this.panelSign.Controls.Add(this.tipServerUrl);
      this.panelSign.Controls.Add(this.txtServerCertificate);
      this.panelSign.Controls.Add(this.lblServerCertificate);
      this.panelSign.Enabled = false;
      this.panelSign.Location = new System.Drawing.Point(58, 15);
      this.panelSign.Name = "panelSign";
      this.panelSign.Size = new System.Drawing.Size(530, 235);
      this.panelSign.TabIndex = 13;
      // 
      // txtReason
      // 
      this.txtReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtReason.Location = new System.Drawing.Point(182, 212);
      this.txtReason.Name = "txtReason";
      this.txtReason.Size = new System.Drawing.Size(341, 20);
      this.txtReason.TabIndex = 25;
      // 
      // lblReason
      // 
      this.lblReason.Location = new System.Drawing.Point(43, 215);
      this.lblReason.Name = "lblReason";
      this.lblReason.Size = new System.Drawing.Size(40, 13);
      this.lblReason.TabIndex = 24;
      this.lblReason.Text = "Reason:";
      // 
      // grpSign
      // 
      this.grpSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpSign.Controls.Add(this.chkSign);
      this.grpSign.Controls.Add(this.panelSign);
      this.grpSign.Location = new System.Drawing.Point(12, 71);
      this.grpSign.Name = "grpSign";
      this.grpSign.Size = new System.Drawing.Size(590, 256);
      this.grpSign.TabIndex = 15;
      // 
      // chkFlattenSignatures
      // 
      this.chkFlattenSignatures.Location = new System.Drawing.Point(341, 27);
      this.chkFlattenSignatures.Name = "chkFlattenSignatures";
      this.chkFlattenSignatures.Properties.Caption = "Flatten signatures";
      this.chkFlattenSignatures.Size = new System.Drawing.Size(117, 19);
      this.chkFlattenSignatures.TabIndex = 12;
      // 
      // lstError
      // 
      this.lstError.Location = new System.Drawing.Point(113, 53);
      this.lstError.Name = "lstError";
      this.lstError.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstError.Properties.Items.AddRange(new object[] {
            "Send to errors tab",
            "Skip"});
      this.lstError.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstError.Size = new System.Drawing.Size(119, 20);
      this.lstError.TabIndex = 14;
      // 
      // lblErrors
      // 
      this.lblErrors.Location = new System.Drawing.Point(12, 56);
      this.lblErrors.Name = "lblErrors";
      this.lblErrors.Size = new System.Drawing.Size(78, 13);
      this.lblErrors.TabIndex = 13;
      this.lblErrors.Text = "PDF with errors:";
      // 
      // lstProcessing
      // 
      this.lstProcessing.Location = new System.Drawing.Point(7, 31);
      this.lstProcessing.Name = "lstProcessing";
      this.lstProcessing.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.lstProcessing.Properties.Appearance.Options.UseBackColor = true;
      this.lstProcessing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.lstProcessing.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Detect PDF compliance"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Convert to:")});
      this.lstProcessing.Size = new System.Drawing.Size(148, 60);
      this.lstProcessing.TabIndex = 3;
      this.lstProcessing.SelectedIndexChanged += new System.EventHandler(this.lstProcessing_SelectedIndexChanged);
      // 
      // panelConvert
      // 
      this.panelConvert.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelConvert.Controls.Add(this.lstError);
      this.panelConvert.Controls.Add(this.grpSign);
      this.panelConvert.Controls.Add(this.lblErrors);
      this.panelConvert.Controls.Add(this.chkLog);
      this.panelConvert.Controls.Add(this.chkFlattenSignatures);
      this.panelConvert.Controls.Add(this.chkLinearize);
      this.panelConvert.Controls.Add(this.tipLinearize);
      this.panelConvert.Controls.Add(this.chkErrorIfVisualDiff);
      this.panelConvert.Controls.Add(this.chkAllowUpgrade);
      this.panelConvert.Controls.Add(this.chkConvertAlways);
      this.panelConvert.Controls.Add(this.chkAllowDowngrade);
      this.panelConvert.Enabled = false;
      this.panelConvert.Location = new System.Drawing.Point(0, 89);
      this.panelConvert.Name = "panelConvert";
      this.panelConvert.Size = new System.Drawing.Size(614, 333);
      this.panelConvert.TabIndex = 5;
      // 
      // ConvertToPdfASetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(614, 463);
      this.Controls.Add(this.btnNetworkFolders);
      this.Controls.Add(this.btnTest);
      this.Controls.Add(this.lstFormat);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.txtDescription);
      this.Controls.Add(this.tipDescription);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnSettings);
      this.Controls.Add(this.lstProcessing);
      this.Controls.Add(this.panelConvert);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConvertToPdfASetupDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = " ";
      this.Load += new System.EventHandler(this.ConvertToPdfASetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstFormat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLinearize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipLinearize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowUpgrade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowDowngrade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkConvertAlways.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkErrorIfVisualDiff.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSignatureTimeStampUrl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipSignatureTimeStampUrl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCertificatePassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCertificateFileName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSignatureName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipSignatureName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServerUrl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipServerUrl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServerCertificate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipServerCertificate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipCertificatePassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipCertificateFileName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProfile.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipProfile.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtIdentity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipIdentity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSign.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelSign)).EndInit();
      this.panelSign.ResumeLayout(false);
      this.panelSign.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpSign)).EndInit();
      this.grpSign.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chkFlattenSignatures.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstError.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstProcessing.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelConvert)).EndInit();
      this.panelConvert.ResumeLayout(false);
      this.panelConvert.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private DevExpress.XtraBars.PopupMenu popupMenuSettings;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraEditors.CheckEdit chkLog;
    private DevExpress.XtraEditors.ComboBoxEdit lstFormat;
    private DevExpress.XtraEditors.PictureEdit tipLinearize;
    private DevExpress.XtraEditors.CheckEdit chkLinearize;
    private DevExpress.XtraEditors.CheckEdit chkAllowDowngrade;
    private DevExpress.XtraEditors.CheckEdit chkAllowUpgrade;
    private DevExpress.XtraEditors.CheckEdit chkConvertAlways;
    private DevExpress.XtraEditors.CheckEdit chkErrorIfVisualDiff;
    private DevExpress.XtraEditors.PanelControl panelSign;
    private DevExpress.XtraEditors.CheckEdit chkSign;
    private DevExpress.XtraEditors.LabelControl lblSignatureTimeStampUrl;
    private DevExpress.XtraEditors.TextEdit txtSignatureTimeStampUrl;
    private DevExpress.XtraEditors.PictureEdit tipSignatureTimeStampUrl;
    private DevExpress.XtraEditors.SimpleButton btnTest;
    private DevExpress.XtraEditors.ComboBoxEdit txtCertificatePassword;
    private DevExpress.XtraEditors.ComboBoxEdit txtCertificateFileName;
    private DevExpress.XtraEditors.LabelControl lblSignatureName;
    private DevExpress.XtraEditors.TextEdit txtSignatureName;
    private DevExpress.XtraEditors.PictureEdit tipSignatureName;
    private DevExpress.XtraEditors.LabelControl lblServerUrl;
    private DevExpress.XtraEditors.TextEdit txtServerUrl;
    private DevExpress.XtraEditors.PictureEdit tipServerUrl;
    private DevExpress.XtraEditors.LabelControl lblServerCertificate;
    private DevExpress.XtraEditors.TextEdit txtServerCertificate;
    private DevExpress.XtraEditors.PictureEdit tipServerCertificate;
    private DevExpress.XtraEditors.LabelControl lblCertificatePassword;
    private DevExpress.XtraEditors.PictureEdit tipCertificatePassword;
    private DevExpress.XtraEditors.LabelControl lblCertificateFileName;
    private DevExpress.XtraEditors.PictureEdit tipCertificateFileName;
    private DevExpress.XtraEditors.LabelControl lblProfile;
    private DevExpress.XtraEditors.TextEdit txtProfile;
    private DevExpress.XtraEditors.PictureEdit tipProfile;
    private DevExpress.XtraEditors.LabelControl lblIdentity;
    private DevExpress.XtraEditors.TextEdit txtIdentity;
    private DevExpress.XtraEditors.PictureEdit tipIdentity;
    private DevExpress.XtraEditors.SimpleButton btnNetworkFolders;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSign;
    private DevExpress.XtraEditors.CheckEdit chkFlattenSignatures;
    private DevExpress.XtraEditors.TextEdit txtReason;
    private DevExpress.XtraEditors.LabelControl lblReason;
    private DevExpress.XtraEditors.ComboBoxEdit lstError;
    private DevExpress.XtraEditors.LabelControl lblErrors;
    private DevExpress.XtraEditors.RadioGroup lstProcessing;
    private DevExpress.XtraEditors.PanelControl panelConvert;
  }
}
