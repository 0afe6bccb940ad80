namespace EvlaNia.Tasks.DbSync
{
   partial class TaskDbSyncSetupDialog
   {
      private System.ComponentModel.IContainer components;

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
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
         DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
         DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskDbSyncSetupDialog));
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
         DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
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
         DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
         DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
         this.lblDbType = new DevExpress.XtraEditors.LabelControl();
         this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit();
         this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
         this.lblTable = new DevExpress.XtraEditors.LabelControl();
         this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
         this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
         this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
         this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
         this.mnuCopyDb = new DevExpress.XtraBars.BarButtonItem();
         this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
         this.lstDbType = new DevExpress.XtraEditors.ComboBoxEdit();
         this.chkLog = new DevExpress.XtraEditors.CheckEdit();
         this.lblUserName = new DevExpress.XtraEditors.LabelControl();
         this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
         this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
         this.lblTargetDatabase = new DevExpress.XtraEditors.LabelControl();
         this.lblPassword = new DevExpress.XtraEditors.LabelControl();
         this.lstDbName = new DevExpress.XtraEditors.ComboBoxEdit();
         this.txtUserName = new DevExpress.XtraEditors.TextEdit();
         this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
         this.tabTarget = new DevExpress.XtraTab.XtraTabPage();
         this.lblFields = new DevExpress.XtraEditors.LabelControl();
         this.lstFields = new DevExpress.XtraTreeList.TreeList();
         this.colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.lstTargetDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
         this.lblDbName = new DevExpress.XtraEditors.LabelControl();
         this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
         this.tabDatabase = new DevExpress.XtraTab.XtraTabPage();
         this.grpAzure = new DevExpress.XtraEditors.GroupControl();
         this.tipResource = new DevExpress.XtraEditors.PictureEdit();
         this.lblResource = new DevExpress.XtraEditors.LabelControl();
         this.lstResource = new DevExpress.XtraEditors.ComboBoxEdit();
         this.tipEndPoint = new DevExpress.XtraEditors.PictureEdit();
         this.lblEndpoint = new DevExpress.XtraEditors.LabelControl();
         this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
         this.lstModel = new DevExpress.XtraEditors.ComboBoxEdit();
         this.lblModel = new DevExpress.XtraEditors.LabelControl();
         this.grpNotAzure = new DevExpress.XtraEditors.GroupControl();
         this.grpTableAndFields = new DevExpress.XtraEditors.GroupControl();
         this.tipDigitsAfterDecimal = new DevExpress.XtraEditors.PictureEdit();
         this.lblDigitsAfterDecimal = new DevExpress.XtraEditors.LabelControl();
         this.lstDigitsAfterDecimal = new DevExpress.XtraEditors.ComboBoxEdit();
         this.grpStandard = new DevExpress.XtraEditors.GroupControl();
         this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
         this.lblExtra = new DevExpress.XtraEditors.LabelControl();
         this.lblServer = new DevExpress.XtraEditors.LabelControl();
         this.txtServer = new DevExpress.XtraEditors.TextEdit();
         this.txtExtra = new DevExpress.XtraEditors.TextEdit();
         this.tipDbName = new DevExpress.XtraEditors.PictureEdit();
         this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine();
         this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
         this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
         this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
         this.btnOK = new DevExpress.XtraEditors.SimpleButton();
         this.txtDescription = new DevExpress.XtraEditors.TextEdit();
         this.lblDescription = new DevExpress.XtraEditors.LabelControl();
         this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
         this.timerOpenModelPopup = new System.Windows.Forms.Timer(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
         this.tabTarget.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.lstFields)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstTargetDatabase.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
         this.tabSettings.SuspendLayout();
         this.tabDatabase.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.grpAzure)).BeginInit();
         this.grpAzure.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstModel.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpNotAzure)).BeginInit();
         this.grpNotAzure.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).BeginInit();
         this.grpTableAndFields.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpStandard)).BeginInit();
         this.grpStandard.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // lblDbType
         // 
         this.lblDbType.Location = new System.Drawing.Point(10, 9);
         this.lblDbType.Name = "lblDbType";
         this.lblDbType.Size = new System.Drawing.Size(28, 13);
         this.lblDbType.TabIndex = 0;
         this.lblDbType.Text = "Type:";
         // 
         // lstTable
         // 
         this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lstTable.Location = new System.Drawing.Point(139, 3);
         this.lstTable.Name = "lstTable";
         editorButtonImageOptions1.Image = EvlaNia.Properties.Resources.EditFilter_14;
         toolTipTitleItem1.Text = "Filter Table";
         toolTipItem1.LeftIndent = 6;
         toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
         superToolTip1.Items.Add(toolTipTitleItem1);
         superToolTip1.Items.Add(toolTipItem1);
         this.lstTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, false, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
         this.lstTable.Properties.DropDownRows = 15;
         this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstTable.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTable_Properties_ButtonClick);
         this.lstTable.Size = new System.Drawing.Size(338, 20);
         this.lstTable.TabIndex = 1;
         this.lstTable.ToolTipController = this.toolTipControllerPopupMenu;
         this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
         // 
         // toolTipControllerPopupMenu
         // 
         this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
         this.toolTipControllerPopupMenu.KeepWhileHovered = true;
         // 
         // lblTable
         // 
         this.lblTable.Location = new System.Drawing.Point(10, 6);
         this.lblTable.Name = "lblTable";
         this.lblTable.Size = new System.Drawing.Size(30, 13);
         this.lblTable.TabIndex = 0;
         this.lblTable.Text = "Table:";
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
         this.barDockControlBottom.Location = new System.Drawing.Point(0, 357);
         this.barDockControlBottom.Manager = this.barManagerPopupMenu;
         this.barDockControlBottom.Size = new System.Drawing.Size(509, 0);
         // 
         // barDockControlLeft
         // 
         this.barDockControlLeft.CausesValidation = false;
         this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
         this.barDockControlLeft.Manager = this.barManagerPopupMenu;
         this.barDockControlLeft.Size = new System.Drawing.Size(0, 357);
         // 
         // barDockControlRight
         // 
         this.barDockControlRight.CausesValidation = false;
         this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
         this.barDockControlRight.Location = new System.Drawing.Point(509, 0);
         this.barDockControlRight.Manager = this.barManagerPopupMenu;
         this.barDockControlRight.Size = new System.Drawing.Size(0, 357);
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
         // mnuCopyDb
         // 
         this.mnuCopyDb.Caption = "Copy Database connection settings";
         this.mnuCopyDb.Id = 2;
         this.mnuCopyDb.Name = "mnuCopyDb";
         this.mnuCopyDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyDb_ItemClick);
         // 
         // lblTimeout
         // 
         this.lblTimeout.Location = new System.Drawing.Point(10, 136);
         this.lblTimeout.Name = "lblTimeout";
         this.lblTimeout.Size = new System.Drawing.Size(42, 13);
         this.lblTimeout.TabIndex = 13;
         this.lblTimeout.Text = "Timeout:";
         // 
         // lstDbType
         // 
         this.lstDbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lstDbType.Location = new System.Drawing.Point(139, 6);
         this.lstDbType.Name = "lstDbType";
         this.lstDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstDbType.Properties.DropDownRows = 15;
         this.lstDbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstDbType.Size = new System.Drawing.Size(338, 20);
         this.lstDbType.TabIndex = 0;
         this.lstDbType.SelectedIndexChanged += new System.EventHandler(this.lstDbType_SelectedIndexChanged);
         // 
         // chkLog
         // 
         this.chkLog.Location = new System.Drawing.Point(313, 133);
         this.chkLog.Name = "chkLog";
         this.chkLog.Properties.Caption = "Log";
         this.chkLog.Size = new System.Drawing.Size(44, 19);
         this.chkLog.TabIndex = 16;
         this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
         // 
         // lblUserName
         // 
         this.lblUserName.Location = new System.Drawing.Point(10, 58);
         this.lblUserName.Name = "lblUserName";
         this.lblUserName.Size = new System.Drawing.Size(55, 13);
         this.lblUserName.TabIndex = 5;
         this.lblUserName.Text = "User name:";
         // 
         // btnConnect
         // 
         this.btnConnect.Enabled = false;
         this.btnConnect.Location = new System.Drawing.Point(402, 131);
         this.btnConnect.Name = "btnConnect";
         this.btnConnect.Size = new System.Drawing.Size(75, 23);
         this.btnConnect.TabIndex = 17;
         this.btnConnect.Text = "Connect";
         this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
         // 
         // lblSeconds
         // 
         this.lblSeconds.Location = new System.Drawing.Point(220, 136);
         this.lblSeconds.Name = "lblSeconds";
         this.lblSeconds.Size = new System.Drawing.Size(39, 13);
         this.lblSeconds.TabIndex = 15;
         this.lblSeconds.Text = "seconds";
         // 
         // lblTargetDatabase
         // 
         this.lblTargetDatabase.Location = new System.Drawing.Point(10, 9);
         this.lblTargetDatabase.Name = "lblTargetDatabase";
         this.lblTargetDatabase.Size = new System.Drawing.Size(50, 13);
         this.lblTargetDatabase.TabIndex = 0;
         this.lblTargetDatabase.Text = "Database:";
         // 
         // lblPassword
         // 
         this.lblPassword.Location = new System.Drawing.Point(10, 84);
         this.lblPassword.Name = "lblPassword";
         this.lblPassword.Size = new System.Drawing.Size(50, 13);
         this.lblPassword.TabIndex = 7;
         this.lblPassword.Text = "Password:";
         // 
         // lstDbName
         // 
         this.lstDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lstDbName.EditValue = " ";
         this.lstDbName.Location = new System.Drawing.Point(139, 29);
         this.lstDbName.Name = "lstDbName";
         toolTipItem2.Text = "Refresh";
         superToolTip2.Items.Add(toolTipItem2);
         this.lstDbName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Setup dynamic database switching", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
         this.lstDbName.Properties.DropDownRows = 15;
         this.lstDbName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstDbName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDbName_Properties_ButtonClick);
         this.lstDbName.Size = new System.Drawing.Size(338, 20);
         this.lstDbName.TabIndex = 4;
         this.lstDbName.SelectedIndexChanged += new System.EventHandler(this.lstDbName_SelectedIndexChanged);
         this.lstDbName.EditValueChanged += new System.EventHandler(this.lstDbName_EditValueChanged);
         // 
         // txtUserName
         // 
         this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtUserName.Location = new System.Drawing.Point(139, 55);
         this.txtUserName.Name = "txtUserName";
         this.txtUserName.Size = new System.Drawing.Size(338, 20);
         this.txtUserName.TabIndex = 6;
         this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
         // 
         // txtTimeout
         // 
         this.txtTimeout.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
         this.txtTimeout.Location = new System.Drawing.Point(139, 133);
         this.txtTimeout.Name = "txtTimeout";
         this.txtTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.txtTimeout.Properties.Mask.EditMask = "##0";
         this.txtTimeout.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
         this.txtTimeout.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
         this.txtTimeout.Size = new System.Drawing.Size(75, 20);
         this.txtTimeout.TabIndex = 14;
         // 
         // tabTarget
         // 
         this.tabTarget.Controls.Add(this.lblFields);
         this.tabTarget.Controls.Add(this.lstFields);
         this.tabTarget.Controls.Add(this.lblTargetDatabase);
         this.tabTarget.Controls.Add(this.lstTargetDatabase);
         this.tabTarget.Name = "tabTarget";
         this.tabTarget.Size = new System.Drawing.Size(483, 247);
         this.tabTarget.Text = "Target";
         // 
         // lblFields
         // 
         this.lblFields.Location = new System.Drawing.Point(10, 35);
         this.lblFields.Name = "lblFields";
         this.lblFields.Size = new System.Drawing.Size(31, 13);
         this.lblFields.TabIndex = 2;
         this.lblFields.Text = "Fields:";
         // 
         // lstFields
         // 
         this.lstFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lstFields.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colField});
         this.lstFields.Cursor = System.Windows.Forms.Cursors.Default;
         this.lstFields.Enabled = false;
         this.lstFields.Location = new System.Drawing.Point(114, 32);
         this.lstFields.Name = "lstFields";
         this.lstFields.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
         this.lstFields.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
         this.lstFields.OptionsFind.AllowIncrementalSearch = true;
         this.lstFields.OptionsMenu.EnableColumnMenu = false;
         this.lstFields.OptionsNavigation.UseTabKey = false;
         this.lstFields.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
         this.lstFields.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
         this.lstFields.OptionsView.ShowColumns = false;
         this.lstFields.OptionsView.ShowHorzLines = false;
         this.lstFields.OptionsView.ShowIndicator = false;
         this.lstFields.OptionsView.ShowRoot = false;
         this.lstFields.OptionsView.ShowVertLines = false;
         this.lstFields.Size = new System.Drawing.Size(363, 209);
         this.lstFields.TabIndex = 3;
         this.lstFields.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.lstFields_BeforeCheckNode);
         // 
         // colField
         // 
         this.colField.Caption = "Field";
         this.colField.FieldName = "Field";
         this.colField.Name = "colField";
         this.colField.OptionsColumn.AllowEdit = false;
         this.colField.OptionsColumn.AllowMove = false;
         this.colField.OptionsColumn.AllowSort = false;
         this.colField.OptionsFilter.AllowFilter = false;
         this.colField.Visible = true;
         this.colField.VisibleIndex = 0;
         // 
         // lstTargetDatabase
         // 
         this.lstTargetDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lstTargetDatabase.Location = new System.Drawing.Point(114, 6);
         this.lstTargetDatabase.Name = "lstTargetDatabase";
         this.lstTargetDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstTargetDatabase.Properties.DropDownRows = 15;
         this.lstTargetDatabase.Size = new System.Drawing.Size(363, 20);
         this.lstTargetDatabase.TabIndex = 1;
         // 
         // lblDbName
         // 
         this.lblDbName.Location = new System.Drawing.Point(10, 32);
         this.lblDbName.Name = "lblDbName";
         this.lblDbName.Size = new System.Drawing.Size(50, 13);
         this.lblDbName.TabIndex = 2;
         this.lblDbName.Text = "Database:";
         // 
         // tabSettings
         // 
         this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.tabSettings.Location = new System.Drawing.Point(12, 38);
         this.tabSettings.Name = "tabSettings";
         this.tabSettings.SelectedTabPage = this.tabDatabase;
         this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
         this.tabSettings.Size = new System.Drawing.Size(485, 272);
         this.tabSettings.TabIndex = 2;
         this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDatabase,
            this.tabTarget});
         this.tabSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSettings_SelectedPageChanged);
         // 
         // tabDatabase
         // 
         this.tabDatabase.Controls.Add(this.grpAzure);
         this.tabDatabase.Controls.Add(this.grpNotAzure);
         this.tabDatabase.Controls.Add(this.grpStandard);
         this.tabDatabase.Controls.Add(this.lblDbType);
         this.tabDatabase.Controls.Add(this.lstDbType);
         this.tabDatabase.Controls.Add(this.horizontalLine1);
         this.tabDatabase.Name = "tabDatabase";
         this.tabDatabase.Size = new System.Drawing.Size(483, 247);
         this.tabDatabase.Text = "Source";
         // 
         // grpAzure
         // 
         this.grpAzure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.grpAzure.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.grpAzure.Appearance.Options.UseBackColor = true;
         this.grpAzure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.grpAzure.Controls.Add(this.tipResource);
         this.grpAzure.Controls.Add(this.lblResource);
         this.grpAzure.Controls.Add(this.lstResource);
         this.grpAzure.Controls.Add(this.tipEndPoint);
         this.grpAzure.Controls.Add(this.lblEndpoint);
         this.grpAzure.Controls.Add(this.txtEndpoint);
         this.grpAzure.Controls.Add(this.lstModel);
         this.grpAzure.Controls.Add(this.lblModel);
         this.grpAzure.Location = new System.Drawing.Point(66, 9);
         this.grpAzure.Name = "grpAzure";
         this.grpAzure.Size = new System.Drawing.Size(483, 156);
         this.grpAzure.TabIndex = 3;
         this.grpAzure.Text = "groupControl1";
         // 
         // tipResource
         // 
         this.tipResource.Cursor = System.Windows.Forms.Cursors.Default;
         this.tipResource.EditValue = EvlaNia.Properties.Resources.Info;
         this.tipResource.Location = new System.Drawing.Point(110, 3);
         this.tipResource.Name = "tipResource";
         this.tipResource.Properties.AllowFocused = false;
         this.tipResource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipResource.Properties.Appearance.Options.UseBackColor = true;
         this.tipResource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipResource.Size = new System.Drawing.Size(24, 24);
         toolTipItem3.Text = "Select the Azure Document Intelligence Resource where you generated your custom classification model";
         superToolTip3.Items.Add(toolTipItem3);
         this.tipResource.SuperTip = superToolTip3;
         this.tipResource.TabIndex = 1;
         // 
         // lblResource
         // 
         this.lblResource.Location = new System.Drawing.Point(10, 8);
         this.lblResource.Name = "lblResource";
         this.lblResource.Size = new System.Drawing.Size(49, 13);
         this.lblResource.TabIndex = 0;
         this.lblResource.Text = "Resource:";
         // 
         // lstResource
         // 
         this.lstResource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lstResource.Location = new System.Drawing.Point(139, 5);
         this.lstResource.Name = "lstResource";
         toolTipItem4.Text = "Azure resources";
         superToolTip4.Items.Add(toolTipItem4);
         this.lstResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default)});
         this.lstResource.Properties.DropDownRows = 30;
         this.lstResource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstResource.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstResource_Properties_ButtonClick);
         this.lstResource.Size = new System.Drawing.Size(338, 20);
         this.lstResource.TabIndex = 2;
         this.lstResource.SelectedIndexChanged += new System.EventHandler(this.lstResource_SelectedIndexChanged);
         // 
         // tipEndPoint
         // 
         this.tipEndPoint.Cursor = System.Windows.Forms.Cursors.Default;
         this.tipEndPoint.EditValue = EvlaNia.Properties.Resources.Info;
         this.tipEndPoint.Location = new System.Drawing.Point(110, 29);
         this.tipEndPoint.Name = "tipEndPoint";
         this.tipEndPoint.Properties.AllowFocused = false;
         this.tipEndPoint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipEndPoint.Properties.Appearance.Options.UseBackColor = true;
         this.tipEndPoint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipEndPoint.Size = new System.Drawing.Size(24, 24);
         toolTipItem5.Text = "This is the endpoint of your Azure Document Intelligence Resource as displayed in the Azure Portal";
         superToolTip5.Items.Add(toolTipItem5);
         this.tipEndPoint.SuperTip = superToolTip5;
         this.tipEndPoint.TabIndex = 4;
         this.tipEndPoint.ToolTipController = this.toolTipControllerPopupMenu;
         // 
         // lblEndpoint
         // 
         this.lblEndpoint.Location = new System.Drawing.Point(10, 34);
         this.lblEndpoint.Name = "lblEndpoint";
         this.lblEndpoint.Size = new System.Drawing.Size(46, 13);
         this.lblEndpoint.TabIndex = 3;
         this.lblEndpoint.Text = "Endpoint:";
         // 
         // txtEndpoint
         // 
         this.txtEndpoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtEndpoint.Location = new System.Drawing.Point(139, 31);
         this.txtEndpoint.Name = "txtEndpoint";
         this.txtEndpoint.Properties.ReadOnly = true;
         this.txtEndpoint.Size = new System.Drawing.Size(338, 20);
         this.txtEndpoint.TabIndex = 5;
         // 
         // lstModel
         // 
         this.lstModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lstModel.Location = new System.Drawing.Point(139, 57);
         this.lstModel.Name = "lstModel";
         this.lstModel.Properties.AutoComplete = false;
         this.lstModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstModel.Properties.DropDownRows = 15;
         this.lstModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstModel.Size = new System.Drawing.Size(338, 20);
         this.lstModel.TabIndex = 13;
         this.lstModel.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lstModel_QueryPopUp);
         // 
         // lblModel
         // 
         this.lblModel.Location = new System.Drawing.Point(10, 60);
         this.lblModel.Name = "lblModel";
         this.lblModel.Size = new System.Drawing.Size(32, 13);
         this.lblModel.TabIndex = 12;
         this.lblModel.Text = "Model:";
         // 
         // grpNotAzure
         // 
         this.grpNotAzure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.grpNotAzure.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.grpNotAzure.Appearance.Options.UseBackColor = true;
         this.grpNotAzure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.grpNotAzure.Controls.Add(this.grpTableAndFields);
         this.grpNotAzure.Enabled = false;
         this.grpNotAzure.Location = new System.Drawing.Point(0, 192);
         this.grpNotAzure.Name = "grpNotAzure";
         this.grpNotAzure.Size = new System.Drawing.Size(483, 52);
         this.grpNotAzure.TabIndex = 20;
         this.grpNotAzure.Text = "groupControl1";
         // 
         // grpTableAndFields
         // 
         this.grpTableAndFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.grpTableAndFields.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.grpTableAndFields.Appearance.Options.UseBackColor = true;
         this.grpTableAndFields.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.grpTableAndFields.Controls.Add(this.tipDigitsAfterDecimal);
         this.grpTableAndFields.Controls.Add(this.lblDigitsAfterDecimal);
         this.grpTableAndFields.Controls.Add(this.lstDigitsAfterDecimal);
         this.grpTableAndFields.Controls.Add(this.lstTable);
         this.grpTableAndFields.Controls.Add(this.lblTable);
         this.grpTableAndFields.Enabled = false;
         this.grpTableAndFields.Location = new System.Drawing.Point(0, 0);
         this.grpTableAndFields.Name = "grpTableAndFields";
         this.grpTableAndFields.Size = new System.Drawing.Size(483, 52);
         this.grpTableAndFields.TabIndex = 19;
         this.grpTableAndFields.Text = "grpTableAndFields";
         // 
         // tipDigitsAfterDecimal
         // 
         this.tipDigitsAfterDecimal.Cursor = System.Windows.Forms.Cursors.Default;
         this.tipDigitsAfterDecimal.EditValue = EvlaNia.Properties.Resources.Info;
         this.tipDigitsAfterDecimal.Location = new System.Drawing.Point(109, 27);
         this.tipDigitsAfterDecimal.Name = "tipDigitsAfterDecimal";
         this.tipDigitsAfterDecimal.Properties.AllowFocused = false;
         this.tipDigitsAfterDecimal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipDigitsAfterDecimal.Properties.Appearance.Options.UseBackColor = true;
         this.tipDigitsAfterDecimal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipDigitsAfterDecimal.Size = new System.Drawing.Size(24, 24);
         toolTipItem6.Text = "This defines the precision of decimal fields.";
         superToolTip6.Items.Add(toolTipItem6);
         this.tipDigitsAfterDecimal.SuperTip = superToolTip6;
         this.tipDigitsAfterDecimal.TabIndex = 3;
         this.tipDigitsAfterDecimal.ToolTipController = this.toolTipControllerPopupMenu;
         this.tipDigitsAfterDecimal.Visible = false;
         // 
         // lblDigitsAfterDecimal
         // 
         this.lblDigitsAfterDecimal.Location = new System.Drawing.Point(10, 32);
         this.lblDigitsAfterDecimal.Name = "lblDigitsAfterDecimal";
         this.lblDigitsAfterDecimal.Size = new System.Drawing.Size(95, 13);
         this.lblDigitsAfterDecimal.TabIndex = 2;
         this.lblDigitsAfterDecimal.Text = "Digits after decimal:";
         // 
         // lstDigitsAfterDecimal
         // 
         this.lstDigitsAfterDecimal.Location = new System.Drawing.Point(139, 29);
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
         this.lstDigitsAfterDecimal.TabIndex = 4;
         // 
         // grpStandard
         // 
         this.grpStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.grpStandard.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.grpStandard.Appearance.Options.UseBackColor = true;
         this.grpStandard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.grpStandard.Controls.Add(this.txtPassword);
         this.grpStandard.Controls.Add(this.lblExtra);
         this.grpStandard.Controls.Add(this.txtUserName);
         this.grpStandard.Controls.Add(this.lblServer);
         this.grpStandard.Controls.Add(this.lblTimeout);
         this.grpStandard.Controls.Add(this.chkLog);
         this.grpStandard.Controls.Add(this.lstDbName);
         this.grpStandard.Controls.Add(this.btnConnect);
         this.grpStandard.Controls.Add(this.txtServer);
         this.grpStandard.Controls.Add(this.lblSeconds);
         this.grpStandard.Controls.Add(this.lblDbName);
         this.grpStandard.Controls.Add(this.txtTimeout);
         this.grpStandard.Controls.Add(this.txtExtra);
         this.grpStandard.Controls.Add(this.lblPassword);
         this.grpStandard.Controls.Add(this.lblUserName);
         this.grpStandard.Controls.Add(this.tipDbName);
         this.grpStandard.Location = new System.Drawing.Point(0, 29);
         this.grpStandard.Name = "grpStandard";
         this.grpStandard.Size = new System.Drawing.Size(483, 156);
         this.grpStandard.TabIndex = 2;
         this.grpStandard.Text = "groupControl1";
         // 
         // txtPassword
         // 
         this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtPassword.Location = new System.Drawing.Point(139, 81);
         this.txtPassword.Name = "txtPassword";
         editorButtonImageOptions6.Image = EvlaNia.Properties.Resources.PasswordView_14;
         toolTipItem7.Text = "Show password";
         superToolTip7.Items.Add(toolTipItem7);
         this.txtPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, superToolTip7, DevExpress.Utils.ToolTipAnchor.Default)});
         this.txtPassword.Properties.DropDownRows = 15;
         this.txtPassword.Properties.PasswordChar = '#';
         this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
         this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_Properties_MouseUp);
         this.txtPassword.Size = new System.Drawing.Size(338, 20);
         this.txtPassword.TabIndex = 8;
         this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
         this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
         // 
         // lblExtra
         // 
         this.lblExtra.Location = new System.Drawing.Point(10, 110);
         this.lblExtra.Name = "lblExtra";
         this.lblExtra.Size = new System.Drawing.Size(30, 13);
         this.lblExtra.TabIndex = 9;
         this.lblExtra.Text = "Extra:";
         // 
         // lblServer
         // 
         this.lblServer.Location = new System.Drawing.Point(10, 6);
         this.lblServer.Name = "lblServer";
         this.lblServer.Size = new System.Drawing.Size(36, 13);
         this.lblServer.TabIndex = 0;
         this.lblServer.Text = "Server:";
         // 
         // txtServer
         // 
         this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtServer.Location = new System.Drawing.Point(139, 3);
         this.txtServer.Name = "txtServer";
         this.txtServer.Size = new System.Drawing.Size(338, 20);
         this.txtServer.TabIndex = 1;
         this.txtServer.EditValueChanged += new System.EventHandler(this.txtServer_EditValueChanged);
         // 
         // txtExtra
         // 
         this.txtExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtExtra.Location = new System.Drawing.Point(139, 107);
         this.txtExtra.Name = "txtExtra";
         this.txtExtra.Size = new System.Drawing.Size(338, 20);
         this.txtExtra.TabIndex = 10;
         this.txtExtra.EditValueChanged += new System.EventHandler(this.txtExtra_EditValueChanged);
         // 
         // tipDbName
         // 
         this.tipDbName.Cursor = System.Windows.Forms.Cursors.Default;
         this.tipDbName.EditValue = EvlaNia.Properties.Resources.Info;
         this.tipDbName.Location = new System.Drawing.Point(109, 27);
         this.tipDbName.Name = "tipDbName";
         this.tipDbName.Properties.AllowFocused = false;
         this.tipDbName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipDbName.Properties.Appearance.Options.UseBackColor = true;
         this.tipDbName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipDbName.Size = new System.Drawing.Size(24, 24);
         toolTipItem8.Text = "Set dynamically at run time";
         superToolTip8.Items.Add(toolTipItem8);
         this.tipDbName.SuperTip = superToolTip8;
         this.tipDbName.TabIndex = 3;
         this.tipDbName.ToolTipController = this.toolTipControllerPopupMenu;
         this.tipDbName.Visible = false;
         // 
         // horizontalLine1
         // 
         this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.horizontalLine1.Location = new System.Drawing.Point(0, 183);
         this.horizontalLine1.Name = "horizontalLine1";
         this.horizontalLine1.Size = new System.Drawing.Size(483, 10);
         this.horizontalLine1.TabIndex = 18;
         this.horizontalLine1.TabStop = false;
         // 
         // btnSettings
         // 
         this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
         this.btnSettings.DropDownControl = this.popupMenuSettings;
         this.btnSettings.Location = new System.Drawing.Point(12, 322);
         this.btnSettings.Name = "btnSettings";
         this.btnSettings.Size = new System.Drawing.Size(75, 23);
         this.btnSettings.TabIndex = 3;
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
         // btnCancel
         // 
         this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(415, 322);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 23);
         this.btnCancel.TabIndex = 6;
         this.btnCancel.Text = "Cancel";
         // 
         // btnOK
         // 
         this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnOK.Location = new System.Drawing.Point(326, 322);
         this.btnOK.Name = "btnOK";
         this.btnOK.Size = new System.Drawing.Size(75, 23);
         this.btnOK.TabIndex = 5;
         this.btnOK.Text = "OK";
         this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
         // 
         // txtDescription
         // 
         this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtDescription.Location = new System.Drawing.Point(127, 12);
         this.txtDescription.Name = "txtDescription";
         this.txtDescription.Size = new System.Drawing.Size(370, 20);
         this.txtDescription.TabIndex = 1;
         // 
         // lblDescription
         // 
         this.lblDescription.Location = new System.Drawing.Point(12, 15);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(57, 13);
         this.lblDescription.TabIndex = 0;
         this.lblDescription.Text = "&Description:";
         // 
         // btnHelp
         // 
         this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnHelp.Location = new System.Drawing.Point(237, 322);
         this.btnHelp.Name = "btnHelp";
         this.btnHelp.Size = new System.Drawing.Size(75, 23);
         this.btnHelp.TabIndex = 4;
         this.btnHelp.Text = "Help";
         this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
         // 
         // timerOpenModelPopup
         // 
         this.timerOpenModelPopup.Interval = 10;
         this.timerOpenModelPopup.Tick += new System.EventHandler(this.timerOpenModelPopup_Tick);
         // 
         // TaskDbSyncSetupDialog
         // 
         this.AcceptButton = this.btnOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(509, 357);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.btnHelp);
         this.Controls.Add(this.tabSettings);
         this.Controls.Add(this.txtDescription);
         this.Controls.Add(this.lblDescription);
         this.Controls.Add(this.btnSettings);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.IconOptions.ShowIcon = false;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "TaskDbSyncSetupDialog";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Sync MetaServer Database - Setup";
         this.Load += new System.EventHandler(this.TaskDbSyncSetupDialog_Load);
         ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
         this.tabTarget.ResumeLayout(false);
         this.tabTarget.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.lstFields)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstTargetDatabase.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
         this.tabSettings.ResumeLayout(false);
         this.tabDatabase.ResumeLayout(false);
         this.tabDatabase.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.grpAzure)).EndInit();
         this.grpAzure.ResumeLayout(false);
         this.grpAzure.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstModel.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpNotAzure)).EndInit();
         this.grpNotAzure.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).EndInit();
         this.grpTableAndFields.ResumeLayout(false);
         this.grpTableAndFields.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpStandard)).EndInit();
         this.grpStandard.ResumeLayout(false);
         this.grpStandard.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private DevExpress.XtraEditors.LabelControl lblDbType;
      private DevExpress.XtraEditors.ComboBoxEdit lstTable;
      private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
      private DevExpress.XtraEditors.LabelControl lblTable;
      private DevExpress.XtraBars.BarManager barManagerPopupMenu;
      private DevExpress.XtraBars.BarDockControl barDockControlTop;
      private DevExpress.XtraBars.BarDockControl barDockControlBottom;
      private DevExpress.XtraBars.BarDockControl barDockControlLeft;
      private DevExpress.XtraBars.BarDockControl barDockControlRight;
      private DevExpress.XtraTab.XtraTabControl tabSettings;
      private DevExpress.XtraTab.XtraTabPage tabDatabase;
      private DevExpress.XtraEditors.LabelControl lblExtra;
      private DevExpress.XtraEditors.LabelControl lblServer;
      private DevExpress.XtraEditors.TextEdit txtServer;
      private DevExpress.XtraEditors.TextEdit txtExtra;
      private DevExpress.XtraEditors.GroupControl grpTableAndFields;
      private DevExpress.XtraEditors.LabelControl lblTargetDatabase;
      private DevExpress.XtraEditors.ComboBoxEdit lstTargetDatabase;
      private DevExpress.XtraEditors.PictureEdit tipDbName;
      private DevExpress.XtraEditors.LabelControl lblTimeout;
      private DevExpress.XtraEditors.ComboBoxEdit lstDbType;
      private DevExpress.XtraEditors.CheckEdit chkLog;
      private DevExpress.XtraEditors.LabelControl lblUserName;
      private DevExpress.XtraEditors.SimpleButton btnConnect;
      private DevExpress.XtraEditors.LabelControl lblSeconds;
      private DevExpress.XtraEditors.LabelControl lblPassword;
      private DevExpress.XtraEditors.LabelControl lblDbName;
      private DevExpress.XtraEditors.ComboBoxEdit lstDbName;
      private DevExpress.XtraEditors.TextEdit txtUserName;
      private DevExpress.XtraEditors.SpinEdit txtTimeout;
      private DevExpress.XtraTab.XtraTabPage tabTarget;
      private DevExpress.XtraTreeList.TreeList lstFields;
      private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
      private DevExpress.XtraEditors.DropDownButton btnSettings;
      private DevExpress.XtraBars.PopupMenu popupMenuSettings;
      private DevExpress.XtraBars.BarButtonItem mnuCopy;
      private DevExpress.XtraBars.BarButtonItem mnuCopyDb;
      private DevExpress.XtraBars.BarButtonItem mnuPaste;
      private DevExpress.XtraEditors.SimpleButton btnCancel;
      private DevExpress.XtraEditors.SimpleButton btnOK;
      private DevExpress.XtraEditors.TextEdit txtDescription;
      private DevExpress.XtraEditors.LabelControl lblDescription;
      private DevExpress.XtraEditors.LabelControl lblFields;
      private DevExpress.XtraEditors.SimpleButton btnHelp;
      private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
      private EvlaNia.Controls.HorizontalLine horizontalLine1;
      private DevExpress.XtraEditors.LabelControl lblDigitsAfterDecimal;
      private DevExpress.XtraEditors.ComboBoxEdit lstDigitsAfterDecimal;
      private DevExpress.XtraEditors.PictureEdit tipDigitsAfterDecimal;
      private DevExpress.XtraEditors.GroupControl grpAzure;
      private DevExpress.XtraEditors.GroupControl grpStandard;
      private DevExpress.XtraEditors.ComboBoxEdit lstModel;
      private DevExpress.XtraEditors.LabelControl lblModel;
      private DevExpress.XtraEditors.GroupControl grpNotAzure;
      private System.Windows.Forms.Timer timerOpenModelPopup;
      private DevExpress.XtraEditors.PictureEdit tipResource;
      private DevExpress.XtraEditors.LabelControl lblResource;
      private DevExpress.XtraEditors.ComboBoxEdit lstResource;
      private DevExpress.XtraEditors.PictureEdit tipEndPoint;
      private DevExpress.XtraEditors.LabelControl lblEndpoint;
      private DevExpress.XtraEditors.TextEdit txtEndpoint;
   }
}
