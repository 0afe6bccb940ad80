namespace EvlaNia.Actions.Extract.Find.LineWithMask
{
    partial class ExtractRuleFindLineWithMaskSetupDialog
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
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleFindLineWithMaskSetupDialog));
            this.lblSourceField = new DevExpress.XtraEditors.LabelControl();
            this.chkDeleteDuplicates = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.lstSourceField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstMatchType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMatchType = new DevExpress.XtraEditors.LabelControl();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.tipAcceptFromDB = new DevExpress.XtraEditors.PictureEdit();
            this.btnDBSetup = new DevExpress.XtraEditors.SimpleButton();
            this.chkAcceptFromDB = new DevExpress.XtraEditors.CheckEdit();
            this.splitWords = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstAcceptWords = new EvlaNia.Controls.StringList();
            this.lstRejectWords = new EvlaNia.Controls.StringList();
            this.lblWords = new DevExpress.XtraEditors.LabelControl();
            this.txtRejectLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblRejectLength = new DevExpress.XtraEditors.LabelControl();
            this.lblRejecMask = new DevExpress.XtraEditors.LabelControl();
            this.txtRejectMask = new EvlaNia.Controls.Formula();
            this.txtAcceptLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblAcceptLength = new DevExpress.XtraEditors.LabelControl();
            this.lblAcceptMask = new DevExpress.XtraEditors.LabelControl();
            this.txtAcceptMask = new EvlaNia.Controls.Formula();
            this.lblMasks = new DevExpress.XtraEditors.LabelControl();
            this.lblSelectLines = new DevExpress.XtraEditors.LabelControl();
            this.lstSelectLines = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipSelectLines = new DevExpress.XtraEditors.PictureEdit();
            this.tipCustomSelection = new DevExpress.XtraEditors.PictureEdit();
            this.lblCustomSelection = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomSelection = new DevExpress.XtraEditors.TextEdit();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.tipWord = new DevExpress.XtraEditors.PictureEdit();
            this.tipMask = new DevExpress.XtraEditors.PictureEdit();
            this.tipValue = new DevExpress.XtraEditors.PictureEdit();
            this.tipWholeWord = new DevExpress.XtraEditors.PictureEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords)).BeginInit();
            this.splitWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSelectLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSourceField
            // 
            this.lblSourceField.Location = new System.Drawing.Point(12, 67);
            this.lblSourceField.Name = "lblSourceField";
            this.lblSourceField.Size = new System.Drawing.Size(60, 13);
            this.lblSourceField.TabIndex = 5;
            this.lblSourceField.Text = "Source field:";
            // 
            // chkDeleteDuplicates
            // 
            this.chkDeleteDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDeleteDuplicates.Location = new System.Drawing.Point(169, 470);
            this.chkDeleteDuplicates.Name = "chkDeleteDuplicates";
            this.chkDeleteDuplicates.Properties.Caption = "Delete duplicates";
            this.chkDeleteDuplicates.Size = new System.Drawing.Size(110, 19);
            this.chkDeleteDuplicates.TabIndex = 40;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 502);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 44;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(408, 502);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 43;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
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
            this.barDockControlTop.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 537);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 537);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(584, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 537);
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
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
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
            this.btnSettings.Location = new System.Drawing.Point(12, 502);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 41;
            this.btnSettings.Text = "Settings";
            // 
            // lstSourceField
            // 
            this.lstSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSourceField.Location = new System.Drawing.Point(170, 64);
            this.lstSourceField.Name = "lstSourceField";
            this.lstSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSourceField.Properties.DropDownRows = 15;
            this.lstSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSourceField.Size = new System.Drawing.Size(402, 20);
            this.lstSourceField.TabIndex = 6;
            this.lstSourceField.SelectedIndexChanged += new System.EventHandler(this.lstSourceField_SelectedIndexChanged);
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(170, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(402, 20);
            this.lstField.TabIndex = 4;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(140, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem2);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(170, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(402, 20);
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
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(12, 41);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 3;
            this.lblField.Text = "Field:";
            // 
            // lstMatchType
            // 
            this.lstMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstMatchType.Location = new System.Drawing.Point(170, 366);
            this.lstMatchType.Name = "lstMatchType";
            this.lstMatchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMatchType.Properties.Items.AddRange(new object[] {
            "Keep all matches",
            "Keep first match",
            "Keep last match"});
            this.lstMatchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMatchType.Size = new System.Drawing.Size(150, 20);
            this.lstMatchType.TabIndex = 28;
            // 
            // lblMatchType
            // 
            this.lblMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMatchType.Location = new System.Drawing.Point(12, 369);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(30, 13);
            this.lblMatchType.TabIndex = 26;
            this.lblMatchType.Text = "Value:";
            // 
            // tipClear
            // 
            this.tipClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(140, 442);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "If no text is found, the selected field is cleared.";
            superToolTip2.Items.Add(toolTipItem3);
            this.tipClear.SuperTip = superToolTip2;
            this.tipClear.TabIndex = 38;
            this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(140, 416);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip3.Items.Add(toolTipItem7);
            this.tipOverwrite.SuperTip = superToolTip3;
            this.tipOverwrite.TabIndex = 36;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkClearIfBlank
            // 
            this.chkClearIfBlank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkClearIfBlank.Location = new System.Drawing.Point(169, 444);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 39;
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOverwrite.Enabled = false;
            this.chkOverwrite.Location = new System.Drawing.Point(169, 418);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 37;
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Location = new System.Drawing.Point(169, 116);
            this.chkCaseSensitive.MenuManager = this.barManagerPopupMenu;
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Properties.Caption = "Match case";
            this.chkCaseSensitive.Size = new System.Drawing.Size(130, 19);
            this.chkCaseSensitive.TabIndex = 9;
            // 
            // chkWholeWord
            // 
            this.chkWholeWord.Location = new System.Drawing.Point(169, 90);
            this.chkWholeWord.MenuManager = this.barManagerPopupMenu;
            this.chkWholeWord.Name = "chkWholeWord";
            this.chkWholeWord.Properties.Caption = "Match whole word";
            this.chkWholeWord.Size = new System.Drawing.Size(130, 19);
            this.chkWholeWord.TabIndex = 8;
            // 
            // tipAcceptFromDB
            // 
            this.tipAcceptFromDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipAcceptFromDB.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipAcceptFromDB.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipAcceptFromDB.Location = new System.Drawing.Point(140, 338);
            this.tipAcceptFromDB.Name = "tipAcceptFromDB";
            this.tipAcceptFromDB.Properties.AllowFocused = false;
            this.tipAcceptFromDB.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAcceptFromDB.Properties.Appearance.Options.UseBackColor = true;
            this.tipAcceptFromDB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAcceptFromDB.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "This option allows to maintain an external list of \"Accept Words\". Press \"Setup\" to select the database, table and column containing the Accept words.";
            superToolTip4.Items.Add(toolTipItem8);
            this.tipAcceptFromDB.SuperTip = superToolTip4;
            this.tipAcceptFromDB.TabIndex = 23;
            this.tipAcceptFromDB.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnDBSetup
            // 
            this.btnDBSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDBSetup.Enabled = false;
            this.btnDBSetup.Location = new System.Drawing.Point(378, 338);
            this.btnDBSetup.Name = "btnDBSetup";
            this.btnDBSetup.Size = new System.Drawing.Size(75, 23);
            this.btnDBSetup.TabIndex = 25;
            this.btnDBSetup.Text = "Setup";
            this.btnDBSetup.Click += new System.EventHandler(this.btnDBSetup_Click);
            // 
            // chkAcceptFromDB
            // 
            this.chkAcceptFromDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAcceptFromDB.Location = new System.Drawing.Point(169, 340);
            this.chkAcceptFromDB.Name = "chkAcceptFromDB";
            this.chkAcceptFromDB.Properties.Caption = "Accept words from database";
            this.chkAcceptFromDB.Size = new System.Drawing.Size(161, 19);
            this.chkAcceptFromDB.TabIndex = 24;
            this.chkAcceptFromDB.CheckedChanged += new System.EventHandler(this.chkAcceptFromDB_CheckedChanged);
            // 
            // splitWords
            // 
            this.splitWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitWords.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitWords.Location = new System.Drawing.Point(170, 246);
            this.splitWords.Name = "splitWords";
            this.splitWords.Panel1.Controls.Add(this.lstAcceptWords);
            this.splitWords.Panel1.Text = "Panel1";
            this.splitWords.Panel2.Controls.Add(this.lstRejectWords);
            this.splitWords.Panel2.Text = "Panel2";
            this.splitWords.Size = new System.Drawing.Size(402, 88);
            this.splitWords.SplitterPosition = 196;
            this.splitWords.TabIndex = 22;
            this.splitWords.Text = "splitWords";
            // 
            // lstAcceptWords
            // 
            this.lstAcceptWords.AllowEmptyString = false;
            this.lstAcceptWords.Caption = "Accept";
            this.lstAcceptWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAcceptWords.Location = new System.Drawing.Point(0, 0);
            this.lstAcceptWords.Name = "lstAcceptWords";
            this.lstAcceptWords.ShowColumns = true;
            this.lstAcceptWords.Size = new System.Drawing.Size(196, 88);
            this.lstAcceptWords.TabIndex = 0;
            // 
            // lstRejectWords
            // 
            this.lstRejectWords.AllowEmptyString = false;
            this.lstRejectWords.Caption = "Reject";
            this.lstRejectWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRejectWords.Location = new System.Drawing.Point(0, 0);
            this.lstRejectWords.Name = "lstRejectWords";
            this.lstRejectWords.ShowColumns = true;
            this.lstRejectWords.Size = new System.Drawing.Size(194, 88);
            this.lstRejectWords.TabIndex = 0;
            // 
            // lblWords
            // 
            this.lblWords.Location = new System.Drawing.Point(12, 249);
            this.lblWords.Name = "lblWords";
            this.lblWords.Size = new System.Drawing.Size(35, 13);
            this.lblWords.TabIndex = 21;
            this.lblWords.Text = "Words:";
            // 
            // txtRejectLength
            // 
            this.txtRejectLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRejectLength.Location = new System.Drawing.Point(170, 220);
            this.txtRejectLength.Name = "txtRejectLength";
            this.txtRejectLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtRejectLength.Properties.Mask.EditMask = "##0";
            this.txtRejectLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtRejectLength.Size = new System.Drawing.Size(75, 20);
            this.txtRejectLength.TabIndex = 20;
            // 
            // lblRejectLength
            // 
            this.lblRejectLength.Location = new System.Drawing.Point(70, 223);
            this.lblRejectLength.Name = "lblRejectLength";
            this.lblRejectLength.Size = new System.Drawing.Size(77, 13);
            this.lblRejectLength.TabIndex = 19;
            this.lblRejectLength.Text = "Minimum length:";
            // 
            // lblRejecMask
            // 
            this.lblRejecMask.Location = new System.Drawing.Point(70, 197);
            this.lblRejecMask.Name = "lblRejecMask";
            this.lblRejecMask.Size = new System.Drawing.Size(35, 13);
            this.lblRejecMask.TabIndex = 17;
            this.lblRejecMask.Text = "Reject:";
            // 
            // txtRejectMask
            // 
            this.txtRejectMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRejectMask.Evaluator = null;
            this.txtRejectMask.HasSetup = true;
            this.txtRejectMask.Location = new System.Drawing.Point(170, 194);
            this.txtRejectMask.Manager = this.barManagerPopupMenu;
            this.txtRejectMask.Name = "txtRejectMask";
            this.txtRejectMask.Preview = false;
            this.txtRejectMask.PreviewPrefix = "";
            this.txtRejectMask.Size = new System.Drawing.Size(402, 20);
            this.txtRejectMask.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtRejectMask.TabIndex = 18;
            this.txtRejectMask.Value = new string[0];
            this.txtRejectMask.EditValueChanged += new System.EventHandler(this.txtRejectMask_EditValueChanged);
            // 
            // txtAcceptLength
            // 
            this.txtAcceptLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAcceptLength.Location = new System.Drawing.Point(170, 168);
            this.txtAcceptLength.Name = "txtAcceptLength";
            this.txtAcceptLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAcceptLength.Properties.Mask.EditMask = "##0";
            this.txtAcceptLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAcceptLength.Size = new System.Drawing.Size(75, 20);
            this.txtAcceptLength.TabIndex = 16;
            // 
            // lblAcceptLength
            // 
            this.lblAcceptLength.Location = new System.Drawing.Point(70, 171);
            this.lblAcceptLength.Name = "lblAcceptLength";
            this.lblAcceptLength.Size = new System.Drawing.Size(77, 13);
            this.lblAcceptLength.TabIndex = 14;
            this.lblAcceptLength.Text = "Minimum length:";
            // 
            // lblAcceptMask
            // 
            this.lblAcceptMask.Location = new System.Drawing.Point(70, 145);
            this.lblAcceptMask.Name = "lblAcceptMask";
            this.lblAcceptMask.Size = new System.Drawing.Size(37, 13);
            this.lblAcceptMask.TabIndex = 12;
            this.lblAcceptMask.Text = "Accept:";
            // 
            // txtAcceptMask
            // 
            this.txtAcceptMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcceptMask.Evaluator = null;
            this.txtAcceptMask.HasSetup = true;
            this.txtAcceptMask.Location = new System.Drawing.Point(170, 142);
            this.txtAcceptMask.Manager = this.barManagerPopupMenu;
            this.txtAcceptMask.Name = "txtAcceptMask";
            this.txtAcceptMask.Preview = false;
            this.txtAcceptMask.PreviewPrefix = "";
            this.txtAcceptMask.Size = new System.Drawing.Size(402, 20);
            this.txtAcceptMask.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtAcceptMask.TabIndex = 13;
            this.txtAcceptMask.Value = new string[0];
            this.txtAcceptMask.EditValueChanged += new System.EventHandler(this.txtAcceptMask_EditValueChanged);
            // 
            // lblMasks
            // 
            this.lblMasks.Location = new System.Drawing.Point(12, 145);
            this.lblMasks.Name = "lblMasks";
            this.lblMasks.Size = new System.Drawing.Size(28, 13);
            this.lblMasks.TabIndex = 10;
            this.lblMasks.Text = "Mask:";
            // 
            // lblSelectLines
            // 
            this.lblSelectLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectLines.Location = new System.Drawing.Point(12, 395);
            this.lblSelectLines.Name = "lblSelectLines";
            this.lblSelectLines.Size = new System.Drawing.Size(33, 13);
            this.lblSelectLines.TabIndex = 29;
            this.lblSelectLines.Text = "Select:";
            // 
            // lstSelectLines
            // 
            this.lstSelectLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstSelectLines.Location = new System.Drawing.Point(170, 392);
            this.lstSelectLines.Name = "lstSelectLines";
            this.lstSelectLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSelectLines.Properties.Items.AddRange(new object[] {
            "Match",
            "Line below match",
            "Match and line below",
            "Custom selection"});
            this.lstSelectLines.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSelectLines.Size = new System.Drawing.Size(150, 20);
            this.lstSelectLines.TabIndex = 31;
            this.lstSelectLines.SelectedIndexChanged += new System.EventHandler(this.lstSelectLines_SelectedIndexChanged);
            // 
            // tipSelectLines
            // 
            this.tipSelectLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipSelectLines.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSelectLines.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipSelectLines.Location = new System.Drawing.Point(140, 390);
            this.tipSelectLines.Name = "tipSelectLines";
            this.tipSelectLines.Properties.AllowFocused = false;
            this.tipSelectLines.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSelectLines.Properties.Appearance.Options.UseBackColor = true;
            this.tipSelectLines.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSelectLines.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem1.Text = "Specify what line(s) must be selected after a match is found.";
            toolTipItem6.ImageOptions.Image = global::EvlaNia.Properties.Resources.SelectLines;
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip5.Items.Add(toolTipTitleItem1);
            superToolTip5.Items.Add(toolTipItem6);
            this.tipSelectLines.SuperTip = superToolTip5;
            this.tipSelectLines.TabIndex = 30;
            this.tipSelectLines.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipCustomSelection
            // 
            this.tipCustomSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipCustomSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCustomSelection.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCustomSelection.Location = new System.Drawing.Point(420, 390);
            this.tipCustomSelection.Name = "tipCustomSelection";
            this.tipCustomSelection.Properties.AllowFocused = false;
            this.tipCustomSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCustomSelection.Properties.Appearance.Options.UseBackColor = true;
            this.tipCustomSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCustomSelection.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
            superToolTip6.Items.Add(toolTipItem5);
            this.tipCustomSelection.SuperTip = superToolTip6;
            this.tipCustomSelection.TabIndex = 33;
            this.tipCustomSelection.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblCustomSelection
            // 
            this.lblCustomSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustomSelection.Location = new System.Drawing.Point(326, 395);
            this.lblCustomSelection.Name = "lblCustomSelection";
            this.lblCustomSelection.Size = new System.Drawing.Size(85, 13);
            this.lblCustomSelection.TabIndex = 32;
            this.lblCustomSelection.Text = "Custom selection:";
            // 
            // txtCustomSelection
            // 
            this.txtCustomSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomSelection.Location = new System.Drawing.Point(453, 392);
            this.txtCustomSelection.Name = "txtCustomSelection";
            this.txtCustomSelection.Size = new System.Drawing.Size(119, 20);
            this.txtCustomSelection.TabIndex = 34;
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResult.Location = new System.Drawing.Point(12, 421);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(34, 13);
            this.lblResult.TabIndex = 35;
            this.lblResult.Text = "Result:";
            // 
            // tipWord
            // 
            this.tipWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipWord.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipWord.Location = new System.Drawing.Point(140, 244);
            this.tipWord.Name = "tipWord";
            this.tipWord.Properties.AllowFocused = false;
            this.tipWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipWord.Size = new System.Drawing.Size(24, 24);
            toolTipItem9.Text = "First, all lines containing any of the Reject words will be removed from the result.\r\nNext, from the remaining lines, only lines containing any of the accept words will be kept.";
            superToolTip7.Items.Add(toolTipItem9);
            this.tipWord.SuperTip = superToolTip7;
            this.tipWord.TabIndex = 22;
            this.tipWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMask
            // 
            this.tipMask.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMask.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMask.Location = new System.Drawing.Point(45, 140);
            this.tipMask.Name = "tipMask";
            this.tipMask.Properties.AllowFocused = false;
            this.tipMask.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMask.Properties.Appearance.Options.UseBackColor = true;
            this.tipMask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMask.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip8.Items.Add(toolTipItem4);
            this.tipMask.SuperTip = superToolTip8;
            this.tipMask.TabIndex = 11;
            this.tipMask.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipValue
            // 
            this.tipValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipValue.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipValue.Location = new System.Drawing.Point(140, 364);
            this.tipValue.Name = "tipValue";
            this.tipValue.Properties.AllowFocused = false;
            this.tipValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipValue.Properties.Appearance.Options.UseBackColor = true;
            this.tipValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipValue.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "Select Keep all matches if you want to keep all lines containing the set mask and/or words.\r\nSelect Keep first to only keep the first match.\r\nSelect Keep last to only keep the last match.";
            superToolTip9.Items.Add(toolTipItem10);
            this.tipValue.SuperTip = superToolTip9;
            this.tipValue.TabIndex = 27;
            this.tipValue.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipWholeWord
            // 
            this.tipWholeWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipWholeWord.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipWholeWord.Location = new System.Drawing.Point(140, 88);
            this.tipWholeWord.Name = "tipWholeWord";
            this.tipWholeWord.Properties.AllowFocused = false;
            this.tipWholeWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipWholeWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipWholeWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipWholeWord.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip10.Items.Add(toolTipItem1);
            this.tipWholeWord.SuperTip = superToolTip10;
            this.tipWholeWord.TabIndex = 7;
            this.tipWholeWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(319, 502);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 42;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ExtractRuleFindLineWithMaskSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 537);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tipWholeWord);
            this.Controls.Add(this.tipValue);
            this.Controls.Add(this.tipWord);
            this.Controls.Add(this.tipMask);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.txtCustomSelection);
            this.Controls.Add(this.tipCustomSelection);
            this.Controls.Add(this.lblCustomSelection);
            this.Controls.Add(this.tipSelectLines);
            this.Controls.Add(this.lstSelectLines);
            this.Controls.Add(this.lblSelectLines);
            this.Controls.Add(this.chkCaseSensitive);
            this.Controls.Add(this.chkWholeWord);
            this.Controls.Add(this.tipAcceptFromDB);
            this.Controls.Add(this.btnDBSetup);
            this.Controls.Add(this.chkAcceptFromDB);
            this.Controls.Add(this.splitWords);
            this.Controls.Add(this.lblWords);
            this.Controls.Add(this.txtRejectLength);
            this.Controls.Add(this.lblRejectLength);
            this.Controls.Add(this.lblRejecMask);
            this.Controls.Add(this.txtRejectMask);
            this.Controls.Add(this.txtAcceptLength);
            this.Controls.Add(this.lblAcceptLength);
            this.Controls.Add(this.lblAcceptMask);
            this.Controls.Add(this.txtAcceptMask);
            this.Controls.Add(this.lblMasks);
            this.Controls.Add(this.tipClear);
            this.Controls.Add(this.tipOverwrite);
            this.Controls.Add(this.chkClearIfBlank);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.lstMatchType);
            this.Controls.Add(this.lblMatchType);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.lstSourceField);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkDeleteDuplicates);
            this.Controls.Add(this.lblSourceField);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleFindLineWithMaskSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Line with Mask / Words - Setup";
            this.Load += new System.EventHandler(this.ExtractRuleFindWordWithMaskSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords)).EndInit();
            this.splitWords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSelectLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblSourceField;
        private DevExpress.XtraEditors.CheckEdit chkDeleteDuplicates;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.ComboBoxEdit lstSourceField;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.ComboBoxEdit lstMatchType;
        private DevExpress.XtraEditors.LabelControl lblMatchType;
        private DevExpress.XtraEditors.PictureEdit tipClear;
        private DevExpress.XtraEditors.PictureEdit tipOverwrite;
        private DevExpress.XtraEditors.CheckEdit chkClearIfBlank;
        private DevExpress.XtraEditors.CheckEdit chkOverwrite;
        private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
        private DevExpress.XtraEditors.CheckEdit chkWholeWord;
        private DevExpress.XtraEditors.PictureEdit tipAcceptFromDB;
        private DevExpress.XtraEditors.SimpleButton btnDBSetup;
        private DevExpress.XtraEditors.CheckEdit chkAcceptFromDB;
        private DevExpress.XtraEditors.SplitContainerControl splitWords;
        private EvlaNia.Controls.StringList lstAcceptWords;
        private EvlaNia.Controls.StringList lstRejectWords;
        private DevExpress.XtraEditors.LabelControl lblWords;
        private DevExpress.XtraEditors.SpinEdit txtRejectLength;
        private DevExpress.XtraEditors.LabelControl lblRejectLength;
        private DevExpress.XtraEditors.LabelControl lblRejecMask;
        private EvlaNia.Controls.Formula txtRejectMask;
        private DevExpress.XtraEditors.SpinEdit txtAcceptLength;
        private DevExpress.XtraEditors.LabelControl lblAcceptLength;
        private DevExpress.XtraEditors.LabelControl lblAcceptMask;
        private EvlaNia.Controls.Formula txtAcceptMask;
        private DevExpress.XtraEditors.LabelControl lblMasks;
        private DevExpress.XtraEditors.LabelControl lblSelectLines;
        private DevExpress.XtraEditors.ComboBoxEdit lstSelectLines;
        private DevExpress.XtraEditors.PictureEdit tipSelectLines;
        private DevExpress.XtraEditors.TextEdit txtCustomSelection;
        private DevExpress.XtraEditors.PictureEdit tipCustomSelection;
        private DevExpress.XtraEditors.LabelControl lblCustomSelection;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.PictureEdit tipWord;
        private DevExpress.XtraEditors.PictureEdit tipMask;
        private DevExpress.XtraEditors.PictureEdit tipValue;
        private DevExpress.XtraEditors.PictureEdit tipWholeWord;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
