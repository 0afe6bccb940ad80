namespace EvlaNia.Actions.ForwardEmail
{
    partial class ForwardEmailSetupDialog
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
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
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForwardEmailSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblSecurity = new DevExpress.XtraEditors.LabelControl();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.grpServer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.panelGmail = new DevExpress.XtraEditors.PanelControl();
            this.btnGmailConnect = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.txtGmailUserName = new DevExpress.XtraEditors.LabelControl();
            this.lblServerType = new DevExpress.XtraEditors.LabelControl();
            this.lstServerType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipCheckInternet = new DevExpress.XtraEditors.PictureEdit();
            this.chkCheckInternet = new DevExpress.XtraEditors.CheckEdit();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.panelOffice = new DevExpress.XtraEditors.PanelControl();
            this.btnOfficeConnect = new DevExpress.XtraEditors.SimpleButton();
            this.txtOfficeUserName = new DevExpress.XtraEditors.LabelControl();
            this.panelSmtp = new DevExpress.XtraEditors.PanelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.lstAuthentication = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.lblAuthentication = new DevExpress.XtraEditors.LabelControl();
            this.lstSecurity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.txtFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblDisplayName = new DevExpress.XtraEditors.LabelControl();
            this.txtDisplayName = new DevExpress.XtraEditors.TextEdit();
            this.grpEmail = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lstTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSubject = new EvlaNia.Controls.Formula();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopySmtp = new DevExpress.XtraBars.BarButtonItem();
            this.tipTo = new DevExpress.XtraEditors.PictureEdit();
            this.lblSubject = new DevExpress.XtraEditors.LabelControl();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).BeginInit();
            this.grpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelGmail)).BeginInit();
            this.panelGmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGmailConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstServerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckInternet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOffice)).BeginInit();
            this.panelOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSmtp)).BeginInit();
            this.panelSmtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEmail)).BeginInit();
            this.grpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(191, 153);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 7;
            this.lblSeconds.Text = "seconds";
            // 
            // lblSecurity
            // 
            this.lblSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSecurity.Location = new System.Drawing.Point(427, 6);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(21, 13);
            this.lblSecurity.TabIndex = 2;
            this.lblSecurity.Text = "SSL:";
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrl.Location = new System.Drawing.Point(108, 3);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(294, 20);
            this.txtUrl.TabIndex = 1;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(7, 6);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(43, 13);
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "Address:";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(9, 153);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(42, 13);
            this.lblTimeout.TabIndex = 5;
            this.lblTimeout.Text = "Timeout:";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(7, 32);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 6;
            this.lblUserName.Text = "User name:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(499, 368);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpServer
            // 
            this.grpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpServer.Controls.Add(this.panelGmail);
            this.grpServer.Controls.Add(this.lblServerType);
            this.grpServer.Controls.Add(this.lstServerType);
            this.grpServer.Controls.Add(this.tipCheckInternet);
            this.grpServer.Controls.Add(this.chkCheckInternet);
            this.grpServer.Controls.Add(this.txtTimeout);
            this.grpServer.Controls.Add(this.lblSeconds);
            this.grpServer.Controls.Add(this.lblTimeout);
            this.grpServer.Controls.Add(this.panelOffice);
            this.grpServer.Controls.Add(this.panelSmtp);
            this.grpServer.Location = new System.Drawing.Point(12, 31);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(660, 180);
            this.grpServer.TabIndex = 3;
            this.grpServer.Text = "SMTP Server";
            // 
            // panelGmail
            // 
            this.panelGmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGmail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelGmail.Controls.Add(this.btnGmailConnect);
            this.panelGmail.Controls.Add(this.txtGmailUserName);
            this.panelGmail.Enabled = false;
            this.panelGmail.Location = new System.Drawing.Point(191, 25);
            this.panelGmail.Name = "panelGmail";
            this.panelGmail.Size = new System.Drawing.Size(653, 106);
            this.panelGmail.TabIndex = 3;
            this.panelGmail.Visible = false;
            // 
            // btnGmailConnect
            // 
            this.btnGmailConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnGmailConnect.EditValue = global::EvlaNia.Properties.Resources.GmailEnabled;
            this.btnGmailConnect.Location = new System.Drawing.Point(105, 3);
            this.btnGmailConnect.Name = "btnGmailConnect";
            this.btnGmailConnect.Properties.AllowFocused = false;
            this.btnGmailConnect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnGmailConnect.Properties.Appearance.Options.UseBackColor = true;
            this.btnGmailConnect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnGmailConnect.Size = new System.Drawing.Size(191, 46);
            this.btnGmailConnect.TabIndex = 0;
            this.btnGmailConnect.ToolTipController = this.toolTipControllerPopupMenu;
            this.btnGmailConnect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnGmailConnect_MouseDown);
            this.btnGmailConnect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnGmailConnect_MouseUp);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // txtGmailUserName
            // 
            this.txtGmailUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGmailUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtGmailUserName.Location = new System.Drawing.Point(318, 3);
            this.txtGmailUserName.Name = "txtGmailUserName";
            this.txtGmailUserName.Size = new System.Drawing.Size(329, 46);
            this.txtGmailUserName.TabIndex = 1;
            // 
            // lblServerType
            // 
            this.lblServerType.Location = new System.Drawing.Point(9, 23);
            this.lblServerType.Name = "lblServerType";
            this.lblServerType.Size = new System.Drawing.Size(61, 13);
            this.lblServerType.TabIndex = 0;
            this.lblServerType.Text = "Server type:";
            // 
            // lstServerType
            // 
            this.lstServerType.Location = new System.Drawing.Point(110, 20);
            this.lstServerType.Name = "lstServerType";
            this.lstServerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstServerType.Properties.Items.AddRange(new object[] {
            "Gmail",
            "Office 365",
            "SMTP"});
            this.lstServerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstServerType.Size = new System.Drawing.Size(75, 20);
            this.lstServerType.TabIndex = 1;
            this.lstServerType.SelectedIndexChanged += new System.EventHandler(this.lstServerType_SelectedIndexChanged);
            // 
            // tipCheckInternet
            // 
            this.tipCheckInternet.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCheckInternet.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCheckInternet.Location = new System.Drawing.Point(270, 148);
            this.tipCheckInternet.Name = "tipCheckInternet";
            this.tipCheckInternet.Properties.AllowFocused = false;
            this.tipCheckInternet.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCheckInternet.Properties.Appearance.Options.UseBackColor = true;
            this.tipCheckInternet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCheckInternet.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Disable this option if you only send internal email not requiring an internet connection.";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipCheckInternet.SuperTip = superToolTip1;
            this.tipCheckInternet.TabIndex = 8;
            this.tipCheckInternet.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkCheckInternet
            // 
            this.chkCheckInternet.Location = new System.Drawing.Point(299, 150);
            this.chkCheckInternet.Name = "chkCheckInternet";
            this.chkCheckInternet.Properties.Caption = "Check internet connection";
            this.chkCheckInternet.Size = new System.Drawing.Size(182, 19);
            this.chkCheckInternet.TabIndex = 9;
            // 
            // txtTimeout
            // 
            this.txtTimeout.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeout.Location = new System.Drawing.Point(110, 150);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTimeout.Properties.Mask.EditMask = "##0";
            this.txtTimeout.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtTimeout.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeout.Size = new System.Drawing.Size(75, 20);
            this.txtTimeout.TabIndex = 6;
            // 
            // panelOffice
            // 
            this.panelOffice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOffice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOffice.Controls.Add(this.btnOfficeConnect);
            this.panelOffice.Controls.Add(this.txtOfficeUserName);
            this.panelOffice.Enabled = false;
            this.panelOffice.Location = new System.Drawing.Point(338, 12);
            this.panelOffice.Name = "panelOffice";
            this.panelOffice.Size = new System.Drawing.Size(653, 106);
            this.panelOffice.TabIndex = 4;
            this.panelOffice.Visible = false;
            // 
            // btnOfficeConnect
            // 
            this.btnOfficeConnect.Location = new System.Drawing.Point(108, 6);
            this.btnOfficeConnect.Name = "btnOfficeConnect";
            this.btnOfficeConnect.Size = new System.Drawing.Size(75, 23);
            this.btnOfficeConnect.TabIndex = 0;
            this.btnOfficeConnect.Text = "Sign in";
            this.btnOfficeConnect.Click += new System.EventHandler(this.btnOfficeConnect_Click);
            // 
            // txtOfficeUserName
            // 
            this.txtOfficeUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOfficeUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtOfficeUserName.Location = new System.Drawing.Point(200, 6);
            this.txtOfficeUserName.Name = "txtOfficeUserName";
            this.txtOfficeUserName.Size = new System.Drawing.Size(447, 23);
            this.txtOfficeUserName.TabIndex = 1;
            // 
            // panelSmtp
            // 
            this.panelSmtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSmtp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSmtp.Controls.Add(this.lblUrl);
            this.panelSmtp.Controls.Add(this.txtUserName);
            this.panelSmtp.Controls.Add(this.txtPassword);
            this.panelSmtp.Controls.Add(this.lblPassword);
            this.panelSmtp.Controls.Add(this.lblUserName);
            this.panelSmtp.Controls.Add(this.txtUrl);
            this.panelSmtp.Controls.Add(this.lblSecurity);
            this.panelSmtp.Controls.Add(this.lstAuthentication);
            this.panelSmtp.Controls.Add(this.txtPort);
            this.panelSmtp.Controls.Add(this.lblAuthentication);
            this.panelSmtp.Controls.Add(this.lstSecurity);
            this.panelSmtp.Controls.Add(this.lblPort);
            this.panelSmtp.Enabled = false;
            this.panelSmtp.Location = new System.Drawing.Point(2, 43);
            this.panelSmtp.Name = "panelSmtp";
            this.panelSmtp.Size = new System.Drawing.Size(653, 106);
            this.panelSmtp.TabIndex = 2;
            this.panelSmtp.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(108, 29);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(294, 20);
            this.txtUserName.TabIndex = 7;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(108, 55);
            this.txtPassword.Name = "txtPassword";
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem2.Text = "Show password";
            superToolTip2.Items.Add(toolTipItem2);
            this.txtPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtPassword.Properties.DropDownRows = 15;
            this.txtPassword.Properties.PasswordChar = '#';
            this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
            this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_Properties_MouseUp);
            this.txtPassword.Size = new System.Drawing.Size(294, 20);
            this.txtPassword.TabIndex = 9;
            this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(7, 58);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Password:";
            // 
            // lstAuthentication
            // 
            this.lstAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAuthentication.Location = new System.Drawing.Point(108, 81);
            this.lstAuthentication.Name = "lstAuthentication";
            this.lstAuthentication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAuthentication.Properties.DropDownRows = 15;
            this.lstAuthentication.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstAuthentication.Size = new System.Drawing.Size(294, 20);
            this.lstAuthentication.TabIndex = 11;
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.EditValue = "";
            this.txtPort.Location = new System.Drawing.Point(604, 3);
            this.txtPort.Name = "txtPort";
            this.txtPort.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPort.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtPort.Properties.MaskSettings.Set("mask", "#####");
            this.txtPort.Size = new System.Drawing.Size(45, 20);
            this.txtPort.TabIndex = 5;
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.Location = new System.Drawing.Point(7, 84);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(74, 13);
            this.lblAuthentication.TabIndex = 10;
            this.lblAuthentication.Text = "Authentication:";
            // 
            // lstSecurity
            // 
            this.lstSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSecurity.Location = new System.Drawing.Point(465, 3);
            this.lstSecurity.Name = "lstSecurity";
            this.lstSecurity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSecurity.Properties.Items.AddRange(new object[] {
            "No",
            "Implicit",
            "Explicit"});
            this.lstSecurity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSecurity.Size = new System.Drawing.Size(73, 20);
            this.lstSecurity.TabIndex = 3;
            // 
            // lblPort
            // 
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPort.Location = new System.Drawing.Point(565, 6);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(24, 13);
            this.lblPort.TabIndex = 4;
            this.lblPort.Text = "Port:";
            // 
            // txtFrom
            // 
            this.txtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrom.Location = new System.Drawing.Point(110, 20);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(452, 20);
            this.txtFrom.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(9, 23);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(28, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From:";
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Location = new System.Drawing.Point(9, 49);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(67, 13);
            this.lblDisplayName.TabIndex = 2;
            this.lblDisplayName.Text = "Display name:";
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDisplayName.Location = new System.Drawing.Point(110, 46);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(452, 20);
            this.txtDisplayName.TabIndex = 3;
            // 
            // grpEmail
            // 
            this.grpEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEmail.Controls.Add(this.lstTo);
            this.grpEmail.Controls.Add(this.txtSubject);
            this.grpEmail.Controls.Add(this.tipTo);
            this.grpEmail.Controls.Add(this.lblSubject);
            this.grpEmail.Controls.Add(this.btnTest);
            this.grpEmail.Controls.Add(this.txtFrom);
            this.grpEmail.Controls.Add(this.lblFrom);
            this.grpEmail.Controls.Add(this.lblDisplayName);
            this.grpEmail.Controls.Add(this.txtDisplayName);
            this.grpEmail.Controls.Add(this.lblTo);
            this.grpEmail.Location = new System.Drawing.Point(12, 212);
            this.grpEmail.Name = "grpEmail";
            this.grpEmail.Size = new System.Drawing.Size(660, 142);
            this.grpEmail.TabIndex = 4;
            this.grpEmail.Text = "Email Header";
            // 
            // lstTo
            // 
            this.lstTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTo.Location = new System.Drawing.Point(110, 72);
            this.lstTo.Name = "lstTo";
            this.lstTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstTo.Properties.DropDownRows = 15;
            this.lstTo.Size = new System.Drawing.Size(452, 20);
            this.lstTo.TabIndex = 6;
            this.lstTo.SelectedIndexChanged += new System.EventHandler(this.lstTo_SelectedIndexChanged);
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.Evaluator = null;
            this.txtSubject.Location = new System.Drawing.Point(109, 98);
            this.txtSubject.Manager = this.barManagerPopupMenu;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.PreviewPrefix = "";
            this.txtSubject.Size = new System.Drawing.Size(453, 41);
            this.txtSubject.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtSubject.TabIndex = 9;
            this.txtSubject.Value = new string[0];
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
            this.mnuCopySmtp});
            this.barManagerPopupMenu.MaxItemId = 3;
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 403);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 403);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 403);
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
            // mnuCopySmtp
            // 
            this.mnuCopySmtp.Caption = "Copy SMTP Server settings";
            this.mnuCopySmtp.Id = 2;
            this.mnuCopySmtp.Name = "mnuCopySmtp";
            this.mnuCopySmtp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopySmtp_ItemClick);
            // 
            // tipTo
            // 
            this.tipTo.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipTo.Location = new System.Drawing.Point(40, 70);
            this.tipTo.Name = "tipTo";
            this.tipTo.Properties.AllowFocused = false;
            this.tipTo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipTo.Properties.Appearance.Options.UseBackColor = true;
            this.tipTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipTo.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem4.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipTo.SuperTip = superToolTip3;
            this.tipTo.TabIndex = 5;
            this.tipTo.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(9, 101);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(40, 13);
            this.lblSubject.TabIndex = 8;
            this.lblSubject.Text = "Subject:";
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTest.Location = new System.Drawing.Point(576, 70);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(9, 75);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(16, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(588, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopySmtp),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 368);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 5;
            this.btnSettings.Text = "Settings";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(21, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(122, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(541, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(92, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipDescription.SuperTip = superToolTip4;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // ForwardEmailSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 403);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpServer);
            this.Controls.Add(this.grpEmail);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ForwardEmailSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Forward Email - Setup";
            this.Load += new System.EventHandler(this.ForwardEmailSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).EndInit();
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelGmail)).EndInit();
            this.panelGmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnGmailConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstServerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckInternet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOffice)).EndInit();
            this.panelOffice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSmtp)).EndInit();
            this.panelSmtp.ResumeLayout(false);
            this.panelSmtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEmail)).EndInit();
            this.grpEmail.ResumeLayout(false);
            this.grpEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.LabelControl lblSecurity;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpServer;
        private DevExpress.XtraEditors.LabelControl lblPort;
        private DevExpress.XtraEditors.ComboBoxEdit lstSecurity;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtFrom;
        private DevExpress.XtraEditors.LabelControl lblFrom;
        private DevExpress.XtraEditors.LabelControl lblDisplayName;
        private DevExpress.XtraEditors.TextEdit txtDisplayName;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpEmail;
        private DevExpress.XtraEditors.LabelControl lblSubject;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.ComboBoxEdit lstAuthentication;
        private DevExpress.XtraEditors.LabelControl lblAuthentication;
        private DevExpress.XtraEditors.SpinEdit txtTimeout;
        private DevExpress.XtraEditors.PictureEdit tipTo;
        private EvlaNia.Controls.Formula txtSubject;
        private DevExpress.XtraEditors.ComboBoxEdit lstTo;
        private DevExpress.XtraBars.BarButtonItem mnuCopySmtp;
        private DevExpress.XtraEditors.PictureEdit tipCheckInternet;
        private DevExpress.XtraEditors.CheckEdit chkCheckInternet;
        private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.LabelControl lblServerType;
        private DevExpress.XtraEditors.ComboBoxEdit lstServerType;
        private DevExpress.XtraEditors.PanelControl panelGmail;
        private DevExpress.XtraEditors.PictureEdit btnGmailConnect;
        private DevExpress.XtraEditors.LabelControl txtGmailUserName;
        private DevExpress.XtraEditors.PanelControl panelSmtp;
        private DevExpress.XtraEditors.PanelControl panelOffice;
        private DevExpress.XtraEditors.LabelControl txtOfficeUserName;
        private DevExpress.XtraEditors.SimpleButton btnOfficeConnect;
    }
}
