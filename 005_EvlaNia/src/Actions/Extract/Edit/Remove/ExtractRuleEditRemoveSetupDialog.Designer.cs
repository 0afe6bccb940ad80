namespace EvlaNia.Actions.Extract.Edit.Remove
{
    partial class ExtractRuleEditRemoveSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.CheckEdit chkRemoveSpacesAfter;
        private DevExpress.XtraEditors.CheckEdit chkRemoveSpacesBetween;
        private DevExpress.XtraEditors.CheckEdit chkRemoveSpacesBefore;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.LabelControl lblRemoveSpaces;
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
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.TextEdit txtKeepChar;
        private DevExpress.XtraEditors.CheckEdit chkKeepCharacters;
        private DevExpress.XtraEditors.CheckEdit chkRemoveAllTabs;
        private DevExpress.XtraEditors.CheckEdit chkRemoveTabsAfter;
        private DevExpress.XtraEditors.CheckEdit chkRemoveTabsBetween;
        private DevExpress.XtraEditors.CheckEdit chkRemoveTabsBefore;
        private DevExpress.XtraEditors.LabelControl lblRemoveTabs;
        private DevExpress.XtraEditors.CheckEdit chkRemoveAllSpaces;
        private DevExpress.XtraEditors.CheckEdit chkRemoveLineSeparators;
        private DevExpress.XtraEditors.CheckEdit chkRemoveBlankLines;
        private DevExpress.XtraEditors.CheckEdit chkRemoveSpacesEnd;
        private DevExpress.XtraEditors.CheckEdit chkRemoveSpacesBegin;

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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.chkRemoveSpacesAfter = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveSpacesBetween = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveSpacesBefore = new DevExpress.XtraEditors.CheckEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.lblRemoveSpaces = new DevExpress.XtraEditors.LabelControl();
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
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.chkRemoveLineSeparators = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveBlankLines = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveAllSpaces = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveAllTabs = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveTabsAfter = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveTabsBetween = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveTabsBefore = new DevExpress.XtraEditors.CheckEdit();
            this.lblRemoveTabs = new DevExpress.XtraEditors.LabelControl();
            this.chkKeepCharacters = new DevExpress.XtraEditors.CheckEdit();
            this.txtKeepChar = new DevExpress.XtraEditors.TextEdit();
            this.chkRemoveSpacesEnd = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveSpacesBegin = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBetween.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBefore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveLineSeparators.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveBlankLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveAllSpaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveAllTabs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveTabsAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveTabsBetween.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveTabsBefore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepCharacters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeepChar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBegin.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // chkRemoveSpacesAfter
            //
            this.chkRemoveSpacesAfter.Location = new System.Drawing.Point(356, 147);
            this.chkRemoveSpacesAfter.Name = "chkRemoveSpacesAfter";
            this.chkRemoveSpacesAfter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveSpacesAfter.Properties.Caption = "Following a digit";
            this.chkRemoveSpacesAfter.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveSpacesAfter.TabIndex = 14;
            //
            // chkRemoveSpacesBetween
            //
            this.chkRemoveSpacesBetween.Location = new System.Drawing.Point(356, 121);
            this.chkRemoveSpacesBetween.Name = "chkRemoveSpacesBetween";
            this.chkRemoveSpacesBetween.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveSpacesBetween.Properties.Caption = "Between digits";
            this.chkRemoveSpacesBetween.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveSpacesBetween.TabIndex = 13;
            //
            // chkRemoveSpacesBefore
            //
            this.chkRemoveSpacesBefore.Location = new System.Drawing.Point(356, 95);
            this.chkRemoveSpacesBefore.Name = "chkRemoveSpacesBefore";
            this.chkRemoveSpacesBefore.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveSpacesBefore.Properties.Caption = "Preceding a digit";
            this.chkRemoveSpacesBefore.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveSpacesBefore.TabIndex = 12;
            //
            // toolTipControllerPopupMenu
            //
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            //
            // lblRemoveSpaces
            //
            this.lblRemoveSpaces.Location = new System.Drawing.Point(259, 98);
            this.lblRemoveSpaces.Name = "lblRemoveSpaces";
            this.lblRemoveSpaces.Size = new System.Drawing.Size(79, 13);
            this.lblRemoveSpaces.TabIndex = 11;
            this.lblRemoveSpaces.Text = "Remove spaces:";
            //
            // btnSettings
            //
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 323);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 21;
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
            this.mnuPaste});
            this.barManagerPopupMenu.MaxItemId = 11;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(524, 0);
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 358);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(524, 0);
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 358);
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(524, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 358);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 323);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(348, 323);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // lstField
            //
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(110, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(402, 20);
            this.lstField.TabIndex = 4;
            //
            // tipDescription
            //
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(80, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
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
            this.txtDescription.Location = new System.Drawing.Point(110, 12);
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
            // btnHelp
            //
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(259, 323);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 22;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            //
            // chkRemoveLineSeparators
            //
            this.chkRemoveLineSeparators.Location = new System.Drawing.Point(109, 64);
            this.chkRemoveLineSeparators.Name = "chkRemoveLineSeparators";
            this.chkRemoveLineSeparators.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveLineSeparators.Properties.Caption = "Remove line separators";
            this.chkRemoveLineSeparators.Size = new System.Drawing.Size(146, 19);
            this.chkRemoveLineSeparators.TabIndex = 5;
            //
            // chkRemoveBlankLines
            //
            this.chkRemoveBlankLines.Location = new System.Drawing.Point(109, 289);
            this.chkRemoveBlankLines.Name = "chkRemoveBlankLines";
            this.chkRemoveBlankLines.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveBlankLines.Properties.Caption = "Remove empty lines";
            this.chkRemoveBlankLines.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveBlankLines.TabIndex = 20;
            //
            // chkRemoveAllSpaces
            //
            this.chkRemoveAllSpaces.Location = new System.Drawing.Point(356, 223);
            this.chkRemoveAllSpaces.Name = "chkRemoveAllSpaces";
            this.chkRemoveAllSpaces.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveAllSpaces.Properties.Caption = "All";
            this.chkRemoveAllSpaces.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveAllSpaces.TabIndex = 17;
            //
            // chkRemoveAllTabs
            //
            this.chkRemoveAllTabs.Location = new System.Drawing.Point(109, 173);
            this.chkRemoveAllTabs.Name = "chkRemoveAllTabs";
            this.chkRemoveAllTabs.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveAllTabs.Properties.Caption = "All";
            this.chkRemoveAllTabs.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveAllTabs.TabIndex = 10;
            //
            // chkRemoveTabsAfter
            //
            this.chkRemoveTabsAfter.Location = new System.Drawing.Point(109, 147);
            this.chkRemoveTabsAfter.Name = "chkRemoveTabsAfter";
            this.chkRemoveTabsAfter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveTabsAfter.Properties.Caption = "Following a digit";
            this.chkRemoveTabsAfter.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveTabsAfter.TabIndex = 9;
            //
            // chkRemoveTabsBetween
            //
            this.chkRemoveTabsBetween.Location = new System.Drawing.Point(109, 121);
            this.chkRemoveTabsBetween.Name = "chkRemoveTabsBetween";
            this.chkRemoveTabsBetween.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveTabsBetween.Properties.Caption = "Between digits";
            this.chkRemoveTabsBetween.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveTabsBetween.TabIndex = 8;
            //
            // chkRemoveTabsBefore
            //
            this.chkRemoveTabsBefore.Location = new System.Drawing.Point(109, 95);
            this.chkRemoveTabsBefore.Name = "chkRemoveTabsBefore";
            this.chkRemoveTabsBefore.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveTabsBefore.Properties.Caption = "Preceding a digit";
            this.chkRemoveTabsBefore.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveTabsBefore.TabIndex = 7;
            //
            // lblRemoveTabs
            //
            this.lblRemoveTabs.Location = new System.Drawing.Point(12, 98);
            this.lblRemoveTabs.Name = "lblRemoveTabs";
            this.lblRemoveTabs.Size = new System.Drawing.Size(67, 13);
            this.lblRemoveTabs.TabIndex = 6;
            this.lblRemoveTabs.Text = "Remove tabs:";
            //
            // chkKeepCharacters
            //
            this.chkKeepCharacters.Location = new System.Drawing.Point(109, 256);
            this.chkKeepCharacters.Name = "chkKeepCharacters";
            this.chkKeepCharacters.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkKeepCharacters.Properties.Caption = "Only keep characters";
            this.chkKeepCharacters.Size = new System.Drawing.Size(133, 19);
            this.chkKeepCharacters.TabIndex = 18;
            this.chkKeepCharacters.CheckedChanged += new System.EventHandler(this.chkKeepCharacters_CheckedChanged);
            //
            // txtKeepChar
            //
            this.txtKeepChar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeepChar.Enabled = false;
            this.txtKeepChar.Location = new System.Drawing.Point(259, 256);
            this.txtKeepChar.Name = "txtKeepChar";
            this.txtKeepChar.Size = new System.Drawing.Size(253, 20);
            this.txtKeepChar.TabIndex = 19;
            //
            // chkRemoveSpacesEnd
            //
            this.chkRemoveSpacesEnd.Location = new System.Drawing.Point(356, 199);
            this.chkRemoveSpacesEnd.Name = "chkRemoveSpacesEnd";
            this.chkRemoveSpacesEnd.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveSpacesEnd.Properties.Caption = "End of a line";
            this.chkRemoveSpacesEnd.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveSpacesEnd.TabIndex = 16;
            //
            // chkRemoveSpacesBegin
            //
            this.chkRemoveSpacesBegin.Location = new System.Drawing.Point(356, 173);
            this.chkRemoveSpacesBegin.Name = "chkRemoveSpacesBegin";
            this.chkRemoveSpacesBegin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkRemoveSpacesBegin.Properties.Caption = "Beginning of a line";
            this.chkRemoveSpacesBegin.Size = new System.Drawing.Size(116, 19);
            this.chkRemoveSpacesBegin.TabIndex = 15;
            //
            // ExtractRuleEditRemoveSetupDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 358);
            this.Controls.Add(this.chkRemoveSpacesEnd);
            this.Controls.Add(this.chkRemoveSpacesBegin);
            this.Controls.Add(this.txtKeepChar);
            this.Controls.Add(this.chkKeepCharacters);
            this.Controls.Add(this.chkRemoveAllTabs);
            this.Controls.Add(this.chkRemoveTabsAfter);
            this.Controls.Add(this.chkRemoveTabsBetween);
            this.Controls.Add(this.chkRemoveTabsBefore);
            this.Controls.Add(this.lblRemoveTabs);
            this.Controls.Add(this.chkRemoveAllSpaces);
            this.Controls.Add(this.chkRemoveLineSeparators);
            this.Controls.Add(this.chkRemoveBlankLines);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.chkRemoveSpacesAfter);
            this.Controls.Add(this.chkRemoveSpacesBetween);
            this.Controls.Add(this.chkRemoveSpacesBefore);
            this.Controls.Add(this.lblRemoveSpaces);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleEditRemoveSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove - Setup";
            this.Load += new System.EventHandler(this.ExtractRuleEditRemoveSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBetween.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBefore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveLineSeparators.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveBlankLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveAllSpaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveAllTabs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveTabsAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveTabsBetween.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveTabsBefore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepCharacters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeepChar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBegin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
