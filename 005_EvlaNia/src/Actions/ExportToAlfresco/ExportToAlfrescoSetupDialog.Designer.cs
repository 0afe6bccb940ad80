namespace EvlaNia.Actions.ExportToAlfresco
{
    partial class ExportToAlfrescoSetupDialog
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToAlfrescoSetupDialog));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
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
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.grpServer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.chkCheckOut = new DevExpress.XtraEditors.CheckEdit();
            this.lblChunkSize = new DevExpress.XtraEditors.LabelControl();
            this.chkChunks = new DevExpress.XtraEditors.CheckEdit();
            this.lstChunkSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstAuthorization = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstUserName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblAuthorization = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.grpDocuments = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.btnAspects = new DevExpress.XtraEditors.SimpleButton();
            this.txtDocumentDescription = new EvlaNia.Controls.Formula();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.tipCache = new DevExpress.XtraEditors.PictureEdit();
            this.txtCleanCache = new DevExpress.XtraEditors.SpinEdit();
            this.lblCleanCacheSeconds = new DevExpress.XtraEditors.LabelControl();
            this.chkCacheFolders = new DevExpress.XtraEditors.CheckEdit();
            this.lblCleanCache = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lstMapping = new DevExpress.XtraTreeList.TreeList();
            this.colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tipDateFormat = new DevExpress.XtraEditors.PictureEdit();
            this.txtDateFormat = new EvlaNia.Controls.Formula();
            this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtDocumentName = new EvlaNia.Controls.Formula();
            this.txtRepository = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblContentType = new DevExpress.XtraEditors.LabelControl();
            this.lblDocumentDescription = new DevExpress.XtraEditors.LabelControl();
            this.lstContentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDocumentName = new DevExpress.XtraEditors.LabelControl();
            this.lblRepository = new DevExpress.XtraEditors.LabelControl();
            this.lstFileSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblFileSource = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.btnFileSourceSetup = new DevExpress.XtraEditors.SimpleButton();
            this.timerLoadConnect = new System.Windows.Forms.Timer(this.components);
            this.txtAlfrescoVersion = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).BeginInit();
            this.grpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChunks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstChunkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAuthorization.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).BeginInit();
            this.grpDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCache.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCleanCache.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCacheFolders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepository.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstContentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpServer
            // 
            this.grpServer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpServer.Controls.Add(this.chkCheckOut);
            this.grpServer.Controls.Add(this.lblChunkSize);
            this.grpServer.Controls.Add(this.chkChunks);
            this.grpServer.Controls.Add(this.lstChunkSize);
            this.grpServer.Controls.Add(this.lstAuthorization);
            this.grpServer.Controls.Add(this.lstUrl);
            this.grpServer.Controls.Add(this.lstPassword);
            this.grpServer.Controls.Add(this.lstUserName);
            this.grpServer.Controls.Add(this.lblUserName);
            this.grpServer.Controls.Add(this.lblPassword);
            this.grpServer.Controls.Add(this.lblUrl);
            this.grpServer.Controls.Add(this.txtTimeout);
            this.grpServer.Controls.Add(this.btnConnect);
            this.grpServer.Controls.Add(this.chkLog);
            this.grpServer.Controls.Add(this.lblSeconds);
            this.grpServer.Controls.Add(this.lblAuthorization);
            this.grpServer.Controls.Add(this.lblTimeout);
            this.grpServer.Location = new System.Drawing.Point(12, 78);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(590, 180);
            this.grpServer.TabIndex = 1;
            this.grpServer.Text = "Server";
            // 
            // chkCheckOut
            // 
            this.chkCheckOut.Location = new System.Drawing.Point(266, 150);
            this.chkCheckOut.Name = "chkCheckOut";
            this.chkCheckOut.Properties.Caption = "Check out";
            this.chkCheckOut.Size = new System.Drawing.Size(79, 19);
            this.chkCheckOut.TabIndex = 14;
            // 
            // lblChunkSize
            // 
            this.lblChunkSize.Location = new System.Drawing.Point(266, 127);
            this.lblChunkSize.Name = "lblChunkSize";
            this.lblChunkSize.Size = new System.Drawing.Size(55, 13);
            this.lblChunkSize.TabIndex = 9;
            this.lblChunkSize.Text = "Chunk size:";
            // 
            // chkChunks
            // 
            this.chkChunks.Location = new System.Drawing.Point(109, 124);
            this.chkChunks.Name = "chkChunks";
            this.chkChunks.Properties.Caption = "Upload file in chunks";
            this.chkChunks.Size = new System.Drawing.Size(130, 19);
            this.chkChunks.TabIndex = 8;
            // 
            // lstChunkSize
            // 
            this.lstChunkSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstChunkSize.Location = new System.Drawing.Point(361, 124);
            this.lstChunkSize.Name = "lstChunkSize";
            this.lstChunkSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstChunkSize.Properties.DropDownRows = 15;
            this.lstChunkSize.Properties.Items.AddRange(new object[] {
            "64 KB",
            "128 KB",
            "256 KB",
            "512 KB",
            "1 MB",
            "2 MB",
            "4 MB"});
            this.lstChunkSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstChunkSize.Size = new System.Drawing.Size(220, 20);
            this.lstChunkSize.TabIndex = 10;
            // 
            // lstAuthorization
            // 
            this.lstAuthorization.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstAuthorization.Location = new System.Drawing.Point(110, 98);
            this.lstAuthorization.Name = "lstAuthorization";
            this.lstAuthorization.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAuthorization.Properties.DropDownRows = 15;
            this.lstAuthorization.Properties.Items.AddRange(new object[] {
            "Ticket",
            "Basic Authentication"});
            this.lstAuthorization.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstAuthorization.Size = new System.Drawing.Size(471, 20);
            this.lstAuthorization.TabIndex = 7;
            // 
            // lstUrl
            // 
            this.lstUrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstUrl.Location = new System.Drawing.Point(110, 20);
            this.lstUrl.Name = "lstUrl";
            this.lstUrl.Properties.AutoComplete = false;
            this.lstUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstUrl.Properties.DropDownRows = 15;
            this.lstUrl.Size = new System.Drawing.Size(471, 20);
            this.lstUrl.TabIndex = 1;
            this.lstUrl.SelectedIndexChanged += new System.EventHandler(this.lstUrl_SelectedIndexChanged);
            this.lstUrl.EditValueChanged += new System.EventHandler(this.lstUrl_EditValueChanged);
            // 
            // lstPassword
            // 
            this.lstPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstPassword.Location = new System.Drawing.Point(110, 72);
            this.lstPassword.Name = "lstPassword";
            this.lstPassword.Properties.ActionButtonIndex = 1;
            this.lstPassword.Properties.AutoComplete = false;
            editorButtonImageOptions1.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem1.Text = "Show password";
            superToolTip1.Items.Add(toolTipItem1);
            this.lstPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPassword.Properties.DropDownRows = 15;
            this.lstPassword.Size = new System.Drawing.Size(471, 20);
            this.lstPassword.TabIndex = 5;
            this.lstPassword.SelectedIndexChanged += new System.EventHandler(this.lstPassword_SelectedIndexChanged);
            this.lstPassword.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstPassword_ButtonPressed);
            this.lstPassword.EditValueChanged += new System.EventHandler(this.lstPassword_EditValueChanged);
            this.lstPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lstPassword_EditValueChanging);
            this.lstPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstPassword_MouseUp);
            // 
            // lstUserName
            // 
            this.lstUserName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstUserName.Location = new System.Drawing.Point(110, 46);
            this.lstUserName.Name = "lstUserName";
            this.lstUserName.Properties.AutoComplete = false;
            this.lstUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstUserName.Properties.DropDownRows = 15;
            this.lstUserName.Size = new System.Drawing.Size(471, 20);
            this.lstUserName.TabIndex = 3;
            this.lstUserName.SelectedIndexChanged += new System.EventHandler(this.lstUserName_SelectedIndexChanged);
            this.lstUserName.EditValueChanged += new System.EventHandler(this.lstUserName_EditValueChanged);
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(9, 49);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "User name:";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(9, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password:";
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(9, 23);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(43, 13);
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "Address:";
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
            this.txtTimeout.TabIndex = 12;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnConnect.Location = new System.Drawing.Point(506, 148);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 16;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // chkLog
            // 
            this.chkLog.Location = new System.Drawing.Point(360, 150);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size(44, 19);
            this.chkLog.TabIndex = 15;
            this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(191, 153);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 13;
            this.lblSeconds.Text = "seconds";
            // 
            // lblAuthorization
            // 
            this.lblAuthorization.Location = new System.Drawing.Point(9, 101);
            this.lblAuthorization.Name = "lblAuthorization";
            this.lblAuthorization.Size = new System.Drawing.Size(68, 13);
            this.lblAuthorization.TabIndex = 6;
            this.lblAuthorization.Text = "Authorization:";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(9, 153);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(42, 13);
            this.lblTimeout.TabIndex = 11;
            this.lblTimeout.Text = "Timeout:";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // grpDocuments
            // 
            this.grpDocuments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpDocuments.Controls.Add(this.btnAspects);
            this.grpDocuments.Controls.Add(this.txtDocumentDescription);
            this.grpDocuments.Controls.Add(this.tipCache);
            this.grpDocuments.Controls.Add(this.txtCleanCache);
            this.grpDocuments.Controls.Add(this.lblCleanCacheSeconds);
            this.grpDocuments.Controls.Add(this.chkCacheFolders);
            this.grpDocuments.Controls.Add(this.lblCleanCache);
            this.grpDocuments.Controls.Add(this.labelControl2);
            this.grpDocuments.Controls.Add(this.lstMapping);
            this.grpDocuments.Controls.Add(this.tipDateFormat);
            this.grpDocuments.Controls.Add(this.txtDateFormat);
            this.grpDocuments.Controls.Add(this.lblDateFormat);
            this.grpDocuments.Controls.Add(this.txtDocumentName);
            this.grpDocuments.Controls.Add(this.txtRepository);
            this.grpDocuments.Controls.Add(this.lblContentType);
            this.grpDocuments.Controls.Add(this.lblDocumentDescription);
            this.grpDocuments.Controls.Add(this.lstContentType);
            this.grpDocuments.Controls.Add(this.lblDocumentName);
            this.grpDocuments.Controls.Add(this.lblRepository);
            this.grpDocuments.Enabled = false;
            this.grpDocuments.Location = new System.Drawing.Point(12, 259);
            this.grpDocuments.Name = "grpDocuments";
            this.grpDocuments.Size = new System.Drawing.Size(590, 255);
            this.grpDocuments.TabIndex = 2;
            this.grpDocuments.Text = "Document";
            // 
            // btnAspects
            // 
            this.btnAspects.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAspects.Location = new System.Drawing.Point(506, 136);
            this.btnAspects.Name = "btnAspects";
            this.btnAspects.Size = new System.Drawing.Size(75, 23);
            this.btnAspects.TabIndex = 13;
            this.btnAspects.Text = "Aspects";
            this.btnAspects.Click += new System.EventHandler(this.btnAspects_Click);
            // 
            // txtDocumentDescription
            // 
            this.txtDocumentDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDocumentDescription.Evaluator = null;
            this.txtDocumentDescription.Location = new System.Drawing.Point(110, 92);
            this.txtDocumentDescription.Manager = this.barManagerPopupMenu;
            this.txtDocumentDescription.Name = "txtDocumentDescription";
            this.txtDocumentDescription.PreviewPrefix = "";
            this.txtDocumentDescription.Size = new System.Drawing.Size(471, 41);
            this.txtDocumentDescription.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtDocumentDescription.TabIndex = 10;
            this.txtDocumentDescription.Value = new string[0];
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(614, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 561);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(614, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 561);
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
            // 
            // tipCache
            // 
            this.tipCache.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCache.Location = new System.Drawing.Point(80, 77);
            this.tipCache.Name = "tipCache";
            this.tipCache.Properties.AllowFocused = false;
            this.tipCache.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCache.Properties.Appearance.Options.UseBackColor = true;
            this.tipCache.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCache.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipCache.SuperTip = superToolTip3;
            this.tipCache.TabIndex = 4;
            this.tipCache.ToolTipController = this.toolTipController;
            this.tipCache.Visible = false;
            // 
            // txtCleanCache
            // 
            this.txtCleanCache.EditValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.txtCleanCache.Enabled = false;
            this.txtCleanCache.Location = new System.Drawing.Point(376, 79);
            this.txtCleanCache.Name = "txtCleanCache";
            this.txtCleanCache.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCleanCache.Properties.Mask.EditMask = "####0";
            this.txtCleanCache.Properties.MaxValue = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtCleanCache.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCleanCache.Size = new System.Drawing.Size(75, 20);
            this.txtCleanCache.TabIndex = 7;
            this.txtCleanCache.Visible = false;
            // 
            // lblCleanCacheSeconds
            // 
            this.lblCleanCacheSeconds.Enabled = false;
            this.lblCleanCacheSeconds.Location = new System.Drawing.Point(457, 82);
            this.lblCleanCacheSeconds.Name = "lblCleanCacheSeconds";
            this.lblCleanCacheSeconds.Size = new System.Drawing.Size(37, 13);
            this.lblCleanCacheSeconds.TabIndex = 8;
            this.lblCleanCacheSeconds.Text = "minutes";
            this.lblCleanCacheSeconds.Visible = false;
            // 
            // chkCacheFolders
            // 
            this.chkCacheFolders.Location = new System.Drawing.Point(109, 79);
            this.chkCacheFolders.Name = "chkCacheFolders";
            this.chkCacheFolders.Properties.Caption = "Cache folder structure";
            this.chkCacheFolders.Size = new System.Drawing.Size(151, 19);
            this.chkCacheFolders.TabIndex = 5;
            this.chkCacheFolders.Visible = false;
            this.chkCacheFolders.CheckedChanged += new System.EventHandler(this.chkCacheFolders_CheckedChanged);
            // 
            // lblCleanCache
            // 
            this.lblCleanCache.Enabled = false;
            this.lblCleanCache.Location = new System.Drawing.Point(275, 82);
            this.lblCleanCache.Name = "lblCleanCache";
            this.lblCleanCache.Size = new System.Drawing.Size(89, 13);
            this.lblCleanCache.TabIndex = 6;
            this.lblCleanCache.Text = "Clean cache after:";
            this.lblCleanCache.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 167);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(69, 13);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Field mapping:";
            // 
            // lstMapping
            // 
            this.lstMapping.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colField,
            this.colValue});
            this.lstMapping.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMapping.Location = new System.Drawing.Point(110, 164);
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
            this.txtValue});
            this.lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.lstMapping.Size = new System.Drawing.Size(471, 56);
            this.lstMapping.TabIndex = 15;
            // 
            // colField
            // 
            this.colField.Caption = "Alfresco field";
            this.colField.FieldName = "Alfresco field";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.AllowEdit = false;
            this.colField.OptionsColumn.AllowFocus = false;
            this.colField.OptionsColumn.AllowMove = false;
            this.colField.OptionsColumn.AllowSort = false;
            this.colField.OptionsFilter.AllowFilter = false;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 0;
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
            this.colValue.VisibleIndex = 1;
            // 
            // txtValue
            // 
            this.txtValue.AutoHeight = false;
            this.txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtValue.Name = "txtValue";
            this.txtValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_ButtonClick);
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            // 
            // tipDateFormat
            // 
            this.tipDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tipDateFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDateFormat.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDateFormat.Location = new System.Drawing.Point(80, 224);
            this.tipDateFormat.Name = "tipDateFormat";
            this.tipDateFormat.Properties.AllowFocused = false;
            this.tipDateFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
            this.tipDateFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDateFormat.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip4.Items.Add(toolTipItem4);
            this.tipDateFormat.SuperTip = superToolTip4;
            this.tipDateFormat.TabIndex = 17;
            this.tipDateFormat.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDateFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDateFormat.Appearance.Options.UseBackColor = true;
            this.txtDateFormat.Evaluator = null;
            this.txtDateFormat.Location = new System.Drawing.Point(110, 226);
            this.txtDateFormat.Manager = this.barManagerPopupMenu;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Preview = false;
            this.txtDateFormat.Size = new System.Drawing.Size(471, 20);
            this.txtDateFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtDateFormat.TabIndex = 18;
            this.txtDateFormat.Value = new string[0];
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblDateFormat.Location = new System.Drawing.Point(9, 229);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(62, 13);
            this.lblDateFormat.TabIndex = 16;
            this.lblDateFormat.Text = "Date format:";
            // 
            // txtDocumentName
            // 
            this.txtDocumentName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDocumentName.Evaluator = null;
            this.txtDocumentName.Location = new System.Drawing.Point(110, 46);
            this.txtDocumentName.Manager = this.barManagerPopupMenu;
            this.txtDocumentName.Name = "txtDocumentName";
            this.txtDocumentName.PreviewPrefix = "";
            this.txtDocumentName.Size = new System.Drawing.Size(471, 41);
            this.txtDocumentName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.UnixPath;
            this.txtDocumentName.TabIndex = 3;
            this.txtDocumentName.Value = new string[0];
            // 
            // txtRepository
            // 
            this.txtRepository.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRepository.Location = new System.Drawing.Point(110, 20);
            this.txtRepository.Name = "txtRepository";
            toolTipItem5.Text = "Browse";
            superToolTip5.Items.Add(toolTipItem5);
            this.txtRepository.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtRepository.Properties.DropDownRows = 15;
            this.txtRepository.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtRepository.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtRepository_Properties_ButtonClick);
            this.txtRepository.Size = new System.Drawing.Size(471, 20);
            this.txtRepository.TabIndex = 1;
            // 
            // lblContentType
            // 
            this.lblContentType.Location = new System.Drawing.Point(9, 141);
            this.lblContentType.Name = "lblContentType";
            this.lblContentType.Size = new System.Drawing.Size(68, 13);
            this.lblContentType.TabIndex = 11;
            this.lblContentType.Text = "Content type:";
            // 
            // lblDocumentDescription
            // 
            this.lblDocumentDescription.Location = new System.Drawing.Point(9, 95);
            this.lblDocumentDescription.Name = "lblDocumentDescription";
            this.lblDocumentDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDocumentDescription.TabIndex = 9;
            this.lblDocumentDescription.Text = "Description:";
            // 
            // lstContentType
            // 
            this.lstContentType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstContentType.Location = new System.Drawing.Point(110, 138);
            this.lstContentType.Name = "lstContentType";
            this.lstContentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstContentType.Properties.DropDownRows = 15;
            this.lstContentType.Properties.Sorted = true;
            this.lstContentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstContentType.Size = new System.Drawing.Size(382, 20);
            this.lstContentType.TabIndex = 12;
            this.lstContentType.SelectedIndexChanged += new System.EventHandler(this.lstContentType_SelectedIndexChanged);
            // 
            // lblDocumentName
            // 
            this.lblDocumentName.Location = new System.Drawing.Point(9, 49);
            this.lblDocumentName.Name = "lblDocumentName";
            this.lblDocumentName.Size = new System.Drawing.Size(81, 13);
            this.lblDocumentName.TabIndex = 2;
            this.lblDocumentName.Text = "Document name:";
            // 
            // lblRepository
            // 
            this.lblRepository.Location = new System.Drawing.Point(9, 23);
            this.lblRepository.Name = "lblRepository";
            this.lblRepository.Size = new System.Drawing.Size(56, 13);
            this.lblRepository.TabIndex = 0;
            this.lblRepository.Text = "Repository:";
            // 
            // lstFileSource
            // 
            this.lstFileSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstFileSource.EditValue = "";
            this.lstFileSource.Location = new System.Drawing.Point(110, 46);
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
            this.lstFileSource.Size = new System.Drawing.Size(382, 20);
            this.lstFileSource.TabIndex = 4;
            this.lstFileSource.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lstFileSource_Closed);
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
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnHelp.Location = new System.Drawing.Point(341, 526);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 526);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 3;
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
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(527, 526);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(434, 526);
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
            this.tipDescription.Location = new System.Drawing.Point(80, 18);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip6.Items.Add(toolTipItem6);
            this.tipDescription.SuperTip = superToolTip6;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDescription.Location = new System.Drawing.Point(110, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(471, 20);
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
            this.grpSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.btnFileSourceSetup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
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
            // txtAlfrescoVersion
            // 
            this.txtAlfrescoVersion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAlfrescoVersion.Appearance.Options.UseTextOptions = true;
            this.txtAlfrescoVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAlfrescoVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtAlfrescoVersion.Location = new System.Drawing.Point(93, 531);
            this.txtAlfrescoVersion.Name = "txtAlfrescoVersion";
            this.txtAlfrescoVersion.Size = new System.Drawing.Size(242, 13);
            this.txtAlfrescoVersion.TabIndex = 4;
            // 
            // ExportToAlfrescoSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(614, 561);
            this.Controls.Add(this.txtAlfrescoVersion);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.grpDocuments);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.grpServer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToAlfrescoSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export to Alfresco - Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportToAlfrescoSetupDialog_FormClosed);
            this.Load += new System.EventHandler(this.ExportToAlfrescoSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).EndInit();
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChunks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstChunkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAuthorization.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).EndInit();
            this.grpDocuments.ResumeLayout(false);
            this.grpDocuments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCache.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCleanCache.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCacheFolders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepository.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstContentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpServer;
        private DevExpress.XtraEditors.LabelControl lblAuthorization;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraEditors.SpinEdit txtTimeout;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpDocuments;
        private DevExpress.XtraEditors.LabelControl lblContentType;
        private DevExpress.XtraEditors.LabelControl lblDocumentDescription;
        private DevExpress.XtraEditors.ComboBoxEdit lstContentType;
        private DevExpress.XtraEditors.LabelControl lblDocumentName;
        private DevExpress.XtraEditors.LabelControl lblRepository;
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
        private DevExpress.XtraEditors.ComboBoxEdit txtRepository;
        private EvlaNia.Controls.Formula txtDocumentName;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblFileSource;
        private DevExpress.XtraEditors.PictureEdit tipDateFormat;
        private EvlaNia.Controls.Formula txtDateFormat;
        private DevExpress.XtraEditors.LabelControl lblDateFormat;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit txtValue;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileSource;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private System.Windows.Forms.Timer timerLoadConnect;
        private DevExpress.XtraEditors.LabelControl txtAlfrescoVersion;
        private DevExpress.XtraEditors.SpinEdit txtCleanCache;
        private DevExpress.XtraEditors.LabelControl lblCleanCacheSeconds;
        private DevExpress.XtraEditors.CheckEdit chkCacheFolders;
        private DevExpress.XtraEditors.LabelControl lblCleanCache;
        private DevExpress.XtraEditors.SimpleButton btnFileSourceSetup;
        private DevExpress.XtraEditors.PictureEdit tipCache;
        private EvlaNia.Controls.Formula txtDocumentDescription;
        private DevExpress.XtraEditors.ComboBoxEdit lstUrl;
        private DevExpress.XtraEditors.ComboBoxEdit lstPassword;
        private DevExpress.XtraEditors.ComboBoxEdit lstUserName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.SimpleButton btnAspects;
        private DevExpress.XtraEditors.LabelControl lblChunkSize;
        private DevExpress.XtraEditors.CheckEdit chkChunks;
        private DevExpress.XtraEditors.ComboBoxEdit lstChunkSize;
        private DevExpress.XtraEditors.ComboBoxEdit lstAuthorization;
        private DevExpress.XtraEditors.CheckEdit chkCheckOut;
    }
}
