/*
 * Edits one ExtractRuleFindWordWithMask rule in a modal form. The constructor fills both field
 * lists and calls Display to copy the settings into the controls. OK runs CheckSettings and then
 * Save, which writes the controls back into the same object the caller passed in. Copy saves into
 * a deep copy and puts it on the clipboard, and Paste only shows clipboard settings in the
 * controls. The two custom character masks and the database settings are kept as deep copies in
 * fields, so the sub-dialogs work on those copies and the rule object changes only when Save runs
 * on OK.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.WordWithMask
{
    /// <summary>
    /// Controls are created and wired in InitializeComponent; the handlers below keep the enabled
    /// state of dependent controls in step with their inputs.
    /// </summary>
    public class ExtractRuleFindWordWithMaskSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly ExtractRuleFindWordWithMask m_Settings;
        private readonly Field[] m_Fields;
        private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        /// <summary>
        /// Taken once at construction and shared by the mask preview document and the database
        /// setup dialog, so both use the same reference time.
        /// </summary>
        private readonly DateTime m_SetupStart;
        /// <summary>
        /// Working copy of the accept custom character mask; the setup sub-dialog receives this
        /// instance, and Save assigns it back to the rule.
        /// </summary>
        private CustomCharacterMask m_AcceptCustomCharacterMask;
        private CustomCharacterMask m_RejectCustomCharacterMask;
        /// <summary>
        /// Working copy of the accept database settings, made in Display and handed to
        /// DatabaseSetupDialog.
        /// </summary>
        private RaltaVik.Database.DatabaseSettings m_AcceptDatabase;

        public ExtractRuleFindWordWithMaskSetupDialog(AppSettings appSettings, ExtractRuleFindWordWithMask settings, string ruleNumber,
                                                      EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields)
        {
            this.InitializeComponent();
            this.Opacity = 0;

            this.Text = ruleNumber + " " + settings.Label + " - " + "Setup";
            this.m_AppSettings = appSettings;
            this.m_Settings = settings;
            this.m_ServerInfo = serverInfo;
            this.m_SetupStart = DateTime.Now;
            this.m_Fields = fields;

            // Both mask controls share one evaluator instance, so evaluating it through the reject
            // control also prepares it for the accept control. It is evaluated against a preview
            // document dated ten minutes before setup started, built from this dialog's fields.
            txtAcceptMask.Evaluator = txtRejectMask.Evaluator = new EvlaNia.Evaluate.Masks.EvaluateMaskText(null);
            ((EvlaNia.Evaluate.Masks.EvaluateMaskText)txtRejectMask.Evaluator).Evaluate(serverInfo, Document.WfDocument.PreviewDocument(m_SetupStart.Subtract(TimeSpan.FromMinutes(10)), m_Fields));
            txtAcceptMask.Button3_Click += new EventHandler(this.btnAcceptMaskSetup_Click);
            txtRejectMask.Button3_Click += new EventHandler(this.btnRejectMaskSetup_Click);

            // Both combos get the same Field array in the same order, so equal SelectedIndex
            // values mean the same field; SetOverwrite and the index sync rely on this.
            this.lstField.Properties.Items.AddRange(fields);
            this.lstSourceField.Properties.Items.AddRange(fields);

            // Runs after the items are added, so the saved field ids can be matched to list
            // entries.
            this.Display(this.m_Settings);
        }

        private void ExtractRuleFindWordWithMaskSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores the stored window settings under this form's Name and allows resizing in
            // both directions.
            this.AllowResize(this.m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
        }

        /// <summary>
        /// Target field index from the previous change, starting at -1 so that it matches an
        /// unselected source list.
        /// </summary>
        private int m_LastSelectedIndex = -1;
        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The source list follows the target only while it still points at the previous
            // target. For example, target 2 and source 2, then target 5: the source becomes 5.
            // With source 3 it stays at 3. At first both are -1, so the first target selection
            // also selects the same field as source, and Display then replaces it with the saved
            // source.
            if (this.m_LastSelectedIndex == this.lstSourceField.SelectedIndex)
            {
                this.lstSourceField.SelectedIndex = -1;
                this.lstSourceField.SelectedIndex = this.lstField.SelectedIndex;
            }
            m_LastSelectedIndex = this.lstField.SelectedIndex;

            this.SetOverwrite();
        }

        private void lstSourceField_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetOverwrite();
        }

        private void SetOverwrite()
        {
            // Overwrite is editable only when the target and source fields differ; when they
            // match, the box is disabled but its checked state is still saved.
            this.chkOverwrite.Enabled = !(this.lstField.SelectedIndex == this.lstSourceField.SelectedIndex);
        }

        private void btnAcceptMaskSetup_Click(object sender, EventArgs e)
        {
            // The ShowDialog result is not checked; the sub-dialog receives only the working copy
            // held in the field.
            using (EvlaNia.Dialogs.CustomCharacterMaskSetupDialog dialog = new EvlaNia.Dialogs.CustomCharacterMaskSetupDialog(this.m_AppSettings, this.m_AcceptCustomCharacterMask))
            {
                dialog.ShowDialog();
            }
        }

        private void btnRejectMaskSetup_Click(object sender, EventArgs e)
        {
            using (EvlaNia.Dialogs.CustomCharacterMaskSetupDialog dialog = new EvlaNia.Dialogs.CustomCharacterMaskSetupDialog(this.m_AppSettings, this.m_RejectCustomCharacterMask))
            {
                dialog.ShowDialog();
            }
        }

        private void chkAcceptFromDB_CheckedChanged(object sender, EventArgs e)
        {
            // The database setup button starts disabled and follows this checkbox, including when
            // Display sets it.
            this.btnDBSetup.Enabled = this.chkAcceptFromDB.Checked;
        }

        private void btnDBSetup_Click(object sender, EventArgs e)
        {
            // The boolean argument is true for "Keep first match" (index 1) and "Keep last match"
            // (index 2), and false for "Keep all matches" (index 0).
            using (RaltaVik.Database.DatabaseSetupDialog dialog = new RaltaVik.Database.DatabaseSetupDialog(this.m_AppSettings, this.m_AcceptDatabase, this.m_ServerInfo, this.m_SetupStart, this.m_Fields, 1 == this.lstMatchType.SelectedIndex || 2 == this.lstMatchType.SelectedIndex, false))
            {
                dialog.ShowDialog();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the form open if validation or saving throws. OK is set only
            // after both succeed, and the exception text is shown under the form's title.
            this.DialogResult = DialogResult.None;
            try
            {
                this.CheckSettings();
                this.Save(this.m_Settings);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception message)
            {
                XtraMessageBox.Show(this, message.Message, this.Text);
            }
        }

        /// <summary>
        /// Checks run in order: target field, source field, accept mask, reject mask. The first
        /// failure focuses the offending control and throws, and btnOK_Click shows the message.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == this.lstField.SelectedIndex)
            {
                this.lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
            if (-1 == this.lstSourceField.SelectedIndex)
            {
                this.lstSourceField.Focus();
                throw new Exception("Please select the source field.");
            }

            // Each row holds a mask control, its minimum-length spin and the label used in
            // messages.
            foreach (object[] masks in new object[][] { new object[] { txtAcceptMask, txtAcceptLength, "Accept" },
                                                        new object[] { txtRejectMask, txtRejectLength, "Reject" }})
            {
                EvlaNia.Controls.Formula mask = (EvlaNia.Controls.Formula)masks[0];
                int length;
                try
                {
                    // A mask that cannot be measured throws here, and that is reported as an
                    // invalid mask.
                    length = new Evaluate.Masks.EvaluateMaskText(mask.Value).Length(null);
                }
                catch
                {
                    mask.Focus();
                    throw new Exception($"Invalid {masks[2]} Mask.");
                }
                // The minimum length is checked only for a non-empty mask without the IxVA tag.
                // For a mask of length 5: a minimum of 0 fails "at least 1", 6 fails "may not
                // exceed", and 1 to 5 pass. An empty mask (length 0) allows a minimum of 0.
                if (!Evaluate.EvaluateText.ContainsTag(mask.Value, "IxVA") && 0 < length)
                {
                    SpinEdit minimum = (SpinEdit)masks[1];
                    if (Decimal.Zero >= minimum.Value)
                    {
                        minimum.Focus();
                        throw new Exception($"The {masks[2]} minimum length must be at least 1.");
                    }
                    if (length < minimum.Value)
                    {
                        minimum.Focus();
                        throw new Exception($"The {masks[2]} minimum length may not exceed the mask length: {length}.");
                    }
                }
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard returns settings of this rule type.
            this.mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleFindWordWithMask>();
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saving into a deep copy leaves m_Settings unchanged. CheckSettings is not run, so
            // unvalidated values can be copied, and any failure gives the generic message.
            ExtractRuleFindWordWithMask settings = this.m_Settings.DeepCopy();
            try
            {
                this.Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)

        {
            // Pasting only refreshes the controls and the working copies; the rule object changes
            // only on OK.
            ExtractRuleFindWordWithMask settings = global::RaltaVik.Extensions.ClipBoard.FromClipboard<ExtractRuleFindWordWithMask>();
            if (null != settings)
            {
                this.Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/extract/120-260");
        }

        private void Display(ExtractRuleFindWordWithMask settings)
        {
            this.txtDescription.Text = settings.Description;
            this.lstField.SelectTypeId(settings.FieldId);
            this.lstSourceField.SelectTypeId(settings.SourceFieldId);
            this.chkWholeWord.Checked = settings.WholeWord;
            this.chkCaseSensitive.Checked = settings.CaseSensitive;
            this.txtAcceptMask.Value = settings.AcceptMask;
            // Deep copies let the sub-dialogs edit these objects without touching the settings
            // being displayed until Save.
            this.m_AcceptCustomCharacterMask = settings.AcceptCustomCharacterMask.DeepCopy();
            this.txtAcceptLength.Value = settings.AcceptLength;
            this.txtRejectMask.Value = settings.RejectMask;
            this.m_RejectCustomCharacterMask = settings.RejectCustomCharacterMask.DeepCopy();
            this.txtRejectLength.Value = settings.RejectLength;
            this.lstAcceptWords.Value = settings.AcceptWords;
            this.lstRejectWords.Value = settings.RejectWords;
            this.chkAcceptFromDB.Checked = settings.AcceptFromDatabase;
            this.m_AcceptDatabase = settings.AcceptDatabase.DeepCopy();
            // Last maps to index 2, First to 1, and every other value to 0 ("Keep all matches");
            // Save reverses this mapping.
            this.lstMatchType.SelectedIndex = ExtractRules.Match.Last == settings.MatchType ? 2 : ExtractRules.Match.First == settings.MatchType ? 1 : 0;
            this.chkOverwrite.Checked = settings.Overwrite;
            this.chkClearIfBlank.Checked = settings.ClearIfBlank;
            this.chkDeleteDuplicates.Checked = settings.DeleteDuplicates;
        }

        private void Save(ExtractRuleFindWordWithMask settings)
        {
            settings.Description = this.txtDescription.Text.Trim();
            // An unselected combo saves Guid.Empty, although CheckSettings rejects that case on
            // OK.
            settings.FieldId = (this.lstField.SelectedItem as Field)?.Id ?? Guid.Empty;
            settings.SourceFieldId = (this.lstSourceField.SelectedItem as Field)?.Id ?? Guid.Empty;
            settings.WholeWord = this.chkWholeWord.Checked;
            settings.CaseSensitive = this.chkCaseSensitive.Checked;
            settings.AcceptMask = this.txtAcceptMask.Value;
            settings.AcceptCustomCharacterMask = this.m_AcceptCustomCharacterMask;
            // The spin value is a decimal limited to 0–999 by the designer, so the int cast keeps
            // its whole value.
            settings.AcceptLength = (int)this.txtAcceptLength.Value;
            settings.RejectMask = this.txtRejectMask.Value;
            settings.RejectCustomCharacterMask = this.m_RejectCustomCharacterMask;
            settings.RejectLength = (int)this.txtRejectLength.Value;
            settings.AcceptWords = this.lstAcceptWords.Value;
            settings.RejectWords = this.lstRejectWords.Value;
            settings.AcceptFromDatabase = this.chkAcceptFromDB.Checked;
            settings.AcceptDatabase = this.m_AcceptDatabase;
            // Index order must match the lstMatchType items. With no selection (-1), this indexing
            // throws, and on OK the exception message is shown.
            settings.MatchType = new ExtractRules.Match[] { ExtractRules.Match.All, ExtractRules.Match.First, ExtractRules.Match.Last }[this.lstMatchType.SelectedIndex];
            settings.Overwrite = this.chkOverwrite.Checked;
            settings.ClearIfBlank = this.chkClearIfBlank.Checked;
            settings.DeleteDuplicates = this.chkDeleteDuplicates.Checked;
        }

        private void txtAcceptMask_EditValueChanged(object sender, EventArgs e)
        {
            // Disables the length spin when the mask contains the IxVA tag, the same case in which
            // CheckSettings skips the length rule. If ContainsTag throws, Enabled keeps its
            // previous state.
            try { this.txtAcceptLength.Enabled = !Evaluate.EvaluateText.ContainsTag(this.txtAcceptMask.Value, "IxVA"); }
            catch { }
        }

        private void txtRejectMask_EditValueChanged(object sender, EventArgs e)
        {
            try { this.txtRejectLength.Enabled = !Evaluate.EvaluateText.ContainsTag(this.txtRejectMask.Value, "IxVA"); }
            catch { }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip controller, bar manager and
        /// popup menu created with it.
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
        /// Builds the layout and attaches every event handler used above. chkOverwrite and
        /// btnDBSetup start disabled, and both length spins start at 0 with a maximum of 999.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleFindWordWithMaskSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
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
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.tipWholeWord = new DevExpress.XtraEditors.PictureEdit();
            this.tipValue = new DevExpress.XtraEditors.PictureEdit();
            this.tipWord = new DevExpress.XtraEditors.PictureEdit();
            this.tipMask = new DevExpress.XtraEditors.PictureEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).BeginInit();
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
            this.chkDeleteDuplicates.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 502);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(408, 502);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 37;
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
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 502);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 35;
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
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(140, 10);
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
            this.lstMatchType.Location = new System.Drawing.Point(170, 392);
            this.lstMatchType.Name = "lstMatchType";
            this.lstMatchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMatchType.Properties.Items.AddRange(new object[] {
            "Keep all matches",
            "Keep first match",
            "Keep last match"});
            this.lstMatchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMatchType.Size = new System.Drawing.Size(168, 20);
            this.lstMatchType.TabIndex = 28;
            // 
            // lblMatchType
            // 
            this.lblMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMatchType.Location = new System.Drawing.Point(12, 395);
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
            toolTipItem2.Text = "If no text is found, the selected field is cleared.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipClear.SuperTip = superToolTip2;
            this.tipClear.TabIndex = 32;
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
            toolTipItem4.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipOverwrite.SuperTip = superToolTip4;
            this.tipOverwrite.TabIndex = 30;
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
            this.chkClearIfBlank.TabIndex = 33;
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
            this.chkOverwrite.TabIndex = 31;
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
            this.tipAcceptFromDB.Location = new System.Drawing.Point(140, 364);
            this.tipAcceptFromDB.Name = "tipAcceptFromDB";
            this.tipAcceptFromDB.Properties.AllowFocused = false;
            this.tipAcceptFromDB.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAcceptFromDB.Properties.Appearance.Options.UseBackColor = true;
            this.tipAcceptFromDB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAcceptFromDB.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = "This option allows to maintain an external list of \"Accept Words\". Press \"Setup\" to select the database, table and column containing the Accept words.";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipAcceptFromDB.SuperTip = superToolTip5;
            this.tipAcceptFromDB.TabIndex = 23;
            this.tipAcceptFromDB.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnDBSetup
            // 
            this.btnDBSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDBSetup.Enabled = false;
            this.btnDBSetup.Location = new System.Drawing.Point(378, 364);
            this.btnDBSetup.Name = "btnDBSetup";
            this.btnDBSetup.Size = new System.Drawing.Size(75, 23);
            this.btnDBSetup.TabIndex = 25;
            this.btnDBSetup.Text = "Setup";
            this.btnDBSetup.Click += new System.EventHandler(this.btnDBSetup_Click);
            // 
            // chkAcceptFromDB
            // 
            this.chkAcceptFromDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAcceptFromDB.Location = new System.Drawing.Point(169, 366);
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
            this.splitWords.Size = new System.Drawing.Size(402, 114);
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
            this.lstAcceptWords.Size = new System.Drawing.Size(196, 114);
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
            this.lstRejectWords.Size = new System.Drawing.Size(194, 114);
            this.lstRejectWords.TabIndex = 0;
            // 
            // lblWords
            // 
            this.lblWords.Location = new System.Drawing.Point(12, 249);
            this.lblWords.Name = "lblWords";
            this.lblWords.Size = new System.Drawing.Size(35, 13);
            this.lblWords.TabIndex = 20;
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
            this.txtRejectLength.TabIndex = 19;
            // 
            // lblRejectLength
            // 
            this.lblRejectLength.Location = new System.Drawing.Point(70, 223);
            this.lblRejectLength.Name = "lblRejectLength";
            this.lblRejectLength.Size = new System.Drawing.Size(77, 13);
            this.lblRejectLength.TabIndex = 18;
            this.lblRejectLength.Text = "Minimum length:";
            // 
            // lblRejecMask
            // 
            this.lblRejecMask.Location = new System.Drawing.Point(70, 197);
            this.lblRejecMask.Name = "lblRejecMask";
            this.lblRejecMask.Size = new System.Drawing.Size(35, 13);
            this.lblRejecMask.TabIndex = 16;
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
            this.txtRejectMask.TabIndex = 17;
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
            this.txtAcceptLength.TabIndex = 15;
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
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResult.Location = new System.Drawing.Point(12, 421);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(34, 13);
            this.lblResult.TabIndex = 29;
            this.lblResult.Text = "Result:";
            // 
            // tipWholeWord
            // 
            this.tipWholeWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipWholeWord.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipWholeWord.Location = new System.Drawing.Point(139, 88);
            this.tipWholeWord.Name = "tipWholeWord";
            this.tipWholeWord.Properties.AllowFocused = false;
            this.tipWholeWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipWholeWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipWholeWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipWholeWord.Size = new System.Drawing.Size(24, 24);
            toolTipItem9.Text = resources.GetString("toolTipItem9.Text");
            superToolTip9.Items.Add(toolTipItem9);
            this.tipWholeWord.SuperTip = superToolTip9;
            this.tipWholeWord.TabIndex = 7;
            this.tipWholeWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipValue
            // 
            this.tipValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipValue.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipValue.Location = new System.Drawing.Point(140, 390);
            this.tipValue.Name = "tipValue";
            this.tipValue.Properties.AllowFocused = false;
            this.tipValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipValue.Properties.Appearance.Options.UseBackColor = true;
            this.tipValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipValue.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = "Select Keep all matches if you want to keep all words containing the set mask and/or words.\r\nSelect Keep first to only keep the first match.\r\nSelect Keep last to only keep the last match.";
            superToolTip6.Items.Add(toolTipItem6);
            this.tipValue.SuperTip = superToolTip6;
            this.tipValue.TabIndex = 27;
            this.tipValue.ToolTipController = this.toolTipControllerPopupMenu;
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
            toolTipItem7.Text = "First, all words containing any of the Reject words will be removed from the result.\r\nNext, from the remaining words, only words containing any of the accept words will be kept.";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipWord.SuperTip = superToolTip7;
            this.tipWord.TabIndex = 21;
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
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipMask.SuperTip = superToolTip3;
            this.tipMask.TabIndex = 11;
            this.tipMask.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(319, 502);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 36;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ExtractRuleFindWordWithMaskSetupDialog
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
            this.Name = "ExtractRuleFindWordWithMaskSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Word with Mask / Words - Setup";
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
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls; the handlers above refer to them by these names, so renaming
        /// one means updating both places.
        /// </summary>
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
        /// <summary>
        /// Formula control for the reject mask; its setup button is wired in the constructor, not
        /// in the designer.
        /// </summary>
        private EvlaNia.Controls.Formula txtRejectMask;
        private DevExpress.XtraEditors.SpinEdit txtAcceptLength;
        private DevExpress.XtraEditors.LabelControl lblAcceptLength;
        private DevExpress.XtraEditors.LabelControl lblAcceptMask;
        private EvlaNia.Controls.Formula txtAcceptMask;
        private DevExpress.XtraEditors.LabelControl lblMasks;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.PictureEdit tipWholeWord;
        private DevExpress.XtraEditors.PictureEdit tipValue;
        private DevExpress.XtraEditors.PictureEdit tipWord;
        private DevExpress.XtraEditors.PictureEdit tipMask;
        /// <summary>
        /// Opens the help page through the shell when clicked.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
