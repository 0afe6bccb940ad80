namespace EvlaNia.Actions.Extract.Find.LookupDatabase
{
    partial class ExtractRuleLookupDatabaseSetupDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleLookupDatabaseSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtra = new DevExpress.XtraEditors.LabelControl();
            this.lblServer = new DevExpress.XtraEditors.LabelControl();
            this.txtServer = new DevExpress.XtraEditors.TextEdit();
            this.txtExtra = new DevExpress.XtraEditors.TextEdit();
            this.grpTableAndFields = new DevExpress.XtraEditors.GroupControl();
            this.panelFuzzyConfidence = new DevExpress.XtraEditors.GroupControl();
            this.tipNormalizeFuzzy = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.chkNormalizeFuzzy = new DevExpress.XtraEditors.CheckEdit();
            this.tipMinimumConfidence = new DevExpress.XtraEditors.PictureEdit();
            this.lblMinimumConfidence = new DevExpress.XtraEditors.LabelControl();
            this.txtMinimumConfidence = new DevExpress.XtraEditors.SpinEdit();
            this.lblMinimumConfidence2 = new DevExpress.XtraEditors.LabelControl();
            this.tipHideDecimals = new DevExpress.XtraEditors.PictureEdit();
            this.txtValue = new EvlaNia.Controls.Formula();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeLasso = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypePage = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeTop = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeBottom = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoTopLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoTopRight = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomRight = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeAuto = new DevExpress.XtraBars.BarCheckItem();
            this.mnuCopyDb = new DevExpress.XtraBars.BarButtonItem();
            this.lblTable = new DevExpress.XtraEditors.LabelControl();
            this.lstLookupField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLookupField = new DevExpress.XtraEditors.LabelControl();
            this.chkHideDecimals = new DevExpress.XtraEditors.CheckEdit();
            this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstMatchType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSearchMethod = new DevExpress.XtraEditors.LabelControl();
            this.lstSearchMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMatchType = new DevExpress.XtraEditors.LabelControl();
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
            this.tabFieldMapping = new DevExpress.XtraTab.XtraTabPage();
            this.grpMapping = new DevExpress.XtraEditors.GroupControl();
            this.tipDigitsAfterDecimal = new DevExpress.XtraEditors.PictureEdit();
            this.lblDigitsAfterDecimal = new DevExpress.XtraEditors.LabelControl();
            this.lstDigitsAfterDecimal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            this.lstMapping = new DevExpress.XtraTreeList.TreeList();
            this.colMetaServer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDatabase = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstDbField = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).BeginInit();
            this.grpTableAndFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFuzzyConfidence)).BeginInit();
            this.panelFuzzyConfidence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipNormalizeFuzzy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNormalizeFuzzy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).BeginInit();
            this.tabFieldMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMapping)).BeginInit();
            this.grpMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Location = new System.Drawing.Point(12, 38);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabDatabase;
            this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabSettings.Size = new System.Drawing.Size(660, 449);
            this.tabSettings.TabIndex = 3;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDatabase,
            this.tabFieldMapping});
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.xtraScrollableControl2);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Size = new System.Drawing.Size(658, 424);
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
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(658, 424);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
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
            this.txtPassword.Size = new System.Drawing.Size(538, 20);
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
            this.txtServer.Size = new System.Drawing.Size(538, 20);
            this.txtServer.TabIndex = 3;
            this.txtServer.EditValueChanged += new System.EventHandler(this.txtServer_EditValueChanged);
            // 
            // txtExtra
            // 
            this.txtExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExtra.Location = new System.Drawing.Point(114, 136);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.Size = new System.Drawing.Size(538, 20);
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
            this.grpTableAndFields.Controls.Add(this.tipHideDecimals);
            this.grpTableAndFields.Controls.Add(this.txtValue);
            this.grpTableAndFields.Controls.Add(this.lblTable);
            this.grpTableAndFields.Controls.Add(this.lstLookupField);
            this.grpTableAndFields.Controls.Add(this.lblValue);
            this.grpTableAndFields.Controls.Add(this.lblLookupField);
            this.grpTableAndFields.Controls.Add(this.chkHideDecimals);
            this.grpTableAndFields.Controls.Add(this.lstTable);
            this.grpTableAndFields.Controls.Add(this.lstMatchType);
            this.grpTableAndFields.Controls.Add(this.lblSearchMethod);
            this.grpTableAndFields.Controls.Add(this.lstSearchMethod);
            this.grpTableAndFields.Controls.Add(this.lblMatchType);
            this.grpTableAndFields.Enabled = false;
            this.grpTableAndFields.Location = new System.Drawing.Point(0, 192);
            this.grpTableAndFields.Name = "grpTableAndFields";
            this.grpTableAndFields.Size = new System.Drawing.Size(658, 231);
            this.grpTableAndFields.TabIndex = 19;
            this.grpTableAndFields.Text = "grpTableAndFields";
            // 
            // panelFuzzyConfidence
            // 
            this.panelFuzzyConfidence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFuzzyConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFuzzyConfidence.Controls.Add(this.tipNormalizeFuzzy);
            this.panelFuzzyConfidence.Controls.Add(this.chkNormalizeFuzzy);
            this.panelFuzzyConfidence.Controls.Add(this.tipMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add(this.lblMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add(this.txtMinimumConfidence);
            this.panelFuzzyConfidence.Controls.Add(this.lblMinimumConfidence2);
            this.panelFuzzyConfidence.Enabled = false;
            this.panelFuzzyConfidence.Location = new System.Drawing.Point(0, 178);
            this.panelFuzzyConfidence.Name = "panelFuzzyConfidence";
            this.panelFuzzyConfidence.Size = new System.Drawing.Size(658, 49);
            this.panelFuzzyConfidence.TabIndex = 21;
            // 
            // tipNormalizeFuzzy
            // 
            this.tipNormalizeFuzzy.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipNormalizeFuzzy.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipNormalizeFuzzy.Location = new System.Drawing.Point(84, 26);
            this.tipNormalizeFuzzy.Name = "tipNormalizeFuzzy";
            this.tipNormalizeFuzzy.Properties.AllowFocused = false;
            this.tipNormalizeFuzzy.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipNormalizeFuzzy.Properties.Appearance.Options.UseBackColor = true;
            this.tipNormalizeFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipNormalizeFuzzy.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipNormalizeFuzzy.SuperTip = superToolTip2;
            this.tipNormalizeFuzzy.TabIndex = 4;
            this.tipNormalizeFuzzy.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // chkNormalizeFuzzy
            // 
            this.chkNormalizeFuzzy.Location = new System.Drawing.Point(113, 28);
            this.chkNormalizeFuzzy.Name = "chkNormalizeFuzzy";
            this.chkNormalizeFuzzy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkNormalizeFuzzy.Properties.Caption = "Normalize text";
            this.chkNormalizeFuzzy.Size = new System.Drawing.Size(96, 19);
            this.chkNormalizeFuzzy.TabIndex = 5;
            // 
            // tipMinimumConfidence
            // 
            this.tipMinimumConfidence.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMinimumConfidence.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMinimumConfidence.Location = new System.Drawing.Point(84, 0);
            this.tipMinimumConfidence.Name = "tipMinimumConfidence";
            this.tipMinimumConfidence.Properties.AllowFocused = false;
            this.tipMinimumConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMinimumConfidence.Properties.Appearance.Options.UseBackColor = true;
            this.tipMinimumConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMinimumConfidence.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipMinimumConfidence.SuperTip = superToolTip3;
            this.tipMinimumConfidence.TabIndex = 0;
            this.tipMinimumConfidence.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblMinimumConfidence
            // 
            this.lblMinimumConfidence.Location = new System.Drawing.Point(114, 5);
            this.lblMinimumConfidence.Name = "lblMinimumConfidence";
            this.lblMinimumConfidence.Size = new System.Drawing.Size(128, 13);
            this.lblMinimumConfidence.TabIndex = 1;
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
            this.txtMinimumConfidence.TabIndex = 2;
            // 
            // lblMinimumConfidence2
            // 
            this.lblMinimumConfidence2.Location = new System.Drawing.Point(308, 5);
            this.lblMinimumConfidence2.Name = "lblMinimumConfidence2";
            this.lblMinimumConfidence2.Size = new System.Drawing.Size(11, 13);
            this.lblMinimumConfidence2.TabIndex = 3;
            this.lblMinimumConfidence2.Text = "%";
            // 
            // tipHideDecimals
            // 
            this.tipHideDecimals.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHideDecimals.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipHideDecimals.Location = new System.Drawing.Point(84, 152);
            this.tipHideDecimals.Name = "tipHideDecimals";
            this.tipHideDecimals.Properties.AllowFocused = false;
            this.tipHideDecimals.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHideDecimals.Properties.Appearance.Options.UseBackColor = true;
            this.tipHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHideDecimals.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "This is typically used with Oracle databases through ODBC reporting integers as decimals. Enable the option to hide the redundant digits. This only applies to the lookup field.\r\n\r\n";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipHideDecimals.SuperTip = superToolTip4;
            this.tipHideDecimals.TabIndex = 14;
            this.tipHideDecimals.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Evaluator = null;
            this.txtValue.Location = new System.Drawing.Point(114, 55);
            this.txtValue.Manager = this.barManagerPopupMenu;
            this.txtValue.Name = "txtValue";
            this.txtValue.PreviewPrefix = "";
            this.txtValue.Size = new System.Drawing.Size(538, 41);
            this.txtValue.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtValue.TabIndex = 5;
            this.txtValue.Value = new string[0];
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
            this.btnSelectionTypeLasso,
            this.btnSelectionTypePage,
            this.btnSelectionTypeTop,
            this.btnSelectionTypeBottom,
            this.btnLassoTopLeft,
            this.btnLassoTopRight,
            this.btnLassoBottomLeft,
            this.btnLassoBottomRight,
            this.btnSelectionTypeAuto,
            this.mnuCopyDb});
            this.barManagerPopupMenu.MaxItemId = 14;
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 534);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 534);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 534);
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
            // btnSelectionTypeLasso
            // 
            this.btnSelectionTypeLasso.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeLasso.Caption = "Lasso";
            this.btnSelectionTypeLasso.Id = 2;
            this.btnSelectionTypeLasso.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_16;
            this.btnSelectionTypeLasso.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionTypeLasso.Name = "btnSelectionTypeLasso";
            this.btnSelectionTypeLasso.Tag = "0";
            // 
            // btnSelectionTypePage
            // 
            this.btnSelectionTypePage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypePage.Caption = "Full Page";
            this.btnSelectionTypePage.Id = 3;
            this.btnSelectionTypePage.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZonePage_16;
            this.btnSelectionTypePage.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZonePage_32;
            this.btnSelectionTypePage.Name = "btnSelectionTypePage";
            this.btnSelectionTypePage.Tag = "1";
            // 
            // btnSelectionTypeTop
            // 
            this.btnSelectionTypeTop.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeTop.Caption = "Top Half";
            this.btnSelectionTypeTop.Id = 4;
            this.btnSelectionTypeTop.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneTop_16;
            this.btnSelectionTypeTop.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneTop_32;
            this.btnSelectionTypeTop.Name = "btnSelectionTypeTop";
            this.btnSelectionTypeTop.Tag = "2";
            // 
            // btnSelectionTypeBottom
            // 
            this.btnSelectionTypeBottom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeBottom.Caption = "Bottom Half";
            this.btnSelectionTypeBottom.Id = 5;
            this.btnSelectionTypeBottom.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneBottom_16;
            this.btnSelectionTypeBottom.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneBottom_32;
            this.btnSelectionTypeBottom.Name = "btnSelectionTypeBottom";
            this.btnSelectionTypeBottom.Tag = "3";
            // 
            // btnLassoTopLeft
            // 
            this.btnLassoTopLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopLeft.Caption = "Top Left";
            this.btnLassoTopLeft.Id = 6;
            this.btnLassoTopLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_16;
            this.btnLassoTopLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoTopLeft.Name = "btnLassoTopLeft";
            // 
            // btnLassoTopRight
            // 
            this.btnLassoTopRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopRight.Caption = "Top Right";
            this.btnLassoTopRight.Id = 7;
            this.btnLassoTopRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_16;
            this.btnLassoTopRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_32;
            this.btnLassoTopRight.Name = "btnLassoTopRight";
            // 
            // btnLassoBottomLeft
            // 
            this.btnLassoBottomLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomLeft.Caption = "Bottom Left";
            this.btnLassoBottomLeft.Id = 8;
            this.btnLassoBottomLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_16;
            this.btnLassoBottomLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_32;
            this.btnLassoBottomLeft.Name = "btnLassoBottomLeft";
            // 
            // btnLassoBottomRight
            // 
            this.btnLassoBottomRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomRight.Caption = "Bottom Right";
            this.btnLassoBottomRight.Id = 9;
            this.btnLassoBottomRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_16;
            this.btnLassoBottomRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_32;
            this.btnLassoBottomRight.Name = "btnLassoBottomRight";
            // 
            // btnSelectionTypeAuto
            // 
            this.btnSelectionTypeAuto.Caption = "Automatic";
            this.btnSelectionTypeAuto.Id = 12;
            this.btnSelectionTypeAuto.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneAutomatic_16;
            this.btnSelectionTypeAuto.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneAutomatic_32;
            this.btnSelectionTypeAuto.Name = "btnSelectionTypeAuto";
            this.btnSelectionTypeAuto.Tag = "";
            // 
            // mnuCopyDb
            // 
            this.mnuCopyDb.Caption = "Copy Database connection settings";
            this.mnuCopyDb.Id = 13;
            this.mnuCopyDb.Name = "mnuCopyDb";
            this.mnuCopyDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyDb_ItemClick);
            // 
            // lblTable
            // 
            this.lblTable.Location = new System.Drawing.Point(10, 6);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(30, 13);
            this.lblTable.TabIndex = 0;
            this.lblTable.Text = "Table:";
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
            this.lstLookupField.Size = new System.Drawing.Size(538, 20);
            this.lstLookupField.TabIndex = 3;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(10, 58);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 4;
            this.lblValue.Text = "Value:";
            // 
            // lblLookupField
            // 
            this.lblLookupField.Location = new System.Drawing.Point(10, 32);
            this.lblLookupField.Name = "lblLookupField";
            this.lblLookupField.Size = new System.Drawing.Size(61, 13);
            this.lblLookupField.TabIndex = 2;
            this.lblLookupField.Text = "Lookup field:";
            // 
            // chkHideDecimals
            // 
            this.chkHideDecimals.Location = new System.Drawing.Point(113, 154);
            this.chkHideDecimals.Name = "chkHideDecimals";
            this.chkHideDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkHideDecimals.Properties.Caption = "Hide digits after decimal";
            this.chkHideDecimals.Size = new System.Drawing.Size(141, 19);
            this.chkHideDecimals.TabIndex = 15;
            // 
            // lstTable
            // 
            this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTable.Location = new System.Drawing.Point(114, 3);
            this.lstTable.Name = "lstTable";
            editorButtonImageOptions3.Image = global::EvlaNia.Properties.Resources.EditFilter_14;
            toolTipTitleItem1.Text = "Filter Table";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip5.Items.Add(toolTipTitleItem1);
            superToolTip5.Items.Add(toolTipItem6);
            this.lstTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTable.Properties.DropDownRows = 15;
            this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTable.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTable_Properties_ButtonClick);
            this.lstTable.Size = new System.Drawing.Size(538, 20);
            this.lstTable.TabIndex = 1;
            this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
            // 
            // lstMatchType
            // 
            this.lstMatchType.Location = new System.Drawing.Point(114, 128);
            this.lstMatchType.Name = "lstMatchType";
            this.lstMatchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMatchType.Properties.Items.AddRange(new object[] {
            "Keep all matches",
            "Keep first match",
            "Keep last match",
            "Keep unique matches",
            "Skip mapping"});
            this.lstMatchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMatchType.Size = new System.Drawing.Size(140, 20);
            this.lstMatchType.TabIndex = 9;
            // 
            // lblSearchMethod
            // 
            this.lblSearchMethod.Location = new System.Drawing.Point(10, 105);
            this.lblSearchMethod.Name = "lblSearchMethod";
            this.lblSearchMethod.Size = new System.Drawing.Size(76, 13);
            this.lblSearchMethod.TabIndex = 6;
            this.lblSearchMethod.Text = "Search method:";
            // 
            // lstSearchMethod
            // 
            this.lstSearchMethod.EditValue = "Starts with";
            this.lstSearchMethod.Location = new System.Drawing.Point(114, 102);
            this.lstSearchMethod.Name = "lstSearchMethod";
            this.lstSearchMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSearchMethod.Properties.DropDownRows = 15;
            this.lstSearchMethod.Properties.Items.AddRange(new object[] {
            "Starts with",
            "Is equal to",
            "Contains"});
            this.lstSearchMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSearchMethod.Size = new System.Drawing.Size(140, 20);
            this.lstSearchMethod.TabIndex = 7;
            this.lstSearchMethod.SelectedIndexChanged += new System.EventHandler(this.lstSearchMethod_SelectedIndexChanged);
            // 
            // lblMatchType
            // 
            this.lblMatchType.Location = new System.Drawing.Point(10, 131);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(71, 13);
            this.lblMatchType.TabIndex = 8;
            this.lblMatchType.Text = "If multiple hits:";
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
            toolTipItem5.Text = "Set dynamically at run time";
            superToolTip6.Items.Add(toolTipItem5);
            this.tipDbName.SuperTip = superToolTip6;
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
            this.lstDbType.Size = new System.Drawing.Size(538, 20);
            this.lstDbType.TabIndex = 1;
            this.lstDbType.SelectedIndexChanged += new System.EventHandler(this.lstDbType_SelectedIndexChanged);
            // 
            // chkLog
            // 
            this.chkLog.Location = new System.Drawing.Point(312, 162);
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
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(577, 160);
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
            this.txtUserName.Size = new System.Drawing.Size(538, 20);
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
            toolTipItem7.Text = "Refresh";
            superToolTip7.Items.Add(toolTipItem7);
            toolTipItem8.Text = "Allows to switch database dynamically";
            superToolTip8.Items.Add(toolTipItem8);
            this.lstDbName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip7, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip8, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDbName.Properties.DropDownRows = 15;
            this.lstDbName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDbName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDbName_Properties_ButtonClick);
            this.lstDbName.Size = new System.Drawing.Size(538, 20);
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
            this.horizontalLine1.Location = new System.Drawing.Point(0, 183);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(658, 10);
            this.horizontalLine1.TabIndex = 18;
            this.horizontalLine1.TabStop = false;
            // 
            // tabFieldMapping
            // 
            this.tabFieldMapping.Controls.Add(this.grpMapping);
            this.tabFieldMapping.Name = "tabFieldMapping";
            this.tabFieldMapping.Size = new System.Drawing.Size(658, 424);
            this.tabFieldMapping.Text = "Field Mapping";
            // 
            // grpMapping
            // 
            this.grpMapping.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpMapping.Appearance.Options.UseBackColor = true;
            this.grpMapping.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpMapping.Controls.Add(this.tipDigitsAfterDecimal);
            this.grpMapping.Controls.Add(this.lblDigitsAfterDecimal);
            this.grpMapping.Controls.Add(this.lstDigitsAfterDecimal);
            this.grpMapping.Controls.Add(this.tipClear);
            this.grpMapping.Controls.Add(this.tipOverwrite);
            this.grpMapping.Controls.Add(this.lstMapping);
            this.grpMapping.Controls.Add(this.chkOverwrite);
            this.grpMapping.Controls.Add(this.chkClearIfBlank);
            this.grpMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMapping.Enabled = false;
            this.grpMapping.Location = new System.Drawing.Point(0, 0);
            this.grpMapping.Name = "grpMapping";
            this.grpMapping.Size = new System.Drawing.Size(658, 424);
            this.grpMapping.TabIndex = 20;
            this.grpMapping.Text = "groupControl1";
            // 
            // tipDigitsAfterDecimal
            // 
            this.tipDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipDigitsAfterDecimal.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDigitsAfterDecimal.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDigitsAfterDecimal.Location = new System.Drawing.Point(7, 396);
            this.tipDigitsAfterDecimal.Name = "tipDigitsAfterDecimal";
            this.tipDigitsAfterDecimal.Properties.AllowFocused = false;
            this.tipDigitsAfterDecimal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDigitsAfterDecimal.Properties.Appearance.Options.UseBackColor = true;
            this.tipDigitsAfterDecimal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDigitsAfterDecimal.Size = new System.Drawing.Size(24, 24);
            toolTipItem9.Text = "This defines the precision of decimal fields.";
            superToolTip9.Items.Add(toolTipItem9);
            this.tipDigitsAfterDecimal.SuperTip = superToolTip9;
            this.tipDigitsAfterDecimal.TabIndex = 15;
            this.tipDigitsAfterDecimal.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblDigitsAfterDecimal
            // 
            this.lblDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDigitsAfterDecimal.Location = new System.Drawing.Point(36, 401);
            this.lblDigitsAfterDecimal.Name = "lblDigitsAfterDecimal";
            this.lblDigitsAfterDecimal.Size = new System.Drawing.Size(95, 13);
            this.lblDigitsAfterDecimal.TabIndex = 16;
            this.lblDigitsAfterDecimal.Text = "Digits after decimal:";
            // 
            // lstDigitsAfterDecimal
            // 
            this.lstDigitsAfterDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstDigitsAfterDecimal.Location = new System.Drawing.Point(145, 398);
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
            this.lstDigitsAfterDecimal.TabIndex = 17;
            // 
            // tipClear
            // 
            this.tipClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(7, 370);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "If no text is found, the selected field is cleared.";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipClear.SuperTip = superToolTip10;
            this.tipClear.TabIndex = 13;
            this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(7, 344);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip11.Items.Add(toolTipItem11);
            this.tipOverwrite.SuperTip = superToolTip11;
            this.tipOverwrite.TabIndex = 11;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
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
            this.lstMapping.Size = new System.Drawing.Size(646, 332);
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
            // chkOverwrite
            // 
            this.chkOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOverwrite.Location = new System.Drawing.Point(35, 346);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 12;
            // 
            // chkClearIfBlank
            // 
            this.chkClearIfBlank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkClearIfBlank.Location = new System.Drawing.Point(35, 372);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 14;
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 499);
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
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 499);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(508, 499);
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
            this.tipDescription.Location = new System.Drawing.Point(97, 10);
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
            this.txtDescription.Location = new System.Drawing.Point(127, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(545, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(419, 499);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ExtractRuleLookupDatabaseSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 534);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleLookupDatabaseSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Database Lookup - Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExtractRuleLookupDatabaseSetupDialog_FormClosed);
            this.Load += new System.EventHandler(this.ExtractRuleLookupDatabaseSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.tipNormalizeFuzzy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNormalizeFuzzy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinimumConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHideDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).EndInit();
            this.tabFieldMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMapping)).EndInit();
            this.grpMapping.ResumeLayout(false);
            this.grpMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDigitsAfterDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDigitsAfterDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabDatabase;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblExtra;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.TextEdit txtServer;
        private DevExpress.XtraEditors.TextEdit txtExtra;
        private DevExpress.XtraEditors.GroupControl grpTableAndFields;
        private DevExpress.XtraEditors.CheckEdit chkHideDecimals;
        private DevExpress.XtraEditors.ComboBoxEdit lstSearchMethod;
        private DevExpress.XtraEditors.LabelControl lblSearchMethod;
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
        private EvlaNia.Controls.HorizontalLine horizontalLine1;
        private DevExpress.XtraTab.XtraTabPage tabFieldMapping;
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMetaServer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDatabase;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstDbField;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuCopyDb;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeLasso;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypePage;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeTop;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeBottom;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopRight;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomRight;
        private DevExpress.XtraBars.BarCheckItem btnSelectionTypeAuto;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.CheckEdit chkOverwrite;
        private DevExpress.XtraEditors.CheckEdit chkClearIfBlank;
        private DevExpress.XtraEditors.PictureEdit tipOverwrite;
        private DevExpress.XtraEditors.PictureEdit tipClear;
        private DevExpress.XtraEditors.ComboBoxEdit lstMatchType;
        private DevExpress.XtraEditors.LabelControl lblMatchType;
        private EvlaNia.Controls.Formula txtValue;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.GroupControl grpMapping;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.PictureEdit tipDigitsAfterDecimal;
        private DevExpress.XtraEditors.LabelControl lblDigitsAfterDecimal;
        private DevExpress.XtraEditors.ComboBoxEdit lstDigitsAfterDecimal;
        private DevExpress.XtraEditors.PictureEdit tipHideDecimals;
        private DevExpress.XtraEditors.GroupControl panelFuzzyConfidence;
        private DevExpress.XtraEditors.PictureEdit tipMinimumConfidence;
        private DevExpress.XtraEditors.LabelControl lblMinimumConfidence;
        private DevExpress.XtraEditors.SpinEdit txtMinimumConfidence;
        private DevExpress.XtraEditors.LabelControl lblMinimumConfidence2;
        private DevExpress.XtraEditors.PictureEdit tipNormalizeFuzzy;
        private DevExpress.XtraEditors.CheckEdit chkNormalizeFuzzy;
    }
}
