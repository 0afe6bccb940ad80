namespace RaltaVik.Database
{
	partial class DatabaseSetupDialog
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
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuCopyDb = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
			this.tabDatabase = new DevExpress.XtraTab.XtraTabPage();
			this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblExtra = new DevExpress.XtraEditors.LabelControl();
			this.lblServer = new DevExpress.XtraEditors.LabelControl();
			this.txtServer = new DevExpress.XtraEditors.TextEdit();
			this.txtExtra = new DevExpress.XtraEditors.TextEdit();
			this.grpTableAndFields = new DevExpress.XtraEditors.GroupControl();
			this.tipFuzzy = new DevExpress.XtraEditors.PictureEdit();
			this.panelFuzzyConfidence = new DevExpress.XtraEditors.GroupControl();
			this.chkExactSearchFirst = new DevExpress.XtraEditors.CheckEdit();
			this.tipWords = new DevExpress.XtraEditors.PictureEdit();
			this.panelWords = new DevExpress.XtraEditors.GroupControl();
			this.txtMaxWords = new DevExpress.XtraEditors.SpinEdit();
			this.txtMinWords = new DevExpress.XtraEditors.SpinEdit();
			this.lblAnd = new DevExpress.XtraEditors.LabelControl();
			this.lstWords = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipNormalizeFuzzy = new DevExpress.XtraEditors.PictureEdit();
			this.lblWords = new DevExpress.XtraEditors.LabelControl();
			this.chkNormalizeFuzzy = new DevExpress.XtraEditors.CheckEdit();
			this.tipMinimumConfidence = new DevExpress.XtraEditors.PictureEdit();
			this.lblMinimumConfidence = new DevExpress.XtraEditors.LabelControl();
			this.txtMinimumConfidence = new DevExpress.XtraEditors.SpinEdit();
			this.lblMinimumConfidence2 = new DevExpress.XtraEditors.LabelControl();
			this.chkFuzzy = new DevExpress.XtraEditors.CheckEdit();
			this.tipHideDecimals = new DevExpress.XtraEditors.PictureEdit();
			this.chkHideDecimals = new DevExpress.XtraEditors.CheckEdit();
			this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblTable = new DevExpress.XtraEditors.LabelControl();
			this.lblLookupField = new DevExpress.XtraEditors.LabelControl();
			this.lstLookupField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipDbName = new DevExpress.XtraEditors.PictureEdit();
			this.lblDbType = new DevExpress.XtraEditors.LabelControl();
			this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
			this.lstDbType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkLog = new DevExpress.XtraEditors.CheckEdit();
			this.lblUserName = new DevExpress.XtraEditors.LabelControl();
			this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
			this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
			this.lblPassword = new DevExpress.XtraEditors.LabelControl();
			this.lblDbName = new DevExpress.XtraEditors.LabelControl();
			this.lstDbName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtUserName = new DevExpress.XtraEditors.TextEdit();
			this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
			this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine();
			this.tabFieldMapping = new DevExpress.XtraTab.XtraTabPage();
			this.tipDigitsAfterDecimal = new DevExpress.XtraEditors.PictureEdit();
			this.lblDigitsAfterDecimal = new DevExpress.XtraEditors.LabelControl();
			this.lstDigitsAfterDecimal = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblMultipleMatches = new DevExpress.XtraEditors.LabelControl();
			this.lstMultipleMatches = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstMapping = new DevExpress.XtraTreeList.TreeList();
			this.colMetaServer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDatabase = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lstDbField = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.tipExactSearchFirst = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
			this.tabSettings.SuspendLayout();
			this.tabDatabase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).BeginInit();
			this.grpTableAndFields.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipFuzzy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelFuzzyConfidence)).BeginInit();
			this.panelFuzzyConfidence.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkExactSearchFirst.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipWords.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelWords)).BeginInit();
			this.panelWords.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxWords.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinWords.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstWords.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipNormalizeFuzzy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNormalizeFuzzy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFuzzy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
			this.tabFieldMapping.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMultipleMatches.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDbField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipExactSearchFirst.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 452);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 2;
			this.btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyDb),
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
			// mnuCopyDb
			// 
			this.mnuCopyDb.Caption = "Copy Database connection settings";
			this.mnuCopyDb.Id = 2;
			this.mnuCopyDb.Name = "mnuCopyDb";
			this.mnuCopyDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyDb_ItemClick);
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
			this.mnuPaste,
			this.mnuCopyDb});
			this.barManagerPopupMenu.MaxItemId = 3;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(509, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 487);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(509, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 487);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(509, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 487);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(415, 452);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(326, 452);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tabSettings
			// 
			this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabSettings.Location = new System.Drawing.Point(12, 12);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.SelectedTabPage = this.tabDatabase;
			this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
			this.tabSettings.Size = new System.Drawing.Size(485, 428);
			this.tabSettings.TabIndex = 0;
			this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tabDatabase,
			this.tabFieldMapping});
			// 
			// tabDatabase
			// 
			this.tabDatabase.Controls.Add(this.txtPassword);
			this.tabDatabase.Controls.Add(this.lblExtra);
			this.tabDatabase.Controls.Add(this.lblServer);
			this.tabDatabase.Controls.Add(this.txtServer);
			this.tabDatabase.Controls.Add(this.txtExtra);
			this.tabDatabase.Controls.Add(this.grpTableAndFields);
			this.tabDatabase.Controls.Add(this.tipDbName);
			this.tabDatabase.Controls.Add(this.lblDbType);
			this.tabDatabase.Controls.Add(this.lblTimeout);
			this.tabDatabase.Controls.Add(this.lstDbType);
			this.tabDatabase.Controls.Add(this.chkLog);
			this.tabDatabase.Controls.Add(this.lblUserName);
			this.tabDatabase.Controls.Add(this.btnConnect);
			this.tabDatabase.Controls.Add(this.lblSeconds);
			this.tabDatabase.Controls.Add(this.lblPassword);
			this.tabDatabase.Controls.Add(this.lblDbName);
			this.tabDatabase.Controls.Add(this.lstDbName);
			this.tabDatabase.Controls.Add(this.txtUserName);
			this.tabDatabase.Controls.Add(this.txtTimeout);
			this.tabDatabase.Controls.Add(this.horizontalLine1);
			this.tabDatabase.Name = "tabDatabase";
			this.tabDatabase.Size = new System.Drawing.Size(483, 403);
			this.tabDatabase.Text = "Database";
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPassword.Location = new System.Drawing.Point(114, 110);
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
			this.txtPassword.Size = new System.Drawing.Size(363, 20);
			this.txtPassword.TabIndex = 10;
			this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
			this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
			// 
			// lblExtra
			// 
			this.lblExtra.Location = new System.Drawing.Point(10, 139);
			this.lblExtra.Name = "lblExtra";
			this.lblExtra.Size = new System.Drawing.Size(30, 13);
			this.lblExtra.TabIndex = 11;
			this.lblExtra.Text = "Extra:";
			// 
			// lblServer
			// 
			this.lblServer.Location = new System.Drawing.Point(10, 35);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(36, 13);
			this.lblServer.TabIndex = 2;
			this.lblServer.Text = "Server:";
			// 
			// txtServer
			// 
			this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtServer.Location = new System.Drawing.Point(114, 32);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(363, 20);
			this.txtServer.TabIndex = 3;
			this.txtServer.EditValueChanged += new System.EventHandler(this.txtServer_EditValueChanged);
			// 
			// txtExtra
			// 
			this.txtExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtExtra.Location = new System.Drawing.Point(114, 136);
			this.txtExtra.Name = "txtExtra";
			this.txtExtra.Size = new System.Drawing.Size(363, 20);
			this.txtExtra.TabIndex = 12;
			this.txtExtra.EditValueChanged += new System.EventHandler(this.txtExtra_EditValueChanged);
			// 
			// grpTableAndFields
			// 
			this.grpTableAndFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpTableAndFields.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.grpTableAndFields.Appearance.Options.UseBackColor = true;
			this.grpTableAndFields.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpTableAndFields.Controls.Add(this.tipFuzzy);
			this.grpTableAndFields.Controls.Add(this.panelFuzzyConfidence);
			this.grpTableAndFields.Controls.Add(this.chkFuzzy);
			this.grpTableAndFields.Controls.Add(this.tipHideDecimals);
			this.grpTableAndFields.Controls.Add(this.chkHideDecimals);
			this.grpTableAndFields.Controls.Add(this.lstTable);
			this.grpTableAndFields.Controls.Add(this.lblTable);
			this.grpTableAndFields.Controls.Add(this.lblLookupField);
			this.grpTableAndFields.Controls.Add(this.lstLookupField);
			this.grpTableAndFields.Enabled = false;
			this.grpTableAndFields.Location = new System.Drawing.Point(0, 192);
			this.grpTableAndFields.Name = "grpTableAndFields";
			this.grpTableAndFields.Size = new System.Drawing.Size(483, 211);
			this.grpTableAndFields.TabIndex = 19;
			this.grpTableAndFields.Text = "grpTableAndFields";
			// 
			// tipFuzzy
			// 
			this.tipFuzzy.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFuzzy.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFuzzy.Location = new System.Drawing.Point(84, 79);
			this.tipFuzzy.Name = "tipFuzzy";
			this.tipFuzzy.Properties.AllowFocused = false;
			this.tipFuzzy.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFuzzy.Properties.Appearance.Options.UseBackColor = true;
			this.tipFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFuzzy.Size = new System.Drawing.Size(24, 24);
			toolTipItem2.Text = "Find the word(s) with the highest fuzzy confidence";
			superToolTip2.Items.Add(toolTipItem2);
			this.tipFuzzy.SuperTip = superToolTip2;
			this.tipFuzzy.TabIndex = 6;
			this.tipFuzzy.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// panelFuzzyConfidence
			// 
			this.panelFuzzyConfidence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelFuzzyConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelFuzzyConfidence.Controls.Add(this.tipExactSearchFirst);
			this.panelFuzzyConfidence.Controls.Add(this.chkExactSearchFirst);
			this.panelFuzzyConfidence.Controls.Add(this.tipWords);
			this.panelFuzzyConfidence.Controls.Add(this.panelWords);
			this.panelFuzzyConfidence.Controls.Add(this.lstWords);
			this.panelFuzzyConfidence.Controls.Add(this.tipNormalizeFuzzy);
			this.panelFuzzyConfidence.Controls.Add(this.lblWords);
			this.panelFuzzyConfidence.Controls.Add(this.chkNormalizeFuzzy);
			this.panelFuzzyConfidence.Controls.Add(this.tipMinimumConfidence);
			this.panelFuzzyConfidence.Controls.Add(this.lblMinimumConfidence);
			this.panelFuzzyConfidence.Controls.Add(this.txtMinimumConfidence);
			this.panelFuzzyConfidence.Controls.Add(this.lblMinimumConfidence2);
			this.panelFuzzyConfidence.Enabled = false;
			this.panelFuzzyConfidence.Location = new System.Drawing.Point(0, 102);
			this.panelFuzzyConfidence.Name = "panelFuzzyConfidence";
			this.panelFuzzyConfidence.Size = new System.Drawing.Size(483, 109);
			this.panelFuzzyConfidence.TabIndex = 8;
			// 
			// chkExactSearchFirst
			// 
			this.chkExactSearchFirst.Location = new System.Drawing.Point(187, 5);
			this.chkExactSearchFirst.Name = "chkExactSearchFirst";
			this.chkExactSearchFirst.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkExactSearchFirst.Properties.Caption = "Exact search first";
			this.chkExactSearchFirst.Size = new System.Drawing.Size(118, 19);
			this.chkExactSearchFirst.TabIndex = 1;
			// 
			// tipWords
			// 
			this.tipWords.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipWords.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipWords.Location = new System.Drawing.Point(159, 81);
			this.tipWords.Name = "tipWords";
			this.tipWords.Properties.AllowFocused = false;
			this.tipWords.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipWords.Properties.Appearance.Options.UseBackColor = true;
			this.tipWords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipWords.Size = new System.Drawing.Size(24, 24);
			toolTipItem3.Text = "Parses word sequences between x and y.\r\n\r\nLarger ranges are slower.";
			superToolTip3.Items.Add(toolTipItem3);
			this.tipWords.SuperTip = superToolTip3;
			this.tipWords.TabIndex = 9;
			this.tipWords.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// panelWords
			// 
			this.panelWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelWords.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelWords.Controls.Add(this.txtMaxWords);
			this.panelWords.Controls.Add(this.txtMinWords);
			this.panelWords.Controls.Add(this.lblAnd);
			this.panelWords.Enabled = false;
			this.panelWords.Location = new System.Drawing.Point(266, 81);
			this.panelWords.Name = "panelWords";
			this.panelWords.Size = new System.Drawing.Size(217, 28);
			this.panelWords.TabIndex = 11;
			// 
			// txtMaxWords
			// 
			this.txtMaxWords.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txtMaxWords.Location = new System.Drawing.Point(89, 2);
			this.txtMaxWords.Name = "txtMaxWords";
			this.txtMaxWords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMaxWords.Properties.MaskSettings.Set("mask", "#0");
			this.txtMaxWords.Properties.MaxValue = new decimal(new int[] {
			99,
			0,
			0,
			0});
			this.txtMaxWords.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txtMaxWords.Size = new System.Drawing.Size(56, 20);
			this.txtMaxWords.TabIndex = 2;
			// 
			// txtMinWords
			// 
			this.txtMinWords.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txtMinWords.Location = new System.Drawing.Point(3, 2);
			this.txtMinWords.Name = "txtMinWords";
			this.txtMinWords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMinWords.Properties.MaskSettings.Set("mask", "#0");
			this.txtMinWords.Properties.MaxValue = new decimal(new int[] {
			99,
			0,
			0,
			0});
			this.txtMinWords.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txtMinWords.Size = new System.Drawing.Size(56, 20);
			this.txtMinWords.TabIndex = 0;
			// 
			// lblAnd
			// 
			this.lblAnd.Location = new System.Drawing.Point(65, 5);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(18, 13);
			this.lblAnd.TabIndex = 1;
			this.lblAnd.Text = "and";
			// 
			// lstWords
			// 
			this.lstWords.Location = new System.Drawing.Point(188, 83);
			this.lstWords.Name = "lstWords";
			this.lstWords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstWords.Properties.Items.AddRange(new object[] {
			"All",
			"Between"});
			this.lstWords.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstWords.Size = new System.Drawing.Size(75, 20);
			this.lstWords.TabIndex = 10;
			this.lstWords.SelectedIndexChanged += new System.EventHandler(this.lstWords_SelectedIndexChanged);
			// 
			// tipNormalizeFuzzy
			// 
			this.tipNormalizeFuzzy.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipNormalizeFuzzy.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipNormalizeFuzzy.Location = new System.Drawing.Point(159, 55);
			this.tipNormalizeFuzzy.Name = "tipNormalizeFuzzy";
			this.tipNormalizeFuzzy.Properties.AllowFocused = false;
			this.tipNormalizeFuzzy.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipNormalizeFuzzy.Properties.Appearance.Options.UseBackColor = true;
			this.tipNormalizeFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipNormalizeFuzzy.Size = new System.Drawing.Size(24, 24);
			toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
			superToolTip4.Items.Add(toolTipItem5);
			this.tipNormalizeFuzzy.SuperTip = superToolTip4;
			this.tipNormalizeFuzzy.TabIndex = 6;
			this.tipNormalizeFuzzy.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblWords
			// 
			this.lblWords.Location = new System.Drawing.Point(114, 86);
			this.lblWords.Name = "lblWords";
			this.lblWords.Size = new System.Drawing.Size(35, 13);
			this.lblWords.TabIndex = 8;
			this.lblWords.Text = "Words:";
			// 
			// chkNormalizeFuzzy
			// 
			this.chkNormalizeFuzzy.Location = new System.Drawing.Point(187, 57);
			this.chkNormalizeFuzzy.Name = "chkNormalizeFuzzy";
			this.chkNormalizeFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkNormalizeFuzzy.Properties.Caption = "Normalize text";
			this.chkNormalizeFuzzy.Size = new System.Drawing.Size(96, 19);
			this.chkNormalizeFuzzy.TabIndex = 7;
			// 
			// tipMinimumConfidence
			// 
			this.tipMinimumConfidence.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipMinimumConfidence.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipMinimumConfidence.Location = new System.Drawing.Point(159, 29);
			this.tipMinimumConfidence.Name = "tipMinimumConfidence";
			this.tipMinimumConfidence.Properties.AllowFocused = false;
			this.tipMinimumConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipMinimumConfidence.Properties.Appearance.Options.UseBackColor = true;
			this.tipMinimumConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipMinimumConfidence.Size = new System.Drawing.Size(24, 24);
			toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
			superToolTip5.Items.Add(toolTipItem6);
			this.tipMinimumConfidence.SuperTip = superToolTip5;
			this.tipMinimumConfidence.TabIndex = 2;
			this.tipMinimumConfidence.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblMinimumConfidence
			// 
			this.lblMinimumConfidence.Location = new System.Drawing.Point(189, 34);
			this.lblMinimumConfidence.Name = "lblMinimumConfidence";
			this.lblMinimumConfidence.Size = new System.Drawing.Size(128, 13);
			this.lblMinimumConfidence.TabIndex = 3;
			this.lblMinimumConfidence.Text = "Minimum fuzzy confidence:";
			// 
			// txtMinimumConfidence
			// 
			this.txtMinimumConfidence.EditValue = new decimal(new int[] {
			80,
			0,
			0,
			0});
			this.txtMinimumConfidence.Location = new System.Drawing.Point(324, 31);
			this.txtMinimumConfidence.Name = "txtMinimumConfidence";
			this.txtMinimumConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMinimumConfidence.Properties.MaskSettings.Set("mask", "##0");
			this.txtMinimumConfidence.Properties.MaxValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.txtMinimumConfidence.Properties.MinValue = new decimal(new int[] {
			4,
			0,
			0,
			0});
			this.txtMinimumConfidence.Size = new System.Drawing.Size(56, 20);
			this.txtMinimumConfidence.TabIndex = 4;
			// 
			// lblMinimumConfidence2
			// 
			this.lblMinimumConfidence2.Location = new System.Drawing.Point(386, 34);
			this.lblMinimumConfidence2.Name = "lblMinimumConfidence2";
			this.lblMinimumConfidence2.Size = new System.Drawing.Size(11, 13);
			this.lblMinimumConfidence2.TabIndex = 5;
			this.lblMinimumConfidence2.Text = "%";
			// 
			// chkFuzzy
			// 
			this.chkFuzzy.Location = new System.Drawing.Point(113, 81);
			this.chkFuzzy.Name = "chkFuzzy";
			this.chkFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkFuzzy.Properties.Caption = "Fuzzy search";
			this.chkFuzzy.Size = new System.Drawing.Size(96, 19);
			this.chkFuzzy.TabIndex = 7;
			this.chkFuzzy.CheckedChanged += new System.EventHandler(this.chkFuzzy_CheckedChanged);
			// 
			// tipHideDecimals
			// 
			this.tipHideDecimals.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipHideDecimals.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipHideDecimals.Location = new System.Drawing.Point(84, 53);
			this.tipHideDecimals.Name = "tipHideDecimals";
			this.tipHideDecimals.Properties.AllowFocused = false;
			this.tipHideDecimals.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipHideDecimals.Properties.Appearance.Options.UseBackColor = true;
			this.tipHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipHideDecimals.Size = new System.Drawing.Size(24, 24);
			toolTipItem7.Text = "This is typically used with Oracle databases through ODBC reporting integers as decimals. Enable the option to hide the redundant digits. This only applies to the lookup field.\r\n\r\n";
			superToolTip6.Items.Add(toolTipItem7);
			this.tipHideDecimals.SuperTip = superToolTip6;
			this.tipHideDecimals.TabIndex = 4;
			this.tipHideDecimals.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// chkHideDecimals
			// 
			this.chkHideDecimals.Location = new System.Drawing.Point(113, 55);
			this.chkHideDecimals.Name = "chkHideDecimals";
			this.chkHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkHideDecimals.Properties.Caption = "Hide digits after decimal";
			this.chkHideDecimals.Size = new System.Drawing.Size(141, 19);
			this.chkHideDecimals.TabIndex = 5;
			// 
			// lstTable
			// 
			this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstTable.Location = new System.Drawing.Point(114, 3);
			this.lstTable.Name = "lstTable";
			editorButtonImageOptions3.Image = global::EvlaNia.Properties.Resources.EditFilter_14;
			toolTipTitleItem1.Text = "Filter Table";
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = resources.GetString("toolTipItem8.Text");
			superToolTip7.Items.Add(toolTipTitleItem1);
			superToolTip7.Items.Add(toolTipItem8);
			this.lstTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, false, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip7, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstTable.Properties.DropDownRows = 15;
			this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstTable.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTable_Properties_ButtonClick);
			this.lstTable.Size = new System.Drawing.Size(363, 20);
			this.lstTable.TabIndex = 1;
			this.lstTable.ToolTipController = this.toolTipControllerPopupMenu;
			this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
			// 
			// lblTable
			// 
			this.lblTable.Location = new System.Drawing.Point(10, 6);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new System.Drawing.Size(30, 13);
			this.lblTable.TabIndex = 0;
			this.lblTable.Text = "Table:";
			// 
			// lblLookupField
			// 
			this.lblLookupField.Location = new System.Drawing.Point(10, 32);
			this.lblLookupField.Name = "lblLookupField";
			this.lblLookupField.Size = new System.Drawing.Size(39, 13);
			this.lblLookupField.TabIndex = 2;
			this.lblLookupField.Text = "Column:";
			// 
			// lstLookupField
			// 
			this.lstLookupField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstLookupField.Location = new System.Drawing.Point(114, 29);
			this.lstLookupField.Name = "lstLookupField";
			this.lstLookupField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstLookupField.Properties.DropDownRows = 15;
			this.lstLookupField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstLookupField.Size = new System.Drawing.Size(363, 20);
			this.lstLookupField.TabIndex = 3;
			// 
			// tipDbName
			// 
			this.tipDbName.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDbName.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDbName.Location = new System.Drawing.Point(84, 56);
			this.tipDbName.Name = "tipDbName";
			this.tipDbName.Properties.AllowFocused = false;
			this.tipDbName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDbName.Properties.Appearance.Options.UseBackColor = true;
			this.tipDbName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDbName.Size = new System.Drawing.Size(24, 24);
			toolTipItem9.Text = "Set dynamically at run time";
			superToolTip8.Items.Add(toolTipItem9);
			this.tipDbName.SuperTip = superToolTip8;
			this.tipDbName.TabIndex = 5;
			this.tipDbName.ToolTipController = this.toolTipControllerPopupMenu;
			this.tipDbName.Visible = false;
			// 
			// lblDbType
			// 
			this.lblDbType.Location = new System.Drawing.Point(10, 9);
			this.lblDbType.Name = "lblDbType";
			this.lblDbType.Size = new System.Drawing.Size(28, 13);
			this.lblDbType.TabIndex = 0;
			this.lblDbType.Text = "Type:";
			// 
			// lblTimeout
			// 
			this.lblTimeout.Location = new System.Drawing.Point(10, 165);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(42, 13);
			this.lblTimeout.TabIndex = 13;
			this.lblTimeout.Text = "Timeout:";
			// 
			// lstDbType
			// 
			this.lstDbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstDbType.Location = new System.Drawing.Point(114, 6);
			this.lstDbType.Name = "lstDbType";
			this.lstDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDbType.Properties.DropDownRows = 15;
			this.lstDbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDbType.Size = new System.Drawing.Size(363, 20);
			this.lstDbType.TabIndex = 1;
			this.lstDbType.SelectedIndexChanged += new System.EventHandler(this.lstDbType_SelectedIndexChanged);
			// 
			// chkLog
			// 
			this.chkLog.Location = new System.Drawing.Point(313, 162);
			this.chkLog.Name = "chkLog";
			this.chkLog.Properties.Caption = "Log";
			this.chkLog.Size = new System.Drawing.Size(44, 19);
			this.chkLog.TabIndex = 16;
			this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(10, 87);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(55, 13);
			this.lblUserName.TabIndex = 7;
			this.lblUserName.Text = "User name:";
			// 
			// btnConnect
			// 
			this.btnConnect.Enabled = false;
			this.btnConnect.Location = new System.Drawing.Point(402, 160);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 17;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// lblSeconds
			// 
			this.lblSeconds.Location = new System.Drawing.Point(195, 165);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(39, 13);
			this.lblSeconds.TabIndex = 15;
			this.lblSeconds.Text = "seconds";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(10, 113);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(50, 13);
			this.lblPassword.TabIndex = 9;
			this.lblPassword.Text = "Password:";
			// 
			// lblDbName
			// 
			this.lblDbName.Location = new System.Drawing.Point(10, 61);
			this.lblDbName.Name = "lblDbName";
			this.lblDbName.Size = new System.Drawing.Size(50, 13);
			this.lblDbName.TabIndex = 4;
			this.lblDbName.Text = "Database:";
			// 
			// lstDbName
			// 
			this.lstDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstDbName.Location = new System.Drawing.Point(114, 58);
			this.lstDbName.Name = "lstDbName";
			toolTipItem10.Text = "Refresh";
			superToolTip9.Items.Add(toolTipItem10);
			this.lstDbName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip9, DevExpress.Utils.ToolTipAnchor.Default),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "Setup dynamic database switching", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstDbName.Properties.DropDownRows = 15;
			this.lstDbName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDbName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDbName_Properties_ButtonClick);
			this.lstDbName.Size = new System.Drawing.Size(363, 20);
			this.lstDbName.TabIndex = 6;
			this.lstDbName.SelectedIndexChanged += new System.EventHandler(this.lstDbName_SelectedIndexChanged);
			this.lstDbName.EditValueChanged += new System.EventHandler(this.lstDbName_EditValueChanged);
			// 
			// txtUserName
			// 
			this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUserName.Location = new System.Drawing.Point(114, 84);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(363, 20);
			this.txtUserName.TabIndex = 8;
			this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
			// 
			// txtTimeout
			// 
			this.txtTimeout.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txtTimeout.Location = new System.Drawing.Point(114, 162);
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
			this.txtTimeout.TabIndex = 14;
			// 
			// horizontalLine1
			// 
			this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine1.Location = new System.Drawing.Point(0, 183);
			this.horizontalLine1.Name = "horizontalLine1";
			this.horizontalLine1.Size = new System.Drawing.Size(483, 10);
			this.horizontalLine1.TabIndex = 18;
			this.horizontalLine1.TabStop = false;
			// 
			// tabFieldMapping
			// 
			this.tabFieldMapping.Controls.Add(this.tipDigitsAfterDecimal);
			this.tabFieldMapping.Controls.Add(this.lblDigitsAfterDecimal);
			this.tabFieldMapping.Controls.Add(this.lstDigitsAfterDecimal);
			this.tabFieldMapping.Controls.Add(this.lblMultipleMatches);
			this.tabFieldMapping.Controls.Add(this.lstMultipleMatches);
			this.tabFieldMapping.Controls.Add(this.lstMapping);
			this.tabFieldMapping.Name = "tabFieldMapping";
			this.tabFieldMapping.Size = new System.Drawing.Size(483, 403);
			this.tabFieldMapping.Text = "Field Mapping";
			// 
			// tipDigitsAfterDecimal
			// 
			this.tipDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tipDigitsAfterDecimal.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDigitsAfterDecimal.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDigitsAfterDecimal.Location = new System.Drawing.Point(7, 323);
			this.tipDigitsAfterDecimal.Name = "tipDigitsAfterDecimal";
			this.tipDigitsAfterDecimal.Properties.AllowFocused = false;
			this.tipDigitsAfterDecimal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDigitsAfterDecimal.Properties.Appearance.Options.UseBackColor = true;
			this.tipDigitsAfterDecimal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDigitsAfterDecimal.Size = new System.Drawing.Size(24, 24);
			toolTipItem11.Text = "This defines the precision of decimal fields.";
			superToolTip10.Items.Add(toolTipItem11);
			this.tipDigitsAfterDecimal.SuperTip = superToolTip10;
			this.tipDigitsAfterDecimal.TabIndex = 18;
			this.tipDigitsAfterDecimal.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblDigitsAfterDecimal
			// 
			this.lblDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDigitsAfterDecimal.Location = new System.Drawing.Point(36, 328);
			this.lblDigitsAfterDecimal.Name = "lblDigitsAfterDecimal";
			this.lblDigitsAfterDecimal.Size = new System.Drawing.Size(95, 13);
			this.lblDigitsAfterDecimal.TabIndex = 19;
			this.lblDigitsAfterDecimal.Text = "Digits after decimal:";
			// 
			// lstDigitsAfterDecimal
			// 
			this.lstDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lstDigitsAfterDecimal.Location = new System.Drawing.Point(145, 325);
			this.lstDigitsAfterDecimal.Name = "lstDigitsAfterDecimal";
			this.lstDigitsAfterDecimal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDigitsAfterDecimal.Properties.DropDownRows = 15;
			this.lstDigitsAfterDecimal.Properties.Items.AddRange(new object[] {
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9"});
			this.lstDigitsAfterDecimal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDigitsAfterDecimal.Size = new System.Drawing.Size(75, 20);
			this.lstDigitsAfterDecimal.TabIndex = 20;
			// 
			// lblMultipleMatches
			// 
			this.lblMultipleMatches.Location = new System.Drawing.Point(7, 9);
			this.lblMultipleMatches.Name = "lblMultipleMatches";
			this.lblMultipleMatches.Size = new System.Drawing.Size(71, 13);
			this.lblMultipleMatches.TabIndex = 0;
			this.lblMultipleMatches.Text = "If multiple hits:";
			// 
			// lstMultipleMatches
			// 
			this.lstMultipleMatches.Location = new System.Drawing.Point(110, 6);
			this.lstMultipleMatches.Name = "lstMultipleMatches";
			this.lstMultipleMatches.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstMultipleMatches.Properties.DropDownRows = 15;
			this.lstMultipleMatches.Properties.Items.AddRange(new object[] {
			"Skip mapping",
			"Keep first match",
			"Keep all matches",
			"Keep unique matches"});
			this.lstMultipleMatches.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstMultipleMatches.Size = new System.Drawing.Size(150, 20);
			this.lstMultipleMatches.TabIndex = 1;
			// 
			// lstMapping
			// 
			this.lstMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colMetaServer,
			this.colDatabase});
			this.lstMapping.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstMapping.Enabled = false;
			this.lstMapping.Location = new System.Drawing.Point(6, 29);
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
			this.lstDbField});
			this.lstMapping.Size = new System.Drawing.Size(471, 290);
			this.lstMapping.TabIndex = 2;
			// 
			// colMetaServer
			// 
			this.colMetaServer.Caption = "MetaServer";
			this.colMetaServer.FieldName = "MetaServer";
			this.colMetaServer.Name = "colMetaServer";
			this.colMetaServer.OptionsColumn.AllowEdit = false;
			this.colMetaServer.OptionsColumn.AllowFocus = false;
			this.colMetaServer.OptionsColumn.AllowMove = false;
			this.colMetaServer.OptionsColumn.AllowSort = false;
			this.colMetaServer.OptionsFilter.AllowFilter = false;
			this.colMetaServer.Visible = true;
			this.colMetaServer.VisibleIndex = 0;
			// 
			// colDatabase
			// 
			this.colDatabase.Caption = "Database";
			this.colDatabase.ColumnEdit = this.lstDbField;
			this.colDatabase.FieldName = "Database";
			this.colDatabase.Name = "colDatabase";
			this.colDatabase.OptionsColumn.AllowMove = false;
			this.colDatabase.OptionsColumn.AllowSort = false;
			this.colDatabase.OptionsFilter.AllowFilter = false;
			this.colDatabase.Visible = true;
			this.colDatabase.VisibleIndex = 1;
			// 
			// lstDbField
			// 
			this.lstDbField.AutoHeight = false;
			this.lstDbField.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDbField.Name = "lstDbField";
			this.lstDbField.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// tipExactSearchFirst
			// 
			this.tipExactSearchFirst.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipExactSearchFirst.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipExactSearchFirst.Location = new System.Drawing.Point(159, 3);
			this.tipExactSearchFirst.Name = "tipExactSearchFirst";
			this.tipExactSearchFirst.Properties.AllowFocused = false;
			this.tipExactSearchFirst.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipExactSearchFirst.Properties.Appearance.Options.UseBackColor = true;
			this.tipExactSearchFirst.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipExactSearchFirst.Size = new System.Drawing.Size(24, 24);
			toolTipItem12.Text = "Try a fast exact search first. If it fails, run a fuzzy search.";
			superToolTip11.Items.Add(toolTipItem12);
			this.tipExactSearchFirst.SuperTip = superToolTip11;
			this.tipExactSearchFirst.TabIndex = 0;
			this.tipExactSearchFirst.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// DatabaseSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(509, 487);
			this.Controls.Add(this.tabSettings);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DatabaseSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Database - Setup";
			this.Load += new System.EventHandler(this.DatabaseSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
			this.tabSettings.ResumeLayout(false);
			this.tabDatabase.ResumeLayout(false);
			this.tabDatabase.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).EndInit();
			this.grpTableAndFields.ResumeLayout(false);
			this.grpTableAndFields.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipFuzzy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelFuzzyConfidence)).EndInit();
			this.panelFuzzyConfidence.ResumeLayout(false);
			this.panelFuzzyConfidence.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkExactSearchFirst.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipWords.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelWords)).EndInit();
			this.panelWords.ResumeLayout(false);
			this.panelWords.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxWords.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinWords.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstWords.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipNormalizeFuzzy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNormalizeFuzzy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFuzzy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
			this.tabFieldMapping.ResumeLayout(false);
			this.tabFieldMapping.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMultipleMatches.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDbField)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipExactSearchFirst.Properties)).EndInit();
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
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraTab.XtraTabControl tabSettings;
		private DevExpress.XtraTab.XtraTabPage tabDatabase;
		private DevExpress.XtraEditors.GroupControl grpTableAndFields;
		private DevExpress.XtraEditors.ComboBoxEdit lstTable;
		private DevExpress.XtraEditors.LabelControl lblTable;
		private DevExpress.XtraEditors.LabelControl lblLookupField;
		private DevExpress.XtraEditors.ComboBoxEdit lstLookupField;
		private DevExpress.XtraEditors.PictureEdit tipDbName;
		private DevExpress.XtraEditors.ComboBoxEdit lstDbType;
		private DevExpress.XtraEditors.CheckEdit chkLog;
		private DevExpress.XtraEditors.LabelControl lblDbType;
		private DevExpress.XtraEditors.SimpleButton btnConnect;
		private DevExpress.XtraEditors.LabelControl lblPassword;
		private DevExpress.XtraEditors.LabelControl lblDbName;
		private DevExpress.XtraEditors.TextEdit txtUserName;
		private DevExpress.XtraEditors.SpinEdit txtTimeout;
		private DevExpress.XtraEditors.ComboBoxEdit lstDbName;
		private DevExpress.XtraEditors.LabelControl lblSeconds;
		private DevExpress.XtraEditors.LabelControl lblUserName;
		private DevExpress.XtraEditors.LabelControl lblTimeout;
		private DevExpress.XtraTab.XtraTabPage tabFieldMapping;
		private DevExpress.XtraTreeList.TreeList lstMapping;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colMetaServer;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDatabase;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstDbField;
		private DevExpress.XtraEditors.LabelControl lblExtra;
		private DevExpress.XtraEditors.LabelControl lblServer;
		private DevExpress.XtraEditors.TextEdit txtServer;
		private DevExpress.XtraEditors.TextEdit txtExtra;
		private DevExpress.XtraBars.BarButtonItem mnuCopyDb;
		private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
		private DevExpress.XtraEditors.LabelControl lblMultipleMatches;
		private DevExpress.XtraEditors.ComboBoxEdit lstMultipleMatches;
		private EvlaNia.Controls.HorizontalLine horizontalLine1;
		private DevExpress.XtraEditors.PictureEdit tipHideDecimals;
		private DevExpress.XtraEditors.CheckEdit chkHideDecimals;
		private DevExpress.XtraEditors.PictureEdit tipDigitsAfterDecimal;
		private DevExpress.XtraEditors.LabelControl lblDigitsAfterDecimal;
		private DevExpress.XtraEditors.ComboBoxEdit lstDigitsAfterDecimal;
		private DevExpress.XtraEditors.GroupControl panelFuzzyConfidence;
		private DevExpress.XtraEditors.PictureEdit tipNormalizeFuzzy;
		private DevExpress.XtraEditors.CheckEdit chkNormalizeFuzzy;
		private DevExpress.XtraEditors.PictureEdit tipMinimumConfidence;
		private DevExpress.XtraEditors.LabelControl lblMinimumConfidence;
		private DevExpress.XtraEditors.SpinEdit txtMinimumConfidence;
		private DevExpress.XtraEditors.LabelControl lblMinimumConfidence2;
		private DevExpress.XtraEditors.CheckEdit chkFuzzy;
		private DevExpress.XtraEditors.PictureEdit tipFuzzy;
		private DevExpress.XtraEditors.LabelControl lblWords;
		private DevExpress.XtraEditors.ComboBoxEdit lstWords;
		private DevExpress.XtraEditors.SpinEdit txtMaxWords;
		private DevExpress.XtraEditors.LabelControl lblAnd;
		private DevExpress.XtraEditors.SpinEdit txtMinWords;
		private DevExpress.XtraEditors.GroupControl panelWords;
		private DevExpress.XtraEditors.PictureEdit tipWords;
		private DevExpress.XtraEditors.CheckEdit chkExactSearchFirst;
		private DevExpress.XtraEditors.PictureEdit tipExactSearchFirst;
	}
}
