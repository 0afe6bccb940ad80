namespace EvlaNia.Actions.ExportToSap {
    partial class ExportToSapSetupDialog {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToSapSetupDialog));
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
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenuDocumentType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tipLanguage = new DevExpress.XtraEditors.PictureEdit();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.txtSapServer = new DevExpress.XtraEditors.TextEdit();
            this.lstLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSAPServer = new DevExpress.XtraEditors.LabelControl();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.lblSystemNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
            this.lblGatewayHost = new DevExpress.XtraEditors.LabelControl();
            this.txtSystemNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblGatewayService = new DevExpress.XtraEditors.LabelControl();
            this.lblClientNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtGatewayService = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtClientNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtGatewayHost = new DevExpress.XtraEditors.TextEdit();
            this.tipGatewayHost = new DevExpress.XtraEditors.PictureEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.tipSapServer = new DevExpress.XtraEditors.PictureEdit();
            this.lblArchivingScenario = new DevExpress.XtraEditors.LabelControl();
            this.tipDocumentClass = new DevExpress.XtraEditors.PictureEdit();
            this.lblContentRepositoryId = new DevExpress.XtraEditors.LabelControl();
            this.lstDocumentClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDocumentClass = new DevExpress.XtraEditors.LabelControl();
            this.lstFileSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileSource = new DevExpress.XtraEditors.LabelControl();
            this.txtDocumentType = new EvlaNia.Controls.Formula();
            this.tipCheckInternalBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.tipCheckExternalBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.tipLateBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.tipEarlyBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.tipEarlyWorkflow = new DevExpress.XtraEditors.PictureEdit();
            this.chkInternalBarcode = new DevExpress.XtraEditors.CheckEdit();
            this.chkExternalBarcode = new DevExpress.XtraEditors.CheckEdit();
            this.lstLateBarcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDocumentType = new DevExpress.XtraEditors.PictureEdit();
            this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
            this.lblBarcodeLate = new DevExpress.XtraEditors.LabelControl();
            this.lstEarlyBarcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBarcodeEarly = new DevExpress.XtraEditors.LabelControl();
            this.radArchivingScenario = new DevExpress.XtraEditors.RadioGroup();
            this.grpSapServer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpArchiving = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.grpContentRepsoitory = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lstRepository = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCertificate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSapServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSystemNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipGatewayHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSapServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckExternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLateBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyWorkflow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLateBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEarlyBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radArchivingScenario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSapServer)).BeginInit();
            this.grpSapServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpArchiving)).BeginInit();
            this.grpArchiving.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpContentRepsoitory)).BeginInit();
            this.grpContentRepsoitory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstRepository.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 532);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 4;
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
            this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 567);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 567);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 567);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 532);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(508, 532);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(419, 532);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // popupMenuDocumentType
            // 
            this.popupMenuDocumentType.Manager = this.barManagerPopupMenu;
            this.popupMenuDocumentType.Name = "popupMenuDocumentType";
            // 
            // tipLanguage
            // 
            this.tipLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tipLanguage.EditValue = ((object)(resources.GetObject("tipLanguage.EditValue")));
            this.tipLanguage.Location = new System.Drawing.Point(546, 70);
            this.tipLanguage.Name = "tipLanguage";
            this.tipLanguage.Properties.AllowFocused = false;
            this.tipLanguage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLanguage.Properties.Appearance.Options.UseBackColor = true;
            this.tipLanguage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLanguage.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "EN, DE, FR, IT,... Language used for SAP error messages";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipLanguage.SuperTip = superToolTip1;
            this.tipLanguage.TabIndex = 17;
            this.tipLanguage.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkLog
            // 
            this.chkLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLog.Location = new System.Drawing.Point(459, 98);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size(44, 19);
            this.chkLog.TabIndex = 19;
            this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
            // 
            // txtSapServer
            // 
            this.txtSapServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSapServer.Location = new System.Drawing.Point(125, 20);
            this.txtSapServer.Name = "txtSapServer";
            this.txtSapServer.Size = new System.Drawing.Size(313, 20);
            this.txtSapServer.TabIndex = 2;
            // 
            // lstLanguage
            // 
            this.lstLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLanguage.EditValue = "EN";
            this.lstLanguage.Location = new System.Drawing.Point(576, 72);
            this.lstLanguage.Name = "lstLanguage";
            this.lstLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLanguage.Properties.Items.AddRange(new object[] {
            "EN",
            "DE",
            "ES",
            "FR",
            "IT"});
            this.lstLanguage.Size = new System.Drawing.Size(75, 20);
            this.lstLanguage.TabIndex = 18;
            // 
            // lblSAPServer
            // 
            this.lblSAPServer.Location = new System.Drawing.Point(9, 23);
            this.lblSAPServer.Name = "lblSAPServer";
            this.lblSAPServer.Size = new System.Drawing.Size(36, 13);
            this.lblSAPServer.TabIndex = 0;
            this.lblSAPServer.Text = "Server:";
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Location = new System.Drawing.Point(546, 122);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(105, 23);
            this.btnConnect.TabIndex = 20;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblSystemNumber
            // 
            this.lblSystemNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSystemNumber.Location = new System.Drawing.Point(460, 49);
            this.lblSystemNumber.Name = "lblSystemNumber";
            this.lblSystemNumber.Size = new System.Drawing.Size(79, 13);
            this.lblSystemNumber.TabIndex = 14;
            this.lblSystemNumber.Text = "System Number:";
            // 
            // lblLanguage
            // 
            this.lblLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLanguage.Location = new System.Drawing.Point(460, 75);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(51, 13);
            this.lblLanguage.TabIndex = 16;
            this.lblLanguage.Text = "Language:";
            // 
            // lblGatewayHost
            // 
            this.lblGatewayHost.Location = new System.Drawing.Point(9, 101);
            this.lblGatewayHost.Name = "lblGatewayHost";
            this.lblGatewayHost.Size = new System.Drawing.Size(71, 13);
            this.lblGatewayHost.TabIndex = 7;
            this.lblGatewayHost.Text = "Gateway host:";
            // 
            // txtSystemNumber
            // 
            this.txtSystemNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSystemNumber.EditValue = "0";
            this.txtSystemNumber.Location = new System.Drawing.Point(576, 46);
            this.txtSystemNumber.Name = "txtSystemNumber";
            this.txtSystemNumber.Properties.DisplayFormat.FormatString = "N0";
            this.txtSystemNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSystemNumber.Properties.EditFormat.FormatString = "N0";
            this.txtSystemNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSystemNumber.Properties.Mask.BeepOnError = true;
            this.txtSystemNumber.Properties.Mask.EditMask = "d";
            this.txtSystemNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSystemNumber.Size = new System.Drawing.Size(75, 20);
            this.txtSystemNumber.TabIndex = 15;
            // 
            // lblGatewayService
            // 
            this.lblGatewayService.Location = new System.Drawing.Point(9, 127);
            this.lblGatewayService.Name = "lblGatewayService";
            this.lblGatewayService.Size = new System.Drawing.Size(84, 13);
            this.lblGatewayService.TabIndex = 10;
            this.lblGatewayService.Text = "Gateway service:";
            // 
            // lblClientNumber
            // 
            this.lblClientNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClientNumber.Location = new System.Drawing.Point(460, 23);
            this.lblClientNumber.Name = "lblClientNumber";
            this.lblClientNumber.Size = new System.Drawing.Size(31, 13);
            this.lblClientNumber.TabIndex = 12;
            this.lblClientNumber.Text = "Client:";
            // 
            // txtGatewayService
            // 
            this.txtGatewayService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGatewayService.Location = new System.Drawing.Point(125, 124);
            this.txtGatewayService.Name = "txtGatewayService";
            this.txtGatewayService.Size = new System.Drawing.Size(313, 20);
            this.txtGatewayService.TabIndex = 11;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(9, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Password:";
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(125, 46);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(313, 20);
            this.txtUserName.TabIndex = 4;
            // 
            // txtClientNumber
            // 
            this.txtClientNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientNumber.Location = new System.Drawing.Point(576, 20);
            this.txtClientNumber.Name = "txtClientNumber";
            this.txtClientNumber.Size = new System.Drawing.Size(75, 20);
            this.txtClientNumber.TabIndex = 13;
            // 
            // txtGatewayHost
            // 
            this.txtGatewayHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGatewayHost.Location = new System.Drawing.Point(125, 98);
            this.txtGatewayHost.Name = "txtGatewayHost";
            this.txtGatewayHost.Size = new System.Drawing.Size(313, 20);
            this.txtGatewayHost.TabIndex = 9;
            // 
            // tipGatewayHost
            // 
            this.tipGatewayHost.EditValue = ((object)(resources.GetObject("tipGatewayHost.EditValue")));
            this.tipGatewayHost.Location = new System.Drawing.Point(95, 96);
            this.tipGatewayHost.Name = "tipGatewayHost";
            this.tipGatewayHost.Properties.AllowFocused = false;
            this.tipGatewayHost.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipGatewayHost.Properties.Appearance.Options.UseBackColor = true;
            this.tipGatewayHost.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipGatewayHost.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Name or IP Address of the SAP Gateway";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipGatewayHost.SuperTip = superToolTip2;
            this.tipGatewayHost.TabIndex = 8;
            this.tipGatewayHost.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(9, 49);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "User name:";
            // 
            // tipSapServer
            // 
            this.tipSapServer.EditValue = ((object)(resources.GetObject("tipSapServer.EditValue")));
            this.tipSapServer.Location = new System.Drawing.Point(95, 18);
            this.tipSapServer.Name = "tipSapServer";
            this.tipSapServer.Properties.AllowFocused = false;
            this.tipSapServer.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSapServer.Properties.Appearance.Options.UseBackColor = true;
            this.tipSapServer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSapServer.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Name or IP Address of the SAP Server";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipSapServer.SuperTip = superToolTip3;
            this.tipSapServer.TabIndex = 1;
            this.tipSapServer.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblArchivingScenario
            // 
            this.lblArchivingScenario.Location = new System.Drawing.Point(9, 49);
            this.lblArchivingScenario.Name = "lblArchivingScenario";
            this.lblArchivingScenario.Size = new System.Drawing.Size(91, 13);
            this.lblArchivingScenario.TabIndex = 5;
            this.lblArchivingScenario.Text = "Archiving scenario:";
            // 
            // tipDocumentClass
            // 
            this.tipDocumentClass.EditValue = ((object)(resources.GetObject("tipDocumentClass.EditValue")));
            this.tipDocumentClass.Location = new System.Drawing.Point(190, 18);
            this.tipDocumentClass.Name = "tipDocumentClass";
            this.tipDocumentClass.Properties.AllowFocused = false;
            this.tipDocumentClass.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDocumentClass.Properties.Appearance.Options.UseBackColor = true;
            this.tipDocumentClass.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDocumentClass.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "Typically, the SAP document class for TIFF is TIF or FAX and for PDF and PDF/A, i" +
    "t is PDF. When in doubt select PDF.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipDocumentClass.SuperTip = superToolTip4;
            this.tipDocumentClass.TabIndex = 1;
            this.tipDocumentClass.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblContentRepositoryId
            // 
            this.lblContentRepositoryId.Location = new System.Drawing.Point(13, 23);
            this.lblContentRepositoryId.Name = "lblContentRepositoryId";
            this.lblContentRepositoryId.Size = new System.Drawing.Size(56, 13);
            this.lblContentRepositoryId.TabIndex = 0;
            this.lblContentRepositoryId.Text = "Repository:";
            // 
            // lstDocumentClass
            // 
            this.lstDocumentClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDocumentClass.EditValue = resources.GetString("lstDocumentClass.EditValue");
            this.lstDocumentClass.Location = new System.Drawing.Point(220, 20);
            this.lstDocumentClass.Name = "lstDocumentClass";
            this.lstDocumentClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDocumentClass.Properties.Items.AddRange(new object[] {
            "PDF",
            "TIF",
            "FAX"});
            this.lstDocumentClass.Size = new System.Drawing.Size(431, 20);
            this.lstDocumentClass.TabIndex = 2;
            // 
            // lblDocumentClass
            // 
            this.lblDocumentClass.Location = new System.Drawing.Point(9, 23);
            this.lblDocumentClass.Name = "lblDocumentClass";
            this.lblDocumentClass.Size = new System.Drawing.Size(134, 13);
            this.lblDocumentClass.TabIndex = 0;
            this.lblDocumentClass.Text = "ArchiveLink document class:";
            // 
            // lstFileSource
            // 
            this.lstFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileSource.EditValue = " ";
            this.lstFileSource.Location = new System.Drawing.Point(125, 46);
            this.lstFileSource.Name = "lstFileSource";
            this.lstFileSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFileSource.Properties.Items.AddRange(new object[] {
            "Processed PDF",
            "Processed TIF"});
            this.lstFileSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFileSource.Size = new System.Drawing.Size(526, 20);
            this.lstFileSource.TabIndex = 4;
            // 
            // lblFileSource
            // 
            this.lblFileSource.Location = new System.Drawing.Point(9, 49);
            this.lblFileSource.Name = "lblFileSource";
            this.lblFileSource.Size = new System.Drawing.Size(55, 13);
            this.lblFileSource.TabIndex = 3;
            this.lblFileSource.Text = "File source:";
            // 
            // txtDocumentType
            // 
            this.txtDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocumentType.Enabled = false;
            this.txtDocumentType.Evaluator = null;
            this.txtDocumentType.Location = new System.Drawing.Point(220, 193);
            this.txtDocumentType.Manager = this.barManagerPopupMenu;
            this.txtDocumentType.Name = "txtDocumentType";
            this.txtDocumentType.PreviewPrefix = "";
            this.txtDocumentType.Size = new System.Drawing.Size(431, 41);
            this.txtDocumentType.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtDocumentType.TabIndex = 20;
            this.txtDocumentType.Value = new string[0];
            // 
            // tipCheckInternalBarcode
            // 
            this.tipCheckInternalBarcode.EditValue = ((object)(resources.GetObject("tipCheckInternalBarcode.EditValue")));
            this.tipCheckInternalBarcode.Location = new System.Drawing.Point(402, 70);
            this.tipCheckInternalBarcode.Name = "tipCheckInternalBarcode";
            this.tipCheckInternalBarcode.Properties.AllowFocused = false;
            this.tipCheckInternalBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCheckInternalBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipCheckInternalBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCheckInternalBarcode.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = resources.GetString("toolTipItem10.Text");
            superToolTip5.Items.Add(toolTipItem5);
            this.tipCheckInternalBarcode.SuperTip = superToolTip5;
            this.tipCheckInternalBarcode.TabIndex = 8;
            this.tipCheckInternalBarcode.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipCheckExternalBarcode
            // 
            this.tipCheckExternalBarcode.EditValue = ((object)(resources.GetObject("tipCheckExternalBarcode.EditValue")));
            this.tipCheckExternalBarcode.Location = new System.Drawing.Point(402, 119);
            this.tipCheckExternalBarcode.Name = "tipCheckExternalBarcode";
            this.tipCheckExternalBarcode.Properties.AllowFocused = false;
            this.tipCheckExternalBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCheckExternalBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipCheckExternalBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCheckExternalBarcode.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip6.Items.Add(toolTipItem6);
            this.tipCheckExternalBarcode.SuperTip = superToolTip6;
            this.tipCheckExternalBarcode.TabIndex = 13;
            this.tipCheckExternalBarcode.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipLateBarcode
            // 
            this.tipLateBarcode.EditValue = ((object)(resources.GetObject("tipLateBarcode.EditValue")));
            this.tipLateBarcode.Location = new System.Drawing.Point(22, 70);
            this.tipLateBarcode.Name = "tipLateBarcode";
            this.tipLateBarcode.Properties.AllowFocused = false;
            this.tipLateBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLateBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipLateBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLateBarcode.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = "The barcode value is already assigned to a business object in SAP. The exported d" +
    "ocument will be linked to that business object.";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipLateBarcode.SuperTip = superToolTip7;
            this.tipLateBarcode.TabIndex = 7;
            this.tipLateBarcode.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipEarlyBarcode
            // 
            this.tipEarlyBarcode.EditValue = ((object)(resources.GetObject("tipEarlyBarcode.EditValue")));
            this.tipEarlyBarcode.Location = new System.Drawing.Point(22, 119);
            this.tipEarlyBarcode.Name = "tipEarlyBarcode";
            this.tipEarlyBarcode.Properties.AllowFocused = false;
            this.tipEarlyBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEarlyBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipEarlyBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEarlyBarcode.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "There is no SAP business object with the barcode value yet. The document will be" +
    " linked when an SAP business object when a matching barcode value is created.";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipEarlyBarcode.SuperTip = superToolTip8;
            this.tipEarlyBarcode.TabIndex = 12;
            this.tipEarlyBarcode.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipEarlyWorkflow
            // 
            this.tipEarlyWorkflow.EditValue = ((object)(resources.GetObject("tipEarlyWorkflow.EditValue")));
            this.tipEarlyWorkflow.Location = new System.Drawing.Point(22, 168);
            this.tipEarlyWorkflow.Name = "tipEarlyWorkflow";
            this.tipEarlyWorkflow.Properties.AllowFocused = false;
            this.tipEarlyWorkflow.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEarlyWorkflow.Properties.Appearance.Options.UseBackColor = true;
            this.tipEarlyWorkflow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEarlyWorkflow.Size = new System.Drawing.Size(24, 24);
            toolTipItem9.Text = "Export documents directly into a workflow for further processing in SAP.";
            superToolTip9.Items.Add(toolTipItem9);
            this.tipEarlyWorkflow.SuperTip = superToolTip9;
            this.tipEarlyWorkflow.TabIndex = 17;
            this.tipEarlyWorkflow.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkInternalBarcode
            // 
            this.chkInternalBarcode.EditValue = true;
            this.chkInternalBarcode.Location = new System.Drawing.Point(432, 72);
            this.chkInternalBarcode.Name = "chkInternalBarcode";
            this.chkInternalBarcode.Properties.Caption = "Check for open internal barcode";
            this.chkInternalBarcode.Size = new System.Drawing.Size(193, 19);
            this.chkInternalBarcode.TabIndex = 9;
            // 
            // chkExternalBarcode
            // 
            this.chkExternalBarcode.EditValue = true;
            this.chkExternalBarcode.Location = new System.Drawing.Point(431, 121);
            this.chkExternalBarcode.Name = "chkExternalBarcode";
            this.chkExternalBarcode.Properties.Caption = "Check for open external barcode";
            this.chkExternalBarcode.Size = new System.Drawing.Size(193, 19);
            this.chkExternalBarcode.TabIndex = 14;
            // 
            // lstLateBarcode
            // 
            this.lstLateBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLateBarcode.Location = new System.Drawing.Point(220, 95);
            this.lstLateBarcode.Name = "lstLateBarcode";
            this.lstLateBarcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLateBarcode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLateBarcode.Size = new System.Drawing.Size(431, 20);
            this.lstLateBarcode.TabIndex = 11;
            // 
            // tipDocumentType
            // 
            this.tipDocumentType.EditValue = ((object)(resources.GetObject("tipDocumentType.EditValue")));
            this.tipDocumentType.Location = new System.Drawing.Point(53, 191);
            this.tipDocumentType.Name = "tipDocumentType";
            this.tipDocumentType.Properties.AllowFocused = false;
            this.tipDocumentType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDocumentType.Properties.Appearance.Options.UseBackColor = true;
            this.tipDocumentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDocumentType.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "Specify the workflow document type in order to export the document into the corre" +
    "ct SAP workflow.";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipDocumentType.SuperTip = superToolTip10;
            this.tipDocumentType.TabIndex = 18;
            this.tipDocumentType.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.Location = new System.Drawing.Point(83, 196);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Size = new System.Drawing.Size(124, 13);
            this.lblDocumentType.TabIndex = 19;
            this.lblDocumentType.Text = "Workflow document type:";
            // 
            // lblBarcodeLate
            // 
            this.lblBarcodeLate.Location = new System.Drawing.Point(83, 98);
            this.lblBarcodeLate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.lblBarcodeLate.Name = "lblBarcodeLate";
            this.lblBarcodeLate.Size = new System.Drawing.Size(66, 13);
            this.lblBarcodeLate.TabIndex = 10;
            this.lblBarcodeLate.Text = "Barcode field:";
            // 
            // lstEarlyBarcode
            // 
            this.lstEarlyBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstEarlyBarcode.Location = new System.Drawing.Point(220, 144);
            this.lstEarlyBarcode.Name = "lstEarlyBarcode";
            this.lstEarlyBarcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstEarlyBarcode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstEarlyBarcode.Size = new System.Drawing.Size(431, 20);
            this.lstEarlyBarcode.TabIndex = 16;
            // 
            // lblBarcodeEarly
            // 
            this.lblBarcodeEarly.Location = new System.Drawing.Point(83, 147);
            this.lblBarcodeEarly.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.lblBarcodeEarly.Name = "lblBarcodeEarly";
            this.lblBarcodeEarly.Size = new System.Drawing.Size(66, 13);
            this.lblBarcodeEarly.TabIndex = 15;
            this.lblBarcodeEarly.Text = "Barcode field:";
            // 
            // radArchivingScenario
            // 
            this.radArchivingScenario.Location = new System.Drawing.Point(46, 53);
            this.radArchivingScenario.MenuManager = this.barManagerPopupMenu;
            this.radArchivingScenario.Name = "radArchivingScenario";
            this.radArchivingScenario.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radArchivingScenario.Properties.Appearance.Options.UseBackColor = true;
            this.radArchivingScenario.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radArchivingScenario.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Assign then store (Late archiving with barcode)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Storing for subsequent assignment (Early archiving with barcode)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Storing for subsequent entry (Early archiving with workflow)")});
            this.radArchivingScenario.Size = new System.Drawing.Size(350, 155);
            this.radArchivingScenario.TabIndex = 6;
            this.radArchivingScenario.SelectedIndexChanged += new System.EventHandler(this.radArchivingScenario_SelectedIndexChanged);
            // 
            // grpSapServer
            // 
            this.grpSapServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSapServer.Controls.Add(this.txtPassword);
            this.grpSapServer.Controls.Add(this.txtSapServer);
            this.grpSapServer.Controls.Add(this.tipLanguage);
            this.grpSapServer.Controls.Add(this.tipSapServer);
            this.grpSapServer.Controls.Add(this.lblUserName);
            this.grpSapServer.Controls.Add(this.chkLog);
            this.grpSapServer.Controls.Add(this.tipGatewayHost);
            this.grpSapServer.Controls.Add(this.txtGatewayHost);
            this.grpSapServer.Controls.Add(this.lstLanguage);
            this.grpSapServer.Controls.Add(this.txtClientNumber);
            this.grpSapServer.Controls.Add(this.txtUserName);
            this.grpSapServer.Controls.Add(this.lblSAPServer);
            this.grpSapServer.Controls.Add(this.lblPassword);
            this.grpSapServer.Controls.Add(this.btnConnect);
            this.grpSapServer.Controls.Add(this.txtGatewayService);
            this.grpSapServer.Controls.Add(this.lblClientNumber);
            this.grpSapServer.Controls.Add(this.lblSystemNumber);
            this.grpSapServer.Controls.Add(this.lblGatewayService);
            this.grpSapServer.Controls.Add(this.txtSystemNumber);
            this.grpSapServer.Controls.Add(this.lblLanguage);
            this.grpSapServer.Controls.Add(this.lblGatewayHost);
            this.grpSapServer.Location = new System.Drawing.Point(12, 78);
            this.grpSapServer.Name = "grpSapServer";
            this.grpSapServer.Size = new System.Drawing.Size(660, 154);
            this.grpSapServer.TabIndex = 1;
            this.grpSapServer.Text = "SAP Server";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(125, 72);
            this.txtPassword.Name = "txtPassword";
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem11.Text = "Show password";
            superToolTip11.Items.Add(toolTipItem11);
            this.txtPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip11, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtPassword.Properties.DropDownRows = 15;
            this.txtPassword.Properties.PasswordChar = '#';
            this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
            this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_Properties_MouseUp);
            this.txtPassword.Size = new System.Drawing.Size(313, 20);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
            // 
            // grpArchiving
            // 
            this.grpArchiving.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpArchiving.Controls.Add(this.lblArchivingScenario);
            this.grpArchiving.Controls.Add(this.tipLateBarcode);
            this.grpArchiving.Controls.Add(this.lblBarcodeLate);
            this.grpArchiving.Controls.Add(this.lblDocumentClass);
            this.grpArchiving.Controls.Add(this.tipCheckExternalBarcode);
            this.grpArchiving.Controls.Add(this.lblDocumentType);
            this.grpArchiving.Controls.Add(this.tipEarlyBarcode);
            this.grpArchiving.Controls.Add(this.chkExternalBarcode);
            this.grpArchiving.Controls.Add(this.lstEarlyBarcode);
            this.grpArchiving.Controls.Add(this.lstDocumentClass);
            this.grpArchiving.Controls.Add(this.tipDocumentClass);
            this.grpArchiving.Controls.Add(this.txtDocumentType);
            this.grpArchiving.Controls.Add(this.tipDocumentType);
            this.grpArchiving.Controls.Add(this.chkInternalBarcode);
            this.grpArchiving.Controls.Add(this.tipCheckInternalBarcode);
            this.grpArchiving.Controls.Add(this.tipEarlyWorkflow);
            this.grpArchiving.Controls.Add(this.lstLateBarcode);
            this.grpArchiving.Controls.Add(this.lblBarcodeEarly);
            this.grpArchiving.Controls.Add(this.radArchivingScenario);
            this.grpArchiving.Location = new System.Drawing.Point(12, 284);
            this.grpArchiving.Name = "grpArchiving";
            this.grpArchiving.Size = new System.Drawing.Size(660, 236);
            this.grpArchiving.TabIndex = 3;
            this.grpArchiving.Text = "Archiving";
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(95, 18);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem12.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip12.Items.Add(toolTipItem12);
            this.tipDescription.SuperTip = superToolTip12;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(125, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(526, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(9, 23);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.Controls.Add(this.lblDescription);
            this.grpSettings.Controls.Add(this.tipDescription);
            this.grpSettings.Controls.Add(this.lstFileSource);
            this.grpSettings.Controls.Add(this.lblFileSource);
            this.grpSettings.Controls.Add(this.txtDescription);
            this.grpSettings.Location = new System.Drawing.Point(12, 1);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(660, 76);
            this.grpSettings.TabIndex = 0;
            // 
            // grpContentRepsoitory
            // 
            this.grpContentRepsoitory.Controls.Add(this.lstRepository);
            this.grpContentRepsoitory.Controls.Add(this.btnCertificate);
            this.grpContentRepsoitory.Controls.Add(this.lblContentRepositoryId);
            this.grpContentRepsoitory.Location = new System.Drawing.Point(12, 233);
            this.grpContentRepsoitory.Name = "grpContentRepsoitory";
            this.grpContentRepsoitory.Size = new System.Drawing.Size(660, 50);
            this.grpContentRepsoitory.TabIndex = 2;
            this.grpContentRepsoitory.Text = "Content Repository";
            // 
            // lstRepository
            // 
            this.lstRepository.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRepository.EditValue = resources.GetString("lstRepository.EditValue");
            this.lstRepository.Location = new System.Drawing.Point(125, 20);
            this.lstRepository.Name = "lstRepository";
            this.lstRepository.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstRepository.Size = new System.Drawing.Size(407, 20);
            this.lstRepository.TabIndex = 1;
            // 
            // btnCertificate
            // 
            this.btnCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCertificate.Location = new System.Drawing.Point(546, 18);
            this.btnCertificate.Name = "btnCertificate";
            this.btnCertificate.Size = new System.Drawing.Size(105, 23);
            this.btnCertificate.TabIndex = 2;
            this.btnCertificate.Text = "Send certificate";
            this.btnCertificate.Click += new System.EventHandler(this.btnCertificate_Click);
            // 
            // ExportToSapSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 567);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.grpSapServer);
            this.Controls.Add(this.grpContentRepsoitory);
            this.Controls.Add(this.grpArchiving);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToSapSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export to SAP R/3 - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportToSapSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ExportToSapSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSapServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSystemNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipGatewayHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSapServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckExternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLateBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyWorkflow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLateBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEarlyBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radArchivingScenario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSapServer)).EndInit();
            this.grpSapServer.ResumeLayout(false);
            this.grpSapServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpArchiving)).EndInit();
            this.grpArchiving.ResumeLayout(false);
            this.grpArchiving.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpContentRepsoitory)).EndInit();
            this.grpContentRepsoitory.ResumeLayout(false);
            this.grpContentRepsoitory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstRepository.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuDocumentType;
        private DevExpress.XtraEditors.PictureEdit tipLanguage;
        private DevExpress.XtraEditors.ComboBoxEdit lstLanguage;
        private DevExpress.XtraEditors.LabelControl lblLanguage;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl lblClientNumber;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtClientNumber;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraEditors.TextEdit txtSystemNumber;
        private DevExpress.XtraEditors.PictureEdit tipGatewayHost;
        private DevExpress.XtraEditors.PictureEdit tipSapServer;
        private DevExpress.XtraEditors.TextEdit txtSapServer;
        private DevExpress.XtraEditors.TextEdit txtGatewayHost;
        private DevExpress.XtraEditors.TextEdit txtGatewayService;
        private DevExpress.XtraEditors.LabelControl lblGatewayService;
        private DevExpress.XtraEditors.LabelControl lblGatewayHost;
        private DevExpress.XtraEditors.LabelControl lblSystemNumber;
        private DevExpress.XtraEditors.LabelControl lblSAPServer;
        private DevExpress.XtraEditors.PictureEdit tipDocumentClass;
        private DevExpress.XtraEditors.ComboBoxEdit lstDocumentClass;
        private DevExpress.XtraEditors.LabelControl lblDocumentClass;
        private DevExpress.XtraEditors.ComboBoxEdit lstFileSource;
        private DevExpress.XtraEditors.LabelControl lblFileSource;
        private DevExpress.XtraEditors.LabelControl lblContentRepositoryId;
        private EvlaNia.Controls.Formula txtDocumentType;
        private DevExpress.XtraEditors.PictureEdit tipCheckInternalBarcode;
        private DevExpress.XtraEditors.PictureEdit tipCheckExternalBarcode;
        private DevExpress.XtraEditors.PictureEdit tipLateBarcode;
        private DevExpress.XtraEditors.PictureEdit tipEarlyBarcode;
        private DevExpress.XtraEditors.PictureEdit tipEarlyWorkflow;
        private DevExpress.XtraEditors.CheckEdit chkInternalBarcode;
        private DevExpress.XtraEditors.CheckEdit chkExternalBarcode;
        private DevExpress.XtraEditors.ComboBoxEdit lstLateBarcode;
        private DevExpress.XtraEditors.PictureEdit tipDocumentType;
        private DevExpress.XtraEditors.LabelControl lblDocumentType;
        private DevExpress.XtraEditors.ComboBoxEdit lstEarlyBarcode;
        private DevExpress.XtraEditors.LabelControl lblBarcodeEarly;
        private DevExpress.XtraEditors.LabelControl lblBarcodeLate;
        private DevExpress.XtraEditors.RadioGroup radArchivingScenario;
        private DevExpress.XtraEditors.LabelControl lblArchivingScenario;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSapServer;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpArchiving;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
        private Controls.CbGroupControl.CbGroupControl grpContentRepsoitory;
        private DevExpress.XtraEditors.SimpleButton btnCertificate;
        private DevExpress.XtraEditors.ComboBoxEdit lstRepository;
    }
}
