namespace EvlaNia.Actions.ExportToEmail
{
    public partial class ExportToEmailSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptionsSecretPassword = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToEmailSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.pageSend = new DevExpress.XtraTab.XtraTabPage();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.grpServer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lblServerType = new DevExpress.XtraEditors.LabelControl();
            this.lstServerType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipCheckInternet = new DevExpress.XtraEditors.PictureEdit();
            this.chkCheckInternet = new DevExpress.XtraEditors.CheckEdit();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.panelGmail = new DevExpress.XtraEditors.PanelControl();
            this.btnGmailConnect = new DevExpress.XtraEditors.PictureEdit();
            this.txtGmailUserName = new DevExpress.XtraEditors.LabelControl();
            this.panelSmtp = new DevExpress.XtraEditors.PanelControl();
            this.lblServerUrl = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.lstPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.lstUserName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtServerUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblSecurity = new DevExpress.XtraEditors.LabelControl();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.lstSecurity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstAuthentication = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.lblAuthentication = new DevExpress.XtraEditors.LabelControl();
            this.panelOffice = new DevExpress.XtraEditors.PanelControl();
            this.btnOfficeConnect = new DevExpress.XtraEditors.SimpleButton();
            this.txtOfficeUserName = new DevExpress.XtraEditors.LabelControl();
            this.grpEmail = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lstCcField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkReadReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.lstFrom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstDisplayName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipTo = new DevExpress.XtraEditors.PictureEdit();
            this.lstTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.lblCc = new DevExpress.XtraEditors.LabelControl();
            this.txtCc = new DevExpress.XtraEditors.MemoEdit();
            this.lblSubject = new DevExpress.XtraEditors.LabelControl();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.lblFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblDisplayName = new DevExpress.XtraEditors.LabelControl();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.txtSubject = new EvlaNia.Controls.Formula();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopySmtp = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocumentThumbnail = new DevExpress.XtraBars.BarButtonItem();
            this.btnImage = new DevExpress.XtraBars.BarButtonItem();
            this.pageAttachments = new DevExpress.XtraTab.XtraTabPage();
            this.txtIndexFileName = new EvlaNia.Controls.Formula();
            this.lblIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.lstFileSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.btnFileSourceSetup = new DevExpress.XtraEditors.SimpleButton();
            this.lblFileSource = new DevExpress.XtraEditors.LabelControl();
            this.chkCreateIndex = new DevExpress.XtraEditors.CheckEdit();
            this.panelFileExport = new DevExpress.XtraEditors.PanelControl();
            this.chkFileExport = new DevExpress.XtraEditors.CheckEdit();
            this.txtFileFileName = new EvlaNia.Controls.Formula();
            this.lblFileFileName = new DevExpress.XtraEditors.LabelControl();
            this.pageTextMessage = new DevExpress.XtraTab.XtraTabPage();
            this.btnTextPreview = new DevExpress.XtraEditors.SimpleButton();
            this.splitTextHeader = new DevExpress.XtraEditors.SplitContainerControl();
            this.txtTextHeader = new EvlaNia.Controls.FormulaMultiLine();
            this.lblTextHeader = new DevExpress.XtraEditors.LabelControl();
            this.splitTextFooter = new DevExpress.XtraEditors.SplitContainerControl();
            this.txtTextContent = new EvlaNia.Controls.FormulaMultiLine();
            this.lblTextContent = new DevExpress.XtraEditors.LabelControl();
            this.txtTextFooter = new EvlaNia.Controls.FormulaMultiLine();
            this.lblTextFooter = new DevExpress.XtraEditors.LabelControl();
            this.pageHtmlMessage = new DevExpress.XtraTab.XtraTabPage();
            this.btnImageMenu = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuImage = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnHtmlPreview = new DevExpress.XtraEditors.SimpleButton();
            this.splitHtmlHeader = new DevExpress.XtraEditors.SplitContainerControl();
            this.tipHtmlHeader = new DevExpress.XtraEditors.PictureEdit();
            this.txtHtmlHeader = new EvlaNia.Controls.FormulaMultiLine();
            this.lblHtmlHeader = new DevExpress.XtraEditors.LabelControl();
            this.splitHtmlFooter = new DevExpress.XtraEditors.SplitContainerControl();
            this.tipHtmlContent = new DevExpress.XtraEditors.PictureEdit();
            this.chkHtmlContentRaw = new DevExpress.XtraEditors.CheckEdit();
            this.txtHtmlContent = new EvlaNia.Controls.FormulaMultiLine();
            this.lblHtmlContent = new DevExpress.XtraEditors.LabelControl();
            this.tipHtmlFooter = new DevExpress.XtraEditors.PictureEdit();
            this.txtHtmlFooter = new EvlaNia.Controls.FormulaMultiLine();
            this.lblHtmlFooter = new DevExpress.XtraEditors.LabelControl();
            this.pageFileIndex = new DevExpress.XtraTab.XtraTabPage();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lstDestination = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelFIndexFile2 = new DevExpress.XtraEditors.PanelControl();
            this.lstFFtpExists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstFDiskExists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFExists = new DevExpress.XtraEditors.LabelControl();
            this.chkFCreateIndex = new DevExpress.XtraEditors.CheckEdit();
            this.panelFIndexFile = new DevExpress.XtraEditors.PanelControl();
            this.lstFIndexFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtFIndexFileName = new EvlaNia.Controls.Formula();
            this.lblFIndexFormat = new DevExpress.XtraEditors.LabelControl();
            this.lblFIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.panelFIndexFileFtp = new DevExpress.XtraEditors.PanelControl();
            this.lstFIndexFtpDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFIndexFtpDirectory = new DevExpress.XtraEditors.LabelControl();
            this.panelFIndexFileDisk = new DevExpress.XtraEditors.PanelControl();
            this.lstFIndexDiskDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFIndexDiskDirectory = new DevExpress.XtraEditors.LabelControl();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.pageSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).BeginInit();
            this.grpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstServerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckInternet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGmail)).BeginInit();
            this.panelGmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGmailConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSmtp)).BeginInit();
            this.panelSmtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOffice)).BeginInit();
            this.panelOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpEmail)).BeginInit();
            this.grpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCcField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReadReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDisplayName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            this.pageAttachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFileExport)).BeginInit();
            this.panelFileExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileExport.Properties)).BeginInit();
            this.pageTextMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextHeader.Panel1)).BeginInit();
            this.splitTextHeader.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextHeader.Panel2)).BeginInit();
            this.splitTextHeader.Panel2.SuspendLayout();
            this.splitTextHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextFooter.Panel1)).BeginInit();
            this.splitTextFooter.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextFooter.Panel2)).BeginInit();
            this.splitTextFooter.Panel2.SuspendLayout();
            this.splitTextFooter.SuspendLayout();
            this.pageHtmlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlHeader.Panel1)).BeginInit();
            this.splitHtmlHeader.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlHeader.Panel2)).BeginInit();
            this.splitHtmlHeader.Panel2.SuspendLayout();
            this.splitHtmlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipHtmlHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlFooter.Panel1)).BeginInit();
            this.splitHtmlFooter.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlFooter.Panel2)).BeginInit();
            this.splitHtmlFooter.Panel2.SuspendLayout();
            this.splitHtmlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipHtmlContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHtmlContentRaw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHtmlFooter.Properties)).BeginInit();
            this.pageFileIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile2)).BeginInit();
            this.panelFIndexFile2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFFtpExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFDiskExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFCreateIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile)).BeginInit();
            this.panelFIndexFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileFtp)).BeginInit();
            this.panelFIndexFileFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFtpDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileDisk)).BeginInit();
            this.panelFIndexFileDisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexDiskDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            this.SuspendLayout();
            //
            // this.tabSettings
            //
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Location = new System.Drawing.Point(12, 12);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.pageSend;
            this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabSettings.Size = new System.Drawing.Size(660, 482);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSend,
            this.pageAttachments,
            this.pageTextMessage,
            this.pageHtmlMessage,
            this.pageFileIndex});
            //
            // this.pageSend
            //
            this.pageSend.Controls.Add(this.tipDescription);
            this.pageSend.Controls.Add(this.txtDescription);
            this.pageSend.Controls.Add(this.lblDescription);
            this.pageSend.Controls.Add(this.chkEnabled);
            this.pageSend.Controls.Add(this.grpServer);
            this.pageSend.Controls.Add(this.grpEmail);
            this.pageSend.Name = "pageSend";
            this.pageSend.Size = new System.Drawing.Size(658, 457);
            this.pageSend.Text = "Send information";
            //
            // this.tipDescription
            //
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(88, 6);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipDescription.SuperTip = superToolTip3;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // toolTipControllerPopupMenu
            //
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            //
            // this.txtDescription
            //
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(118, 8);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(532, 20);
            this.txtDescription.TabIndex = 2;
            //
            // this.lblDescription
            //
            this.lblDescription.Location = new System.Drawing.Point(9, 11);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            //
            // this.chkEnabled
            //
            this.chkEnabled.EditValue = true;
            this.chkEnabled.Location = new System.Drawing.Point(7, 34);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "Enabled";
            this.chkEnabled.Size = new System.Drawing.Size(127, 19);
            this.chkEnabled.TabIndex = 3;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            //
            // this.grpServer
            //
            this.grpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpServer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpServer.Appearance.Options.UseBackColor = true;
            this.grpServer.Controls.Add(this.lblServerType);
            this.grpServer.Controls.Add(this.lstServerType);
            this.grpServer.Controls.Add(this.tipCheckInternet);
            this.grpServer.Controls.Add(this.chkCheckInternet);
            this.grpServer.Controls.Add(this.txtTimeout);
            this.grpServer.Controls.Add(this.lblSeconds);
            this.grpServer.Controls.Add(this.lblTimeout);
            this.grpServer.Controls.Add(this.panelGmail);
            this.grpServer.Controls.Add(this.panelSmtp);
            this.grpServer.Controls.Add(this.panelOffice);
            this.grpServer.Location = new System.Drawing.Point(8, 54);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(642, 180);
            this.grpServer.TabIndex = 4;
            this.grpServer.Text = "SMTP Server";
            //
            // this.lblServerType
            //
            this.lblServerType.Location = new System.Drawing.Point(9, 23);
            this.lblServerType.Name = "lblServerType";
            this.lblServerType.Size = new System.Drawing.Size(61, 13);
            this.lblServerType.TabIndex = 0;
            this.lblServerType.Text = "Server type:";
            //
            // this.lstServerType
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
            // this.tipCheckInternet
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
            toolTipItem4.Text = "Disable this option if you only send internal email not requiring an internet co" +
                "nnection.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipCheckInternet.SuperTip = superToolTip4;
            this.tipCheckInternet.TabIndex = 9;
            this.tipCheckInternet.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // this.chkCheckInternet
            //
            this.chkCheckInternet.Location = new System.Drawing.Point(299, 150);
            this.chkCheckInternet.Name = "chkCheckInternet";
            this.chkCheckInternet.Properties.Caption = "Check internet connection";
            this.chkCheckInternet.Size = new System.Drawing.Size(182, 19);
            this.chkCheckInternet.TabIndex = 10;
            //
            // this.txtTimeout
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
            this.txtTimeout.TabIndex = 7;
            //
            // this.lblSeconds
            //
            this.lblSeconds.Location = new System.Drawing.Point(191, 153);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 8;
            this.lblSeconds.Text = "seconds";
            //
            // this.lblTimeout
            //
            this.lblTimeout.Location = new System.Drawing.Point(9, 153);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(42, 13);
            this.lblTimeout.TabIndex = 6;
            this.lblTimeout.Text = "Timeout:";
            //
            // this.panelGmail
            //
            this.panelGmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGmail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelGmail.Controls.Add(this.btnGmailConnect);
            this.panelGmail.Controls.Add(this.txtGmailUserName);
            this.panelGmail.Enabled = false;
            this.panelGmail.Location = new System.Drawing.Point(191, 25);
            this.panelGmail.Name = "panelGmail";
            this.panelGmail.Size = new System.Drawing.Size(635, 106);
            this.panelGmail.TabIndex = 4;
            this.panelGmail.Visible = false;
            //
            // this.btnGmailConnect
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
            // this.txtGmailUserName
            //
            this.txtGmailUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGmailUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtGmailUserName.Location = new System.Drawing.Point(318, 3);
            this.txtGmailUserName.Name = "txtGmailUserName";
            this.txtGmailUserName.Size = new System.Drawing.Size(311, 46);
            this.txtGmailUserName.TabIndex = 1;
            //
            // this.panelSmtp
            //
            this.panelSmtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSmtp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSmtp.Controls.Add(this.lblServerUrl);
            this.panelSmtp.Controls.Add(this.lblPassword);
            this.panelSmtp.Controls.Add(this.lstPassword);
            this.panelSmtp.Controls.Add(this.lblUserName);
            this.panelSmtp.Controls.Add(this.lstUserName);
            this.panelSmtp.Controls.Add(this.txtServerUrl);
            this.panelSmtp.Controls.Add(this.lblSecurity);
            this.panelSmtp.Controls.Add(this.txtPort);
            this.panelSmtp.Controls.Add(this.lstSecurity);
            this.panelSmtp.Controls.Add(this.lstAuthentication);
            this.panelSmtp.Controls.Add(this.lblPort);
            this.panelSmtp.Controls.Add(this.lblAuthentication);
            this.panelSmtp.Enabled = false;
            this.panelSmtp.Location = new System.Drawing.Point(2, 43);
            this.panelSmtp.Name = "panelSmtp";
            this.panelSmtp.Size = new System.Drawing.Size(637, 106);
            this.panelSmtp.TabIndex = 3;
            this.panelSmtp.Visible = false;
            //
            // this.lblServerUrl
            //
            this.lblServerUrl.Location = new System.Drawing.Point(6, 7);
            this.lblServerUrl.Name = "lblServerUrl";
            this.lblServerUrl.Size = new System.Drawing.Size(43, 13);
            this.lblServerUrl.TabIndex = 0;
            this.lblServerUrl.Text = "Address:";
            //
            // this.lblPassword
            //
            this.lblPassword.Location = new System.Drawing.Point(6, 59);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Password:";
            //
            // this.lstPassword
            //
            this.lstPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPassword.Location = new System.Drawing.Point(107, 56);
            this.lstPassword.Name = "lstPassword";
            this.lstPassword.Properties.ActionButtonIndex = 1;
            this.lstPassword.Properties.AutoComplete = false;
            editorButtonImageOptionsSecretPassword.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem34.Text = "Show password";
            superToolTip34.Items.Add(toolTipItem34);
            this.lstPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptionsSecretPassword, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject19, serializableAppearanceObject20, serializableAppearanceObject21, serializableAppearanceObject22, "", null, superToolTip34, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPassword.Properties.DropDownRows = 15;
            this.lstPassword.Size = new System.Drawing.Size(276, 20);
            this.lstPassword.TabIndex = 9;
            this.lstPassword.SelectedIndexChanged += new System.EventHandler(this.lstPassword_SelectedIndexChanged);
            this.lstPassword.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstPassword_ButtonPressed);
            this.lstPassword.EditValueChanged += new System.EventHandler(this.lstPassword_EditValueChanged);
            this.lstPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lstPassword_EditValueChanging);
            this.lstPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstPassword_MouseUp);
            //
            // this.lblUserName
            //
            this.lblUserName.Location = new System.Drawing.Point(6, 33);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 6;
            this.lblUserName.Text = "User name:";
            //
            // this.lstUserName
            //
            this.lstUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstUserName.Location = new System.Drawing.Point(107, 30);
            this.lstUserName.Name = "lstUserName";
            this.lstUserName.Properties.AutoComplete = false;
            this.lstUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstUserName.Properties.DropDownRows = 15;
            this.lstUserName.Size = new System.Drawing.Size(276, 20);
            this.lstUserName.TabIndex = 7;
            this.lstUserName.SelectedIndexChanged += new System.EventHandler(this.lstUserName_SelectedIndexChanged);
            //
            // this.txtServerUrl
            //
            this.txtServerUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServerUrl.Location = new System.Drawing.Point(107, 4);
            this.txtServerUrl.Name = "txtServerUrl";
            this.txtServerUrl.Size = new System.Drawing.Size(276, 20);
            this.txtServerUrl.TabIndex = 1;
            //
            // this.lblSecurity
            //
            this.lblSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSecurity.Location = new System.Drawing.Point(409, 7);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(21, 13);
            this.lblSecurity.TabIndex = 2;
            this.lblSecurity.Text = "SSL:";
            //
            // this.txtPort
            //
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.Location = new System.Drawing.Point(586, 4);
            this.txtPort.Name = "txtPort";
            this.txtPort.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPort.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtPort.Properties.MaskSettings.Set("mask", "#####");
            this.txtPort.Size = new System.Drawing.Size(45, 20);
            this.txtPort.TabIndex = 5;
            //
            // this.lstSecurity
            //
            this.lstSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSecurity.Location = new System.Drawing.Point(447, 4);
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
            // this.lstAuthentication
            //
            this.lstAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAuthentication.Location = new System.Drawing.Point(107, 82);
            this.lstAuthentication.Name = "lstAuthentication";
            this.lstAuthentication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAuthentication.Properties.DropDownRows = 15;
            this.lstAuthentication.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstAuthentication.Size = new System.Drawing.Size(276, 20);
            this.lstAuthentication.TabIndex = 11;
            //
            // this.lblPort
            //
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPort.Location = new System.Drawing.Point(547, 7);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(24, 13);
            this.lblPort.TabIndex = 4;
            this.lblPort.Text = "Port:";
            //
            // this.lblAuthentication
            //
            this.lblAuthentication.Location = new System.Drawing.Point(6, 85);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(74, 13);
            this.lblAuthentication.TabIndex = 10;
            this.lblAuthentication.Text = "Authentication:";
            //
            // this.panelOffice
            //
            this.panelOffice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOffice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOffice.Controls.Add(this.btnOfficeConnect);
            this.panelOffice.Controls.Add(this.txtOfficeUserName);
            this.panelOffice.Enabled = false;
            this.panelOffice.Location = new System.Drawing.Point(299, 13);
            this.panelOffice.Name = "panelOffice";
            this.panelOffice.Size = new System.Drawing.Size(635, 106);
            this.panelOffice.TabIndex = 5;
            this.panelOffice.Visible = false;
            //
            // this.btnOfficeConnect
            //
            this.btnOfficeConnect.Location = new System.Drawing.Point(106, 6);
            this.btnOfficeConnect.Name = "btnOfficeConnect";
            this.btnOfficeConnect.Size = new System.Drawing.Size(75, 23);
            this.btnOfficeConnect.TabIndex = 0;
            this.btnOfficeConnect.Text = "Sign in";
            this.btnOfficeConnect.Click += new System.EventHandler(this.btnOfficeConnect_Click);
            //
            // this.txtOfficeUserName
            //
            this.txtOfficeUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOfficeUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtOfficeUserName.Location = new System.Drawing.Point(200, 6);
            this.txtOfficeUserName.Name = "txtOfficeUserName";
            this.txtOfficeUserName.Size = new System.Drawing.Size(429, 23);
            this.txtOfficeUserName.TabIndex = 1;
            //
            // this.grpEmail
            //
            this.grpEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEmail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpEmail.Appearance.Options.UseBackColor = true;
            this.grpEmail.Controls.Add(this.pictureEdit1);
            this.grpEmail.Controls.Add(this.lstCcField);
            this.grpEmail.Controls.Add(this.chkReadReceipt);
            this.grpEmail.Controls.Add(this.lstFrom);
            this.grpEmail.Controls.Add(this.lstDisplayName);
            this.grpEmail.Controls.Add(this.tipTo);
            this.grpEmail.Controls.Add(this.lstTo);
            this.grpEmail.Controls.Add(this.btnEdit);
            this.grpEmail.Controls.Add(this.lblCc);
            this.grpEmail.Controls.Add(this.txtCc);
            this.grpEmail.Controls.Add(this.lblSubject);
            this.grpEmail.Controls.Add(this.btnTest);
            this.grpEmail.Controls.Add(this.lblFrom);
            this.grpEmail.Controls.Add(this.lblDisplayName);
            this.grpEmail.Controls.Add(this.lblTo);
            this.grpEmail.Controls.Add(this.txtSubject);
            this.grpEmail.Location = new System.Drawing.Point(8, 232);
            this.grpEmail.Name = "grpEmail";
            this.grpEmail.Size = new System.Drawing.Size(642, 217);
            this.grpEmail.TabIndex = 5;
            this.grpEmail.Text = "Email Header";
            //
            // pictureEdit1
            //
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.pictureEdit1.Location = new System.Drawing.Point(80, 96);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(24, 24);
            toolTipItem32.Text = resources.GetString("toolTipItem4.Text");
            superToolTip32.Items.Add(toolTipItem32);
            this.pictureEdit1.SuperTip = superToolTip32;
            this.pictureEdit1.TabIndex = 9;
            this.pictureEdit1.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // lstCcField
            //
            this.lstCcField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCcField.Location = new System.Drawing.Point(110, 98);
            this.lstCcField.Name = "lstCcField";
            this.lstCcField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCcField.Properties.DropDownRows = 15;
            this.lstCcField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCcField.Size = new System.Drawing.Size(434, 20);
            this.lstCcField.TabIndex = 10;
            //
            // this.chkReadReceipt
            //
            this.chkReadReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkReadReceipt.Location = new System.Drawing.Point(109, 193);
            this.chkReadReceipt.Name = "chkReadReceipt";
            this.chkReadReceipt.Properties.Caption = "Request a read receipt";
            this.chkReadReceipt.Size = new System.Drawing.Size(142, 19);
            this.chkReadReceipt.TabIndex = 15;
            //
            // this.lstFrom
            //
            this.lstFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFrom.Location = new System.Drawing.Point(110, 20);
            this.lstFrom.Name = "lstFrom";
            this.lstFrom.Properties.AutoComplete = false;
            this.lstFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFrom.Properties.DropDownRows = 15;
            this.lstFrom.Size = new System.Drawing.Size(434, 20);
            this.lstFrom.TabIndex = 1;
            this.lstFrom.SelectedIndexChanged += new System.EventHandler(this.lstFrom_SelectedIndexChanged);
            //
            // this.lstDisplayName
            //
            this.lstDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDisplayName.Location = new System.Drawing.Point(110, 46);
            this.lstDisplayName.Name = "lstDisplayName";
            this.lstDisplayName.Properties.AutoComplete = false;
            this.lstDisplayName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDisplayName.Properties.DropDownRows = 15;
            this.lstDisplayName.Size = new System.Drawing.Size(434, 20);
            this.lstDisplayName.TabIndex = 3;
            this.lstDisplayName.SelectedIndexChanged += new System.EventHandler(this.lstDisplayName_SelectedIndexChanged);
            //
            // this.tipTo
            //
            this.tipTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipTo.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipTo.Location = new System.Drawing.Point(80, 70);
            this.tipTo.Name = "tipTo";
            this.tipTo.Properties.AllowFocused = false;
            this.tipTo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipTo.Properties.Appearance.Options.UseBackColor = true;
            this.tipTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipTo.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
            superToolTip5.Items.Add(toolTipItem5);
            this.tipTo.SuperTip = superToolTip5;
            this.tipTo.TabIndex = 5;
            this.tipTo.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // this.lstTo
            //
            this.lstTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTo.Location = new System.Drawing.Point(110, 72);
            this.lstTo.Name = "lstTo";
            this.lstTo.Properties.AutoComplete = false;
            this.lstTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstTo.Properties.DropDownRows = 15;
            this.lstTo.Size = new System.Drawing.Size(434, 20);
            this.lstTo.TabIndex = 6;
            this.lstTo.SelectedIndexChanged += new System.EventHandler(this.lstTo_SelectedIndexChanged);
            //
            // this.btnEdit
            //
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(558, 124);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 12;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            //
            // this.lblCc
            //
            this.lblCc.Location = new System.Drawing.Point(9, 101);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(16, 13);
            this.lblCc.TabIndex = 8;
            this.lblCc.Text = "Cc:";
            //
            // this.txtCc
            //
            this.txtCc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCc.Location = new System.Drawing.Point(110, 124);
            this.txtCc.Name = "txtCc";
            this.txtCc.Properties.ReadOnly = true;
            this.txtCc.Size = new System.Drawing.Size(434, 16);
            this.txtCc.TabIndex = 11;
            //
            // this.lblSubject
            //
            this.lblSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubject.Location = new System.Drawing.Point(9, 149);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(40, 13);
            this.lblSubject.TabIndex = 13;
            this.lblSubject.Text = "Subject:";
            //
            // this.btnTest
            //
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTest.Location = new System.Drawing.Point(558, 70);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            //
            // this.lblFrom
            //
            this.lblFrom.Location = new System.Drawing.Point(9, 23);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(28, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From:";
            //
            // this.lblDisplayName
            //
            this.lblDisplayName.Location = new System.Drawing.Point(9, 49);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(67, 13);
            this.lblDisplayName.TabIndex = 2;
            this.lblDisplayName.Text = "Display name:";
            //
            // this.lblTo
            //
            this.lblTo.Location = new System.Drawing.Point(9, 75);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(16, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To:";
            //
            // this.txtSubject
            //
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.Appearance.Options.UseBackColor = true;
            this.txtSubject.Evaluator = null;
            this.txtSubject.Location = new System.Drawing.Point(110, 146);
            this.txtSubject.Manager = this.barManagerPopupMenu;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.PreviewPrefix = "";
            this.txtSubject.Size = new System.Drawing.Size(434, 41);
            this.txtSubject.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtSubject.TabIndex = 14;
            this.txtSubject.Value = new string[0];
            //
            // this.barManagerPopupMenu
            //
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.mnuCopySmtp,
            this.btnDocumentThumbnail,
            this.btnImage});
            this.barManagerPopupMenu.MaxItemId = 5;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // this.barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
            //
            // this.barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 541);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            //
            // this.barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 541);
            //
            // this.barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 541);
            //
            // this.mnuCopy
            //
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            //
            // this.mnuPaste
            //
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            //
            // this.mnuCopySmtp
            //
            this.mnuCopySmtp.Caption = "Copy SMTP Server settings";
            this.mnuCopySmtp.Id = 2;
            this.mnuCopySmtp.Name = "mnuCopySmtp";
            this.mnuCopySmtp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopySmtp_ItemClick);
            //
            // this.btnDocumentThumbnail
            //
            this.btnDocumentThumbnail.Caption = "Document thumbnail";
            this.btnDocumentThumbnail.Id = 3;
            this.btnDocumentThumbnail.Name = "btnDocumentThumbnail";
            this.btnDocumentThumbnail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentThumbnail_ItemClick);
            //
            // this.btnImage
            //
            this.btnImage.Caption = "From disk";
            this.btnImage.Id = 4;
            this.btnImage.Name = "btnImage";
            this.btnImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImage_ItemClick);
            //
            // this.pageAttachments
            //
            this.pageAttachments.Controls.Add(this.txtIndexFileName);
            this.pageAttachments.Controls.Add(this.lblIndexFileName);
            this.pageAttachments.Controls.Add(this.lstFileSource);
            this.pageAttachments.Controls.Add(this.btnFileSourceSetup);
            this.pageAttachments.Controls.Add(this.lblFileSource);
            this.pageAttachments.Controls.Add(this.chkCreateIndex);
            this.pageAttachments.Controls.Add(this.panelFileExport);
            this.pageAttachments.Name = "pageAttachments";
            this.pageAttachments.Size = new System.Drawing.Size(658, 457);
            this.pageAttachments.Text = "Attachments";
            //
            // this.txtIndexFileName
            //
            this.txtIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIndexFileName.Enabled = false;
            this.txtIndexFileName.Evaluator = null;
            this.txtIndexFileName.HasSetup = true;
            this.txtIndexFileName.Location = new System.Drawing.Point(210, 81);
            this.txtIndexFileName.Manager = this.barManagerPopupMenu;
            this.txtIndexFileName.Name = "txtIndexFileName";
            this.txtIndexFileName.PreviewPrefix = "";
            this.txtIndexFileName.Size = new System.Drawing.Size(440, 41);
            this.txtIndexFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtIndexFileName.TabIndex = 8;
            this.txtIndexFileName.Value = new string[0];
            //
            // this.lblIndexFileName
            //
            this.lblIndexFileName.Enabled = false;
            this.lblIndexFileName.Location = new System.Drawing.Point(129, 84);
            this.lblIndexFileName.Name = "lblIndexFileName";
            this.lblIndexFileName.Size = new System.Drawing.Size(49, 13);
            this.lblIndexFileName.TabIndex = 7;
            this.lblIndexFileName.Text = "File name:";
            //
            // this.lstFileSource
            //
            this.lstFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileSource.EditValue = "";
            this.lstFileSource.Location = new System.Drawing.Point(129, 8);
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
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed TIF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed JPG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "All Processed PDFs of Set")});
            this.lstFileSource.Properties.SelectAllItemVisible = false;
            this.lstFileSource.Size = new System.Drawing.Size(432, 20);
            this.lstFileSource.TabIndex = 1;
            this.lstFileSource.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lstFileSource_Closed);
            this.lstFileSource.EditValueChanged += new System.EventHandler(this.lstFileSource_EditValueChanged);
            //
            // this.btnFileSourceSetup
            //
            this.btnFileSourceSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSourceSetup.Location = new System.Drawing.Point(575, 6);
            this.btnFileSourceSetup.Name = "btnFileSourceSetup";
            this.btnFileSourceSetup.Size = new System.Drawing.Size(75, 23);
            this.btnFileSourceSetup.TabIndex = 2;
            this.btnFileSourceSetup.Text = "Labels";
            this.btnFileSourceSetup.Click += new System.EventHandler(this.btnFileSourceSetup_Click);
            //
            // this.lblFileSource
            //
            this.lblFileSource.Location = new System.Drawing.Point(8, 11);
            this.lblFileSource.Name = "lblFileSource";
            this.lblFileSource.Size = new System.Drawing.Size(55, 13);
            this.lblFileSource.TabIndex = 0;
            this.lblFileSource.Text = "File source:";
            //
            // this.chkCreateIndex
            //
            this.chkCreateIndex.Location = new System.Drawing.Point(7, 81);
            this.chkCreateIndex.Name = "chkCreateIndex";
            this.chkCreateIndex.Properties.Caption = "Attach index file:";
            this.chkCreateIndex.Size = new System.Drawing.Size(116, 19);
            this.chkCreateIndex.TabIndex = 6;
            this.chkCreateIndex.CheckedChanged += new System.EventHandler(this.chkCreateIndex_CheckedChanged);
            //
            // this.panelFileExport
            //
            this.panelFileExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFileExport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFileExport.Controls.Add(this.chkFileExport);
            this.panelFileExport.Controls.Add(this.txtFileFileName);
            this.panelFileExport.Controls.Add(this.lblFileFileName);
            this.panelFileExport.Enabled = false;
            this.panelFileExport.Location = new System.Drawing.Point(0, 31);
            this.panelFileExport.Name = "panelFileExport";
            this.panelFileExport.Size = new System.Drawing.Size(658, 47);
            this.panelFileExport.TabIndex = 3;
            //
            // this.chkFileExport
            //
            this.chkFileExport.Location = new System.Drawing.Point(7, 3);
            this.chkFileExport.Name = "chkFileExport";
            this.chkFileExport.Properties.Caption = "Attach files:";
            this.chkFileExport.Size = new System.Drawing.Size(96, 19);
            this.chkFileExport.TabIndex = 0;
            this.chkFileExport.CheckedChanged += new System.EventHandler(this.chkFileExport_CheckedChanged);
            //
            // this.txtFileFileName
            //
            this.txtFileFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileFileName.Enabled = false;
            this.txtFileFileName.Evaluator = null;
            this.txtFileFileName.Location = new System.Drawing.Point(210, 3);
            this.txtFileFileName.Manager = this.barManagerPopupMenu;
            this.txtFileFileName.Name = "txtFileFileName";
            this.txtFileFileName.PreviewPrefix = "";
            this.txtFileFileName.Size = new System.Drawing.Size(440, 41);
            this.txtFileFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtFileFileName.TabIndex = 2;
            this.txtFileFileName.Value = new string[0];
            //
            // this.lblFileFileName
            //
            this.lblFileFileName.Enabled = false;
            this.lblFileFileName.Location = new System.Drawing.Point(129, 6);
            this.lblFileFileName.Name = "lblFileFileName";
            this.lblFileFileName.Size = new System.Drawing.Size(49, 13);
            this.lblFileFileName.TabIndex = 1;
            this.lblFileFileName.Text = "File name:";
            //
            // this.pageTextMessage
            //
            this.pageTextMessage.Controls.Add(this.btnTextPreview);
            this.pageTextMessage.Controls.Add(this.splitTextHeader);
            this.pageTextMessage.Name = "pageTextMessage";
            this.pageTextMessage.Size = new System.Drawing.Size(658, 457);
            this.pageTextMessage.Text = "Text Message";
            //
            // this.btnTextPreview
            //
            this.btnTextPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTextPreview.Enabled = false;
            this.btnTextPreview.Location = new System.Drawing.Point(575, 425);
            this.btnTextPreview.Name = "btnTextPreview";
            this.btnTextPreview.Size = new System.Drawing.Size(75, 23);
            this.btnTextPreview.TabIndex = 1;
            this.btnTextPreview.Text = "Preview";
            this.btnTextPreview.Click += new System.EventHandler(this.btnTextPreview_Click);
            //
            // this.splitTextHeader
            //
            this.splitTextHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitTextHeader.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitTextHeader.Horizontal = false;
            this.splitTextHeader.Location = new System.Drawing.Point(0, 8);
            this.splitTextHeader.Name = "splitTextHeader";
            // 
            // this.splitTextHeader.Panel1
            // 
            this.splitTextHeader.Panel1.Controls.Add(this.txtTextHeader);
            this.splitTextHeader.Panel1.Controls.Add(this.lblTextHeader);
            this.splitTextHeader.Panel1.Text = "Panel1";
            // 
            // this.splitTextHeader.Panel2
            // 
            this.splitTextHeader.Panel2.Controls.Add(this.splitTextFooter);
            this.splitTextHeader.Panel2.Text = "Panel2";
            this.splitTextHeader.Size = new System.Drawing.Size(658, 409);
            this.splitTextHeader.SplitterPosition = 129;
            this.splitTextHeader.TabIndex = 0;
            this.splitTextHeader.Text = "splitTextHeader";
            //
            // this.txtTextHeader
            //
            this.txtTextHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextHeader.Evaluator = null;
            this.txtTextHeader.Location = new System.Drawing.Point(109, 0);
            this.txtTextHeader.Manager = this.barManagerPopupMenu;
            this.txtTextHeader.Name = "txtTextHeader";
            this.txtTextHeader.Preview = false;
            this.txtTextHeader.PreviewPrefix = "";
            this.txtTextHeader.Size = new System.Drawing.Size(541, 129);
            this.txtTextHeader.TabIndex = 1;
            this.txtTextHeader.Value = new string[0];
            //
            // this.lblTextHeader
            //
            this.lblTextHeader.Location = new System.Drawing.Point(8, 2);
            this.lblTextHeader.Name = "lblTextHeader";
            this.lblTextHeader.Size = new System.Drawing.Size(39, 13);
            this.lblTextHeader.TabIndex = 0;
            this.lblTextHeader.Text = "Header:";
            //
            // this.splitTextFooter
            //
            this.splitTextFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitTextFooter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitTextFooter.Horizontal = false;
            this.splitTextFooter.Location = new System.Drawing.Point(0, 0);
            this.splitTextFooter.Name = "splitTextFooter";
            // 
            // this.splitTextFooter.Panel1
            // 
            this.splitTextFooter.Panel1.Controls.Add(this.txtTextContent);
            this.splitTextFooter.Panel1.Controls.Add(this.lblTextContent);
            this.splitTextFooter.Panel1.Text = "Panel1";
            // 
            // this.splitTextFooter.Panel2
            // 
            this.splitTextFooter.Panel2.Controls.Add(this.txtTextFooter);
            this.splitTextFooter.Panel2.Controls.Add(this.lblTextFooter);
            this.splitTextFooter.Panel2.Text = "Panel2";
            this.splitTextFooter.Size = new System.Drawing.Size(658, 268);
            this.splitTextFooter.SplitterPosition = 113;
            this.splitTextFooter.TabIndex = 0;
            this.splitTextFooter.Text = "splitContainerControl2";
            //
            // this.txtTextContent
            //
            this.txtTextContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextContent.Evaluator = null;
            this.txtTextContent.Location = new System.Drawing.Point(109, 0);
            this.txtTextContent.Manager = this.barManagerPopupMenu;
            this.txtTextContent.Name = "txtTextContent";
            this.txtTextContent.Preview = false;
            this.txtTextContent.PreviewPrefix = "";
            this.txtTextContent.Size = new System.Drawing.Size(541, 143);
            this.txtTextContent.TabIndex = 1;
            this.txtTextContent.Value = new string[0];
            //
            // this.lblTextContent
            //
            this.lblTextContent.Location = new System.Drawing.Point(8, 2);
            this.lblTextContent.Name = "lblTextContent";
            this.lblTextContent.Size = new System.Drawing.Size(43, 13);
            this.lblTextContent.TabIndex = 0;
            this.lblTextContent.Text = "Content:";
            //
            // this.txtTextFooter
            //
            this.txtTextFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextFooter.Evaluator = null;
            this.txtTextFooter.Location = new System.Drawing.Point(109, 0);
            this.txtTextFooter.Manager = this.barManagerPopupMenu;
            this.txtTextFooter.Name = "txtTextFooter";
            this.txtTextFooter.Preview = false;
            this.txtTextFooter.PreviewPrefix = "";
            this.txtTextFooter.Size = new System.Drawing.Size(541, 113);
            this.txtTextFooter.TabIndex = 1;
            this.txtTextFooter.Value = new string[0];
            //
            // this.lblTextFooter
            //
            this.lblTextFooter.Location = new System.Drawing.Point(8, 2);
            this.lblTextFooter.Name = "lblTextFooter";
            this.lblTextFooter.Size = new System.Drawing.Size(36, 13);
            this.lblTextFooter.TabIndex = 0;
            this.lblTextFooter.Text = "Footer:";
            //
            // this.pageHtmlMessage
            //
            this.pageHtmlMessage.Controls.Add(this.btnImageMenu);
            this.pageHtmlMessage.Controls.Add(this.btnHtmlPreview);
            this.pageHtmlMessage.Controls.Add(this.splitHtmlHeader);
            this.pageHtmlMessage.Name = "pageHtmlMessage";
            this.pageHtmlMessage.Size = new System.Drawing.Size(658, 457);
            this.pageHtmlMessage.Text = "Html Message";
            //
            // this.btnImageMenu
            //
            this.btnImageMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImageMenu.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnImageMenu.DropDownControl = this.popupMenuImage;
            this.btnImageMenu.Location = new System.Drawing.Point(446, 425);
            this.btnImageMenu.Name = "btnImageMenu";
            this.btnImageMenu.Size = new System.Drawing.Size(111, 23);
            this.btnImageMenu.TabIndex = 3;
            this.btnImageMenu.Text = "Image - Setup";
            //
            // this.popupMenuImage
            //
            this.popupMenuImage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDocumentThumbnail),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImage)});
            this.popupMenuImage.Manager = this.barManagerPopupMenu;
            this.popupMenuImage.Name = "popupMenuImage";
            //
            // this.btnHtmlPreview
            //
            this.btnHtmlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHtmlPreview.Location = new System.Drawing.Point(575, 425);
            this.btnHtmlPreview.Name = "btnHtmlPreview";
            this.btnHtmlPreview.Size = new System.Drawing.Size(75, 23);
            this.btnHtmlPreview.TabIndex = 4;
            this.btnHtmlPreview.Text = "Preview";
            this.btnHtmlPreview.Click += new System.EventHandler(this.btnHtmlPreview_Click);
            //
            // this.splitHtmlHeader
            //
            this.splitHtmlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitHtmlHeader.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitHtmlHeader.Horizontal = false;
            this.splitHtmlHeader.Location = new System.Drawing.Point(0, 8);
            this.splitHtmlHeader.Name = "splitHtmlHeader";
            // 
            // this.splitHtmlHeader.Panel1
            // 
            this.splitHtmlHeader.Panel1.Controls.Add(this.tipHtmlHeader);
            this.splitHtmlHeader.Panel1.Controls.Add(this.txtHtmlHeader);
            this.splitHtmlHeader.Panel1.Controls.Add(this.lblHtmlHeader);
            this.splitHtmlHeader.Panel1.Text = "Panel1";
            // 
            // this.splitHtmlHeader.Panel2
            // 
            this.splitHtmlHeader.Panel2.Controls.Add(this.splitHtmlFooter);
            this.splitHtmlHeader.Panel2.Text = "Panel2";
            this.splitHtmlHeader.Size = new System.Drawing.Size(658, 409);
            this.splitHtmlHeader.SplitterPosition = 90;
            this.splitHtmlHeader.TabIndex = 0;
            this.splitHtmlHeader.Text = "splitHtmlHeader";
            //
            // this.tipHtmlHeader
            //
            this.tipHtmlHeader.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHtmlHeader.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipHtmlHeader.Location = new System.Drawing.Point(79, -2);
            this.tipHtmlHeader.Name = "tipHtmlHeader";
            this.tipHtmlHeader.Properties.AllowFocused = false;
            this.tipHtmlHeader.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHtmlHeader.Properties.Appearance.Options.UseBackColor = true;
            this.tipHtmlHeader.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHtmlHeader.Size = new System.Drawing.Size(24, 24);
            toolTipItem36.Text = "If you use curly brackets { } in your HTML code, you need to double them so they" +
                " are not considered as MetaServer fields or variables.";
            superToolTip36.Items.Add(toolTipItem36);
            this.tipHtmlHeader.SuperTip = superToolTip36;
            this.tipHtmlHeader.TabIndex = 6;
            this.tipHtmlHeader.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // this.txtHtmlHeader
            //
            this.txtHtmlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHtmlHeader.Evaluator = null;
            this.txtHtmlHeader.Location = new System.Drawing.Point(109, 0);
            this.txtHtmlHeader.Manager = this.barManagerPopupMenu;
            this.txtHtmlHeader.Name = "txtHtmlHeader";
            this.txtHtmlHeader.Preview = false;
            this.txtHtmlHeader.PreviewPrefix = "";
            this.txtHtmlHeader.Size = new System.Drawing.Size(541, 90);
            this.txtHtmlHeader.TabIndex = 1;
            this.txtHtmlHeader.Value = new string[0];
            this.txtHtmlHeader.EditValueChanged += new System.EventHandler(this.txtHtmlHeader_EditValueChanged);
            //
            // this.lblHtmlHeader
            //
            this.lblHtmlHeader.Location = new System.Drawing.Point(8, 2);
            this.lblHtmlHeader.Name = "lblHtmlHeader";
            this.lblHtmlHeader.Size = new System.Drawing.Size(39, 13);
            this.lblHtmlHeader.TabIndex = 0;
            this.lblHtmlHeader.Text = "Header:";
            //
            // this.splitHtmlFooter
            //
            this.splitHtmlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitHtmlFooter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitHtmlFooter.Horizontal = false;
            this.splitHtmlFooter.Location = new System.Drawing.Point(0, 0);
            this.splitHtmlFooter.Name = "splitHtmlFooter";
            // 
            // this.splitHtmlFooter.Panel1
            // 
            this.splitHtmlFooter.Panel1.Controls.Add(this.tipHtmlContent);
            this.splitHtmlFooter.Panel1.Controls.Add(this.chkHtmlContentRaw);
            this.splitHtmlFooter.Panel1.Controls.Add(this.txtHtmlContent);
            this.splitHtmlFooter.Panel1.Controls.Add(this.lblHtmlContent);
            this.splitHtmlFooter.Panel1.Text = "Panel1";
            // 
            // this.splitHtmlFooter.Panel2
            // 
            this.splitHtmlFooter.Panel2.Controls.Add(this.tipHtmlFooter);
            this.splitHtmlFooter.Panel2.Controls.Add(this.txtHtmlFooter);
            this.splitHtmlFooter.Panel2.Controls.Add(this.lblHtmlFooter);
            this.splitHtmlFooter.Panel2.Text = "Panel2";
            this.splitHtmlFooter.Size = new System.Drawing.Size(658, 307);
            this.splitHtmlFooter.SplitterPosition = 198;
            this.splitHtmlFooter.TabIndex = 0;
            this.splitHtmlFooter.Text = "splitContainerControl2";
            //
            // this.tipHtmlContent
            //
            this.tipHtmlContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHtmlContent.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipHtmlContent.Location = new System.Drawing.Point(79, -2);
            this.tipHtmlContent.Name = "tipHtmlContent";
            this.tipHtmlContent.Properties.AllowFocused = false;
            this.tipHtmlContent.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHtmlContent.Properties.Appearance.Options.UseBackColor = true;
            this.tipHtmlContent.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHtmlContent.Size = new System.Drawing.Size(24, 24);
            toolTipItem37.Text = "If you use curly brackets { } in your HTML code, you need to double them so they" +
                " are not considered as MetaServer fields or variables.";
            superToolTip37.Items.Add(toolTipItem37);
            this.tipHtmlContent.SuperTip = superToolTip37;
            this.tipHtmlContent.TabIndex = 7;
            this.tipHtmlContent.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // this.chkHtmlContentRaw
            //
            this.chkHtmlContentRaw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkHtmlContentRaw.Location = new System.Drawing.Point(108, 178);
            this.chkHtmlContentRaw.Name = "chkHtmlContentRaw";
            this.chkHtmlContentRaw.Properties.Caption = " Do not escape HTML characters (&&, <, >, \", \' and line separator) in field value" +
                "s";
            this.chkHtmlContentRaw.Size = new System.Drawing.Size(420, 19);
            this.chkHtmlContentRaw.TabIndex = 2;
            //
            // this.txtHtmlContent
            //
            this.txtHtmlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHtmlContent.Evaluator = null;
            this.txtHtmlContent.Location = new System.Drawing.Point(109, 0);
            this.txtHtmlContent.Manager = this.barManagerPopupMenu;
            this.txtHtmlContent.Name = "txtHtmlContent";
            this.txtHtmlContent.Preview = false;
            this.txtHtmlContent.PreviewPrefix = "";
            this.txtHtmlContent.Size = new System.Drawing.Size(541, 172);
            this.txtHtmlContent.TabIndex = 1;
            this.txtHtmlContent.Value = new string[0];
            this.txtHtmlContent.EditValueChanged += new System.EventHandler(this.txtHtmlContent_EditValueChanged);
            //
            // this.lblHtmlContent
            //
            this.lblHtmlContent.Location = new System.Drawing.Point(8, 2);
            this.lblHtmlContent.Name = "lblHtmlContent";
            this.lblHtmlContent.Size = new System.Drawing.Size(43, 13);
            this.lblHtmlContent.TabIndex = 0;
            this.lblHtmlContent.Text = "Content:";
            //
            // this.tipHtmlFooter
            //
            this.tipHtmlFooter.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHtmlFooter.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipHtmlFooter.Location = new System.Drawing.Point(79, -2);
            this.tipHtmlFooter.Name = "tipHtmlFooter";
            this.tipHtmlFooter.Properties.AllowFocused = false;
            this.tipHtmlFooter.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHtmlFooter.Properties.Appearance.Options.UseBackColor = true;
            this.tipHtmlFooter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHtmlFooter.Size = new System.Drawing.Size(24, 24);
            toolTipItem33.Text = "If you use curly brackets { } in your HTML code, you need to double them so they" +
                " are not considered as MetaServer fields or variables.";
            superToolTip33.Items.Add(toolTipItem33);
            this.tipHtmlFooter.SuperTip = superToolTip33;
            this.tipHtmlFooter.TabIndex = 8;
            this.tipHtmlFooter.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // this.txtHtmlFooter
            //
            this.txtHtmlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHtmlFooter.Evaluator = null;
            this.txtHtmlFooter.Location = new System.Drawing.Point(109, 0);
            this.txtHtmlFooter.Manager = this.barManagerPopupMenu;
            this.txtHtmlFooter.Name = "txtHtmlFooter";
            this.txtHtmlFooter.Preview = false;
            this.txtHtmlFooter.PreviewPrefix = "";
            this.txtHtmlFooter.Size = new System.Drawing.Size(541, 97);
            this.txtHtmlFooter.TabIndex = 1;
            this.txtHtmlFooter.Value = new string[0];
            this.txtHtmlFooter.EditValueChanged += new System.EventHandler(this.txtHtmlFooter_EditValueChanged);
            //
            // this.lblHtmlFooter
            //
            this.lblHtmlFooter.Location = new System.Drawing.Point(8, 2);
            this.lblHtmlFooter.Name = "lblHtmlFooter";
            this.lblHtmlFooter.Size = new System.Drawing.Size(36, 13);
            this.lblHtmlFooter.TabIndex = 0;
            this.lblHtmlFooter.Text = "Footer:";
            //
            // this.pageFileIndex
            //
            this.pageFileIndex.Controls.Add(this.lblDestination);
            this.pageFileIndex.Controls.Add(this.lstDestination);
            this.pageFileIndex.Controls.Add(this.panelFIndexFile2);
            this.pageFileIndex.Controls.Add(this.chkFCreateIndex);
            this.pageFileIndex.Controls.Add(this.panelFIndexFile);
            this.pageFileIndex.Name = "pageFileIndex";
            this.pageFileIndex.Size = new System.Drawing.Size(658, 457);
            this.pageFileIndex.Text = "File Index";
            //
            // this.lblDestination
            //
            this.lblDestination.Location = new System.Drawing.Point(9, 154);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(58, 13);
            this.lblDestination.TabIndex = 0;
            this.lblDestination.Text = "Destination:";
            this.lblDestination.Visible = false;
            //
            // this.lstDestination
            //
            this.lstDestination.Location = new System.Drawing.Point(129, 151);
            this.lstDestination.Name = "lstDestination";
            this.lstDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDestination.Properties.Items.AddRange(new object[] {
            "Disk",
            "FTP"});
            this.lstDestination.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDestination.Size = new System.Drawing.Size(60, 20);
            this.lstDestination.TabIndex = 1;
            this.lstDestination.Visible = false;
            //
            // this.panelFIndexFile2
            //
            this.panelFIndexFile2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFile2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFile2.Controls.Add(this.lstFFtpExists);
            this.panelFIndexFile2.Controls.Add(this.lstFDiskExists);
            this.panelFIndexFile2.Controls.Add(this.lblFExists);
            this.panelFIndexFile2.Enabled = false;
            this.panelFIndexFile2.Location = new System.Drawing.Point(120, 5);
            this.panelFIndexFile2.Name = "panelFIndexFile2";
            this.panelFIndexFile2.Size = new System.Drawing.Size(536, 25);
            this.panelFIndexFile2.TabIndex = 8;
            //
            // lstFFtpExists
            //
            this.lstFFtpExists.Location = new System.Drawing.Point(93, 3);
            this.lstFFtpExists.Name = "lstFFtpExists";
            this.lstFFtpExists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFFtpExists.Properties.Items.AddRange(new object[] {
            "Use sequence number",
            "Overwrite",
            "Overwrite if size has changed"});
            this.lstFFtpExists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFFtpExists.Size = new System.Drawing.Size(189, 20);
            this.lstFFtpExists.TabIndex = 2;
            this.lstFFtpExists.Visible = false;
            //
            // lstFDiskExists
            //
            this.lstFDiskExists.Location = new System.Drawing.Point(93, 3);
            this.lstFDiskExists.Name = "lstFDiskExists";
            this.lstFDiskExists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFDiskExists.Properties.Items.AddRange(new object[] {
            "Use sequence number",
            "Overwrite",
            "Update"});
            this.lstFDiskExists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFDiskExists.Size = new System.Drawing.Size(189, 20);
            this.lstFDiskExists.TabIndex = 1;
            //
            // lblFExists
            //
            this.lblFExists.Location = new System.Drawing.Point(9, 6);
            this.lblFExists.Name = "lblFExists";
            this.lblFExists.Size = new System.Drawing.Size(60, 13);
            this.lblFExists.TabIndex = 0;
            this.lblFExists.Text = "If file exists:";
            //
            // this.chkFCreateIndex
            //
            this.chkFCreateIndex.Location = new System.Drawing.Point(8, 8);
            this.chkFCreateIndex.Name = "chkFCreateIndex";
            this.chkFCreateIndex.Properties.Caption = "Create index file";
            this.chkFCreateIndex.Size = new System.Drawing.Size(120, 19);
            this.chkFCreateIndex.TabIndex = 7;
            this.chkFCreateIndex.CheckedChanged += new System.EventHandler(this.chkFCreateIndex_CheckedChanged);
            //
            // this.panelFIndexFile
            //
            this.panelFIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFile.Controls.Add(this.lstFIndexFormat);
            this.panelFIndexFile.Controls.Add(this.txtFIndexFileName);
            this.panelFIndexFile.Controls.Add(this.lblFIndexFormat);
            this.panelFIndexFile.Controls.Add(this.lblFIndexFileName);
            this.panelFIndexFile.Controls.Add(this.panelFIndexFileFtp);
            this.panelFIndexFile.Controls.Add(this.panelFIndexFileDisk);
            this.panelFIndexFile.Enabled = false;
            this.panelFIndexFile.Location = new System.Drawing.Point(2, 29);
            this.panelFIndexFile.Name = "panelFIndexFile";
            this.panelFIndexFile.Size = new System.Drawing.Size(654, 98);
            this.panelFIndexFile.TabIndex = 9;
            //
            // this.lstFIndexFormat
            //
            this.lstFIndexFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFIndexFormat.Location = new System.Drawing.Point(127, 5);
            this.lstFIndexFormat.Name = "lstFIndexFormat";
            toolTipItem1.Text = "Setup";
            superToolTip1.Items.Add(toolTipItem1);
            this.lstFIndexFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFIndexFormat.Properties.DropDownRows = 15;
            this.lstFIndexFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFIndexFormat.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFIndexFormat_Properties_ButtonClick);
            this.lstFIndexFormat.Size = new System.Drawing.Size(521, 20);
            this.lstFIndexFormat.TabIndex = 1;
            this.lstFIndexFormat.SelectedIndexChanged += new System.EventHandler(this.lstFIndexFormat_SelectedIndexChanged);
            //
            // this.txtFIndexFileName
            //
            this.txtFIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFIndexFileName.Evaluator = null;
            this.txtFIndexFileName.Location = new System.Drawing.Point(127, 57);
            this.txtFIndexFileName.Manager = this.barManagerPopupMenu;
            this.txtFIndexFileName.Name = "txtFIndexFileName";
            this.txtFIndexFileName.PreviewPrefix = "...\\";
            this.txtFIndexFileName.Size = new System.Drawing.Size(521, 41);
            this.txtFIndexFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtFIndexFileName.TabIndex = 5;
            this.txtFIndexFileName.Value = new string[0];
            //
            // this.lblFIndexFormat
            //
            this.lblFIndexFormat.Location = new System.Drawing.Point(7, 8);
            this.lblFIndexFormat.Name = "lblFIndexFormat";
            this.lblFIndexFormat.Size = new System.Drawing.Size(38, 13);
            this.lblFIndexFormat.TabIndex = 0;
            this.lblFIndexFormat.Text = "Format:";
            //
            // this.lblFIndexFileName
            //
            this.lblFIndexFileName.Location = new System.Drawing.Point(7, 60);
            this.lblFIndexFileName.Name = "lblFIndexFileName";
            this.lblFIndexFileName.Size = new System.Drawing.Size(49, 13);
            this.lblFIndexFileName.TabIndex = 4;
            this.lblFIndexFileName.Text = "File name:";
            //
            // this.panelFIndexFileFtp
            //
            this.panelFIndexFileFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFileFtp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFileFtp.Controls.Add(this.lstFIndexFtpDirectory);
            this.panelFIndexFileFtp.Controls.Add(this.lblFIndexFtpDirectory);
            this.panelFIndexFileFtp.Enabled = false;
            this.panelFIndexFileFtp.Location = new System.Drawing.Point(0, 28);
            this.panelFIndexFileFtp.Name = "panelFIndexFileFtp";
            this.panelFIndexFileFtp.Size = new System.Drawing.Size(654, 25);
            this.panelFIndexFileFtp.TabIndex = 3;
            this.panelFIndexFileFtp.Visible = false;
            //
            // lstFIndexFtpDirectory
            //
            this.lstFIndexFtpDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFIndexFtpDirectory.Location = new System.Drawing.Point(127, 3);
            this.lstFIndexFtpDirectory.Name = "lstFIndexFtpDirectory";
            toolTipItem2.Text = "Browse";
            superToolTip2.Items.Add(toolTipItem2);
            this.lstFIndexFtpDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFIndexFtpDirectory.Properties.DropDownRows = 15;
            this.lstFIndexFtpDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFIndexFtpDirectory_Properties_ButtonClick);
            this.lstFIndexFtpDirectory.Size = new System.Drawing.Size(521, 20);
            this.lstFIndexFtpDirectory.TabIndex = 1;
            this.lstFIndexFtpDirectory.SelectedIndexChanged += new System.EventHandler(this.lstFIndexFtpDirectory_SelectedIndexChanged);
            //
            // lblFIndexFtpDirectory
            //
            this.lblFIndexFtpDirectory.Location = new System.Drawing.Point(7, 6);
            this.lblFIndexFtpDirectory.Name = "lblFIndexFtpDirectory";
            this.lblFIndexFtpDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblFIndexFtpDirectory.TabIndex = 0;
            this.lblFIndexFtpDirectory.Text = "Folder:";
            //
            // this.panelFIndexFileDisk
            //
            this.panelFIndexFileDisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFileDisk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFileDisk.Controls.Add(this.lstFIndexDiskDirectory);
            this.panelFIndexFileDisk.Controls.Add(this.lblFIndexDiskDirectory);
            this.panelFIndexFileDisk.Location = new System.Drawing.Point(4, 26);
            this.panelFIndexFileDisk.Name = "panelFIndexFileDisk";
            this.panelFIndexFileDisk.Size = new System.Drawing.Size(650, 27);
            this.panelFIndexFileDisk.TabIndex = 2;
            //
            // lstFIndexDiskDirectory
            //
            this.lstFIndexDiskDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFIndexDiskDirectory.Location = new System.Drawing.Point(123, 5);
            this.lstFIndexDiskDirectory.Name = "lstFIndexDiskDirectory";
            toolTipItem6.Text = "Browse";
            superToolTip6.Items.Add(toolTipItem6);
            this.lstFIndexDiskDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip6, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFIndexDiskDirectory.Properties.DropDownRows = 15;
            this.lstFIndexDiskDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFIndexDiskDirectory_Properties_ButtonClick);
            this.lstFIndexDiskDirectory.Size = new System.Drawing.Size(521, 20);
            this.lstFIndexDiskDirectory.TabIndex = 1;
            this.lstFIndexDiskDirectory.SelectedIndexChanged += new System.EventHandler(this.lstFIndexDiskDirectory_SelectedIndexChanged);
            //
            // lblFIndexDiskDirectory
            //
            this.lblFIndexDiskDirectory.Location = new System.Drawing.Point(3, 8);
            this.lblFIndexDiskDirectory.Name = "lblFIndexDiskDirectory";
            this.lblFIndexDiskDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblFIndexDiskDirectory.TabIndex = 0;
            this.lblFIndexDiskDirectory.Text = "Folder:";
            //
            // this.btnSettings
            //
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 506);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 1;
            this.btnSettings.Text = "Settings";
            //
            // this.popupMenuSettings
            //
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopySmtp),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            //
            // this.btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(588, 506);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            //
            // this.btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(495, 506);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // this.btnHelp
            //
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(402, 506);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            //
            // ExportToEmailSetupDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 541);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "ExportToEmailSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export to Email - Setup";
            this.Load += new System.EventHandler(this.ExportToEmailSetupDialog_Load);
            this.SizeChanged += new System.EventHandler(this.ExportToEmailSetupDialog_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.pageSend.ResumeLayout(false);
            this.pageSend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).EndInit();
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstServerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckInternet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGmail)).EndInit();
            this.panelGmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnGmailConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSmtp)).EndInit();
            this.panelSmtp.ResumeLayout(false);
            this.panelSmtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOffice)).EndInit();
            this.panelOffice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpEmail)).EndInit();
            this.grpEmail.ResumeLayout(false);
            this.grpEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCcField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReadReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDisplayName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            this.pageAttachments.ResumeLayout(false);
            this.pageAttachments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFileExport)).EndInit();
            this.panelFileExport.ResumeLayout(false);
            this.panelFileExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileExport.Properties)).EndInit();
            this.pageTextMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTextHeader.Panel1)).EndInit();
            this.splitTextHeader.Panel1.ResumeLayout(false);
            this.splitTextHeader.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextHeader.Panel2)).EndInit();
            this.splitTextHeader.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTextHeader)).EndInit();
            this.splitTextHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTextFooter.Panel1)).EndInit();
            this.splitTextFooter.Panel1.ResumeLayout(false);
            this.splitTextFooter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextFooter.Panel2)).EndInit();
            this.splitTextFooter.Panel2.ResumeLayout(false);
            this.splitTextFooter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTextFooter)).EndInit();
            this.splitTextFooter.ResumeLayout(false);
            this.pageHtmlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlHeader.Panel1)).EndInit();
            this.splitHtmlHeader.Panel1.ResumeLayout(false);
            this.splitHtmlHeader.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlHeader.Panel2)).EndInit();
            this.splitHtmlHeader.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlHeader)).EndInit();
            this.splitHtmlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipHtmlHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlFooter.Panel1)).EndInit();
            this.splitHtmlFooter.Panel1.ResumeLayout(false);
            this.splitHtmlFooter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlFooter.Panel2)).EndInit();
            this.splitHtmlFooter.Panel2.ResumeLayout(false);
            this.splitHtmlFooter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHtmlFooter)).EndInit();
            this.splitHtmlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipHtmlContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHtmlContentRaw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHtmlFooter.Properties)).EndInit();
            this.pageFileIndex.ResumeLayout(false);
            this.pageFileIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile2)).EndInit();
            this.panelFIndexFile2.ResumeLayout(false);
            this.panelFIndexFile2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFFtpExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFDiskExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFCreateIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile)).EndInit();
            this.panelFIndexFile.ResumeLayout(false);
            this.panelFIndexFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileFtp)).EndInit();
            this.panelFIndexFileFtp.ResumeLayout(false);
            this.panelFIndexFileFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFtpDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileDisk)).EndInit();
            this.panelFIndexFileDisk.ResumeLayout(false);
            this.panelFIndexFileDisk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexDiskDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
