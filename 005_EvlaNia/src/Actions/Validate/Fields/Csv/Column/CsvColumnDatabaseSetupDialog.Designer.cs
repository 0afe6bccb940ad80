namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    partial class CsvColumnDatabaseSetupDialog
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
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsvColumnDatabaseSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.tipBlacklist = new DevExpress.XtraEditors.PictureEdit();
            this.btnBlacklist = new DevExpress.XtraEditors.SimpleButton();
            this.chkBlacklist = new DevExpress.XtraEditors.CheckEdit();
            this.lstDefaultTool = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDefaultTool = new DevExpress.XtraEditors.LabelControl();
            this.chkCheckIfNotBlank = new DevExpress.XtraEditors.CheckEdit();
            this.lstTextType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit();
            this.chkUppercase = new DevExpress.XtraEditors.CheckEdit();
            this.lblCursor = new DevExpress.XtraEditors.LabelControl();
            this.chkCheckIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblTextType = new DevExpress.XtraEditors.LabelControl();
            this.lstView = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstCursor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnExtractText = new DevExpress.XtraEditors.SimpleButton();
            this.btnTestExtractText = new DevExpress.XtraEditors.SimpleButton();
            this.chkExtractText = new DevExpress.XtraEditors.CheckEdit();
            this.lblView = new DevExpress.XtraEditors.LabelControl();
            this.chkRequired = new DevExpress.XtraEditors.CheckEdit();
            this.txtLabel = new DevExpress.XtraEditors.TextEdit();
            this.panelSettings = new DevExpress.XtraEditors.GroupControl();
            this.tipUpdateDb = new DevExpress.XtraEditors.PictureEdit();
            this.chkUpdateDb = new DevExpress.XtraEditors.CheckEdit();
            this.chkConfirm = new DevExpress.XtraEditors.CheckEdit();
            this.tipDbMatchRequired = new DevExpress.XtraEditors.PictureEdit();
            this.chkDbMatchRequired = new DevExpress.XtraEditors.CheckEdit();
            this.chkCheckMultipleHits = new DevExpress.XtraEditors.CheckEdit();
            this.lblLabel = new DevExpress.XtraEditors.LabelControl();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabField = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tabDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtra = new DevExpress.XtraEditors.LabelControl();
            this.lblServer = new DevExpress.XtraEditors.LabelControl();
            this.txtServer = new DevExpress.XtraEditors.TextEdit();
            this.txtExtra = new DevExpress.XtraEditors.TextEdit();
            this.grpTableAndFields = new DevExpress.XtraEditors.GroupControl();
            this.panelFuzzyConfidence = new DevExpress.XtraEditors.GroupControl();
            this.tipHitLines = new DevExpress.XtraEditors.PictureEdit();
            this.tipMinimumConfidence = new DevExpress.XtraEditors.PictureEdit();
            this.lblLines = new DevExpress.XtraEditors.LabelControl();
            this.txtHitLines = new DevExpress.XtraEditors.SpinEdit();
            this.lblHitLines = new DevExpress.XtraEditors.LabelControl();
            this.lblMinimumConfidence = new DevExpress.XtraEditors.LabelControl();
            this.txtMinimumConfidence = new DevExpress.XtraEditors.SpinEdit();
            this.lblMinimumConfidence2 = new DevExpress.XtraEditors.LabelControl();
            this.chkShowFuzzyConfidence = new DevExpress.XtraEditors.CheckEdit();
            this.tipHideDecimals = new DevExpress.XtraEditors.PictureEdit();
            this.chkHideDecimals = new DevExpress.XtraEditors.CheckEdit();
            this.lstSearchMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSearchMethod = new DevExpress.XtraEditors.LabelControl();
            this.chkSearchAsYouType = new DevExpress.XtraEditors.CheckEdit();
            this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipPreload = new DevExpress.XtraEditors.PictureEdit();
            this.lblTable = new DevExpress.XtraEditors.LabelControl();
            this.chkPreload = new DevExpress.XtraEditors.CheckEdit();
            this.lblLookupField = new DevExpress.XtraEditors.LabelControl();
            this.lstLookupField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkHideDuplicates = new DevExpress.XtraEditors.CheckEdit();
            this.lblDescriptions = new DevExpress.XtraEditors.LabelControl();
            this.lstDescription1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstDescription2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstDescription3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDbName = new DevExpress.XtraEditors.PictureEdit();
            this.lstDbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.lblDbType = new DevExpress.XtraEditors.LabelControl();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblDbName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.lstDbName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine();
            this.horizontalLine2 = new EvlaNia.Controls.HorizontalLine();
            this.tabFieldMapping = new DevExpress.XtraTab.XtraTabPage();
            this.tipDigitsAfterDecimal = new DevExpress.XtraEditors.PictureEdit();
            this.lblDigitsAfterDecimal = new DevExpress.XtraEditors.LabelControl();
            this.lstDigitsAfterDecimal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstMapping = new DevExpress.XtraTreeList.TreeList();
            this.colMetaServer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDatabase = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstDbField = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.chkCheckIfNoMatch = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipUpdateDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbMatchRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDbMatchRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckMultipleHits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabField.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).BeginInit();
            this.grpTableAndFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFuzzyConfidence)).BeginInit();
            this.panelFuzzyConfidence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipHitLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHitLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowFuzzyConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSearchAsYouType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPreload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).BeginInit();
            this.tabFieldMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNoMatch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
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
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(419, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 532);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(419, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 532);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(419, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 532);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // tipBlacklist
            // 
            this.tipBlacklist.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipBlacklist.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipBlacklist.Location = new System.Drawing.Point(40, 235);
            this.tipBlacklist.Name = "tipBlacklist";
            this.tipBlacklist.Properties.AllowFocused = false;
            this.tipBlacklist.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBlacklist.Properties.Appearance.Options.UseBackColor = true;
            this.tipBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBlacklist.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Create a list of values that are not allowed. For example to reject own VAT number(s) when processing incoming invoices.";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipBlacklist.SuperTip = superToolTip1;
            this.tipBlacklist.TabIndex = 15;
            // 
            // btnBlacklist
            // 
            this.btnBlacklist.Enabled = false;
            this.btnBlacklist.Location = new System.Drawing.Point(189, 235);
            this.btnBlacklist.Name = "btnBlacklist";
            this.btnBlacklist.Size = new System.Drawing.Size(75, 23);
            this.btnBlacklist.TabIndex = 17;
            this.btnBlacklist.Text = "Setup";
            this.btnBlacklist.Click += new System.EventHandler(this.btnBlacklist_Click);
            // 
            // chkBlacklist
            // 
            this.chkBlacklist.Location = new System.Drawing.Point(69, 237);
            this.chkBlacklist.Name = "chkBlacklist";
            this.chkBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkBlacklist.Properties.Caption = "Use blacklist";
            this.chkBlacklist.Size = new System.Drawing.Size(125, 19);
            this.chkBlacklist.TabIndex = 16;
            this.chkBlacklist.CheckedChanged += new System.EventHandler(this.chkBlacklist_CheckedChanged);
            // 
            // lstDefaultTool
            // 
            this.lstDefaultTool.EditValue = "Select Text";
            this.lstDefaultTool.Enabled = false;
            this.lstDefaultTool.Location = new System.Drawing.Point(189, 29);
            this.lstDefaultTool.Name = "lstDefaultTool";
            this.lstDefaultTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDefaultTool.Properties.DropDownRows = 15;
            this.lstDefaultTool.Properties.Items.AddRange(new object[] {
            "Zoom",
            "Select Text"});
            this.lstDefaultTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDefaultTool.Size = new System.Drawing.Size(163, 20);
            this.lstDefaultTool.TabIndex = 4;
            // 
            // lblDefaultTool
            // 
            this.lblDefaultTool.Enabled = false;
            this.lblDefaultTool.Location = new System.Drawing.Point(103, 32);
            this.lblDefaultTool.Name = "lblDefaultTool";
            this.lblDefaultTool.Size = new System.Drawing.Size(60, 13);
            this.lblDefaultTool.TabIndex = 3;
            this.lblDefaultTool.Text = "Default tool:";
            // 
            // chkCheckIfNotBlank
            // 
            this.chkCheckIfNotBlank.Location = new System.Drawing.Point(69, 289);
            this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
            this.chkCheckIfNotBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
            this.chkCheckIfNotBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfNotBlank.TabIndex = 19;
            // 
            // lstTextType
            // 
            this.lstTextType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTextType.Location = new System.Drawing.Point(70, 185);
            this.lstTextType.Name = "lstTextType";
            toolTipItem2.Text = "Setup";
            superToolTip2.Items.Add(toolTipItem2);
            this.lstTextType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTextType.Properties.DropDownRows = 15;
            this.lstTextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTextType.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTextType_Properties_ButtonClick);
            this.lstTextType.Size = new System.Drawing.Size(317, 20);
            this.lstTextType.TabIndex = 12;
            this.lstTextType.SelectedIndexChanged += new System.EventHandler(this.lstTextType_SelectedIndexChanged);
            // 
            // chkAlwaysCheck
            // 
            this.chkAlwaysCheck.Location = new System.Drawing.Point(69, 55);
            this.chkAlwaysCheck.Name = "chkAlwaysCheck";
            this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAlwaysCheck.Properties.Caption = "Always check";
            this.chkAlwaysCheck.Size = new System.Drawing.Size(141, 19);
            this.chkAlwaysCheck.TabIndex = 5;
            this.chkAlwaysCheck.CheckedChanged += new System.EventHandler(this.chkAlwaysCheck_CheckedChanged);
            // 
            // chkUppercase
            // 
            this.chkUppercase.Location = new System.Drawing.Point(69, 315);
            this.chkUppercase.Name = "chkUppercase";
            this.chkUppercase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkUppercase.Properties.Caption = "Uppercase";
            this.chkUppercase.Size = new System.Drawing.Size(141, 19);
            this.chkUppercase.TabIndex = 20;
            // 
            // lblCursor
            // 
            this.lblCursor.Location = new System.Drawing.Point(10, 344);
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size(36, 13);
            this.lblCursor.TabIndex = 21;
            this.lblCursor.Text = "Cursor:";
            // 
            // chkCheckIfBlank
            // 
            this.chkCheckIfBlank.Location = new System.Drawing.Point(69, 263);
            this.chkCheckIfBlank.Name = "chkCheckIfBlank";
            this.chkCheckIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfBlank.Properties.Caption = "Check if blank";
            this.chkCheckIfBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfBlank.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 497);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(243, 497);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTextType
            // 
            this.lblTextType.Location = new System.Drawing.Point(10, 188);
            this.lblTextType.Name = "lblTextType";
            this.lblTextType.Size = new System.Drawing.Size(28, 13);
            this.lblTextType.TabIndex = 11;
            this.lblTextType.Text = "Type:";
            // 
            // lstView
            // 
            this.lstView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstView.EditValue = "Input";
            this.lstView.Location = new System.Drawing.Point(70, 32);
            this.lstView.Name = "lstView";
            this.lstView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstView.Properties.DropDownRows = 15;
            this.lstView.Properties.Items.AddRange(new object[] {
            "Input",
            "Input (manual navigation)",
            "Read only"});
            this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstView.Size = new System.Drawing.Size(317, 20);
            this.lstView.TabIndex = 13;
            this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
            // 
            // lstCursor
            // 
            this.lstCursor.EditValue = "Preselect all";
            this.lstCursor.Location = new System.Drawing.Point(70, 341);
            this.lstCursor.Name = "lstCursor";
            this.lstCursor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCursor.Properties.DropDownRows = 15;
            this.lstCursor.Properties.Items.AddRange(new object[] {
            "Preselect all",
            "In front",
            "At the end"});
            this.lstCursor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCursor.Size = new System.Drawing.Size(113, 20);
            this.lstCursor.TabIndex = 22;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(154, 497);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 17;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 497);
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
            // btnExtractText
            // 
            this.btnExtractText.Enabled = false;
            this.btnExtractText.Location = new System.Drawing.Point(189, 1);
            this.btnExtractText.Name = "btnExtractText";
            this.btnExtractText.Size = new System.Drawing.Size(75, 23);
            this.btnExtractText.TabIndex = 1;
            this.btnExtractText.Text = "Setup";
            this.btnExtractText.Click += new System.EventHandler(this.btnExtractText_Click);
            // 
            // btnTestExtractText
            // 
            this.btnTestExtractText.Enabled = false;
            this.btnTestExtractText.Location = new System.Drawing.Point(270, 1);
            this.btnTestExtractText.Name = "btnTestExtractText";
            this.btnTestExtractText.Size = new System.Drawing.Size(75, 23);
            this.btnTestExtractText.TabIndex = 2;
            this.btnTestExtractText.Text = "Test";
            this.btnTestExtractText.Visible = false;
            // 
            // chkExtractText
            // 
            this.chkExtractText.Location = new System.Drawing.Point(69, 3);
            this.chkExtractText.Name = "chkExtractText";
            this.chkExtractText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkExtractText.Properties.Caption = "Select text tool";
            this.chkExtractText.Size = new System.Drawing.Size(125, 19);
            this.chkExtractText.TabIndex = 0;
            this.chkExtractText.CheckedChanged += new System.EventHandler(this.chkExtractText_CheckedChanged);
            // 
            // lblView
            // 
            this.lblView.Location = new System.Drawing.Point(10, 35);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(26, 13);
            this.lblView.TabIndex = 12;
            this.lblView.Text = "View:";
            // 
            // chkRequired
            // 
            this.chkRequired.Location = new System.Drawing.Point(69, 58);
            this.chkRequired.Name = "chkRequired";
            this.chkRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRequired.Properties.Caption = "Required";
            this.chkRequired.Size = new System.Drawing.Size(141, 19);
            this.chkRequired.TabIndex = 14;
            // 
            // txtLabel
            // 
            this.txtLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel.Location = new System.Drawing.Point(70, 6);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(317, 20);
            this.txtLabel.TabIndex = 11;
            // 
            // panelSettings
            // 
            this.panelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSettings.Appearance.Options.UseBackColor = true;
            this.panelSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSettings.Controls.Add(this.chkCheckIfNoMatch);
            this.panelSettings.Controls.Add(this.tipUpdateDb);
            this.panelSettings.Controls.Add(this.chkUpdateDb);
            this.panelSettings.Controls.Add(this.chkConfirm);
            this.panelSettings.Controls.Add(this.tipDbMatchRequired);
            this.panelSettings.Controls.Add(this.chkDbMatchRequired);
            this.panelSettings.Controls.Add(this.chkCheckMultipleHits);
            this.panelSettings.Controls.Add(this.tipBlacklist);
            this.panelSettings.Controls.Add(this.btnBlacklist);
            this.panelSettings.Controls.Add(this.chkBlacklist);
            this.panelSettings.Controls.Add(this.lstDefaultTool);
            this.panelSettings.Controls.Add(this.lblDefaultTool);
            this.panelSettings.Controls.Add(this.chkCheckIfNotBlank);
            this.panelSettings.Controls.Add(this.lstTextType);
            this.panelSettings.Controls.Add(this.lblTextType);
            this.panelSettings.Controls.Add(this.chkAlwaysCheck);
            this.panelSettings.Controls.Add(this.chkUppercase);
            this.panelSettings.Controls.Add(this.lblCursor);
            this.panelSettings.Controls.Add(this.chkCheckIfBlank);
            this.panelSettings.Controls.Add(this.lstCursor);
            this.panelSettings.Controls.Add(this.btnExtractText);
            this.panelSettings.Controls.Add(this.btnTestExtractText);
            this.panelSettings.Controls.Add(this.chkExtractText);
            this.panelSettings.Location = new System.Drawing.Point(0, 81);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(393, 366);
            this.panelSettings.TabIndex = 15;
            // 
            // tipUpdateDb
            // 
            this.tipUpdateDb.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipUpdateDb.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipUpdateDb.Location = new System.Drawing.Point(40, 209);
            this.tipUpdateDb.Name = "tipUpdateDb";
            this.tipUpdateDb.Properties.AllowFocused = false;
            this.tipUpdateDb.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipUpdateDb.Properties.Appearance.Options.UseBackColor = true;
            this.tipUpdateDb.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipUpdateDb.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "When you enter a value in the lookup field that does not exist, the database is updated with that value and all its mapped column values.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipUpdateDb.SuperTip = superToolTip3;
            this.tipUpdateDb.TabIndex = 13;
            // 
            // chkUpdateDb
            // 
            this.chkUpdateDb.Location = new System.Drawing.Point(69, 211);
            this.chkUpdateDb.Name = "chkUpdateDb";
            this.chkUpdateDb.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkUpdateDb.Properties.Caption = "Update database";
            this.chkUpdateDb.Size = new System.Drawing.Size(141, 19);
            this.chkUpdateDb.TabIndex = 14;
            // 
            // chkConfirm
            // 
            this.chkConfirm.Enabled = false;
            this.chkConfirm.Location = new System.Drawing.Point(69, 107);
            this.chkConfirm.Name = "chkConfirm";
            this.chkConfirm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkConfirm.Properties.Caption = "Confirm lookup";
            this.chkConfirm.Size = new System.Drawing.Size(98, 19);
            this.chkConfirm.TabIndex = 7;
            // 
            // tipDbMatchRequired
            // 
            this.tipDbMatchRequired.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDbMatchRequired.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipDbMatchRequired.Location = new System.Drawing.Point(40, 131);
            this.tipDbMatchRequired.Name = "tipDbMatchRequired";
            this.tipDbMatchRequired.Properties.AllowFocused = false;
            this.tipDbMatchRequired.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDbMatchRequired.Properties.Appearance.Options.UseBackColor = true;
            this.tipDbMatchRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDbMatchRequired.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "If enabled, only entries existing in the database are accepted.\r\nIf disabled, entries not found in the database are permitted but must be validated.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipDbMatchRequired.SuperTip = superToolTip4;
            this.tipDbMatchRequired.TabIndex = 8;
            // 
            // chkDbMatchRequired
            // 
            this.chkDbMatchRequired.Location = new System.Drawing.Point(69, 133);
            this.chkDbMatchRequired.Name = "chkDbMatchRequired";
            this.chkDbMatchRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDbMatchRequired.Properties.Caption = "Database match required";
            this.chkDbMatchRequired.Size = new System.Drawing.Size(141, 19);
            this.chkDbMatchRequired.TabIndex = 9;
            this.chkDbMatchRequired.CheckedChanged += new System.EventHandler(this.chkDbMatchRequired_CheckedChanged);
            // 
            // chkCheckMultipleHits
            // 
            this.chkCheckMultipleHits.Location = new System.Drawing.Point(69, 81);
            this.chkCheckMultipleHits.Name = "chkCheckMultipleHits";
            this.chkCheckMultipleHits.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckMultipleHits.Properties.Caption = "Check if multiple hits";
            this.chkCheckMultipleHits.Size = new System.Drawing.Size(141, 19);
            this.chkCheckMultipleHits.TabIndex = 6;
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point(10, 9);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 13);
            this.lblLabel.TabIndex = 10;
            this.lblLabel.Text = "Label:";
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Location = new System.Drawing.Point(12, 12);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabField;
            this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabSettings.Size = new System.Drawing.Size(395, 473);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabField,
            this.tabDatabase,
            this.tabFieldMapping});
            // 
            // tabField
            // 
            this.tabField.Controls.Add(this.xtraScrollableControl1);
            this.tabField.Name = "tabField";
            this.tabField.Size = new System.Drawing.Size(393, 448);
            this.tabField.Text = "Column";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraScrollableControl1.Controls.Add(this.lblLabel);
            this.xtraScrollableControl1.Controls.Add(this.panelSettings);
            this.xtraScrollableControl1.Controls.Add(this.txtLabel);
            this.xtraScrollableControl1.Controls.Add(this.lstView);
            this.xtraScrollableControl1.Controls.Add(this.chkRequired);
            this.xtraScrollableControl1.Controls.Add(this.lblView);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(393, 447);
            this.xtraScrollableControl1.TabIndex = 0;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.xtraScrollableControl2);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Size = new System.Drawing.Size(393, 448);
            this.tabDatabase.Text = "Database";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.txtPassword);
            this.xtraScrollableControl2.Controls.Add(this.lblExtra);
            this.xtraScrollableControl2.Controls.Add(this.lblServer);
            this.xtraScrollableControl2.Controls.Add(this.txtServer);
            this.xtraScrollableControl2.Controls.Add(this.txtExtra);
            this.xtraScrollableControl2.Controls.Add(this.grpTableAndFields);
            this.xtraScrollableControl2.Controls.Add(this.tipDbName);
            this.xtraScrollableControl2.Controls.Add(this.lstDbType);
            this.xtraScrollableControl2.Controls.Add(this.chkLog);
            this.xtraScrollableControl2.Controls.Add(this.lblDbType);
            this.xtraScrollableControl2.Controls.Add(this.btnConnect);
            this.xtraScrollableControl2.Controls.Add(this.lblPassword);
            this.xtraScrollableControl2.Controls.Add(this.lblDbName);
            this.xtraScrollableControl2.Controls.Add(this.txtUserName);
            this.xtraScrollableControl2.Controls.Add(this.txtTimeout);
            this.xtraScrollableControl2.Controls.Add(this.lstDbName);
            this.xtraScrollableControl2.Controls.Add(this.lblSeconds);
            this.xtraScrollableControl2.Controls.Add(this.lblUserName);
            this.xtraScrollableControl2.Controls.Add(this.lblTimeout);
            this.xtraScrollableControl2.Controls.Add(this.horizontalLine1);
            this.xtraScrollableControl2.Controls.Add(this.horizontalLine2);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(393, 448);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(114, 110);
            this.txtPassword.Name = "txtPassword";
            editorButtonImageOptions3.Image = EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem5.Text = "Show password";
            superToolTip5.Items.Add(toolTipItem5);
            this.txtPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtPassword.Properties.DropDownRows = 15;
            this.txtPassword.Properties.PasswordChar = '#';
            this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
            this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_Properties_MouseUp);
            this.txtPassword.Size = new System.Drawing.Size(256, 20);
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
            this.txtServer.Size = new System.Drawing.Size(256, 20);
            this.txtServer.TabIndex = 3;
            this.txtServer.EditValueChanged += new System.EventHandler(this.txtServer_EditValueChanged);
            // 
            // txtExtra
            // 
            this.txtExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExtra.Location = new System.Drawing.Point(114, 136);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.Size = new System.Drawing.Size(256, 20);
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
            this.grpTableAndFields.Controls.Add(this.panelFuzzyConfidence);
            this.grpTableAndFields.Controls.Add(this.chkShowFuzzyConfidence);
            this.grpTableAndFields.Controls.Add(this.tipHideDecimals);
            this.grpTableAndFields.Controls.Add(this.chkHideDecimals);
            this.grpTableAndFields.Controls.Add(this.lstSearchMethod);
            this.grpTableAndFields.Controls.Add(this.lblSearchMethod);
            this.grpTableAndFields.Controls.Add(this.chkSearchAsYouType);
            this.grpTableAndFields.Controls.Add(this.lstTable);
            this.grpTableAndFields.Controls.Add(this.tipPreload);
            this.grpTableAndFields.Controls.Add(this.lblTable);
            this.grpTableAndFields.Controls.Add(this.chkPreload);
            this.grpTableAndFields.Controls.Add(this.lblLookupField);
            this.grpTableAndFields.Controls.Add(this.lstLookupField);
            this.grpTableAndFields.Controls.Add(this.chkHideDuplicates);
            this.grpTableAndFields.Controls.Add(this.lblDescriptions);
            this.grpTableAndFields.Controls.Add(this.lstDescription1);
            this.grpTableAndFields.Controls.Add(this.lstDescription2);
            this.grpTableAndFields.Controls.Add(this.lstDescription3);
            this.grpTableAndFields.Enabled = false;
            this.grpTableAndFields.Location = new System.Drawing.Point(0, 192);
            this.grpTableAndFields.Name = "grpTableAndFields";
            this.grpTableAndFields.Size = new System.Drawing.Size(376, 312);
            this.grpTableAndFields.TabIndex = 19;
            this.grpTableAndFields.Text = "grpTableAndFields";
            // 
            // panelFuzzyConfidence
            // 
            this.panelFuzzyConfidence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFuzzyConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFuzzyConfidence.Controls.Add(this.tipHitLines);
            this.panelFuzzyConfidence.Controls.Add(this.tipMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add(this.lblLines);
            this.panelFuzzyConfidence.Controls.Add(this.txtHitLines);
            this.panelFuzzyConfidence.Controls.Add(this.lblHitLines);
            this.panelFuzzyConfidence.Controls.Add(this.lblMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add(this.txtMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add(this.lblMinimumConfidence2);
            this.panelFuzzyConfidence.Enabled = false;
            this.panelFuzzyConfidence.Location = new System.Drawing.Point(0, 261);
            this.panelFuzzyConfidence.Name = "panelFuzzyConfidence";
            this.panelFuzzyConfidence.Size = new System.Drawing.Size(376, 49);
            this.panelFuzzyConfidence.TabIndex = 17;
            // 
            // tipHitLines
            // 
            this.tipHitLines.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHitLines.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipHitLines.Location = new System.Drawing.Point(84, 26);
            this.tipHitLines.Name = "tipHitLines";
            this.tipHitLines.Properties.AllowFocused = false;
            this.tipHitLines.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHitLines.Properties.Appearance.Options.UseBackColor = true;
            this.tipHitLines.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHitLines.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = "This is the number of rows returned. We always show the rows with the highest fuzzy confidence first.";
            superToolTip6.Items.Add(toolTipItem6);
            this.tipHitLines.SuperTip = superToolTip6;
            this.tipHitLines.TabIndex = 24;
            // 
            // tipMinimumConfidence
            // 
            this.tipMinimumConfidence.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMinimumConfidence.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipMinimumConfidence.Location = new System.Drawing.Point(84, 0);
            this.tipMinimumConfidence.Name = "tipMinimumConfidence";
            this.tipMinimumConfidence.Properties.AllowFocused = false;
            this.tipMinimumConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMinimumConfidence.Properties.Appearance.Options.UseBackColor = true;
            this.tipMinimumConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMinimumConfidence.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
            superToolTip7.Items.Add(toolTipItem7);
            this.tipMinimumConfidence.SuperTip = superToolTip7;
            this.tipMinimumConfidence.TabIndex = 23;
            // 
            // lblLines
            // 
            this.lblLines.Location = new System.Drawing.Point(233, 31);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(21, 13);
            this.lblLines.TabIndex = 5;
            this.lblLines.Text = "lines";
            // 
            // txtHitLines
            // 
            this.txtHitLines.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHitLines.Location = new System.Drawing.Point(174, 28);
            this.txtHitLines.Name = "txtHitLines";
            this.txtHitLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtHitLines.Properties.MaskSettings.Set("mask", "###0");
            this.txtHitLines.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtHitLines.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHitLines.Size = new System.Drawing.Size(53, 20);
            this.txtHitLines.TabIndex = 4;
            // 
            // lblHitLines
            // 
            this.lblHitLines.Location = new System.Drawing.Point(114, 31);
            this.lblHitLines.Name = "lblHitLines";
            this.lblHitLines.Size = new System.Drawing.Size(34, 13);
            this.lblHitLines.TabIndex = 3;
            this.lblHitLines.Text = "Result:";
            // 
            // lblMinimumConfidence
            // 
            this.lblMinimumConfidence.Location = new System.Drawing.Point(114, 5);
            this.lblMinimumConfidence.Name = "lblMinimumConfidence";
            this.lblMinimumConfidence.Size = new System.Drawing.Size(128, 13);
            this.lblMinimumConfidence.TabIndex = 0;
            this.lblMinimumConfidence.Text = "Minimum fuzzy confidence:";
            // 
            // txtMinimumConfidence
            // 
            this.txtMinimumConfidence.EditValue = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.txtMinimumConfidence.Location = new System.Drawing.Point(249, 2);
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
            this.txtMinimumConfidence.Size = new System.Drawing.Size(53, 20);
            this.txtMinimumConfidence.TabIndex = 1;
            // 
            // lblMinimumConfidence2
            // 
            this.lblMinimumConfidence2.Location = new System.Drawing.Point(308, 5);
            this.lblMinimumConfidence2.Name = "lblMinimumConfidence2";
            this.lblMinimumConfidence2.Size = new System.Drawing.Size(11, 13);
            this.lblMinimumConfidence2.TabIndex = 2;
            this.lblMinimumConfidence2.Text = "%";
            // 
            // chkShowFuzzyConfidence
            // 
            this.chkShowFuzzyConfidence.Enabled = false;
            this.chkShowFuzzyConfidence.Location = new System.Drawing.Point(113, 55);
            this.chkShowFuzzyConfidence.Name = "chkShowFuzzyConfidence";
            this.chkShowFuzzyConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkShowFuzzyConfidence.Properties.Caption = "Fuzzy confidence";
            this.chkShowFuzzyConfidence.Size = new System.Drawing.Size(114, 19);
            this.chkShowFuzzyConfidence.TabIndex = 5;
            // 
            // tipHideDecimals
            // 
            this.tipHideDecimals.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHideDecimals.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipHideDecimals.Location = new System.Drawing.Point(84, 235);
            this.tipHideDecimals.Name = "tipHideDecimals";
            this.tipHideDecimals.Properties.AllowFocused = false;
            this.tipHideDecimals.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHideDecimals.Properties.Appearance.Options.UseBackColor = true;
            this.tipHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHideDecimals.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "This is typically used with Oracle databases through ODBC reporting integers as decimals. Enable the option to hide the redundant digits. This only applies to the lookup field.\r\n\r\n";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipHideDecimals.SuperTip = superToolTip8;
            this.tipHideDecimals.TabIndex = 15;
            // 
            // chkHideDecimals
            // 
            this.chkHideDecimals.Location = new System.Drawing.Point(113, 237);
            this.chkHideDecimals.Name = "chkHideDecimals";
            this.chkHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkHideDecimals.Properties.Caption = "Hide digits after decimal";
            this.chkHideDecimals.Size = new System.Drawing.Size(141, 19);
            this.chkHideDecimals.TabIndex = 16;
            // 
            // lstSearchMethod
            // 
            this.lstSearchMethod.EditValue = "Starts with";
            this.lstSearchMethod.Location = new System.Drawing.Point(114, 185);
            this.lstSearchMethod.Name = "lstSearchMethod";
            this.lstSearchMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSearchMethod.Properties.DropDownRows = 15;
            this.lstSearchMethod.Properties.Items.AddRange(new object[] {
            "Starts with",
            "Contains"});
            this.lstSearchMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSearchMethod.Size = new System.Drawing.Size(113, 20);
            this.lstSearchMethod.TabIndex = 13;
            this.lstSearchMethod.SelectedIndexChanged += new System.EventHandler(this.lstSearchMethod_SelectedIndexChanged);
            // 
            // lblSearchMethod
            // 
            this.lblSearchMethod.Location = new System.Drawing.Point(10, 188);
            this.lblSearchMethod.Name = "lblSearchMethod";
            this.lblSearchMethod.Size = new System.Drawing.Size(76, 13);
            this.lblSearchMethod.TabIndex = 12;
            this.lblSearchMethod.Text = "Search method:";
            // 
            // chkSearchAsYouType
            // 
            this.chkSearchAsYouType.Location = new System.Drawing.Point(113, 211);
            this.chkSearchAsYouType.Name = "chkSearchAsYouType";
            this.chkSearchAsYouType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSearchAsYouType.Properties.Caption = "Search as you type";
            this.chkSearchAsYouType.Size = new System.Drawing.Size(141, 19);
            this.chkSearchAsYouType.TabIndex = 14;
            // 
            // lstTable
            // 
            this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTable.Location = new System.Drawing.Point(114, 3);
            this.lstTable.Name = "lstTable";
            editorButtonImageOptions4.Image = EvlaNia.Properties.Resources.EditFilter_14;
            toolTipTitleItem1.Text = "Filter Table";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = resources.GetString("toolTipItem9.Text");
            superToolTip9.Items.Add(toolTipTitleItem1);
            superToolTip9.Items.Add(toolTipItem9);
            this.lstTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip9, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTable.Properties.DropDownRows = 15;
            this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTable.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTable_Properties_ButtonClick);
            this.lstTable.Size = new System.Drawing.Size(256, 20);
            this.lstTable.TabIndex = 1;
            this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
            // 
            // tipPreload
            // 
            this.tipPreload.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPreload.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipPreload.Enabled = false;
            this.tipPreload.Location = new System.Drawing.Point(351, 157);
            this.tipPreload.Name = "tipPreload";
            this.tipPreload.Properties.AllowFocused = false;
            this.tipPreload.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPreload.Properties.Appearance.Options.UseBackColor = true;
            this.tipPreload.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPreload.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "Preloading the table in memory, instantly creates a choice list of possible values while you enter a value.\r\nDisable this option when accessing large\r\ndatabases.";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipPreload.SuperTip = superToolTip10;
            this.tipPreload.TabIndex = 11;
            this.tipPreload.Visible = false;
            // 
            // lblTable
            // 
            this.lblTable.Location = new System.Drawing.Point(10, 6);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(30, 13);
            this.lblTable.TabIndex = 0;
            this.lblTable.Text = "Table:";
            // 
            // chkPreload
            // 
            this.chkPreload.Enabled = false;
            this.chkPreload.Location = new System.Drawing.Point(208, 159);
            this.chkPreload.Name = "chkPreload";
            this.chkPreload.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkPreload.Properties.Caption = "Preload table in memory";
            this.chkPreload.Size = new System.Drawing.Size(141, 19);
            this.chkPreload.TabIndex = 10;
            this.chkPreload.Visible = false;
            // 
            // lblLookupField
            // 
            this.lblLookupField.Location = new System.Drawing.Point(10, 32);
            this.lblLookupField.Name = "lblLookupField";
            this.lblLookupField.Size = new System.Drawing.Size(61, 13);
            this.lblLookupField.TabIndex = 2;
            this.lblLookupField.Text = "Lookup field:";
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
            this.lstLookupField.Size = new System.Drawing.Size(256, 20);
            this.lstLookupField.TabIndex = 3;
            // 
            // chkHideDuplicates
            // 
            this.chkHideDuplicates.Location = new System.Drawing.Point(113, 159);
            this.chkHideDuplicates.Name = "chkHideDuplicates";
            this.chkHideDuplicates.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkHideDuplicates.Properties.Caption = "Hide duplicates";
            this.chkHideDuplicates.Size = new System.Drawing.Size(141, 19);
            this.chkHideDuplicates.TabIndex = 9;
            // 
            // lblDescriptions
            // 
            this.lblDescriptions.Location = new System.Drawing.Point(10, 58);
            this.lblDescriptions.Name = "lblDescriptions";
            this.lblDescriptions.Size = new System.Drawing.Size(98, 13);
            this.lblDescriptions.TabIndex = 4;
            this.lblDescriptions.Text = "Description columns:";
            // 
            // lstDescription1
            // 
            this.lstDescription1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDescription1.Location = new System.Drawing.Point(114, 81);
            this.lstDescription1.Name = "lstDescription1";
            this.lstDescription1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDescription1.Properties.DropDownRows = 15;
            this.lstDescription1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDescription1.Size = new System.Drawing.Size(256, 20);
            this.lstDescription1.TabIndex = 6;
            // 
            // lstDescription2
            // 
            this.lstDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDescription2.Location = new System.Drawing.Point(114, 107);
            this.lstDescription2.Name = "lstDescription2";
            this.lstDescription2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDescription2.Properties.DropDownRows = 15;
            this.lstDescription2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDescription2.Size = new System.Drawing.Size(256, 20);
            this.lstDescription2.TabIndex = 7;
            // 
            // lstDescription3
            // 
            this.lstDescription3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDescription3.Location = new System.Drawing.Point(114, 133);
            this.lstDescription3.Name = "lstDescription3";
            this.lstDescription3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDescription3.Properties.DropDownRows = 15;
            this.lstDescription3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDescription3.Size = new System.Drawing.Size(256, 20);
            this.lstDescription3.TabIndex = 8;
            // 
            // tipDbName
            // 
            this.tipDbName.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDbName.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipDbName.Location = new System.Drawing.Point(84, 56);
            this.tipDbName.Name = "tipDbName";
            this.tipDbName.Properties.AllowFocused = false;
            this.tipDbName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDbName.Properties.Appearance.Options.UseBackColor = true;
            this.tipDbName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDbName.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = "Set dynamically at run time";
            superToolTip11.Items.Add(toolTipItem11);
            this.tipDbName.SuperTip = superToolTip11;
            this.tipDbName.TabIndex = 5;
            this.tipDbName.Visible = false;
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
            this.lstDbType.Size = new System.Drawing.Size(256, 20);
            this.lstDbType.TabIndex = 1;
            this.lstDbType.SelectedIndexChanged += new System.EventHandler(this.lstDbType_SelectedIndexChanged);
            // 
            // chkLog
            // 
            this.chkLog.Location = new System.Drawing.Point(244, 162);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size(44, 19);
            this.chkLog.TabIndex = 16;
            this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
            // 
            // lblDbType
            // 
            this.lblDbType.Location = new System.Drawing.Point(10, 9);
            this.lblDbType.Name = "lblDbType";
            this.lblDbType.Size = new System.Drawing.Size(28, 13);
            this.lblDbType.TabIndex = 0;
            this.lblDbType.Text = "Type:";
            // 
            // btnConnect
            // 
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(295, 160);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 17;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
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
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(114, 84);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(256, 20);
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
            this.txtTimeout.Properties.MaskSettings.Set("mask", "##0");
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
            // lstDbName
            // 
            this.lstDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDbName.Location = new System.Drawing.Point(114, 58);
            this.lstDbName.Name = "lstDbName";
            toolTipItem12.Text = "Refresh";
            superToolTip12.Items.Add(toolTipItem12);
            toolTipItem13.Text = "Allows to switch database dynamically";
            superToolTip13.Items.Add(toolTipItem13);
            this.lstDbName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip12, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, superToolTip13, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDbName.Properties.DropDownRows = 15;
            this.lstDbName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDbName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDbName_Properties_ButtonClick);
            this.lstDbName.Size = new System.Drawing.Size(256, 20);
            this.lstDbName.TabIndex = 6;
            this.lstDbName.SelectedIndexChanged += new System.EventHandler(this.lstDbName_SelectedIndexChanged);
            this.lstDbName.EditValueChanged += new System.EventHandler(this.lstDbName_EditValueChanged);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(195, 165);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 15;
            this.lblSeconds.Text = "seconds";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(10, 87);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 7;
            this.lblUserName.Text = "User name:";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(10, 165);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(42, 13);
            this.lblTimeout.TabIndex = 13;
            this.lblTimeout.Text = "Timeout:";
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine1.Location = new System.Drawing.Point(0, 183);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(376, 10);
            this.horizontalLine1.TabIndex = 18;
            this.horizontalLine1.TabStop = false;
            // 
            // horizontalLine2
            // 
            this.horizontalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine2.Location = new System.Drawing.Point(0, 502);
            this.horizontalLine2.Name = "horizontalLine2";
            this.horizontalLine2.Size = new System.Drawing.Size(376, 10);
            this.horizontalLine2.TabIndex = 20;
            this.horizontalLine2.TabStop = false;
            // 
            // tabFieldMapping
            // 
            this.tabFieldMapping.Controls.Add(this.tipDigitsAfterDecimal);
            this.tabFieldMapping.Controls.Add(this.lblDigitsAfterDecimal);
            this.tabFieldMapping.Controls.Add(this.lstDigitsAfterDecimal);
            this.tabFieldMapping.Controls.Add(this.lstMapping);
            this.tabFieldMapping.Name = "tabFieldMapping";
            this.tabFieldMapping.Size = new System.Drawing.Size(393, 448);
            this.tabFieldMapping.Text = "Column Mapping";
            // 
            // tipDigitsAfterDecimal
            // 
            this.tipDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipDigitsAfterDecimal.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDigitsAfterDecimal.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipDigitsAfterDecimal.Location = new System.Drawing.Point(7, 420);
            this.tipDigitsAfterDecimal.Name = "tipDigitsAfterDecimal";
            this.tipDigitsAfterDecimal.Properties.AllowFocused = false;
            this.tipDigitsAfterDecimal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDigitsAfterDecimal.Properties.Appearance.Options.UseBackColor = true;
            this.tipDigitsAfterDecimal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDigitsAfterDecimal.Size = new System.Drawing.Size(24, 24);
            toolTipItem14.Text = "This defines the precision of decimal fields.";
            superToolTip14.Items.Add(toolTipItem14);
            this.tipDigitsAfterDecimal.SuperTip = superToolTip14;
            this.tipDigitsAfterDecimal.TabIndex = 2;
            // 
            // lblDigitsAfterDecimal
            // 
            this.lblDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDigitsAfterDecimal.Location = new System.Drawing.Point(36, 425);
            this.lblDigitsAfterDecimal.Name = "lblDigitsAfterDecimal";
            this.lblDigitsAfterDecimal.Size = new System.Drawing.Size(95, 13);
            this.lblDigitsAfterDecimal.TabIndex = 1;
            this.lblDigitsAfterDecimal.Text = "Digits after decimal:";
            // 
            // lstDigitsAfterDecimal
            // 
            this.lstDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstDigitsAfterDecimal.Location = new System.Drawing.Point(145, 422);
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
            this.lstDigitsAfterDecimal.TabIndex = 3;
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
            this.lstMapping.Location = new System.Drawing.Point(6, 6);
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
            this.lstMapping.Size = new System.Drawing.Size(381, 410);
            this.lstMapping.TabIndex = 0;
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
            this.colDatabase.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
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
            // chkCheckIfNoMatch
            // 
            this.chkCheckIfNoMatch.Location = new System.Drawing.Point(104, 159);
            this.chkCheckIfNoMatch.Name = "chkCheckIfNoMatch";
            this.chkCheckIfNoMatch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCheckIfNoMatch.Properties.Caption = "Check if no match";
            this.chkCheckIfNoMatch.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfNoMatch.TabIndex = 10;
            // 
            // CsvColumnDatabaseSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(419, 532);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CsvColumnDatabaseSetupDialog";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database Column - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CsvColumnDatabaseSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.CsvColumnDatabaseSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipUpdateDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbMatchRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDbMatchRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckMultipleHits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabField.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.tabDatabase.ResumeLayout(false);
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).EndInit();
            this.grpTableAndFields.ResumeLayout(false);
            this.grpTableAndFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFuzzyConfidence)).EndInit();
            this.panelFuzzyConfidence.ResumeLayout(false);
            this.panelFuzzyConfidence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipHitLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHitLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowFuzzyConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSearchAsYouType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPreload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDescription3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).EndInit();
            this.tabFieldMapping.ResumeLayout(false);
            this.tabFieldMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNoMatch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.ComboBoxEdit lstView;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraEditors.LabelControl lblView;
        private DevExpress.XtraEditors.CheckEdit chkRequired;
        private DevExpress.XtraEditors.TextEdit txtLabel;
        private DevExpress.XtraEditors.GroupControl panelSettings;
        private DevExpress.XtraEditors.PictureEdit tipBlacklist;
        private DevExpress.XtraEditors.SimpleButton btnBlacklist;
        private DevExpress.XtraEditors.CheckEdit chkBlacklist;
        private DevExpress.XtraEditors.ComboBoxEdit lstDefaultTool;
        private DevExpress.XtraEditors.LabelControl lblDefaultTool;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfNotBlank;
        private DevExpress.XtraEditors.ComboBoxEdit lstTextType;
        private DevExpress.XtraEditors.LabelControl lblTextType;
        private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
        private DevExpress.XtraEditors.CheckEdit chkUppercase;
        private DevExpress.XtraEditors.LabelControl lblCursor;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfBlank;
        private DevExpress.XtraEditors.ComboBoxEdit lstCursor;
        private DevExpress.XtraEditors.SimpleButton btnExtractText;
        private DevExpress.XtraEditors.SimpleButton btnTestExtractText;
        private DevExpress.XtraEditors.CheckEdit chkExtractText;
        private DevExpress.XtraEditors.LabelControl lblLabel;
        private DevExpress.XtraEditors.CheckEdit chkConfirm;
        private DevExpress.XtraEditors.PictureEdit tipDbMatchRequired;
        private DevExpress.XtraEditors.CheckEdit chkDbMatchRequired;
        private DevExpress.XtraEditors.CheckEdit chkCheckMultipleHits;
        private DevExpress.XtraEditors.PictureEdit tipUpdateDb;
        private DevExpress.XtraEditors.CheckEdit chkUpdateDb;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabField;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraTab.XtraTabPage tabDatabase;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblExtra;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.TextEdit txtServer;
        private DevExpress.XtraEditors.TextEdit txtExtra;
        private DevExpress.XtraEditors.GroupControl grpTableAndFields;
        private DevExpress.XtraEditors.PictureEdit tipHideDecimals;
        private DevExpress.XtraEditors.CheckEdit chkHideDecimals;
        private DevExpress.XtraEditors.ComboBoxEdit lstSearchMethod;
        private DevExpress.XtraEditors.LabelControl lblSearchMethod;
        private DevExpress.XtraEditors.CheckEdit chkSearchAsYouType;
        private DevExpress.XtraEditors.ComboBoxEdit lstTable;
        private DevExpress.XtraEditors.PictureEdit tipPreload;
        private DevExpress.XtraEditors.LabelControl lblTable;
        private DevExpress.XtraEditors.CheckEdit chkPreload;
        private DevExpress.XtraEditors.LabelControl lblLookupField;
        private DevExpress.XtraEditors.ComboBoxEdit lstLookupField;
        private DevExpress.XtraEditors.CheckEdit chkHideDuplicates;
        private DevExpress.XtraEditors.LabelControl lblDescriptions;
        private DevExpress.XtraEditors.ComboBoxEdit lstDescription1;
        private DevExpress.XtraEditors.ComboBoxEdit lstDescription2;
        private DevExpress.XtraEditors.ComboBoxEdit lstDescription3;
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
        private EvlaNia.Controls.HorizontalLine horizontalLine1;
        private EvlaNia.Controls.HorizontalLine horizontalLine2;
        private DevExpress.XtraTab.XtraTabPage tabFieldMapping;
        private DevExpress.XtraEditors.PictureEdit tipDigitsAfterDecimal;
        private DevExpress.XtraEditors.LabelControl lblDigitsAfterDecimal;
        private DevExpress.XtraEditors.ComboBoxEdit lstDigitsAfterDecimal;
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMetaServer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDatabase;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstDbField;
        private DevExpress.XtraEditors.CheckEdit chkShowFuzzyConfidence;
        private DevExpress.XtraEditors.GroupControl panelFuzzyConfidence;
        private DevExpress.XtraEditors.LabelControl lblMinimumConfidence;
        private DevExpress.XtraEditors.SpinEdit txtMinimumConfidence;
        private DevExpress.XtraEditors.LabelControl lblMinimumConfidence2;
        private DevExpress.XtraEditors.LabelControl lblLines;
        private DevExpress.XtraEditors.SpinEdit txtHitLines;
        private DevExpress.XtraEditors.LabelControl lblHitLines;
        private DevExpress.XtraEditors.PictureEdit tipHitLines;
        private DevExpress.XtraEditors.PictureEdit tipMinimumConfidence;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfNoMatch;
    }
}
