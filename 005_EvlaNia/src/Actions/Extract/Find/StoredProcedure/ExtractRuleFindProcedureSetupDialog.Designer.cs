namespace EvlaNia.Actions.Extract.Find.StoredProcedure
{
  partial class ExtractRuleFindProcedureSetupDialog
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
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
      this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
      this.txtDescription = new DevExpress.XtraEditors.TextEdit();
      this.lblDescription = new DevExpress.XtraEditors.LabelControl();
      this.lblServer = new DevExpress.XtraEditors.LabelControl();
      this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
      this.txtServer = new DevExpress.XtraEditors.TextEdit();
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
      this.lstProcedure = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblProcedure = new DevExpress.XtraEditors.LabelControl();
      this.grpProcedure = new DevExpress.XtraEditors.PanelControl();
      this.grpFields = new DevExpress.XtraEditors.PanelControl();
      this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
      this.lstIn = new DevExpress.XtraTreeList.TreeList();
      this.colInNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colInName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colInType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colInValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.colInTest = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.lblParameters = new DevExpress.XtraEditors.LabelControl();
      this.lstOut = new DevExpress.XtraTreeList.TreeList();
      this.colOutNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colOutField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colOutValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.lstOutValues = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.colOutTest = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.lblReturn = new DevExpress.XtraEditors.LabelControl();
      this.btnTest = new DevExpress.XtraEditors.SimpleButton();
      this.lstDbType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.chkLog = new DevExpress.XtraEditors.CheckEdit();
      this.lblDbType = new DevExpress.XtraEditors.LabelControl();
      this.lblPassword = new DevExpress.XtraEditors.LabelControl();
      this.txtUserName = new DevExpress.XtraEditors.TextEdit();
      this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
      this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
      this.lblUserName = new DevExpress.XtraEditors.LabelControl();
      this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
      this.lblDbName = new DevExpress.XtraEditors.LabelControl();
      this.txtDbName = new DevExpress.XtraEditors.TextEdit();
      this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
      this.tabDatabase = new DevExpress.XtraTab.XtraTabPage();
      this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblExtra = new DevExpress.XtraEditors.LabelControl();
      this.txtExtra = new DevExpress.XtraEditors.TextEdit();
      this.tabProcedure = new DevExpress.XtraTab.XtraTabPage();
      this.mnuCopyDb = new DevExpress.XtraBars.BarButtonItem();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstProcedure.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpProcedure)).BeginInit();
      this.grpProcedure.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grpFields)).BeginInit();
      this.grpFields.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
      this.splitContainerControl1.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
      this.splitContainerControl1.Panel2.SuspendLayout();
      this.splitContainerControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstIn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstOut)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstOutValues)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDbName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
      this.tabSettings.SuspendLayout();
      this.tabDatabase.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit();
      this.tabProcedure.SuspendLayout();
      this.SuspendLayout();
      // 
      // tipDescription
      // 
      this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDescription.Location = new System.Drawing.Point(97, 12);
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
      // 
      // txtDescription
      // 
      this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDescription.Location = new System.Drawing.Point(127, 14);
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new System.Drawing.Size(545, 20);
      this.txtDescription.TabIndex = 2;
      // 
      // lblDescription
      // 
      this.lblDescription.Location = new System.Drawing.Point(12, 17);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(57, 13);
      this.lblDescription.TabIndex = 0;
      this.lblDescription.Text = "Description:";
      // 
      // lblServer
      // 
      this.lblServer.Location = new System.Drawing.Point(10, 35);
      this.lblServer.Name = "lblServer";
      this.lblServer.Size = new System.Drawing.Size(36, 13);
      this.lblServer.TabIndex = 2;
      this.lblServer.Text = "Server:";
      // 
      // btnConnect
      // 
      this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConnect.Location = new System.Drawing.Point(577, 160);
      this.btnConnect.Name = "btnConnect";
      this.btnConnect.Size = new System.Drawing.Size(75, 23);
      this.btnConnect.TabIndex = 16;
      this.btnConnect.Text = "Connect";
      this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
      // 
      // txtServer
      // 
      this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtServer.Location = new System.Drawing.Point(114, 32);
      this.txtServer.Name = "txtServer";
      this.txtServer.Size = new System.Drawing.Size(538, 20);
      this.txtServer.TabIndex = 3;
      this.txtServer.EditValueChanged += new System.EventHandler(this.txtServer_EditValueChanged);
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHelp.Location = new System.Drawing.Point(412, 426);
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
      this.btnSettings.Location = new System.Drawing.Point(12, 426);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size(75, 23);
      this.btnSettings.TabIndex = 4;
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
      this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 461);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 461);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(590, 426);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(501, 426);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 6;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lstProcedure
      // 
      this.lstProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lstProcedure.Location = new System.Drawing.Point(114, 3);
      this.lstProcedure.Name = "lstProcedure";
      this.lstProcedure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstProcedure.Properties.DropDownRows = 15;
      this.lstProcedure.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstProcedure.Size = new System.Drawing.Size(538, 20);
      this.lstProcedure.TabIndex = 1;
      this.lstProcedure.ToolTipController = this.toolTipControllerPopupMenu;
      this.lstProcedure.SelectedIndexChanged += new System.EventHandler(this.lstProcedure_SelectedIndexChanged);
      // 
      // lblProcedure
      // 
      this.lblProcedure.Location = new System.Drawing.Point(10, 6);
      this.lblProcedure.Name = "lblProcedure";
      this.lblProcedure.Size = new System.Drawing.Size(53, 13);
      this.lblProcedure.TabIndex = 0;
      this.lblProcedure.Text = "Procedure:";
      // 
      // grpProcedure
      // 
      this.grpProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.grpProcedure.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.grpProcedure.Appearance.Options.UseBackColor = true;
      this.grpProcedure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.grpProcedure.Controls.Add(this.grpFields);
      this.grpProcedure.Controls.Add(this.lstProcedure);
      this.grpProcedure.Controls.Add(this.lblProcedure);
      this.grpProcedure.Enabled = false;
      this.grpProcedure.Location = new System.Drawing.Point(0, 3);
      this.grpProcedure.Name = "grpProcedure";
      this.grpProcedure.Size = new System.Drawing.Size(658, 348);
      this.grpProcedure.TabIndex = 6;
      // 
      // grpFields
      // 
      this.grpFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.grpFields.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.grpFields.Appearance.Options.UseBackColor = true;
      this.grpFields.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.grpFields.Controls.Add(this.splitContainerControl1);
      this.grpFields.Controls.Add(this.btnTest);
      this.grpFields.Enabled = false;
      this.grpFields.Location = new System.Drawing.Point(0, 26);
      this.grpFields.Name = "grpFields";
      this.grpFields.Size = new System.Drawing.Size(658, 322);
      this.grpFields.TabIndex = 2;
      // 
      // splitContainerControl1
      // 
      this.splitContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
      this.splitContainerControl1.Horizontal = false;
      this.splitContainerControl1.Location = new System.Drawing.Point(1, 1);
      this.splitContainerControl1.Name = "splitContainerControl1";
      this.splitContainerControl1.Panel1.Controls.Add(this.lstIn);
      this.splitContainerControl1.Panel1.Controls.Add(this.lblParameters);
      this.splitContainerControl1.Panel1.Text = "Panel1";
      this.splitContainerControl1.Panel2.Controls.Add(this.lstOut);
      this.splitContainerControl1.Panel2.Controls.Add(this.lblReturn);
      this.splitContainerControl1.Panel2.Text = "Panel2";
      this.splitContainerControl1.Size = new System.Drawing.Size(656, 286);
      this.splitContainerControl1.SplitterPosition = 152;
      this.splitContainerControl1.TabIndex = 0;
      this.splitContainerControl1.Text = "splitContainerControl1";
      // 
      // lstIn
      // 
      this.lstIn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lstIn.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colInNumber,
            this.colInName,
            this.colInType,
            this.colInValue,
            this.colInTest});
      this.lstIn.Cursor = System.Windows.Forms.Cursors.Default;
      this.lstIn.Location = new System.Drawing.Point(113, 3);
      this.lstIn.Name = "lstIn";
      this.lstIn.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
      this.lstIn.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
      this.lstIn.OptionsMenu.EnableColumnMenu = false;
      this.lstIn.OptionsNavigation.UseTabKey = false;
      this.lstIn.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstIn.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      this.lstIn.OptionsView.ShowIndicator = false;
      this.lstIn.OptionsView.ShowRoot = false;
      this.lstIn.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtValue});
      this.lstIn.Size = new System.Drawing.Size(538, 148);
      this.lstIn.TabIndex = 1;
      this.lstIn.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lst_GetNodeDisplayValue);
      // 
      // colInNumber
      // 
      this.colInNumber.AppearanceCell.Options.UseTextOptions = true;
      this.colInNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colInNumber.Name = "colInNumber";
      this.colInNumber.OptionsColumn.AllowEdit = false;
      this.colInNumber.OptionsColumn.AllowMove = false;
      this.colInNumber.OptionsColumn.AllowSort = false;
      this.colInNumber.OptionsColumn.FixedWidth = true;
      this.colInNumber.OptionsColumn.ReadOnly = true;
      this.colInNumber.OptionsFilter.AllowFilter = false;
      this.colInNumber.Visible = true;
      this.colInNumber.VisibleIndex = 0;
      this.colInNumber.Width = 30;
      // 
      // colInName
      // 
      this.colInName.Caption = "Db Input Field";
      this.colInName.FieldName = "Db Input Field";
      this.colInName.Name = "colInName";
      this.colInName.OptionsColumn.AllowMove = false;
      this.colInName.OptionsColumn.AllowSort = false;
      this.colInName.OptionsFilter.AllowFilter = false;
      this.colInName.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
      this.colInName.Visible = true;
      this.colInName.VisibleIndex = 1;
      this.colInName.Width = 129;
      // 
      // colInType
      // 
      this.colInType.Caption = "Field Type";
      this.colInType.FieldName = "Field Type";
      this.colInType.Name = "colInType";
      this.colInType.OptionsColumn.FixedWidth = true;
      this.colInType.Visible = true;
      this.colInType.VisibleIndex = 2;
      this.colInType.Width = 100;
      // 
      // colInValue
      // 
      this.colInValue.Caption = "MetaServer Value";
      this.colInValue.ColumnEdit = this.txtValue;
      this.colInValue.FieldName = "MetaServer Value";
      this.colInValue.Name = "colInValue";
      this.colInValue.OptionsColumn.AllowMove = false;
      this.colInValue.OptionsColumn.AllowSort = false;
      this.colInValue.OptionsFilter.AllowFilter = false;
      this.colInValue.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
      this.colInValue.Visible = true;
      this.colInValue.VisibleIndex = 3;
      this.colInValue.Width = 170;
      // 
      // txtValue
      // 
      this.txtValue.AutoHeight = false;
      this.txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtValue.Name = "txtValue";
      this.txtValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_ButtonClick);
      // 
      // colInTest
      // 
      this.colInTest.Caption = "Test Value";
      this.colInTest.FieldName = "Test Value";
      this.colInTest.Name = "colInTest";
      this.colInTest.OptionsColumn.AllowMove = false;
      this.colInTest.OptionsColumn.AllowSort = false;
      this.colInTest.OptionsFilter.AllowFilter = false;
      this.colInTest.Visible = true;
      this.colInTest.VisibleIndex = 4;
      this.colInTest.Width = 107;
      // 
      // lblParameters
      // 
      this.lblParameters.Location = new System.Drawing.Point(9, 5);
      this.lblParameters.Name = "lblParameters";
      this.lblParameters.Size = new System.Drawing.Size(88, 13);
      this.lblParameters.TabIndex = 0;
      this.lblParameters.Text = "Input parameters:";
      // 
      // lstOut
      // 
      this.lstOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lstOut.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colOutNumber,
            this.colOutField,
            this.colOutValue,
            this.colOutTest});
      this.lstOut.Cursor = System.Windows.Forms.Cursors.Default;
      this.lstOut.Location = new System.Drawing.Point(113, 0);
      this.lstOut.Name = "lstOut";
      this.lstOut.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
      this.lstOut.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
      this.lstOut.OptionsMenu.EnableColumnMenu = false;
      this.lstOut.OptionsNavigation.UseTabKey = false;
      this.lstOut.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstOut.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      this.lstOut.OptionsView.ShowIndicator = false;
      this.lstOut.OptionsView.ShowRoot = false;
      this.lstOut.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lstOutValues});
      this.lstOut.Size = new System.Drawing.Size(538, 122);
      this.lstOut.TabIndex = 1;
      this.lstOut.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lst_GetNodeDisplayValue);
      // 
      // colOutNumber
      // 
      this.colOutNumber.AppearanceCell.Options.UseTextOptions = true;
      this.colOutNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colOutNumber.Name = "colOutNumber";
      this.colOutNumber.OptionsColumn.AllowEdit = false;
      this.colOutNumber.OptionsColumn.AllowMove = false;
      this.colOutNumber.OptionsColumn.AllowSort = false;
      this.colOutNumber.OptionsColumn.FixedWidth = true;
      this.colOutNumber.OptionsColumn.ReadOnly = true;
      this.colOutNumber.OptionsFilter.AllowFilter = false;
      this.colOutNumber.Visible = true;
      this.colOutNumber.VisibleIndex = 0;
      this.colOutNumber.Width = 30;
      // 
      // colOutField
      // 
      this.colOutField.Caption = "MetaServer Field";
      this.colOutField.FieldName = "MetaServer Field";
      this.colOutField.Name = "colOutField";
      this.colOutField.OptionsColumn.AllowMove = false;
      this.colOutField.OptionsColumn.AllowSort = false;
      this.colOutField.OptionsFilter.AllowFilter = false;
      this.colOutField.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
      this.colOutField.Visible = true;
      this.colOutField.VisibleIndex = 1;
      this.colOutField.Width = 150;
      // 
      // colOutValue
      // 
      this.colOutValue.Caption = "Db Return Field";
      this.colOutValue.ColumnEdit = this.lstOutValues;
      this.colOutValue.FieldName = "Db Return Field";
      this.colOutValue.Name = "colOutValue";
      this.colOutValue.OptionsColumn.AllowMove = false;
      this.colOutValue.OptionsColumn.AllowSort = false;
      this.colOutValue.OptionsFilter.AllowFilter = false;
      this.colOutValue.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
      this.colOutValue.Visible = true;
      this.colOutValue.VisibleIndex = 2;
      this.colOutValue.Width = 213;
      // 
      // lstOutValues
      // 
      this.lstOutValues.AutoHeight = false;
      this.lstOutValues.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstOutValues.Name = "lstOutValues";
      this.lstOutValues.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // colOutTest
      // 
      this.colOutTest.Caption = "Test Result";
      this.colOutTest.FieldName = "Test Result";
      this.colOutTest.Name = "colOutTest";
      this.colOutTest.OptionsColumn.AllowEdit = false;
      this.colOutTest.OptionsColumn.AllowMove = false;
      this.colOutTest.OptionsColumn.AllowSort = false;
      this.colOutTest.OptionsFilter.AllowFilter = false;
      this.colOutTest.Visible = true;
      this.colOutTest.VisibleIndex = 3;
      this.colOutTest.Width = 150;
      // 
      // lblReturn
      // 
      this.lblReturn.Location = new System.Drawing.Point(9, 3);
      this.lblReturn.Name = "lblReturn";
      this.lblReturn.Size = new System.Drawing.Size(71, 13);
      this.lblReturn.TabIndex = 0;
      this.lblReturn.Text = "Return values:";
      // 
      // btnTest
      // 
      this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnTest.Location = new System.Drawing.Point(577, 293);
      this.btnTest.Name = "btnTest";
      this.btnTest.Size = new System.Drawing.Size(75, 23);
      this.btnTest.TabIndex = 1;
      this.btnTest.Text = "Test";
      this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
      // 
      // lstDbType
      // 
      this.lstDbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lstDbType.Location = new System.Drawing.Point(114, 6);
      this.lstDbType.Name = "lstDbType";
      this.lstDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstDbType.Properties.DropDownRows = 15;
      this.lstDbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstDbType.Size = new System.Drawing.Size(538, 20);
      this.lstDbType.TabIndex = 1;
      this.lstDbType.SelectedIndexChanged += new System.EventHandler(this.lstDbType_SelectedIndexChanged);
      // 
      // chkLog
      // 
      this.chkLog.Enabled = false;
      this.chkLog.Location = new System.Drawing.Point(312, 162);
      this.chkLog.Name = "chkLog";
      this.chkLog.Properties.Caption = "Log";
      this.chkLog.Size = new System.Drawing.Size(44, 19);
      this.chkLog.TabIndex = 15;
      this.chkLog.Visible = false;
      this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
      // 
      // lblDbType
      // 
      this.lblDbType.Location = new System.Drawing.Point(10, 9);
      this.lblDbType.Name = "lblDbType";
      this.lblDbType.Size = new System.Drawing.Size(28, 13);
      this.lblDbType.TabIndex = 0;
      this.lblDbType.Text = "Type:";
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(10, 113);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(50, 13);
      this.lblPassword.TabIndex = 8;
      this.lblPassword.Text = "Password:";
      // 
      // txtUserName
      // 
      this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUserName.Location = new System.Drawing.Point(114, 84);
      this.txtUserName.Name = "txtUserName";
      this.txtUserName.Size = new System.Drawing.Size(538, 20);
      this.txtUserName.TabIndex = 7;
      this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
      // 
      // txtTimeout
      // 
      this.txtTimeout.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.txtTimeout.Enabled = false;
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
      this.txtTimeout.TabIndex = 13;
      this.txtTimeout.Visible = false;
      // 
      // lblSeconds
      // 
      this.lblSeconds.Enabled = false;
      this.lblSeconds.Location = new System.Drawing.Point(195, 165);
      this.lblSeconds.Name = "lblSeconds";
      this.lblSeconds.Size = new System.Drawing.Size(39, 13);
      this.lblSeconds.TabIndex = 14;
      this.lblSeconds.Text = "seconds";
      this.lblSeconds.Visible = false;
      // 
      // lblUserName
      // 
      this.lblUserName.Location = new System.Drawing.Point(10, 87);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new System.Drawing.Size(55, 13);
      this.lblUserName.TabIndex = 6;
      this.lblUserName.Text = "User name:";
      // 
      // lblTimeout
      // 
      this.lblTimeout.Enabled = false;
      this.lblTimeout.Location = new System.Drawing.Point(10, 165);
      this.lblTimeout.Name = "lblTimeout";
      this.lblTimeout.Size = new System.Drawing.Size(42, 13);
      this.lblTimeout.TabIndex = 12;
      this.lblTimeout.Text = "Timeout:";
      this.lblTimeout.Visible = false;
      // 
      // lblDbName
      // 
      this.lblDbName.Location = new System.Drawing.Point(10, 61);
      this.lblDbName.Name = "lblDbName";
      this.lblDbName.Size = new System.Drawing.Size(50, 13);
      this.lblDbName.TabIndex = 4;
      this.lblDbName.Text = "Database:";
      // 
      // txtDbName
      // 
      this.txtDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDbName.Location = new System.Drawing.Point(114, 58);
      this.txtDbName.Name = "txtDbName";
      this.txtDbName.Size = new System.Drawing.Size(538, 20);
      this.txtDbName.TabIndex = 5;
      this.txtDbName.EditValueChanged += new System.EventHandler(this.txtDbName_EditValueChanged);
      // 
      // tabSettings
      // 
      this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tabSettings.Location = new System.Drawing.Point(12, 38);
      this.tabSettings.Name = "tabSettings";
      this.tabSettings.SelectedTabPage = this.tabDatabase;
      this.tabSettings.Size = new System.Drawing.Size(660, 376);
      this.tabSettings.TabIndex = 3;
      this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDatabase,
            this.tabProcedure});
      // 
      // tabDatabase
      // 
      this.tabDatabase.Controls.Add(this.txtPassword);
      this.tabDatabase.Controls.Add(this.lblExtra);
      this.tabDatabase.Controls.Add(this.lblServer);
      this.tabDatabase.Controls.Add(this.lblDbName);
      this.tabDatabase.Controls.Add(this.txtServer);
      this.tabDatabase.Controls.Add(this.txtDbName);
      this.tabDatabase.Controls.Add(this.btnConnect);
      this.tabDatabase.Controls.Add(this.lstDbType);
      this.tabDatabase.Controls.Add(this.lblTimeout);
      this.tabDatabase.Controls.Add(this.chkLog);
      this.tabDatabase.Controls.Add(this.lblUserName);
      this.tabDatabase.Controls.Add(this.lblDbType);
      this.tabDatabase.Controls.Add(this.lblSeconds);
      this.tabDatabase.Controls.Add(this.lblPassword);
      this.tabDatabase.Controls.Add(this.txtUserName);
      this.tabDatabase.Controls.Add(this.txtTimeout);
      this.tabDatabase.Controls.Add(this.txtExtra);
      this.tabDatabase.Name = "tabDatabase";
      this.tabDatabase.Size = new System.Drawing.Size(658, 351);
      this.tabDatabase.Text = "Database";
      // 
      // txtPassword
      // 
      this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtPassword.Location = new System.Drawing.Point(114, 110);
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
      this.txtPassword.Size = new System.Drawing.Size(538, 20);
      this.txtPassword.TabIndex = 9;
      this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
      this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
      // 
      // lblExtra
      // 
      this.lblExtra.Location = new System.Drawing.Point(10, 139);
      this.lblExtra.Name = "lblExtra";
      this.lblExtra.Size = new System.Drawing.Size(30, 13);
      this.lblExtra.TabIndex = 10;
      this.lblExtra.Text = "Extra:";
      // 
      // txtExtra
      // 
      this.txtExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtExtra.Location = new System.Drawing.Point(114, 136);
      this.txtExtra.Name = "txtExtra";
      this.txtExtra.Size = new System.Drawing.Size(538, 20);
      this.txtExtra.TabIndex = 11;
      this.txtExtra.EditValueChanged += new System.EventHandler(this.txtExtra_EditValueChanged);
      // 
      // tabProcedure
      // 
      this.tabProcedure.Controls.Add(this.grpProcedure);
      this.tabProcedure.Name = "tabProcedure";
      this.tabProcedure.Size = new System.Drawing.Size(658, 351);
      this.tabProcedure.Text = "Procedure";
      // 
      // mnuCopyDb
      // 
      this.mnuCopyDb.Caption = "Copy Database connection settings";
      this.mnuCopyDb.Id = 2;
      this.mnuCopyDb.Name = "mnuCopyDb";
      this.mnuCopyDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyDb_ItemClick);
      // 
      // ExtractRuleFindProcedureSetupDialog
      // 
      this.AcceptButton = this.btnCancel;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(684, 461);
      this.Controls.Add(this.tabSettings);
      this.Controls.Add(this.tipDescription);
      this.Controls.Add(this.txtDescription);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.btnHelp);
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
      this.Name = "ExtractRuleFindProcedureSetupDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Find Lookup/Store Procedure - Setup";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExtractRuleFindProcedureSetupDialog_FormClosed);
      this.Load += new System.EventHandler(this.ExtractRuleFindProcedureSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstProcedure.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpProcedure)).EndInit();
      this.grpProcedure.ResumeLayout(false);
      this.grpProcedure.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grpFields)).EndInit();
      this.grpFields.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
      this.splitContainerControl1.Panel1.ResumeLayout(false);
      this.splitContainerControl1.Panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
      this.splitContainerControl1.Panel2.ResumeLayout(false);
      this.splitContainerControl1.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
      this.splitContainerControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lstIn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstOut)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstOutValues)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDbName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
      this.tabSettings.ResumeLayout(false);
      this.tabDatabase.ResumeLayout(false);
      this.tabDatabase.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).EndInit();
      this.tabProcedure.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraEditors.LabelControl lblServer;
    private DevExpress.XtraEditors.SimpleButton btnConnect;
    private DevExpress.XtraEditors.TextEdit txtServer;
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
    private DevExpress.XtraEditors.ComboBoxEdit lstProcedure;
    private DevExpress.XtraEditors.LabelControl lblProcedure;
    private DevExpress.XtraEditors.PanelControl grpProcedure;
    private DevExpress.XtraEditors.PanelControl grpFields;
    private DevExpress.XtraEditors.LabelControl lblParameters;
    private DevExpress.XtraEditors.SimpleButton btnTest;
    private DevExpress.XtraEditors.LabelControl lblReturn;
    private DevExpress.XtraTreeList.TreeList lstOut;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colOutNumber;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colOutValue;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colOutField;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstOutValues;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colOutTest;
    private DevExpress.XtraTreeList.TreeList lstIn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colInNumber;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colInName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colInValue;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colInTest;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit txtValue;
    private DevExpress.XtraEditors.ComboBoxEdit lstDbType;
    private DevExpress.XtraEditors.CheckEdit chkLog;
    private DevExpress.XtraEditors.LabelControl lblDbType;
    private DevExpress.XtraEditors.LabelControl lblPassword;
    private DevExpress.XtraEditors.TextEdit txtUserName;
    private DevExpress.XtraEditors.SpinEdit txtTimeout;
    private DevExpress.XtraEditors.LabelControl lblSeconds;
    private DevExpress.XtraEditors.LabelControl lblUserName;
    private DevExpress.XtraEditors.LabelControl lblTimeout;
    private DevExpress.XtraEditors.LabelControl lblDbName;
    private DevExpress.XtraEditors.TextEdit txtDbName;
    private DevExpress.XtraTab.XtraTabControl tabSettings;
    private DevExpress.XtraTab.XtraTabPage tabDatabase;
    private DevExpress.XtraTab.XtraTabPage tabProcedure;
    private DevExpress.XtraEditors.LabelControl lblExtra;
    private DevExpress.XtraEditors.TextEdit txtExtra;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colInType;
    private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
    private DevExpress.XtraBars.BarButtonItem mnuCopyDb;
  }
}
