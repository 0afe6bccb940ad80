/*
 * Edits one ExtractRuleFindLineWithLineNumber in a DevExpress dialog. The constructor fills the
 * field lists and calls Display to copy the settings into the controls. btnOK_Click runs
 * CheckSettings and then Save, which writes the controls back into that same object. Change
 * handlers keep dependent controls in step: the source field follows the target field, and
 * Overwrite is enabled only when the two differ. The line selection box holds either typed line
 * numbers or a field reference, converted between label and tag form through the shared field
 * array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik.Extensions;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using MiroNor;

namespace EvlaNia.Actions.Extract.Find.LineWithLineNumber
{
    public class ExtractRuleFindLineWithLineNumberSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// The object passed in by the caller; it is changed only by Save when OK succeeds, and
        /// paste or copy never touch it directly.
        /// </summary>
        private readonly ExtractRuleFindLineWithLineNumber m_Settings;
        /// <summary>
        /// Kept for the label and tag conversions in Display, Save and CheckSettings.
        /// </summary>
        private readonly Field[] m_Fields;

        private void Display(ExtractRuleFindLineWithLineNumber settings)
        {
            txtDescription.Text = settings.Description;
            // The target field must be selected before the source field. The target's change
            // handler moves the source to the same index, and the next line then sets the source
            // to its saved value.
            lstField.SelectTypeId(settings.FieldId);
            lstSourceField.SelectTypeId(settings.SourceFieldId);
            chkCaseSensitive.Checked = settings.CaseSensitive;
            // The stored tag is shown as a field label, so a field reference appears in the same
            // form as the dropdown entries.
            this.lstLineSelection.Text = Field.TagToLabel(m_Fields, settings.LineSelection.Trim());
            chkOverwrite.Checked = settings.Overwrite;
            chkClearIfBlank.Checked = settings.ClearIfBlank;
            chkDeleteDuplicates.Checked = settings.DeleteDuplicates;
        }

        private void Save(ExtractRuleFindLineWithLineNumber settings)
        {
            settings.Description = txtDescription.Text.Trim();
            // An empty selection is stored as Guid.Empty rather than failing.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.SourceFieldId = ((Field)lstSourceField.SelectedItem)?.Id ?? Guid.Empty;
            settings.CaseSensitive = chkCaseSensitive.Checked;
            settings.LineSelection = Field.LabelToTag(m_Fields, this.lstLineSelection.Text.Trim());
            settings.Overwrite = chkOverwrite.Checked;
            settings.ClearIfBlank = chkClearIfBlank.Checked;
            settings.DeleteDuplicates = chkDeleteDuplicates.Checked;
        }
        
        public ExtractRuleFindLineWithLineNumberSetupDialog(RaltaVik.AppSettings appSettings, ExtractRuleFindLineWithLineNumber settings, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The form starts fully transparent.
            this.Opacity = 0;

            Text = ruleNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_Fields = fields;

            lstField.Properties.Items.AddRange(fields);
            lstSourceField.Properties.Items.AddRange(fields);
            string[] labels = fields.Select(field => field.FieldLabel).ToArray();
            // The line selection box lists the field labels, so a field can be chosen instead of
            // typing line numbers.
            foreach (ComboBoxEdit comboBoxEdit in new[] {lstLineSelection})
                comboBoxEdit.Properties.Items.AddRange(labels);
            Display(m_Settings);
        }

        private void ExtractRuleFindLineWithLineNumberSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, 750);
        }

        /// <summary>
        /// The target field index before the current change, or -1 when none is selected. It starts
        /// equal to an empty source selection, so the first target pick is copied to the source.
        /// </summary>
        private int m_LastSelectedIndex = -1;

        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The source follows the target only while it still matches the previous target.
            // Setting -1 first forces a change event even if the index would otherwise be the
            // same. For example, if both are at 2 and the target moves to 4, the source moves to
            // 4; if the source was at 3, it stays.
            if (m_LastSelectedIndex == lstSourceField.SelectedIndex)
            {
                lstSourceField.SelectedIndex = -1;
                lstSourceField.SelectedIndex = lstField.SelectedIndex;
            }
            m_LastSelectedIndex = lstField.SelectedIndex;
            SetOverwrite();
        }

        private void lstSourceField_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetOverwrite();
        }

        private void SetOverwrite()
        {
            // Overwrite is meaningful only when the result goes to a different field; with both
            // lists at index 2 it is disabled.
            chkOverwrite.Enabled = lstField.SelectedIndex != lstSourceField.SelectedIndex;
        }

        private void chkDeleteDuplicates_CheckedChanged(object sender, EventArgs e)
        {
            // Match case is enabled only while Delete duplicates is checked; the designer starts
            // it disabled.
            chkCaseSensitive.Enabled = chkDeleteDuplicates.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the dialog open when validation or saving throws, and the
            // exception message is shown instead.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        private void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                // Each check focuses the control at fault before throwing, so the user lands on it
                // after the message box.
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
            if (-1 == lstSourceField.SelectedIndex)
            {
                lstSourceField.Focus();
                throw new Exception("Please select the source field.");
            }
            // Focus is moved before both remaining checks, so either failure leaves the caret in
            // the line selection box.
            lstLineSelection.Focus();
            if (string.IsNullOrEmpty(this.lstLineSelection.Text.Trim()))
            {
                throw new Exception("Please provide the number(s) of the line(s) to be selected.");
            }
            // A value that converts to a tag starting with "{" is a field reference and skips
            // numeric validation. Typed text such as "1, 3, 5-12" goes to NumberList.Validate, and
            // anything it throws is reported by btnOK_Click.
            if (!Field.LabelToTag(m_Fields, this.lstLineSelection.Text.Trim()).StartsWith("{"))
                RaltaVik.NumberList.Validate(this.lstLineSelection.Text.Trim());
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard yields an object of this settings type.
            mnuPaste.Enabled = null != RaltaVik.Extensions.ClipBoard.FromClipboard<ExtractRuleFindLineWithLineNumber>();
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saving into a deep copy puts the current, unsaved control values on the clipboard
            // without altering m_Settings.
            var settings = m_Settings.DeepCopy<ExtractRuleFindLineWithLineNumber>();
            try
            {
                Save(settings);
                RaltaVik.Extensions.ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, @"Unable to copy to clipboard.", Text);
            }
        }
      
        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleFindLineWithLineNumber settings = RaltaVik.Extensions.ClipBoard.FromClipboard<ExtractRuleFindLineWithLineNumber>();
            if (null != settings)
                Display(settings);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/extract/120-200");
        }

        private void lstLineNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        private static void ToTag(object sender)
        {
            // Choosing a field label such as Name sets the text to "{ Field, Name }". Text that is
            // already in that wrapped form is left as it is, so it is not wrapped twice.
            var text = "{ Field, " + ((ComboBoxEdit)sender).SelectedItem + " }";
            if(!text.StartsWith("{ Field, { Field, "))
                ((ComboBoxEdit)sender).Text = text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the event handlers, so they already fire during the
        /// constructor's Display call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tipLineSelection = new DevExpress.XtraEditors.PictureEdit();
            this.lblLineSelection = new DevExpress.XtraEditors.LabelControl();
            this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstSourceField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.chkDeleteDuplicates = new DevExpress.XtraEditors.CheckEdit();
            this.lblSourceField = new DevExpress.XtraEditors.LabelControl();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lstLineSelection = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLineSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLineSelection.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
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
            this.barManagerPopupMenu.MaxItemId = 2;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(432, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 261);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(432, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 261);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(432, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 261);
            // 
            // tipLineSelection
            // 
            this.tipLineSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipLineSelection.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipLineSelection.Location = new System.Drawing.Point(137, 88);
            this.tipLineSelection.Name = "tipLineSelection";
            this.tipLineSelection.Properties.AllowFocused = false;
            this.tipLineSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLineSelection.Properties.Appearance.Options.UseBackColor = true;
            this.tipLineSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLineSelection.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Type line numbers or ranges separated by commas.\r\nNegative numbers identify lines starting from the end.\r\nFor example, type 1, 3, 5-12, -7, -4--1";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipLineSelection.SuperTip = superToolTip1;
            this.tipLineSelection.TabIndex = 8;
            this.tipLineSelection.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblLineSelection
            // 
            this.lblLineSelection.Location = new System.Drawing.Point(12, 93);
            this.lblLineSelection.Name = "lblLineSelection";
            this.lblLineSelection.Size = new System.Drawing.Size(75, 13);
            this.lblLineSelection.TabIndex = 7;
            this.lblLineSelection.Text = "Line number(s):";
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Enabled = false;
            this.chkCaseSensitive.Location = new System.Drawing.Point(186, 194);
            this.chkCaseSensitive.MenuManager = this.barManagerPopupMenu;
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Properties.Caption = "Match case";
            this.chkCaseSensitive.Size = new System.Drawing.Size(130, 19);
            this.chkCaseSensitive.TabIndex = 16;
            // 
            // tipClear
            // 
            this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(137, 140);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "If no line is found, the selected field is cleared.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipClear.SuperTip = superToolTip2;
            this.tipClear.TabIndex = 13;
            this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(137, 114);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipOverwrite.SuperTip = superToolTip3;
            this.tipOverwrite.TabIndex = 11;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkClearIfBlank
            // 
            this.chkClearIfBlank.Location = new System.Drawing.Point(166, 142);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 14;
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Enabled = false;
            this.chkOverwrite.Location = new System.Drawing.Point(166, 116);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 12;
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(167, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(253, 20);
            this.lstField.TabIndex = 4;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(137, 10);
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
            this.txtDescription.Location = new System.Drawing.Point(167, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(253, 20);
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
            // lstSourceField
            // 
            this.lstSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSourceField.Location = new System.Drawing.Point(167, 64);
            this.lstSourceField.Name = "lstSourceField";
            this.lstSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSourceField.Properties.DropDownRows = 15;
            this.lstSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSourceField.Size = new System.Drawing.Size(253, 20);
            this.lstSourceField.TabIndex = 6;
            this.lstSourceField.SelectedIndexChanged += new System.EventHandler(this.lstSourceField_SelectedIndexChanged);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 226);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 17;
            this.btnSettings.Text = "Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(256, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkDeleteDuplicates
            // 
            this.chkDeleteDuplicates.Location = new System.Drawing.Point(166, 168);
            this.chkDeleteDuplicates.Name = "chkDeleteDuplicates";
            this.chkDeleteDuplicates.Properties.Caption = "Delete duplicates";
            this.chkDeleteDuplicates.Size = new System.Drawing.Size(110, 19);
            this.chkDeleteDuplicates.TabIndex = 15;
            this.chkDeleteDuplicates.CheckedChanged += new System.EventHandler(this.chkDeleteDuplicates_CheckedChanged);
            // 
            // lblSourceField
            // 
            this.lblSourceField.Location = new System.Drawing.Point(12, 67);
            this.lblSourceField.Name = "lblSourceField";
            this.lblSourceField.Size = new System.Drawing.Size(60, 13);
            this.lblSourceField.TabIndex = 5;
            this.lblSourceField.Text = "Source field:";
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(12, 119);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(34, 13);
            this.lblResult.TabIndex = 10;
            this.lblResult.Text = "Result:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(167, 226);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 18;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lstLineSelection
            // 
            this.lstLineSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLineSelection.Location = new System.Drawing.Point(167, 90);
            this.lstLineSelection.Name = "lstLineSelection";
            this.lstLineSelection.Properties.AutoComplete = false;
            this.lstLineSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLineSelection.Properties.DropDownRows = 15;
            this.lstLineSelection.Size = new System.Drawing.Size(253, 20);
            this.lstLineSelection.TabIndex = 25;
            this.lstLineSelection.SelectedIndexChanged += new System.EventHandler(this.lstLineNumber_SelectedIndexChanged);
            // 
            // ExtractRuleFindLineWithLineNumberSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 261);
            this.Controls.Add(this.lstLineSelection);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.tipLineSelection);
            this.Controls.Add(this.lblLineSelection);
            this.Controls.Add(this.chkCaseSensitive);
            this.Controls.Add(this.tipClear);
            this.Controls.Add(this.tipOverwrite);
            this.Controls.Add(this.chkClearIfBlank);
            this.Controls.Add(this.chkOverwrite);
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
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleFindLineWithLineNumberSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Line with Line Number - Setup";
            this.Load += new System.EventHandler(this.ExtractRuleFindLineWithLineNumberSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLineSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLineSelection.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the designer components released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PictureEdit tipLineSelection;
        private DevExpress.XtraEditors.LabelControl lblLineSelection;
        private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
        private DevExpress.XtraEditors.PictureEdit tipClear;
        private DevExpress.XtraEditors.PictureEdit tipOverwrite;
        private DevExpress.XtraEditors.CheckEdit chkClearIfBlank;
        private DevExpress.XtraEditors.CheckEdit chkOverwrite;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.ComboBoxEdit lstSourceField;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.CheckEdit chkDeleteDuplicates;
        private DevExpress.XtraEditors.LabelControl lblSourceField;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        /// <summary>
        /// Unlike the two field lists, its text editor is not disabled, so numbers can be typed as
        /// well as picked.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstLineSelection;
    }
}
