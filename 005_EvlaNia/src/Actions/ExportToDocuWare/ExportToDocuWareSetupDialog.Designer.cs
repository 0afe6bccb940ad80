namespace EvlaNia.Actions.ExportToDocuWare
	{
	partial class ExportToDocuWareSetupDialog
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
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToDocuWareSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			this.grpServer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblUrl = new DevExpress.XtraEditors.LabelControl();
			this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
			this.chkLog = new DevExpress.XtraEditors.CheckEdit();
			this.lblOrganization = new DevExpress.XtraEditors.LabelControl();
			this.txtUrl = new DevExpress.XtraEditors.TextEdit();
			this.txtUserName = new DevExpress.XtraEditors.TextEdit();
			this.lblPassword = new DevExpress.XtraEditors.LabelControl();
			this.lblUserName = new DevExpress.XtraEditors.LabelControl();
			this.tipOrgzanization = new DevExpress.XtraEditors.PictureEdit();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.txtOrganization = new DevExpress.XtraEditors.TextEdit();
			this.lstCabinet = new DevExpress.XtraEditors.ComboBoxEdit();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.grpDocuments = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.lstDocumentLink = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDocumentLink = new DevExpress.XtraEditors.LabelControl();
			this.lblMapping = new DevExpress.XtraEditors.LabelControl();
			this.lstMapping = new DevExpress.XtraTreeList.TreeList();
			this.colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colFieldType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.tipDateFormat = new DevExpress.XtraEditors.PictureEdit();
			this.txtDateFormat = new EvlaNia.Controls.Formula();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
			this.txtDocumentName = new EvlaNia.Controls.Formula();
			this.lblContentType = new DevExpress.XtraEditors.LabelControl();
			this.lstContentType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDocumentName = new DevExpress.XtraEditors.LabelControl();
			this.lblCabinet = new DevExpress.XtraEditors.LabelControl();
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
			this.txtDocuWareVersion = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.grpServer)).BeginInit();
			this.grpServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOrgzanization.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOrganization.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCabinet.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).BeginInit();
			this.grpDocuments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstDocumentLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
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
			this.grpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpServer.Controls.Add(this.txtPassword);
			this.grpServer.Controls.Add(this.lblUrl);
			this.grpServer.Controls.Add(this.btnConnect);
			this.grpServer.Controls.Add(this.chkLog);
			this.grpServer.Controls.Add(this.lblOrganization);
			this.grpServer.Controls.Add(this.txtUrl);
			this.grpServer.Controls.Add(this.txtUserName);
			this.grpServer.Controls.Add(this.lblPassword);
			this.grpServer.Controls.Add(this.lblUserName);
			this.grpServer.Controls.Add(this.tipOrgzanization);
			this.grpServer.Controls.Add(this.txtOrganization);
			this.grpServer.Location = new System.Drawing.Point(12, 78);
			this.grpServer.Name = "grpServer";
			this.grpServer.Size = new System.Drawing.Size(590, 154);
			this.grpServer.TabIndex = 1;
			this.grpServer.Text = "Server";
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPassword.Location = new System.Drawing.Point(110, 72);
			this.txtPassword.Name = "txtPassword";
			editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
			toolTipItem1.Text = "Show password";
			superToolTip1.Items.Add(toolTipItem1);
			this.txtPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
			this.txtPassword.Properties.DropDownRows = 15;
			this.txtPassword.Properties.PasswordChar = '#';
			this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
			this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_Properties_MouseUp);
			this.txtPassword.Size = new System.Drawing.Size(471, 20);
			this.txtPassword.TabIndex = 5;
			this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
			this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
			// 
			// lblUrl
			// 
			this.lblUrl.Location = new System.Drawing.Point(9, 23);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(43, 13);
			this.lblUrl.TabIndex = 0;
			this.lblUrl.Text = "Address:";
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConnect.Location = new System.Drawing.Point(506, 122);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 10;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// chkLog
			// 
			this.chkLog.Location = new System.Drawing.Point(109, 124);
			this.chkLog.Name = "chkLog";
			this.chkLog.Properties.Caption = "Log";
			this.chkLog.Size = new System.Drawing.Size(44, 19);
			this.chkLog.TabIndex = 9;
			this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
			// 
			// lblOrganization
			// 
			this.lblOrganization.Location = new System.Drawing.Point(9, 101);
			this.lblOrganization.Name = "lblOrganization";
			this.lblOrganization.Size = new System.Drawing.Size(65, 13);
			this.lblOrganization.TabIndex = 6;
			this.lblOrganization.Text = "Organization:";
			// 
			// txtUrl
			// 
			this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUrl.Location = new System.Drawing.Point(110, 20);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(471, 20);
			this.txtUrl.TabIndex = 1;
			this.txtUrl.EditValueChanged += new System.EventHandler(this.txtUrl_EditValueChanged);
			// 
			// txtUserName
			// 
			this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUserName.Location = new System.Drawing.Point(110, 46);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(471, 20);
			this.txtUserName.TabIndex = 3;
			this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(9, 75);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(50, 13);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "Password:";
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(9, 49);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(55, 13);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Text = "User name:";
			// 
			// tipOrgzanization
			// 
			this.tipOrgzanization.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipOrgzanization.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipOrgzanization.Location = new System.Drawing.Point(80, 96);
			this.tipOrgzanization.Name = "tipOrgzanization";
			this.tipOrgzanization.Properties.AllowFocused = false;
			this.tipOrgzanization.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipOrgzanization.Properties.Appearance.Options.UseBackColor = true;
			this.tipOrgzanization.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipOrgzanization.Size = new System.Drawing.Size(24, 24);
			superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipItem2.Text = "Enter your Org ID here, for example: <B>1A234b5c6d-e7fg-89h0-12i3-jklm45678n90</>B";
			superToolTip2.Items.Add(toolTipItem2);
			this.tipOrgzanization.SuperTip = superToolTip2;
			this.tipOrgzanization.TabIndex = 7;
			this.tipOrgzanization.ToolTipController = this.toolTipControllerPopupMenu;
			this.tipOrgzanization.Visible = false;
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// txtOrganization
			// 
			this.txtOrganization.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOrganization.Location = new System.Drawing.Point(110, 98);
			this.txtOrganization.Name = "txtOrganization";
			this.txtOrganization.Size = new System.Drawing.Size(471, 20);
			this.txtOrganization.TabIndex = 8;
			this.txtOrganization.EditValueChanged += new System.EventHandler(this.txtDomain_EditValueChanged);
			// 
			// lstCabinet
			// 
			this.lstCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstCabinet.Location = new System.Drawing.Point(110, 20);
			this.lstCabinet.Name = "lstCabinet";
			this.lstCabinet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.lstCabinet.Properties.DropDownRows = 15;
			this.lstCabinet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstCabinet.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCabinet_Properties_ButtonClick);
			this.lstCabinet.Size = new System.Drawing.Size(471, 20);
			this.lstCabinet.TabIndex = 1;
			this.lstCabinet.SelectedIndexChanged += new System.EventHandler(this.lstCabinet_SelectedIndexChanged);
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 20000;
			// 
			// grpDocuments
			// 
			this.grpDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpDocuments.Controls.Add(this.lstDocumentLink);
			this.grpDocuments.Controls.Add(this.lblDocumentLink);
			this.grpDocuments.Controls.Add(this.lstCabinet);
			this.grpDocuments.Controls.Add(this.lblMapping);
			this.grpDocuments.Controls.Add(this.lstMapping);
			this.grpDocuments.Controls.Add(this.tipDateFormat);
			this.grpDocuments.Controls.Add(this.txtDateFormat);
			this.grpDocuments.Controls.Add(this.lblDateFormat);
			this.grpDocuments.Controls.Add(this.txtDocumentName);
			this.grpDocuments.Controls.Add(this.lblContentType);
			this.grpDocuments.Controls.Add(this.lstContentType);
			this.grpDocuments.Controls.Add(this.lblDocumentName);
			this.grpDocuments.Controls.Add(this.lblCabinet);
			this.grpDocuments.Enabled = false;
			this.grpDocuments.Location = new System.Drawing.Point(12, 233);
			this.grpDocuments.Name = "grpDocuments";
			this.grpDocuments.Size = new System.Drawing.Size(590, 281);
			this.grpDocuments.TabIndex = 2;
			this.grpDocuments.Text = "Document";
			// 
			// lstDocumentLink
			// 
			this.lstDocumentLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDocumentLink.Location = new System.Drawing.Point(110, 252);
			this.lstDocumentLink.Name = "lstDocumentLink";
			this.lstDocumentLink.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDocumentLink.Properties.DropDownRows = 15;
			this.lstDocumentLink.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDocumentLink.Size = new System.Drawing.Size(471, 20);
			this.lstDocumentLink.TabIndex = 19;
			// 
			// lblDocumentLink
			// 
			this.lblDocumentLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDocumentLink.Location = new System.Drawing.Point(9, 255);
			this.lblDocumentLink.Name = "lblDocumentLink";
			this.lblDocumentLink.Size = new System.Drawing.Size(70, 13);
			this.lblDocumentLink.TabIndex = 18;
			this.lblDocumentLink.Text = "Document link:";
			// 
			// lblMapping
			// 
			this.lblMapping.Location = new System.Drawing.Point(9, 95);
			this.lblMapping.Name = "lblMapping";
			this.lblMapping.Size = new System.Drawing.Size(69, 13);
			this.lblMapping.TabIndex = 13;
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
			this.lstMapping.Location = new System.Drawing.Point(110, 92);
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
            this.lblNothing});
			this.lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.lstMapping.Size = new System.Drawing.Size(471, 128);
			this.lstMapping.TabIndex = 14;
			this.lstMapping.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstMapping_CustomNodeCellEdit);
			this.lstMapping.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.lstMapping_ShowingEditor);
			// 
			// colField
			// 
			this.colField.Caption = "DocuWare field";
			this.colField.FieldName = "DocuWare field";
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
			this.colFieldType.FieldName = "Type";
			this.colFieldType.Name = "colFieldType";
			this.colFieldType.Visible = true;
			this.colFieldType.VisibleIndex = 1;
			this.colFieldType.Width = 109;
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.txtValue.Name = "txtValue";
			this.txtValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_ButtonClick);
			this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
			// 
			// lblNothing
			// 
			this.lblNothing.Name = "lblNothing";
			this.lblNothing.NullText = " ";
			this.lblNothing.ReadOnly = true;
			// 
			// tipDateFormat
			// 
			this.tipDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tipDateFormat.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDateFormat.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDateFormat.Location = new System.Drawing.Point(80, 224);
			this.tipDateFormat.Name = "tipDateFormat";
			this.tipDateFormat.Properties.AllowFocused = false;
			this.tipDateFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
			this.tipDateFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDateFormat.Size = new System.Drawing.Size(24, 24);
			toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
			superToolTip3.Items.Add(toolTipItem3);
			this.tipDateFormat.SuperTip = superToolTip3;
			this.tipDateFormat.TabIndex = 16;
			this.tipDateFormat.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtDateFormat
			// 
			this.txtDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDateFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.txtDateFormat.Appearance.Options.UseBackColor = true;
			this.txtDateFormat.Evaluator = null;
			this.txtDateFormat.Location = new System.Drawing.Point(110, 226);
			this.txtDateFormat.Manager = this.barManagerPopupMenu;
			this.txtDateFormat.Name = "txtDateFormat";
			this.txtDateFormat.Preview = false;
			this.txtDateFormat.Size = new System.Drawing.Size(471, 20);
			this.txtDateFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
			this.txtDateFormat.TabIndex = 17;
			this.txtDateFormat.Value = new string[0];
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
			// lblDateFormat
			// 
			this.lblDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDateFormat.Location = new System.Drawing.Point(9, 229);
			this.lblDateFormat.Name = "lblDateFormat";
			this.lblDateFormat.Size = new System.Drawing.Size(62, 13);
			this.lblDateFormat.TabIndex = 15;
			this.lblDateFormat.Text = "Date format:";
			// 
			// txtDocumentName
			// 
			this.txtDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			// lblContentType
			// 
			this.lblContentType.Enabled = false;
			this.lblContentType.Location = new System.Drawing.Point(9, 95);
			this.lblContentType.Name = "lblContentType";
			this.lblContentType.Size = new System.Drawing.Size(68, 13);
			this.lblContentType.TabIndex = 11;
			this.lblContentType.Text = "Content type:";
			this.lblContentType.Visible = false;
			// 
			// lstContentType
			// 
			this.lstContentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstContentType.Enabled = false;
			this.lstContentType.Location = new System.Drawing.Point(110, 92);
			this.lstContentType.Name = "lstContentType";
			this.lstContentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstContentType.Properties.DropDownRows = 15;
			this.lstContentType.Properties.Sorted = true;
			this.lstContentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstContentType.Size = new System.Drawing.Size(471, 20);
			this.lstContentType.TabIndex = 12;
			this.lstContentType.Visible = false;
			// 
			// lblDocumentName
			// 
			this.lblDocumentName.Location = new System.Drawing.Point(9, 49);
			this.lblDocumentName.Name = "lblDocumentName";
			this.lblDocumentName.Size = new System.Drawing.Size(81, 13);
			this.lblDocumentName.TabIndex = 2;
			this.lblDocumentName.Text = "Document name:";
			// 
			// lblCabinet
			// 
			this.lblCabinet.Location = new System.Drawing.Point(9, 23);
			this.lblCabinet.Name = "lblCabinet";
			this.lblCabinet.Size = new System.Drawing.Size(41, 13);
			this.lblCabinet.TabIndex = 0;
			this.lblCabinet.Text = "Cabinet:";
			// 
			// lstFileSource
			// 
			this.lstFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(341, 526);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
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
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(527, 526);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
			toolTipItem4.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip4.Items.Add(toolTipItem4);
			this.tipDescription.SuperTip = superToolTip4;
			this.tipDescription.TabIndex = 1;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			// txtDocuWareVersion
			// 
			this.txtDocuWareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDocuWareVersion.Appearance.Options.UseTextOptions = true;
			this.txtDocuWareVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtDocuWareVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.txtDocuWareVersion.Location = new System.Drawing.Point(93, 531);
			this.txtDocuWareVersion.Name = "txtDocuWareVersion";
			this.txtDocuWareVersion.Size = new System.Drawing.Size(242, 13);
			this.txtDocuWareVersion.TabIndex = 4;
			// 
			// ExportToDocuWareSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(614, 561);
			this.Controls.Add(this.txtDocuWareVersion);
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
			this.Name = "ExportToDocuWareSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export to DocuWare - Setup";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportToDocuWareSetupDialog_FormClosed);
			this.Load += new System.EventHandler(this.ExportToDocuWareSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpServer)).EndInit();
			this.grpServer.ResumeLayout(false);
			this.grpServer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOrgzanization.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOrganization.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCabinet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).EndInit();
			this.grpDocuments.ResumeLayout(false);
			this.grpDocuments.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstDocumentLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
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

		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpServer;
		private DevExpress.XtraEditors.LabelControl lblOrganization;
		private DevExpress.XtraEditors.ComboBoxEdit lstCabinet;
		private DevExpress.XtraEditors.CheckEdit chkLog;
		private DevExpress.XtraEditors.SimpleButton btnConnect;
		private DevExpress.XtraEditors.TextEdit txtUrl;
		private DevExpress.XtraEditors.LabelControl lblUrl;
		private DevExpress.XtraEditors.LabelControl lblUserName;
		private DevExpress.XtraEditors.LabelControl lblPassword;
		private DevExpress.XtraEditors.TextEdit txtUserName;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpDocuments;
		private DevExpress.XtraEditors.LabelControl lblContentType;
		private DevExpress.XtraEditors.ComboBoxEdit lstContentType;
		private DevExpress.XtraEditors.LabelControl lblDocumentName;
		private DevExpress.XtraEditors.LabelControl lblCabinet;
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
		private EvlaNia.Controls.Formula txtDocumentName;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.LabelControl lblFileSource;
		private DevExpress.XtraEditors.PictureEdit tipDateFormat;
		private EvlaNia.Controls.Formula txtDateFormat;
		private DevExpress.XtraEditors.LabelControl lblDateFormat;
		private DevExpress.XtraEditors.LabelControl lblMapping;
		private DevExpress.XtraTreeList.TreeList lstMapping;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit txtValue;
		private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileSource;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
		private System.Windows.Forms.Timer timerLoadConnect;
		private DevExpress.XtraEditors.LabelControl txtDocuWareVersion;
		private DevExpress.XtraEditors.SimpleButton btnFileSourceSetup;
		private DevExpress.XtraEditors.TextEdit txtOrganization;
		private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
		private DevExpress.XtraEditors.PictureEdit tipOrgzanization;
		private DevExpress.XtraEditors.ComboBoxEdit lstDocumentLink;
		private DevExpress.XtraEditors.LabelControl lblDocumentLink;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit lblNothing;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFieldType;
		}
	}
