/*
 * Lets the user edit a find-line-with-mask extraction rule. The constructor fills both field lists
 * and calls Display to copy the rule into the controls. OK runs CheckSettings and, only if nothing
 * throws, Save writes the controls back into the same settings object the caller passed in. The
 * two custom character masks and the accept database are deep-copied into fields by Display and
 * edited in place by sub-dialogs, so they reach the rule only through Save. Copy and Paste move a
 * whole rule through the clipboard using the same Display and Save pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;

using MiroNor;

using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Find.LineWithMask
{
    public partial class ExtractRuleFindLineWithMaskSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly ExtractRuleFindLineWithMask m_Settings;
        private readonly ServerInfo m_ServerInfo;
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;

        /// <summary>
        /// Working copies set by Display. The mask and database sub-dialogs receive these exact
        /// objects, and Save assigns them back to the rule.
        /// </summary>
        private CustomCharacterMask m_AcceptCustomCharacterMask = null;
        private CustomCharacterMask m_RejectCustomCharacterMask = null;
        private DatabaseSettings m_AcceptDatabase = null;

        public ExtractRuleFindLineWithMaskSetupDialog(AppSettings appSettings, ExtractRuleFindLineWithMask settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();

            Opacity = 0;
            Text = ruleNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            // A single evaluator instance is shared by both Formula controls, so the Evaluate call
            // made through txtRejectMask primes txtAcceptMask too. It runs against a preview
            // document stamped ten minutes before setup started.
            txtAcceptMask.Evaluator = txtRejectMask.Evaluator = new Evaluate.Masks.EvaluateMaskText(null);
            ((Evaluate.Masks.EvaluateMaskText)txtRejectMask.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields));

            txtAcceptMask.Button3_Click += new EventHandler(btnAcceptMaskSetup_Click);
            txtRejectMask.Button3_Click += new EventHandler(btnRejectMaskSetup_Click);

            // Both combos get the same items in the same order, so equal indices mean the same
            // field. lstField_SelectedIndexChanged and SetOverwrite compare indices on that basis.
            lstField.Properties.Items.AddRange(fields);
            lstSourceField.Properties.Items.AddRange(fields);

            // Runs after the items are added, so the field selections in Display have entries to
            // pick from.
            Display(m_Settings);
        }

        private void Display(ExtractRuleFindLineWithMask settings)
        {
            txtDescription.Text     = settings.Description;

            lstField.SelectTypeId(settings.FieldId);
            lstSourceField.SelectTypeId(settings.SourceFieldId);

            chkWholeWord.Checked    = settings.WholeWord;
            chkCaseSensitive.Checked = settings.CaseSensitive;

            txtAcceptMask.Value     = settings.AcceptMask;
            // Deep copies keep edits made in the sub-dialogs away from the rule until Save assigns
            // them back.
            m_AcceptCustomCharacterMask = settings.AcceptCustomCharacterMask.DeepCopy();
            txtAcceptLength.Value   = settings.AcceptLength;

            txtRejectMask.Value     = settings.RejectMask;
            m_RejectCustomCharacterMask = settings.RejectCustomCharacterMask.DeepCopy();
            txtRejectLength.Value   = settings.RejectLength;

            lstAcceptWords.Value    = settings.AcceptWords;
            lstRejectWords.Value    = settings.RejectWords;
            chkAcceptFromDB.Checked = settings.AcceptFromDatabase;
            m_AcceptDatabase        = settings.AcceptDatabase.DeepCopy();

            // Casts the enum straight to an index, so the list entries must stay in the enum's
            // value order.
            lstSelectLines.SelectedIndex = (int)settings.Selection;
            txtCustomSelection.Text = settings.CustomSelection;

            // Maps the match type to a list index: Last to 2, First to 1, any other value to 0.
            // Save maps back through the array All, First, Last, so index 2 becomes Last again.
            lstMatchType.SelectedIndex = (settings.MatchType == ExtractRules.Match.Last ? 2 : settings.MatchType == ExtractRules.Match.First ? 1 : 0);
            chkOverwrite.Checked = settings.Overwrite;
            chkClearIfBlank.Checked = settings.ClearIfBlank;
            chkDeleteDuplicates.Checked = settings.DeleteDuplicates;
        }

        /// <summary>
        /// lstField's previous index, starting at -1. It tells whether the source field is still
        /// following the target field.
        /// </summary>
        private int m_LastSelectedIndex = -1;

        private void Save(ExtractRuleFindLineWithMask settings)
        {
            settings.Description    = txtDescription.Text.Trim();

            // An empty selection is stored as Guid.Empty. CheckSettings rejects that on OK, but
            // Copy calls Save without running CheckSettings.
            settings.FieldId        = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.SourceFieldId  = ((Field)lstSourceField.SelectedItem)?.Id ?? Guid.Empty;

            settings.WholeWord      = chkWholeWord.Checked;
            settings.CaseSensitive  = chkCaseSensitive.Checked;

            settings.AcceptMask     = txtAcceptMask.Value;
            settings.AcceptCustomCharacterMask = m_AcceptCustomCharacterMask;
            // The SpinEdit's decimal value is cast to int; the editor's mask and MaxValue keep it
            // within 0 to 999.
            settings.AcceptLength   = (int)txtAcceptLength.Value;

            settings.RejectMask     = txtRejectMask.Value;
            settings.RejectCustomCharacterMask = m_RejectCustomCharacterMask;
            settings.RejectLength   = (int)txtRejectLength.Value;

            settings.AcceptWords    = lstAcceptWords.Value;
            settings.RejectWords    = lstRejectWords.Value;
            settings.AcceptFromDatabase = chkAcceptFromDB.Checked;
            settings.AcceptDatabase = m_AcceptDatabase;

            settings.Selection      = (SelectLines.LineSelection)lstSelectLines.SelectedIndex;
            settings.CustomSelection = txtCustomSelection.Text;

            settings.MatchType      = (new ExtractRules.Match[] { ExtractRules.Match.All, ExtractRules.Match.First, ExtractRules.Match.Last })[lstMatchType.SelectedIndex];
            settings.Overwrite      = chkOverwrite.Checked;
            settings.ClearIfBlank   = chkClearIfBlank.Checked;
            settings.DeleteDuplicates = chkDeleteDuplicates.Checked;
        }

        private void ExtractRuleFindWordWithMaskSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
        }

        /// <summary>
        /// The source field follows the target while it still equals the target's previous index,
        /// and that includes both being unselected (-1) at first. Example: target 2 and source 2;
        /// picking target 5 moves the source to 5. If the source was 3, it stays at 3.
        /// </summary>
        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Overwrite is enabled only when the source and target differ. When disabled, the checkbox
        /// keeps its Checked value, and Save still stores it.
        /// </summary>
        private void SetOverwrite()
        {
            chkOverwrite.Enabled = !(lstField.SelectedIndex == lstSourceField.SelectedIndex);
        }

        private void btnAcceptMaskSetup_Click(object sender, EventArgs e)
        {
            // The dialog's result is not inspected; any change has to come from the dialog editing
            // the passed mask object.
            using (var dlg = new EvlaNia.Dialogs.CustomCharacterMaskSetupDialog(m_AppSettings, m_AcceptCustomCharacterMask))
                dlg.ShowDialog();
        }

        private void btnRejectMaskSetup_Click(object sender, EventArgs e)
        {
            using (var dlg = new EvlaNia.Dialogs.CustomCharacterMaskSetupDialog(m_AppSettings, m_RejectCustomCharacterMask))
                dlg.ShowDialog();
        }

        private void chkAcceptFromDB_CheckedChanged(object sender, EventArgs e)
        {
            btnDBSetup.Enabled = chkAcceptFromDB.Checked;
        }

        private void btnDBSetup_Click(object sender, EventArgs e)
        {
            // Same pattern for the accept database: the working copy is handed over and its result
            // is ignored.
            using (var dlg = new DatabaseSetupDialog(m_AppSettings, m_AcceptDatabase, m_ServerInfo, m_SetupStart, m_Fields, false, false))
                dlg.ShowDialog();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resets to None first, so the form stays open if CheckSettings or Save throws. The
            // exception message is then shown to the user.
            DialogResult = System.Windows.Forms.DialogResult.None;

            try
            {
                CheckSettings();

                Save(m_Settings);

                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Focuses the offending control and throws. Only the first failed check is reported.
        /// </summary>
        private void CheckSettings()
        {
            if (lstField.SelectedIndex == -1)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }

            if (lstSourceField.SelectedIndex == -1)
            {
                lstSourceField.Focus();
                throw new Exception("Please select the source field.");
            }
            
            // Each row pairs a mask control, its minimum-length spin and the name used in
            // messages.
            foreach (object[] controls in new object[][] { new object[] { txtAcceptMask, txtAcceptLength, "Accept" },
                                                           new object[] { txtRejectMask, txtRejectLength, "Reject" }})
            {
                var mask = (Controls.Formula)controls[0];

                int length;

                try
                {
                    // Any failure while measuring the mask becomes a message such as "Invalid
                    // Accept Mask."
                    length = new EvlaNia.Evaluate.Masks.EvaluateMaskText(mask.Value).Length(null);
                }
                catch
                {
                    mask.Focus();
                    throw new Exception(string.Format("Invalid {0} Mask.", controls[2]));
                }

                // The length checks are skipped when the mask holds the IxVA tag or measures 0.
                // Example: mask length 5 with minimum 0 fails "at least 1", minimum 7 fails "may
                // not exceed", and minimum 3 passes.
                if (!Evaluate.EvaluateText.ContainsTag(mask.Value, "IxVA") && length > 0)
                {
                    var length_control = (SpinEdit)controls[1];

                    if (decimal.Zero >= length_control.Value)
                    {
                        length_control.Focus();
                        throw new Exception(string.Format("The {0} minimum length must be at least 1.", controls[2]));
                    }

                    if (length < length_control.Value)
                    {
                        length_control.Focus();
                        throw new Exception(string.Format("The {0} minimum length may not exceed the mask length: {1}.", controls[2], length));
                    }
                }

            }
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is offered only when the clipboard yields a rule of this type.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleFindLineWithMask>());
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saves into a deep copy, so Copy never changes m_Settings. Any failure in Save or the
            // clipboard write gets the generic message.
            var settings = m_Settings.DeepCopy();

            try
            {
                Save(settings);

                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleFindLineWithMask settings = ClipBoard.FromClipboard<ExtractRuleFindLineWithMask>();

            // Display replaces every control value and the working masks and database with deep
            // copies from the pasted rule. m_Settings changes only on OK.
            if (null != settings)
                Display(settings);
        }

        private void lstSelectLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is "Custom selection". Its text box stays disabled otherwise, but its text
            // is still saved.
            foreach (var ctrl in new System.Windows.Forms.Control[] { lblCustomSelection, tipCustomSelection, txtCustomSelection })
                ctrl.Enabled = (3 == lstSelectLines.SelectedIndex);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-help.example/metaserver/help/extract/120-210");
        }

        private void txtAcceptMask_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the skip in CheckSettings: the minimum length is disabled while the mask
                // contains IxVA. If ContainsTag throws, the previous Enabled state is kept.
                txtAcceptLength.Enabled = !Evaluate.EvaluateText.ContainsTag(txtAcceptMask.Value, "IxVA");
            }
            catch { }
        }

        private void txtRejectMask_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The same rule for the reject mask and its minimum length.
                txtRejectLength.Enabled = !Evaluate.EvaluateText.ContainsTag(txtRejectMask.Value, "IxVA");
            }
            catch { }
        }
    }
}
