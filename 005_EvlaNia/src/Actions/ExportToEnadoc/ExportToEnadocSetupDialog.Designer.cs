namespace EvlaNia.Actions.ExportToEnadoc
{
    partial class ExportToEnadocSetupDialog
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
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.grpConnection = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.txtEipUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblEipUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtRedirectUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblRedirectUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtClientSecret = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblClientSecret = new DevExpress.XtraEditors.LabelControl();
            this.txtClientId = new DevExpress.XtraEditors.TextEdit();
            this.lblClientId = new DevExpress.XtraEditors.LabelControl();
            this.lstServer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblServer = new DevExpress.XtraEditors.LabelControl();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtRetryDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lblRetrySeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblRetryDelay = new DevExpress.XtraEditors.LabelControl();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.grpDocuments = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.txtDocumentName = new EvlaNia.Controls.Formula();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.lblDocumentName = new DevExpress.XtraEditors.LabelControl();
            this.lstDocumentLink = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDocumentLink = new DevExpress.XtraEditors.LabelControl();
            this.lblMapping = new DevExpress.XtraEditors.LabelControl();
            this.lstMapping = new DevExpress.XtraTreeList.TreeList();
            this.colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFieldType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lstType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tipDateFormat = new DevExpress.XtraEditors.PictureEdit();
            this.txtDateFormat = new EvlaNia.Controls.Formula();
            this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.lblTagProfile = new DevExpress.XtraEditors.LabelControl();
            this.lstTagProfile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstFileSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblFileSource = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.btnFileSourceSetup = new DevExpress.XtraEditors.SimpleButton();
            this.timerLoadConnect = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnection)).BeginInit();
            this.grpConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEipUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRedirectUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientSecret.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetryDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).BeginInit();
            this.grpDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTagProfile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            this.SuspendLayout();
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
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // grpConnection
            // 
            this.grpConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpConnection.Controls.Add(this.txtEipUrl);
            this.grpConnection.Controls.Add(this.lblEipUrl);
            this.grpConnection.Controls.Add(this.txtRedirectUrl);
            this.grpConnection.Controls.Add(this.lblRedirectUrl);
            this.grpConnection.Controls.Add(this.txtClientSecret);
            this.grpConnection.Controls.Add(this.lblClientSecret);
            this.grpConnection.Controls.Add(this.txtClientId);
            this.grpConnection.Controls.Add(this.lblClientId);
            this.grpConnection.Controls.Add(this.lstServer);
            this.grpConnection.Controls.Add(this.lblServer);
            this.grpConnection.Controls.Add(this.txtUrl);
            this.grpConnection.Controls.Add(this.lblUrl);
            this.grpConnection.Controls.Add(this.txtRetryDelay);
            this.grpConnection.Controls.Add(this.lblRetrySeconds);
            this.grpConnection.Controls.Add(this.lblRetryDelay);
            this.grpConnection.Controls.Add(this.txtTimeout);
            this.grpConnection.Controls.Add(this.btnConnect);
            this.grpConnection.Controls.Add(this.chkLog);
            this.grpConnection.Controls.Add(this.lblSeconds);
            this.grpConnection.Controls.Add(this.lblTimeout);
            this.grpConnection.Location = new System.Drawing.Point(12, 78);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Size = new System.Drawing.Size(590, 232);
            this.grpConnection.TabIndex = 1;
            this.grpConnection.Text = "Connection";
            // 
            // txtEipUrl
            // 
            this.txtEipUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEipUrl.Location = new System.Drawing.Point(115, 46);
            this.txtEipUrl.Name = "txtEipUrl";
            this.txtEipUrl.Size = new System.Drawing.Size(466, 20);
            this.txtEipUrl.TabIndex = 3;
            // 
            // lblEipUrl
            // 
            this.lblEipUrl.Location = new System.Drawing.Point(9, 49);
            this.lblEipUrl.Name = "lblEipUrl";
            this.lblEipUrl.Size = new System.Drawing.Size(100, 13);
            this.lblEipUrl.TabIndex = 2;
            this.lblEipUrl.Text = "Identity provider url:";
            // 
            // txtRedirectUrl
            // 
            this.txtRedirectUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRedirectUrl.Enabled = false;
            this.txtRedirectUrl.Location = new System.Drawing.Point(115, 150);
            this.txtRedirectUrl.Name = "txtRedirectUrl";
            this.txtRedirectUrl.Size = new System.Drawing.Size(466, 20);
            this.txtRedirectUrl.TabIndex = 11;
            // 
            // lblRedirectUrl
            // 
            this.lblRedirectUrl.Enabled = false;
            this.lblRedirectUrl.Location = new System.Drawing.Point(9, 153);
            this.lblRedirectUrl.Name = "lblRedirectUrl";
            this.lblRedirectUrl.Size = new System.Drawing.Size(59, 13);
            this.lblRedirectUrl.TabIndex = 10;
            this.lblRedirectUrl.Text = "Redirect url:";
            // 
            // txtClientSecret
            // 
            this.txtClientSecret.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientSecret.Enabled = false;
            this.txtClientSecret.Location = new System.Drawing.Point(115, 124);
            this.txtClientSecret.Name = "txtClientSecret";
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem2.Text = "Show password";
            superToolTip2.Items.Add(toolTipItem2);
            this.txtClientSecret.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtClientSecret.Properties.DropDownRows = 15;
            this.txtClientSecret.Properties.PasswordChar = '#';
            this.txtClientSecret.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtClientSecret_Properties_ButtonPressed);
            this.txtClientSecret.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtClientSecret_Properties_MouseUp);
            this.txtClientSecret.Size = new System.Drawing.Size(466, 20);
            this.txtClientSecret.TabIndex = 9;
            this.txtClientSecret.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtClientSecret_EditValueChanging);
            // 
            // lblClientSecret
            // 
            this.lblClientSecret.Enabled = false;
            this.lblClientSecret.Location = new System.Drawing.Point(9, 127);
            this.lblClientSecret.Name = "lblClientSecret";
            this.lblClientSecret.Size = new System.Drawing.Size(64, 13);
            this.lblClientSecret.TabIndex = 8;
            this.lblClientSecret.Text = "Client secret:";
            // 
            // txtClientId
            // 
            this.txtClientId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientId.Enabled = false;
            this.txtClientId.Location = new System.Drawing.Point(115, 98);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(466, 20);
            this.txtClientId.TabIndex = 7;
            // 
            // lblClientId
            // 
            this.lblClientId.Enabled = false;
            this.lblClientId.Location = new System.Drawing.Point(9, 101);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(42, 13);
            this.lblClientId.TabIndex = 6;
            this.lblClientId.Text = "Client id:";
            // 
            // lstServer
            // 
            this.lstServer.Location = new System.Drawing.Point(115, 72);
            this.lstServer.Name = "lstServer";
            this.lstServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstServer.Properties.DropDownRows = 15;
            this.lstServer.Properties.Items.AddRange(new object[] {
            "Cloud",
            "On Premise"});
            this.lstServer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstServer.Size = new System.Drawing.Size(120, 20);
            this.lstServer.TabIndex = 5;
            this.lstServer.SelectedIndexChanged += new System.EventHandler(this.lstServer_SelectedIndexChanged);
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(9, 75);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(61, 13);
            this.lblServer.TabIndex = 4;
            this.lblServer.Text = "Server type:";
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrl.Location = new System.Drawing.Point(115, 20);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(466, 20);
            this.txtUrl.TabIndex = 1;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(9, 23);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(17, 13);
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "Url:";
            // 
            // txtRetryDelay
            // 
            this.txtRetryDelay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRetryDelay.Location = new System.Drawing.Point(115, 202);
            this.txtRetryDelay.Name = "txtRetryDelay";
            this.txtRetryDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtRetryDelay.Properties.Mask.EditMask = "##0";
            this.txtRetryDelay.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtRetryDelay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRetryDelay.Size = new System.Drawing.Size(75, 20);
            this.txtRetryDelay.TabIndex = 16;
            // 
            // lblRetrySeconds
            // 
            this.lblRetrySeconds.Location = new System.Drawing.Point(196, 205);
            this.lblRetrySeconds.Name = "lblRetrySeconds";
            this.lblRetrySeconds.Size = new System.Drawing.Size(39, 13);
            this.lblRetrySeconds.TabIndex = 17;
            this.lblRetrySeconds.Text = "seconds";
            // 
            // lblRetryDelay
            // 
            this.lblRetryDelay.Location = new System.Drawing.Point(9, 205);
            this.lblRetryDelay.Name = "lblRetryDelay";
            this.lblRetryDelay.Size = new System.Drawing.Size(60, 13);
            this.lblRetryDelay.TabIndex = 15;
            this.lblRetryDelay.Text = "Retry delay:";
            // 
            // txtTimeout
            // 
            this.txtTimeout.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeout.Location = new System.Drawing.Point(115, 176);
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
            this.txtTimeout.TabIndex = 13;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Location = new System.Drawing.Point(506, 200);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 21;
            this.btnConnect.Text = "Login...";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // chkLog
            // 
            this.chkLog.Location = new System.Drawing.Point(375, 202);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size(44, 19);
            this.chkLog.TabIndex = 20;
            this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(196, 179);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 14;
            this.lblSeconds.Text = "seconds";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(9, 179);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(42, 13);
            this.lblTimeout.TabIndex = 12;
            this.lblTimeout.Text = "Timeout:";
            // 
            // grpDocuments
            // 
            this.grpDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDocuments.Controls.Add(this.txtDocumentName);
            this.grpDocuments.Controls.Add(this.lblDocumentName);
            this.grpDocuments.Controls.Add(this.lstDocumentLink);
            this.grpDocuments.Controls.Add(this.lblDocumentLink);
            this.grpDocuments.Controls.Add(this.lblMapping);
            this.grpDocuments.Controls.Add(this.lstMapping);
            this.grpDocuments.Controls.Add(this.tipDateFormat);
            this.grpDocuments.Controls.Add(this.txtDateFormat);
            this.grpDocuments.Controls.Add(this.lblDateFormat);
            this.grpDocuments.Controls.Add(this.lblTagProfile);
            this.grpDocuments.Controls.Add(this.lstTagProfile);
            this.grpDocuments.Enabled = false;
            this.grpDocuments.Location = new System.Drawing.Point(12, 311);
            this.grpDocuments.Name = "grpDocuments";
            this.grpDocuments.Size = new System.Drawing.Size(590, 209);
            this.grpDocuments.TabIndex = 2;
            this.grpDocuments.Text = "Document";
            // 
            // txtDocumentName
            // 
            this.txtDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocumentName.Evaluator = null;
            this.txtDocumentName.Location = new System.Drawing.Point(115, 46);
            this.txtDocumentName.Manager = this.barManagerPopupMenu;
            this.txtDocumentName.Name = "txtDocumentName";
            this.txtDocumentName.PreviewPrefix = "";
            this.txtDocumentName.Size = new System.Drawing.Size(466, 41);
            this.txtDocumentName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtDocumentName.TabIndex = 3;
            this.txtDocumentName.Value = new string[0];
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 567);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(614, 0);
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
            this.barDockControlRight.Location = new System.Drawing.Point(614, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 567);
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
            // lblDocumentName
            // 
            this.lblDocumentName.Location = new System.Drawing.Point(9, 49);
            this.lblDocumentName.Name = "lblDocumentName";
            this.lblDocumentName.Size = new System.Drawing.Size(81, 13);
            this.lblDocumentName.TabIndex = 2;
            this.lblDocumentName.Text = "Document name:";
            // 
            // lstDocumentLink
            // 
            this.lstDocumentLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDocumentLink.Location = new System.Drawing.Point(115, 179);
            this.lstDocumentLink.Name = "lstDocumentLink";
            this.lstDocumentLink.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDocumentLink.Properties.DropDownRows = 15;
            this.lstDocumentLink.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDocumentLink.Size = new System.Drawing.Size(466, 20);
            this.lstDocumentLink.TabIndex = 10;
            // 
            // lblDocumentLink
            // 
            this.lblDocumentLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocumentLink.Location = new System.Drawing.Point(9, 182);
            this.lblDocumentLink.Name = "lblDocumentLink";
            this.lblDocumentLink.Size = new System.Drawing.Size(70, 13);
            this.lblDocumentLink.TabIndex = 9;
            this.lblDocumentLink.Text = "Document link:";
            // 
            // lblMapping
            // 
            this.lblMapping.Location = new System.Drawing.Point(9, 95);
            this.lblMapping.Name = "lblMapping";
            this.lblMapping.Size = new System.Drawing.Size(69, 13);
            this.lblMapping.TabIndex = 4;
            this.lblMapping.Text = "Field mapping:";
            // 
            // lstMapping
            // 
            this.lstMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colField,
            this.colFieldType,
            this.colValue});
            this.lstMapping.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMapping.Location = new System.Drawing.Point(115, 92);
            this.lstMapping.Name = "lstMapping";
            this.lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstMapping.OptionsFind.AllowIncrementalSearch = true;
            this.lstMapping.OptionsMenu.EnableColumnMenu = false;
            this.lstMapping.OptionsNavigation.UseTabKey = false;
            this.lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstMapping.OptionsView.ShowIndicator = false;
            this.lstMapping.OptionsView.ShowRoot = false;
            this.lstMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtValue,
            this.lstType,
            this.txtType});
            this.lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.lstMapping.Size = new System.Drawing.Size(466, 55);
            this.lstMapping.TabIndex = 5;
            this.lstMapping.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstMapping_CustomNodeCellEdit);
            this.lstMapping.ShownEditor += new System.EventHandler(this.lstMapping_ShownEditor);
            // 
            // colField
            // 
            this.colField.Caption = "Enadoc field";
            this.colField.FieldName = "Enadoc field";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.AllowEdit = false;
            this.colField.OptionsColumn.AllowFocus = false;
            this.colField.OptionsColumn.AllowMove = false;
            this.colField.OptionsColumn.AllowSort = false;
            this.colField.OptionsFilter.AllowFilter = false;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 0;
            this.colField.Width = 180;
            // 
            // colFieldType
            // 
            this.colFieldType.Caption = "Type";
            this.colFieldType.ColumnEdit = this.txtType;
            this.colFieldType.FieldName = "Type";
            this.colFieldType.Name = "colFieldType";
            this.colFieldType.OptionsColumn.AllowMove = false;
            this.colFieldType.OptionsColumn.AllowSort = false;
            this.colFieldType.OptionsFilter.AllowFilter = false;
            this.colFieldType.Visible = true;
            this.colFieldType.VisibleIndex = 1;
            this.colFieldType.Width = 109;
            // 
            // txtType
            // 
            this.txtType.AutoHeight = false;
            this.txtType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colValue
            // 
            this.colValue.Caption = "Value";
            this.colValue.ColumnEdit = this.txtValue;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowSort = false;
            this.colValue.OptionsFilter.AllowFilter = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 2;
            this.colValue.Width = 180;
            // 
            // txtValue
            // 
            this.txtValue.AutoHeight = false;
            this.txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtValue.Name = "txtValue";
            this.txtValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_ButtonClick);
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            // 
            // lstType
            // 
            this.lstType.AutoHeight = false;
            this.lstType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstType.DropDownRows = 15;
            this.lstType.Name = "lstType";
            this.lstType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstType.SelectedIndexChanged += new System.EventHandler(this.lstType_SelectedIndexChanged);
            // 
            // tipDateFormat
            // 
            this.tipDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipDateFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDateFormat.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDateFormat.Location = new System.Drawing.Point(85, 151);
            this.tipDateFormat.Name = "tipDateFormat";
            this.tipDateFormat.Properties.AllowFocused = false;
            this.tipDateFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
            this.tipDateFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDateFormat.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "The property can be localized by right-clicking and selecting options from the sy" +
    "ntax menu.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipDateFormat.SuperTip = superToolTip3;
            this.tipDateFormat.TabIndex = 7;
            this.tipDateFormat.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDateFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDateFormat.Appearance.Options.UseBackColor = true;
            this.txtDateFormat.Evaluator = null;
            this.txtDateFormat.Location = new System.Drawing.Point(115, 153);
            this.txtDateFormat.Manager = this.barManagerPopupMenu;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Preview = false;
            this.txtDateFormat.Size = new System.Drawing.Size(466, 20);
            this.txtDateFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtDateFormat.TabIndex = 8;
            this.txtDateFormat.Value = new string[0];
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDateFormat.Location = new System.Drawing.Point(9, 156);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(62, 13);
            this.lblDateFormat.TabIndex = 6;
            this.lblDateFormat.Text = "Date format:";
            // 
            // lblTagProfile
            // 
            this.lblTagProfile.Location = new System.Drawing.Point(9, 23);
            this.lblTagProfile.Name = "lblTagProfile";
            this.lblTagProfile.Size = new System.Drawing.Size(37, 13);
            this.lblTagProfile.TabIndex = 0;
            this.lblTagProfile.Text = "Library:";
            // 
            // lstTagProfile
            // 
            this.lstTagProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTagProfile.Location = new System.Drawing.Point(115, 20);
            this.lstTagProfile.Name = "lstTagProfile";
            this.lstTagProfile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstTagProfile.Properties.DropDownRows = 15;
            this.lstTagProfile.Properties.Sorted = true;
            this.lstTagProfile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTagProfile.Size = new System.Drawing.Size(466, 20);
            this.lstTagProfile.TabIndex = 1;
            this.lstTagProfile.SelectedIndexChanged += new System.EventHandler(this.lstTagProfile_SelectedIndexChanged);
            // 
            // lstFileSource
            // 
            this.lstFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileSource.EditValue = "";
            this.lstFileSource.Location = new System.Drawing.Point(115, 46);
            this.lstFileSource.Name = "lstFileSource";
            this.lstFileSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFileSource.Properties.DropDownRows = 20;
            this.lstFileSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PDF attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "TIF attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "JPG attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PNG attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Excel attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Word attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Original Body PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email EML"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email MSG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported TIF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported JPG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PNG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Excel"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Word"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed TIF")});
            this.lstFileSource.Properties.SelectAllItemVisible = false;
            this.lstFileSource.Size = new System.Drawing.Size(377, 20);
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
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(341, 532);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.ShowFocusOut;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 532);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 3;
            this.btnSettings.Text = "Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(527, 532);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(434, 532);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(85, 18);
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
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(115, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(466, 20);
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
            this.grpSettings.Controls.Add(this.btnFileSourceSetup);
            this.grpSettings.Controls.Add(this.lblDescription);
            this.grpSettings.Controls.Add(this.txtDescription);
            this.grpSettings.Controls.Add(this.tipDescription);
            this.grpSettings.Controls.Add(this.lstFileSource);
            this.grpSettings.Controls.Add(this.lblFileSource);
            this.grpSettings.Location = new System.Drawing.Point(12, 1);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(590, 76);
            this.grpSettings.TabIndex = 0;
            // 
            // btnFileSourceSetup
            // 
            this.btnFileSourceSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSourceSetup.Location = new System.Drawing.Point(506, 44);
            this.btnFileSourceSetup.Name = "btnFileSourceSetup";
            this.btnFileSourceSetup.Size = new System.Drawing.Size(75, 23);
            this.btnFileSourceSetup.TabIndex = 5;
            this.btnFileSourceSetup.Text = "Labels";
            this.btnFileSourceSetup.Click += new System.EventHandler(this.btnFileSourceSetup_Click);
            // 
            // timerLoadConnect
            // 
            this.timerLoadConnect.Tick += new System.EventHandler(this.timerLoadConnect_Tick);
            // 
            // ExportToEnadocSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(614, 567);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.grpDocuments);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.grpConnection);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToEnadocSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export to Enadoc - Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportToEnadocSetupDialog_FormClosed);
            this.Load += new System.EventHandler(this.ExportToEnadocSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnection)).EndInit();
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEipUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRedirectUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientSecret.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetryDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).EndInit();
            this.grpDocuments.ResumeLayout(false);
            this.grpDocuments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTagProfile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Controls.CbGroupControl.CbGroupControl grpConnection;
		private DevExpress.XtraEditors.CheckEdit chkLog;
		private DevExpress.XtraEditors.SimpleButton btnConnect;
		private DevExpress.XtraEditors.SpinEdit txtTimeout;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private Controls.CbGroupControl.CbGroupControl grpDocuments;
        private DevExpress.XtraEditors.LabelControl lblTagProfile;
		private DevExpress.XtraEditors.ComboBoxEdit lstTagProfile;
		private DevExpress.Utils.ToolTipController toolTipController;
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
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblFileSource;
        private DevExpress.XtraEditors.PictureEdit tipDateFormat;
        private Controls.Formula txtDateFormat;
        private DevExpress.XtraEditors.LabelControl lblDateFormat;
        private DevExpress.XtraEditors.LabelControl lblMapping;
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit txtValue;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileSource;
		private Controls.CbGroupControl.CbGroupControl grpSettings;
		private System.Windows.Forms.Timer timerLoadConnect;
        private DevExpress.XtraEditors.SimpleButton btnFileSourceSetup;
        private DevExpress.XtraEditors.SpinEdit txtRetryDelay;
        private DevExpress.XtraEditors.LabelControl lblRetrySeconds;
        private DevExpress.XtraEditors.LabelControl lblRetryDelay;
        private DevExpress.XtraEditors.ComboBoxEdit lstDocumentLink;
        private DevExpress.XtraEditors.LabelControl lblDocumentLink;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFieldType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox txtType;
        private DevExpress.XtraEditors.LabelControl lblDocumentName;
        private Controls.Formula txtDocumentName;
		private DevExpress.XtraEditors.LabelControl lblClientSecret;
		private DevExpress.XtraEditors.TextEdit txtClientId;
		private DevExpress.XtraEditors.LabelControl lblClientId;
		private DevExpress.XtraEditors.ComboBoxEdit lstServer;
		private DevExpress.XtraEditors.LabelControl lblServer;
		private DevExpress.XtraEditors.ComboBoxEdit txtClientSecret;
		private DevExpress.XtraEditors.TextEdit txtRedirectUrl;
		private DevExpress.XtraEditors.LabelControl lblRedirectUrl;
		private DevExpress.XtraEditors.TextEdit txtEipUrl;
		private DevExpress.XtraEditors.LabelControl lblEipUrl;
	}
}
