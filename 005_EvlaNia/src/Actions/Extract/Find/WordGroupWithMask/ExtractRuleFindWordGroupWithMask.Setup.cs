/*
 * Shows a word-group extraction rule's settings in a modal form and writes them back when the user
 * confirms. The constructor fills the field lists and calls Display to copy the rule into the
 * controls. OK runs CheckSettings and then Save, in that order, so the rule changes only after
 * validation passes. The two custom character masks and the accept-database settings live in
 * deep-copied fields; the sub-dialogs receive those copies, and Save assigns them to the rule.
 * Copy and Paste reuse Save and Display on other rule objects, and the change handlers keep
 * dependent controls enabled or disabled.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Masks;
using EvlaNia.MetaServer;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.WordGroupWithMask
{
    /// <summary>
    /// Dialog bound to one rule instance passed to the constructor; the rule object changes only
    /// inside Save.
    /// </summary>
    public class ExtractRuleFindWordGroupWithMaskSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        #region Variables

        readonly AppSettings m_AppSettings;
        /// <summary>
        /// Rule being edited; only btnOK_Click writes to it, through Save.
        /// </summary>
        readonly ExtractRuleFindWordGroupWithMask m_Settings;
        readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Construction time, used as the reference time for the mask preview document and passed
        /// to the database setup dialog.
        /// </summary>
        readonly DateTime m_SetupStart;
        readonly Field[] m_Fields;
        /// <summary>
        /// Working copy handed to the accept-mask setup dialog; Display replaces it and Save
        /// assigns it to the rule.
        /// </summary>
        CustomCharacterMask m_AcceptCustomCharacterMask;
        CustomCharacterMask m_RejectCustomCharacterMask;
        /// <summary>
        /// Working copy handed to DatabaseSetupDialog. Like the mask copies, it reaches the rule
        /// only through Save.
        /// </summary>
        DatabaseSettings m_AcceptDatabase;

        #endregion
        #region Display

        /// <summary>
        /// Copies every setting into the controls and replaces the three working copies. The
        /// constructor and Paste both call it. It must stay the mirror of Save, or a Copy/Paste
        /// round trip loses values.
        /// </summary>
        void Display(ExtractRuleFindWordGroupWithMask settings)
        {
            txtDescription.Text = settings.Description;
            // Selecting the target field can fire lstField_SelectedIndexChanged, which may move
            // the source field too, so the source field must be selected after this line. Example:
            // on first display m_LastSelectedIndex and lstSourceField.SelectedIndex are both -1,
            // so the source follows the target, and the next line then sets the saved source.
            lstField.SelectTypeId(settings.FieldId);
            lstSourceField.SelectTypeId(settings.SourceFieldId);
            chkWholeWord.Checked = settings.WholeWord;
            chkCaseSensitive.Checked = settings.CaseSensitive;
            txtAcceptMask.Value = settings.AcceptMask;
            // A deep copy means whatever the setup dialog does to this object reaches the rule
            // only when Save assigns it back, so Cancel leaves the rule unchanged.
            m_AcceptCustomCharacterMask = settings.AcceptCustomCharacterMask.DeepCopy();
            txtAcceptLength.Value = settings.AcceptLength;
            txtRejectMask.Value = settings.RejectMask;
            m_RejectCustomCharacterMask = settings.RejectCustomCharacterMask.DeepCopy();
            txtRejectLength.Value = settings.RejectLength;
            lstAcceptWords.Value = settings.AcceptWords;
            lstRejectWords.Value = settings.RejectWords;
            chkAcceptFromDB.Checked = settings.AcceptFromDatabase;
            m_AcceptDatabase = settings.AcceptDatabase.DeepCopy();
            // The cast assumes the WordSelection values are 0, 1 and 2 in the same order as the
            // lstSelect items; Save casts back the same way.
            lstSelect.SelectedIndex = (int)settings.Selection;
            txtSelect.Text = settings.CustomSelection;
            // The nine position boxes are listed in grid order, top-left to bottom-right. Save
            // passes the same order, so the two arrays must change together.
            Utilities.CheckButtons(new[] { chkLeftAbove, chkAbove, chkRightAbove, chkLeft, chkMatch, chkRight, chkLeftBelow, chkBelow, chkRightBelow }, settings.Position);
            chkSegment.Checked = settings.ExtractSegment;
            txtSegment.Text = settings.SegmentList.Trim();
            string[] separators = settings.Separators;
            // Pads or truncates a local copy to exactly three entries so the three text boxes can
            // be indexed. Example: {",", ";"} becomes {",", ";", null}, and the third box gets
            // null. If Separators is null, Array.Resize creates a new three-element array of
            // nulls.
            Array.Resize(ref separators, 3);
            txtSeparator1.Text = separators[0];
            txtSeparator2.Text = separators[1];
            txtSeparator3.Text = separators[2];
            chkTabIsSeparator.Checked = settings.TabIsSeparator;
            chkLineFeedIsSeparator.Checked = settings.LineFeedIsSeparator;
            // DistanceCm holds the minimum at index 0 and the maximum at index 1; Save rebuilds it
            // in the same order with ToCm.
            txtDistanceMin.Value = settings.DistanceCm[0].ToLocal();
            txtDistanceMax.Value = settings.DistanceCm[1].ToLocal();
            // Maps Last to 2, First to 1 and anything else to 0. This matches the array {All,
            // First, Last} that Save indexes, so Last → 2 → Last.
            lstMatchType.SelectedIndex = settings.MatchType == ExtractRules.Match.Last ? 2 : (settings.MatchType == ExtractRules.Match.First ? 1 : 0);
            chkSetEmptyValue.Checked = settings.SetEmptyValue;
            chkOverwrite.Checked = settings.Overwrite;
            chkClearIfBlank.Checked = settings.ClearIfBlank;
            chkDeleteDuplicates.Checked = settings.DeleteDuplicates;
        }

        /// <summary>
        /// Writes every control back into the given rule. It is used for the real rule on OK and
        /// for a throwaway copy on Copy.
        /// </summary>
        void Save(ExtractRuleFindWordGroupWithMask settings)
        {
            settings.Description = txtDescription.Text.Trim();
            // With no selection this stores Guid.Empty; CheckSettings blocks that on OK, but the
            // Copy path can store it.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.SourceFieldId = ((Field)lstSourceField.SelectedItem)?.Id ?? Guid.Empty;
            settings.WholeWord = chkWholeWord.Checked;
            settings.CaseSensitive = chkCaseSensitive.Checked;
            settings.AcceptMask = txtAcceptMask.Value;
            settings.AcceptCustomCharacterMask = m_AcceptCustomCharacterMask;
            settings.AcceptLength = (int)txtAcceptLength.Value;
            settings.RejectMask = txtRejectMask.Value;
            settings.RejectCustomCharacterMask = m_RejectCustomCharacterMask;
            settings.RejectLength = (int)txtRejectLength.Value;
            settings.AcceptWords = lstAcceptWords.Value;
            settings.RejectWords = lstRejectWords.Value;
            settings.AcceptFromDatabase = chkAcceptFromDB.Checked;
            settings.AcceptDatabase = m_AcceptDatabase;
            settings.Selection = (ExtractRuleFindWordGroupWithMask.WordSelection)lstSelect.SelectedIndex;
            settings.CustomSelection = txtSelect.Text;
            settings.Position = Utilities.ButtonsChecked(new[] { chkLeftAbove, chkAbove, chkRightAbove, chkLeft, chkMatch, chkRight, chkLeftBelow, chkBelow, chkRightBelow });
            settings.ExtractSegment = chkSegment.Checked;
            settings.SegmentList = txtSegment.Text;
            // Empty boxes are dropped, so the separators compact. Example: {",", "", ";"} is saved
            // as {",", ";"} and redisplays with ";" in the second box.
            settings.Separators = new[] { txtSeparator1.Text, txtSeparator2.Text, txtSeparator3.Text }.Where(separator => !String.IsNullOrEmpty(separator)).ToArray();
            settings.TabIsSeparator = chkTabIsSeparator.Checked;
            settings.LineFeedIsSeparator = chkLineFeedIsSeparator.Checked;
            settings.DistanceCm = new[] { txtDistanceMin.Value.ToCm(), txtDistanceMax.Value.ToCm() };
            // SelectedIndex -1 would throw IndexOutOfRangeException; btnOK_Click and
            // mnuCopy_ItemClick both catch it.
            settings.MatchType = new[] { ExtractRules.Match.All, ExtractRules.Match.First, ExtractRules.Match.Last }[lstMatchType.SelectedIndex];
            settings.SetEmptyValue = chkSetEmptyValue.Checked;
            settings.Overwrite = chkOverwrite.Checked;
            settings.ClearIfBlank = chkClearIfBlank.Checked;
            settings.DeleteDuplicates = chkDeleteDuplicates.Checked;
        }

        #endregion
        #region Form

        /// <summary>
        /// lstField's previous index, compared with lstSourceField's index to tell whether the
        /// source was still following the target field.
        /// </summary>
        int m_LastSelectedIndex = -1;

        public ExtractRuleFindWordGroupWithMaskSetupDialog(AppSettings appSettings, ExtractRuleFindWordGroupWithMask settings, String ruleNumber, ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();
            Opacity = 0D;
            // Overrides the designer title with the rule number and the rule's label.
            Text = ruleNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            // Both mask boxes share one evaluator instance, so evaluating it once against the
            // preview document serves both controls.
            txtAcceptMask.Evaluator = txtRejectMask.Evaluator = new EvaluateMaskText(null);
            ((EvaluateMaskText)txtRejectMask.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10.0), m_Fields));
            // The third button of each mask box opens the custom character mask dialog for the
            // matching working copy.
            this.txtAcceptMask.Button3_Click += new EventHandler(this.btnAcceptMaskSetup_Click);
            this.txtRejectMask.Button3_Click += new EventHandler(this.btnRejectMaskSetup_Click);

            // Both lists get the same fields in the same order, so equal indexes mean the same
            // field. The index comparisons in lstField_SelectedIndexChanged and SetOverwrite
            // depend on this.
            lstField.Properties.Items.AddRange(fields);
            lstSourceField.Properties.Items.AddRange(fields);

            // Only the unit labels change here; converting the values themselves is left to
            // ToLocal and ToCm.
            if (!System.Globalization.RegionInfo.CurrentRegion.IsMetric)
            {
                lblDistanceMinUnit.Text = "in";
                lblDistanceMaxUnit.Text = "in";
            }

            // Runs last so the field lists are already filled when Display selects fields by id.
            Display(m_Settings);
        }

        void ExtractRuleFindWordGroupWithMaskSetupDialog_Load(object sender, EventArgs e)
        {
            // Makes the form resizable in width and height, using the window settings stored under
            // this form's Name.
            XtraFormExtension.AllowResize(this, m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
        }

        /// <summary>
        /// Keeps the source field following the target while the user has not chosen a different
        /// source. Example: target and source both at 0; the user picks target 3; last (0) equals
        /// source (0), so the source moves to 3. If the source had been set to 1, it stays at 1.
        /// </summary>
        void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_LastSelectedIndex == lstSourceField.SelectedIndex)
            {
                // Clearing first makes the next assignment a real change even if the index already
                // matches, so lstSourceField_SelectedIndexChanged runs.
                lstSourceField.SelectedIndex = -1;
                lstSourceField.SelectedIndex = lstField.SelectedIndex;
            }
            m_LastSelectedIndex = lstField.SelectedIndex;
            SetOverwrite();
        }

        void lstSourceField_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetOverwrite();
        }

        /// <summary>
        /// Overwrite is only available when target and source are different fields. If both are
        /// unselected (-1 and -1), they compare equal and the box stays disabled.
        /// </summary>
        void SetOverwrite()
        {
            chkOverwrite.Enabled = (lstField.SelectedIndex != lstSourceField.SelectedIndex);
        }

        /// <summary>
        /// The dialog's result is not checked; it works on m_AcceptCustomCharacterMask, which Save
        /// later assigns to the rule.
        /// </summary>
        void btnAcceptMaskSetup_Click(object sender, EventArgs e)
        {
            using (CustomCharacterMaskSetupDialog dlg = new CustomCharacterMaskSetupDialog(m_AppSettings, m_AcceptCustomCharacterMask))
            {
                dlg.ShowDialog();
            }
        }

        void btnRejectMaskSetup_Click(object sender, EventArgs e)
        {
            using (CustomCharacterMaskSetupDialog dlg = new CustomCharacterMaskSetupDialog(m_AppSettings, m_RejectCustomCharacterMask))
            {
                dlg.ShowDialog();
            }
        }

        void chkAcceptFromDB_CheckedChanged(object sender, EventArgs e)
        {
            // The Setup button is usable only while accept-from-database is checked; the designer
            // starts it disabled.
            btnDBSetup.Enabled = chkAcceptFromDB.Checked;
        }

        void btnDBSetup_Click(object sender, EventArgs e)
        {
            using (DatabaseSetupDialog dlg = new DatabaseSetupDialog(m_AppSettings, m_AcceptDatabase, m_ServerInfo, m_SetupStart, m_Fields, false, false))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Sets None first so the modal form stays open when CheckSettings or Save throws. Only
        /// after both succeed does setting OK close it. The exception message is shown with the
        /// dialog title.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Validates in order: target field, source field, each mask with its minimum length, then
        /// the custom count. The first failure focuses the offending control and throws an
        /// Exception whose message btnOK_Click displays.
        /// </summary>
        void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
            if (-1 == lstSourceField.SelectedIndex)
            {
                lstSourceField.Focus();
                throw new Exception("Please select the source field.");
            }

            // Each entry bundles a mask box, its minimum-length spinner and the word used in error
            // messages, so one loop checks Accept and then Reject.
            foreach (object[] maskLength in new object[][] { new object[] { txtAcceptMask, txtAcceptLength, "Accept" }, new object[] { txtRejectMask, txtRejectLength, "Reject" } })
            {
                Formula formula = (Formula)maskLength[0];
                int length;
                try
                {
                    // Any exception while measuring the mask is reported as an invalid mask for
                    // that side.
                    length = new EvaluateMaskText(formula.Value).Length(null);
                }
                catch
                {
                    formula.Focus();
                    throw new Exception(String.Format("Invalid {0} Mask.", maskLength[2]));
                }
                // The length rule applies only to masks without the IxVA tag and with a positive
                // length. Example: with mask length 5, a minimum of 0 fails, 6 fails with "may not
                // exceed the mask length: 5", and 3 passes. An empty mask of length 0 skips the
                // check.
                if (!EvaluateText.ContainsTag(formula.Value, "IxVA") && 0 < length)
                {
                    DevExpress.XtraEditors.SpinEdit minLength = (DevExpress.XtraEditors.SpinEdit)maskLength[1];
                    if (0 >= minLength.Value)
                    {
                        minLength.Focus();
                        throw new Exception(String.Format("The {0} minimum length must be at least 1.", maskLength[2]));
                    }
                    if (minLength.Value > length)
                    {
                        minLength.Focus();
                        throw new Exception(String.Format("The {0} minimum length may not exceed the mask length: {1}.", maskLength[2], length));
                    }
                }
            }

            // panelSelect is enabled only for nearest or furthest. In that case the count must
            // parse as a positive integer: "abc" and "0" both end in "Invalid value".
            if (panelSelect.Enabled)
            {
                txtSelect.Focus();
                try
                {
                    if (0 >= Convert.ToInt32(txtSelect.Text))
                        throw new Exception();
                }
                catch
                {
                    txtSelect.Focus();
                    throw new Exception("Invalid value");
                }
            }
        }

        void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard holds a rule of this type.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExtractRuleFindWordGroupWithMask>() != null;
        }

        void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saves the current control state into a deep copy, so the clipboard gets the edits
            // while m_Settings stays untouched until OK.
            ExtractRuleFindWordGroupWithMask settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleFindWordGroupWithMask settings = ClipBoard.FromClipboard<ExtractRuleFindWordGroupWithMask>();
            if (settings != null)
            {
                // Replaces all controls and working copies with the pasted rule; m_Settings still
                // changes only on OK.
                Display(settings);
            }
        }

        void chkSegment_CheckedChanged(object sender, EventArgs e)
        {
            panelSegment.Enabled = chkSegment.Checked;
        }

        void lstSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0, "Select all", takes no count; nearest and furthest enable the count box,
            // which CheckSettings then validates.
            panelSelect.Enabled = 0 < lstSelect.SelectedIndex;
        }

        void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.docs-portal.example/metaserver/help/extract/120-290");
        }

        void txtAcceptMask_EditValueChanged(object sender, EventArgs e)
        {
            // The minimum length is disabled while the mask contains the IxVA tag, matching
            // CheckSettings, which skips the length check for such masks. If ContainsTag throws,
            // the current state is kept.
            try { txtAcceptLength.Enabled = !EvaluateText.ContainsTag(txtAcceptMask.Value, "IxVA"); }
            catch { }
        }

        void txtRejectMask_EditValueChanged(object sender, EventArgs e)
        {
            try { txtRejectLength.Enabled = !EvaluateText.ContainsTag(txtRejectMask.Value, "IxVA"); }
            catch { }
        }

        /// <summary>
        /// Each of the nine position handlers applies one rule: Insert blank is enabled only while
        /// Left, Match or Right is checked. Boxes in the above and below rows alone leave it
        /// disabled.
        /// </summary>
        void chkLeftAbove_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkAbove_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkRightAbove_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkLeft_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkMatch_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkRight_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkLeftBelow_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkBelow_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        void chkRightBelow_CheckedChanged(object sender, EventArgs e)
        {
            chkSetEmptyValue.Enabled = chkLeft.Checked || chkMatch.Checked || chkRight.Checked;
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the tooltip controller, bar manager and popup menu, which are
        /// created with it, so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtSelect;
        private DevExpress.XtraEditors.PictureEdit tipCustomSelection;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.LabelControl lblPosition;
        private EvlaNia.Controls.StringList lstAcceptWords;
        private EvlaNia.Controls.StringList lstRejectWords;
        private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.CheckEdit chkWholeWord;
        private DevExpress.XtraEditors.PictureEdit tipAcceptFromDB;
        private DevExpress.XtraEditors.SimpleButton btnDBSetup;
        private DevExpress.XtraEditors.CheckEdit chkAcceptFromDB;
        private DevExpress.XtraEditors.SplitContainerControl splitWords;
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
        private DevExpress.XtraEditors.PictureEdit tipClear;
        private DevExpress.XtraEditors.PictureEdit tipOverwrite;
        private DevExpress.XtraEditors.CheckEdit chkClearIfBlank;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.CheckEdit chkDeleteDuplicates;
        private DevExpress.XtraEditors.LabelControl lblSourceField;
        private DevExpress.XtraEditors.CheckEdit chkOverwrite;
        private DevExpress.XtraEditors.ComboBoxEdit lstMatchType;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.ComboBoxEdit lstSourceField;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraEditors.LabelControl lblMatchType;
        private DevExpress.XtraEditors.TextEdit txtSeparator3;
        private DevExpress.XtraEditors.TextEdit txtSeparator2;
        private DevExpress.XtraEditors.CheckEdit chkSegment;
        private DevExpress.XtraEditors.PictureEdit tipSegment;
        private DevExpress.XtraEditors.TextEdit txtSeparator1;
        private DevExpress.XtraEditors.LabelControl lblSeparators;
        private DevExpress.XtraEditors.TextEdit txtSegment;
        private DevExpress.XtraEditors.CheckEdit chkRightBelow;
        private DevExpress.XtraEditors.CheckEdit chkBelow;
        private DevExpress.XtraEditors.CheckEdit chkLeftBelow;
        private DevExpress.XtraEditors.CheckEdit chkRight;
        private DevExpress.XtraEditors.CheckEdit chkMatch;
        private DevExpress.XtraEditors.CheckEdit chkLeft;
        private DevExpress.XtraEditors.CheckEdit chkRightAbove;
        private DevExpress.XtraEditors.CheckEdit chkAbove;
        private DevExpress.XtraEditors.CheckEdit chkLeftAbove;
        private DevExpress.XtraEditors.PanelControl panelSegment;
        private DevExpress.XtraEditors.LabelControl lblDistanceMinUnit;
        private DevExpress.XtraEditors.SpinEdit txtDistanceMin;
        private DevExpress.XtraEditors.LabelControl lblDistance;
        private DevExpress.XtraEditors.PictureEdit tipPosition;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.LabelControl lblSelect;
        private DevExpress.XtraEditors.ComboBoxEdit lstSelect;
        private DevExpress.XtraEditors.PictureEdit tipCustSelection;
        private DevExpress.XtraEditors.PictureEdit tipValue;
        private DevExpress.XtraEditors.PictureEdit tipWord;
        private DevExpress.XtraEditors.PictureEdit tipMask;
        private DevExpress.XtraEditors.PanelControl panelSelect;
        private DevExpress.XtraEditors.LabelControl lblCount;
        private DevExpress.XtraEditors.PictureEdit tipWholeWord;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.CheckEdit chkLineFeedIsSeparator;
        private DevExpress.XtraEditors.CheckEdit chkTabIsSeparator;
        private DevExpress.XtraEditors.LabelControl lblDistanceMax;
        private DevExpress.XtraEditors.LabelControl lblDistanceMin;
        private DevExpress.XtraEditors.LabelControl lblDistanceMaxUnit;
        private DevExpress.XtraEditors.SpinEdit txtDistanceMax;
        private DevExpress.XtraEditors.CheckEdit chkSetEmptyValue;

        /// <summary>
        /// Disposes the container-owned components before the base form cleanup; when disposing is
        /// false, only the base cleanup runs.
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
        /// Creates, lays out and wires every control and must run before the constructor touches
        /// any of them. btnDBSetup, chkOverwrite, chkSetEmptyValue, panelSegment and panelSelect
        /// start disabled, and the change handlers enable them as Display sets values. OK is the
        /// Accept button, and Cancel closes the form with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleFindWordGroupWithMaskSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.txtSelect = new DevExpress.XtraEditors.TextEdit();
            this.tipCustomSelection = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.lblPosition = new DevExpress.XtraEditors.LabelControl();
            this.lstAcceptWords = new EvlaNia.Controls.StringList();
            this.lstRejectWords = new EvlaNia.Controls.StringList();
            this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.tipAcceptFromDB = new DevExpress.XtraEditors.PictureEdit();
            this.btnDBSetup = new DevExpress.XtraEditors.SimpleButton();
            this.chkAcceptFromDB = new DevExpress.XtraEditors.CheckEdit();
            this.splitWords = new DevExpress.XtraEditors.SplitContainerControl();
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
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.chkDeleteDuplicates = new DevExpress.XtraEditors.CheckEdit();
            this.lblSourceField = new DevExpress.XtraEditors.LabelControl();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lstMatchType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstSourceField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.lblMatchType = new DevExpress.XtraEditors.LabelControl();
            this.chkSegment = new DevExpress.XtraEditors.CheckEdit();
            this.tipSegment = new DevExpress.XtraEditors.PictureEdit();
            this.txtSeparator1 = new DevExpress.XtraEditors.TextEdit();
            this.lblSeparators = new DevExpress.XtraEditors.LabelControl();
            this.txtSegment = new DevExpress.XtraEditors.TextEdit();
            this.txtSeparator2 = new DevExpress.XtraEditors.TextEdit();
            this.txtSeparator3 = new DevExpress.XtraEditors.TextEdit();
            this.chkRightBelow = new DevExpress.XtraEditors.CheckEdit();
            this.chkBelow = new DevExpress.XtraEditors.CheckEdit();
            this.chkLeftBelow = new DevExpress.XtraEditors.CheckEdit();
            this.chkRight = new DevExpress.XtraEditors.CheckEdit();
            this.chkMatch = new DevExpress.XtraEditors.CheckEdit();
            this.chkLeft = new DevExpress.XtraEditors.CheckEdit();
            this.chkRightAbove = new DevExpress.XtraEditors.CheckEdit();
            this.chkAbove = new DevExpress.XtraEditors.CheckEdit();
            this.chkLeftAbove = new DevExpress.XtraEditors.CheckEdit();
            this.panelSegment = new DevExpress.XtraEditors.PanelControl();
            this.chkLineFeedIsSeparator = new DevExpress.XtraEditors.CheckEdit();
            this.chkTabIsSeparator = new DevExpress.XtraEditors.CheckEdit();
            this.lblDistanceMinUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtDistanceMin = new DevExpress.XtraEditors.SpinEdit();
            this.lblDistance = new DevExpress.XtraEditors.LabelControl();
            this.tipPosition = new DevExpress.XtraEditors.PictureEdit();
            this.lblSelect = new DevExpress.XtraEditors.LabelControl();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.lstSelect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipMask = new DevExpress.XtraEditors.PictureEdit();
            this.tipWord = new DevExpress.XtraEditors.PictureEdit();
            this.tipValue = new DevExpress.XtraEditors.PictureEdit();
            this.tipCustSelection = new DevExpress.XtraEditors.PictureEdit();
            this.panelSelect = new DevExpress.XtraEditors.PanelControl();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.tipWholeWord = new DevExpress.XtraEditors.PictureEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lblDistanceMaxUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtDistanceMax = new DevExpress.XtraEditors.SpinEdit();
            this.lblDistanceMin = new DevExpress.XtraEditors.LabelControl();
            this.lblDistanceMax = new DevExpress.XtraEditors.LabelControl();
            this.chkSetEmptyValue = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords.Panel1)).BeginInit();
            this.splitWords.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords.Panel2)).BeginInit();
            this.splitWords.Panel2.SuspendLayout();
            this.splitWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparator1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparator2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparator3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRightBelow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBelow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLeftBelow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRightAbove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLeftAbove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSegment)).BeginInit();
            this.panelSegment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineFeedIsSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabIsSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistanceMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCustSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSelect)).BeginInit();
            this.panelSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistanceMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetEmptyValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSelect
            // 
            this.txtSelect.Location = new System.Drawing.Point(81, 3);
            this.txtSelect.Name = "txtSelect";
            this.txtSelect.Size = new System.Drawing.Size(46, 20);
            this.txtSelect.TabIndex = 1;
            // 
            // tipCustomSelection
            // 
            this.tipCustomSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipCustomSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCustomSelection.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCustomSelection.Location = new System.Drawing.Point(140, 488);
            this.tipCustomSelection.Name = "tipCustomSelection";
            this.tipCustomSelection.Properties.AllowFocused = false;
            this.tipCustomSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCustomSelection.Properties.Appearance.Options.UseBackColor = true;
            this.tipCustomSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCustomSelection.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipItem1);
            this.tipCustomSelection.SuperTip = superToolTip1;
            this.tipCustomSelection.TabIndex = 49;
            this.tipCustomSelection.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 40000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // lblPosition
            // 
            this.lblPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPosition.Location = new System.Drawing.Point(12, 389);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(41, 13);
            this.lblPosition.TabIndex = 29;
            this.lblPosition.Text = "Position:";
            // 
            // lstAcceptWords
            // 
            this.lstAcceptWords.AllowEmptyString = false;
            this.lstAcceptWords.Caption = "Accept";
            this.lstAcceptWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAcceptWords.Location = new System.Drawing.Point(0, 0);
            this.lstAcceptWords.Name = "lstAcceptWords";
            this.lstAcceptWords.ShowColumns = true;
            this.lstAcceptWords.Size = new System.Drawing.Size(196, 82);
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
            this.lstRejectWords.Size = new System.Drawing.Size(194, 82);
            this.lstRejectWords.TabIndex = 0;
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 739);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 739);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(584, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 739);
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
            this.tipAcceptFromDB.Location = new System.Drawing.Point(140, 332);
            this.tipAcceptFromDB.Name = "tipAcceptFromDB";
            this.tipAcceptFromDB.Properties.AllowFocused = false;
            this.tipAcceptFromDB.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAcceptFromDB.Properties.Appearance.Options.UseBackColor = true;
            this.tipAcceptFromDB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAcceptFromDB.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "This option allows to maintain an external list of \"Accept Words\". Press \"Setup\" to select the database, table and column containing the Accept words.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipAcceptFromDB.SuperTip = superToolTip4;
            this.tipAcceptFromDB.TabIndex = 23;
            this.tipAcceptFromDB.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnDBSetup
            // 
            this.btnDBSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDBSetup.Enabled = false;
            this.btnDBSetup.Location = new System.Drawing.Point(378, 332);
            this.btnDBSetup.Name = "btnDBSetup";
            this.btnDBSetup.Size = new System.Drawing.Size(75, 23);
            this.btnDBSetup.TabIndex = 25;
            this.btnDBSetup.Text = "Setup";
            this.btnDBSetup.Click += new System.EventHandler(this.btnDBSetup_Click);
            // 
            // chkAcceptFromDB
            // 
            this.chkAcceptFromDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAcceptFromDB.Location = new System.Drawing.Point(169, 334);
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
            this.splitWords.Size = new System.Drawing.Size(402, 82);
            this.splitWords.SplitterPosition = 196;
            this.splitWords.TabIndex = 22;
            this.splitWords.Text = "splitWords";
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
            // tipClear
            // 
            this.tipClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(140, 644);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = "If no text is found, the selected field is cleared.";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipClear.SuperTip = superToolTip5;
            this.tipClear.TabIndex = 59;
            this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(140, 618);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipOverwrite.SuperTip = superToolTip8;
            this.tipOverwrite.TabIndex = 57;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkClearIfBlank
            // 
            this.chkClearIfBlank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkClearIfBlank.Location = new System.Drawing.Point(169, 646);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 60;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 704);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 65;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(408, 704);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 64;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkDeleteDuplicates
            // 
            this.chkDeleteDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDeleteDuplicates.Location = new System.Drawing.Point(169, 672);
            this.chkDeleteDuplicates.Name = "chkDeleteDuplicates";
            this.chkDeleteDuplicates.Properties.Caption = "Delete duplicates";
            this.chkDeleteDuplicates.Size = new System.Drawing.Size(110, 19);
            this.chkDeleteDuplicates.TabIndex = 61;
            // 
            // lblSourceField
            // 
            this.lblSourceField.Location = new System.Drawing.Point(12, 67);
            this.lblSourceField.Name = "lblSourceField";
            this.lblSourceField.Size = new System.Drawing.Size(60, 13);
            this.lblSourceField.TabIndex = 5;
            this.lblSourceField.Text = "Source field:";
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOverwrite.Enabled = false;
            this.chkOverwrite.Location = new System.Drawing.Point(169, 620);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 58;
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
            // lstMatchType
            // 
            this.lstMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstMatchType.Location = new System.Drawing.Point(170, 360);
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
            toolTipItem9.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip9.Items.Add(toolTipItem9);
            this.tipDescription.SuperTip = superToolTip9;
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
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 704);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 62;
            this.btnSettings.Text = "Settings";
            // 
            // lblMatchType
            // 
            this.lblMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMatchType.Location = new System.Drawing.Point(12, 363);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(30, 13);
            this.lblMatchType.TabIndex = 26;
            this.lblMatchType.Text = "Value:";
            // 
            // chkSegment
            // 
            this.chkSegment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSegment.Location = new System.Drawing.Point(169, 516);
            this.chkSegment.MenuManager = this.barManagerPopupMenu;
            this.chkSegment.Name = "chkSegment";
            this.chkSegment.Properties.Caption = "Extract segments";
            this.chkSegment.Size = new System.Drawing.Size(110, 19);
            this.chkSegment.TabIndex = 53;
            this.chkSegment.CheckedChanged += new System.EventHandler(this.chkSegment_CheckedChanged);
            // 
            // tipSegment
            // 
            this.tipSegment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipSegment.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSegment.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipSegment.Location = new System.Drawing.Point(140, 514);
            this.tipSegment.Name = "tipSegment";
            this.tipSegment.Properties.AllowFocused = false;
            this.tipSegment.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSegment.Properties.Appearance.Options.UseBackColor = true;
            this.tipSegment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSegment.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
            superToolTip7.Items.Add(toolTipItem7);
            this.tipSegment.SuperTip = superToolTip7;
            this.tipSegment.TabIndex = 52;
            this.tipSegment.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtSeparator1
            // 
            this.txtSeparator1.Location = new System.Drawing.Point(144, 3);
            this.txtSeparator1.Name = "txtSeparator1";
            this.txtSeparator1.Size = new System.Drawing.Size(46, 20);
            this.txtSeparator1.TabIndex = 2;
            // 
            // lblSeparators
            // 
            this.lblSeparators.Location = new System.Drawing.Point(65, 6);
            this.lblSeparators.Name = "lblSeparators";
            this.lblSeparators.Size = new System.Drawing.Size(57, 13);
            this.lblSeparators.TabIndex = 1;
            this.lblSeparators.Text = "Separators:";
            // 
            // txtSegment
            // 
            this.txtSegment.Location = new System.Drawing.Point(2, 3);
            this.txtSegment.Name = "txtSegment";
            this.txtSegment.Size = new System.Drawing.Size(58, 20);
            this.txtSegment.TabIndex = 0;
            // 
            // txtSeparator2
            // 
            this.txtSeparator2.Location = new System.Drawing.Point(196, 3);
            this.txtSeparator2.Name = "txtSeparator2";
            this.txtSeparator2.Size = new System.Drawing.Size(46, 20);
            this.txtSeparator2.TabIndex = 3;
            // 
            // txtSeparator3
            // 
            this.txtSeparator3.Location = new System.Drawing.Point(248, 3);
            this.txtSeparator3.Name = "txtSeparator3";
            this.txtSeparator3.Size = new System.Drawing.Size(46, 20);
            this.txtSeparator3.TabIndex = 4;
            // 
            // chkRightBelow
            // 
            this.chkRightBelow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRightBelow.Location = new System.Drawing.Point(377, 438);
            this.chkRightBelow.Name = "chkRightBelow";
            this.chkRightBelow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRightBelow.Properties.Caption = "Right below";
            this.chkRightBelow.Size = new System.Drawing.Size(80, 19);
            this.chkRightBelow.TabIndex = 39;
            this.chkRightBelow.CheckedChanged += new System.EventHandler(this.chkRightBelow_CheckedChanged);
            // 
            // chkBelow
            // 
            this.chkBelow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBelow.Location = new System.Drawing.Point(279, 438);
            this.chkBelow.Name = "chkBelow";
            this.chkBelow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkBelow.Properties.Caption = "Below";
            this.chkBelow.Size = new System.Drawing.Size(80, 19);
            this.chkBelow.TabIndex = 38;
            this.chkBelow.CheckedChanged += new System.EventHandler(this.chkBelow_CheckedChanged);
            // 
            // chkLeftBelow
            // 
            this.chkLeftBelow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLeftBelow.Location = new System.Drawing.Point(169, 438);
            this.chkLeftBelow.Name = "chkLeftBelow";
            this.chkLeftBelow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkLeftBelow.Properties.Caption = "Left below";
            this.chkLeftBelow.Size = new System.Drawing.Size(80, 19);
            this.chkLeftBelow.TabIndex = 37;
            this.chkLeftBelow.CheckedChanged += new System.EventHandler(this.chkLeftBelow_CheckedChanged);
            // 
            // chkRight
            // 
            this.chkRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRight.Location = new System.Drawing.Point(377, 412);
            this.chkRight.Name = "chkRight";
            this.chkRight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRight.Properties.Caption = "Right";
            this.chkRight.Size = new System.Drawing.Size(80, 19);
            this.chkRight.TabIndex = 36;
            this.chkRight.CheckedChanged += new System.EventHandler(this.chkRight_CheckedChanged);
            // 
            // chkMatch
            // 
            this.chkMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMatch.Location = new System.Drawing.Point(279, 412);
            this.chkMatch.Name = "chkMatch";
            this.chkMatch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkMatch.Properties.Caption = "Match";
            this.chkMatch.Size = new System.Drawing.Size(80, 19);
            this.chkMatch.TabIndex = 35;
            this.chkMatch.CheckedChanged += new System.EventHandler(this.chkMatch_CheckedChanged);
            // 
            // chkLeft
            // 
            this.chkLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLeft.Location = new System.Drawing.Point(169, 412);
            this.chkLeft.Name = "chkLeft";
            this.chkLeft.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkLeft.Properties.Caption = "Left";
            this.chkLeft.Size = new System.Drawing.Size(80, 19);
            this.chkLeft.TabIndex = 34;
            this.chkLeft.CheckedChanged += new System.EventHandler(this.chkLeft_CheckedChanged);
            // 
            // chkRightAbove
            // 
            this.chkRightAbove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRightAbove.Location = new System.Drawing.Point(377, 386);
            this.chkRightAbove.Name = "chkRightAbove";
            this.chkRightAbove.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkRightAbove.Properties.Caption = "Right above";
            this.chkRightAbove.Size = new System.Drawing.Size(80, 19);
            this.chkRightAbove.TabIndex = 33;
            this.chkRightAbove.CheckedChanged += new System.EventHandler(this.chkRightAbove_CheckedChanged);
            // 
            // chkAbove
            // 
            this.chkAbove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAbove.Location = new System.Drawing.Point(279, 386);
            this.chkAbove.Name = "chkAbove";
            this.chkAbove.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAbove.Properties.Caption = "Above";
            this.chkAbove.Size = new System.Drawing.Size(80, 19);
            this.chkAbove.TabIndex = 32;
            this.chkAbove.CheckedChanged += new System.EventHandler(this.chkAbove_CheckedChanged);
            // 
            // chkLeftAbove
            // 
            this.chkLeftAbove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLeftAbove.Location = new System.Drawing.Point(169, 386);
            this.chkLeftAbove.Name = "chkLeftAbove";
            this.chkLeftAbove.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkLeftAbove.Properties.Caption = "Left above";
            this.chkLeftAbove.Size = new System.Drawing.Size(80, 19);
            this.chkLeftAbove.TabIndex = 31;
            this.chkLeftAbove.CheckedChanged += new System.EventHandler(this.chkLeftAbove_CheckedChanged);
            // 
            // panelSegment
            // 
            this.panelSegment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSegment.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSegment.Appearance.Options.UseBackColor = true;
            this.panelSegment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSegment.Controls.Add(this.chkLineFeedIsSeparator);
            this.panelSegment.Controls.Add(this.chkTabIsSeparator);
            this.panelSegment.Controls.Add(this.txtSeparator3);
            this.panelSegment.Controls.Add(this.txtSegment);
            this.panelSegment.Controls.Add(this.lblSeparators);
            this.panelSegment.Controls.Add(this.txtSeparator1);
            this.panelSegment.Controls.Add(this.txtSeparator2);
            this.panelSegment.Enabled = false;
            this.panelSegment.Location = new System.Drawing.Point(278, 513);
            this.panelSegment.Name = "panelSegment";
            this.panelSegment.Size = new System.Drawing.Size(306, 77);
            this.panelSegment.TabIndex = 54;
            // 
            // chkLineFeedIsSeparator
            // 
            this.chkLineFeedIsSeparator.Location = new System.Drawing.Point(143, 55);
            this.chkLineFeedIsSeparator.MenuManager = this.barManagerPopupMenu;
            this.chkLineFeedIsSeparator.Name = "chkLineFeedIsSeparator";
            this.chkLineFeedIsSeparator.Properties.Caption = "line separators";
            this.chkLineFeedIsSeparator.Size = new System.Drawing.Size(99, 19);
            this.chkLineFeedIsSeparator.TabIndex = 6;
            // 
            // chkTabIsSeparator
            // 
            this.chkTabIsSeparator.Location = new System.Drawing.Point(143, 29);
            this.chkTabIsSeparator.MenuManager = this.barManagerPopupMenu;
            this.chkTabIsSeparator.Name = "chkTabIsSeparator";
            this.chkTabIsSeparator.Properties.Caption = "tabs";
            this.chkTabIsSeparator.Size = new System.Drawing.Size(47, 19);
            this.chkTabIsSeparator.TabIndex = 5;
            // 
            // lblDistanceMinUnit
            // 
            this.lblDistanceMinUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistanceMinUnit.Location = new System.Drawing.Point(344, 467);
            this.lblDistanceMinUnit.Name = "lblDistanceMinUnit";
            this.lblDistanceMinUnit.Size = new System.Drawing.Size(13, 13);
            this.lblDistanceMinUnit.TabIndex = 43;
            this.lblDistanceMinUnit.Text = "cm";
            // 
            // txtDistanceMin
            // 
            this.txtDistanceMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDistanceMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDistanceMin.Location = new System.Drawing.Point(280, 464);
            this.txtDistanceMin.Name = "txtDistanceMin";
            this.txtDistanceMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDistanceMin.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtDistanceMin.Properties.MaskSettings.Set("mask", "#0.00");
            this.txtDistanceMin.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtDistanceMin.Size = new System.Drawing.Size(58, 20);
            this.txtDistanceMin.TabIndex = 42;
            // 
            // lblDistance
            // 
            this.lblDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistance.Location = new System.Drawing.Point(170, 467);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(33, 13);
            this.lblDistance.TabIndex = 40;
            this.lblDistance.Text = "Radar:";
            // 
            // tipPosition
            // 
            this.tipPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipPosition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPosition.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPosition.Location = new System.Drawing.Point(140, 384);
            this.tipPosition.Name = "tipPosition";
            this.tipPosition.Properties.AllowFocused = false;
            this.tipPosition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPosition.Properties.Appearance.Options.UseBackColor = true;
            this.tipPosition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPosition.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            toolTipTitleItem1.ImageOptions.Image = global::EvlaNia.Properties.Resources.Position;
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipTitleItem1);
            this.tipPosition.SuperTip = superToolTip6;
            this.tipPosition.TabIndex = 30;
            this.tipPosition.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblSelect
            // 
            this.lblSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelect.Location = new System.Drawing.Point(12, 493);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(33, 13);
            this.lblSelect.TabIndex = 47;
            this.lblSelect.Text = "Select:";
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResult.Location = new System.Drawing.Point(12, 623);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(34, 13);
            this.lblResult.TabIndex = 56;
            this.lblResult.Text = "Result:";
            // 
            // lstSelect
            // 
            this.lstSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstSelect.EditValue = "";
            this.lstSelect.Location = new System.Drawing.Point(170, 490);
            this.lstSelect.Name = "lstSelect";
            this.lstSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSelect.Properties.Items.AddRange(new object[] {
            "Select all",
            "Select nearest",
            "Select furthest"});
            this.lstSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSelect.Size = new System.Drawing.Size(168, 20);
            this.lstSelect.TabIndex = 50;
            this.lstSelect.SelectedIndexChanged += new System.EventHandler(this.lstSelect_SelectedIndexChanged);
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
            toolTipItem12.Text = resources.GetString("toolTipItem12.Text");
            superToolTip12.Items.Add(toolTipItem12);
            this.tipMask.SuperTip = superToolTip12;
            this.tipMask.TabIndex = 11;
            this.tipMask.ToolTipController = this.toolTipControllerPopupMenu;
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
            toolTipItem10.Text = "First, all word groups containing any of the Reject words will be removed from the result.\r\nNext, from the remaining word groups, only word groups containing any of the accept words will be kept.";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipWord.SuperTip = superToolTip10;
            this.tipWord.TabIndex = 21;
            this.tipWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipValue
            // 
            this.tipValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipValue.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipValue.Location = new System.Drawing.Point(140, 358);
            this.tipValue.Name = "tipValue";
            this.tipValue.Properties.AllowFocused = false;
            this.tipValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipValue.Properties.Appearance.Options.UseBackColor = true;
            this.tipValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipValue.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = "Select Keep all matches if you want to keep all word groups containing the set mask and/or words.\r\nSelect Keep first to only keep the first match.\r\nSelect Keep last to only keep the last match.";
            superToolTip11.Items.Add(toolTipItem11);
            this.tipValue.SuperTip = superToolTip11;
            this.tipValue.TabIndex = 27;
            this.tipValue.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipCustSelection
            // 
            this.tipCustSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipCustSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCustSelection.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCustSelection.Enabled = false;
            this.tipCustSelection.Location = new System.Drawing.Point(110, 488);
            this.tipCustSelection.Name = "tipCustSelection";
            this.tipCustSelection.Properties.AllowFocused = false;
            this.tipCustSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCustSelection.Properties.Appearance.Options.UseBackColor = true;
            this.tipCustSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCustSelection.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipCustSelection.SuperTip = superToolTip3;
            this.tipCustSelection.TabIndex = 48;
            this.tipCustSelection.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipCustSelection.Visible = false;
            // 
            // panelSelect
            // 
            this.panelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelect.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSelect.Appearance.Options.UseBackColor = true;
            this.panelSelect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSelect.Controls.Add(this.lblCount);
            this.panelSelect.Controls.Add(this.txtSelect);
            this.panelSelect.Enabled = false;
            this.panelSelect.Location = new System.Drawing.Point(341, 487);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(243, 25);
            this.panelSelect.TabIndex = 51;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.Location = new System.Drawing.Point(3, 6);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(33, 13);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "Count:";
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
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipWholeWord.SuperTip = superToolTip2;
            this.tipWholeWord.TabIndex = 7;
            this.tipWholeWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(319, 704);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 63;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblDistanceMaxUnit
            // 
            this.lblDistanceMaxUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistanceMaxUnit.Location = new System.Drawing.Point(486, 467);
            this.lblDistanceMaxUnit.Name = "lblDistanceMaxUnit";
            this.lblDistanceMaxUnit.Size = new System.Drawing.Size(13, 13);
            this.lblDistanceMaxUnit.TabIndex = 46;
            this.lblDistanceMaxUnit.Text = "cm";
            // 
            // txtDistanceMax
            // 
            this.txtDistanceMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDistanceMax.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.txtDistanceMax.Location = new System.Drawing.Point(422, 464);
            this.txtDistanceMax.Name = "txtDistanceMax";
            this.txtDistanceMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDistanceMax.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtDistanceMax.Properties.MaskSettings.Set("mask", "#0.00");
            this.txtDistanceMax.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtDistanceMax.Size = new System.Drawing.Size(58, 20);
            this.txtDistanceMax.TabIndex = 45;
            // 
            // lblDistanceMin
            // 
            this.lblDistanceMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistanceMin.Location = new System.Drawing.Point(240, 467);
            this.lblDistanceMin.Name = "lblDistanceMin";
            this.lblDistanceMin.Size = new System.Drawing.Size(24, 13);
            this.lblDistanceMin.TabIndex = 41;
            this.lblDistanceMin.Text = "Min.:";
            // 
            // lblDistanceMax
            // 
            this.lblDistanceMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistanceMax.Location = new System.Drawing.Point(378, 467);
            this.lblDistanceMax.Name = "lblDistanceMax";
            this.lblDistanceMax.Size = new System.Drawing.Size(28, 13);
            this.lblDistanceMax.TabIndex = 44;
            this.lblDistanceMax.Text = "Max.:";
            // 
            // chkSetEmptyValue
            // 
            this.chkSetEmptyValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSetEmptyValue.Enabled = false;
            this.chkSetEmptyValue.Location = new System.Drawing.Point(169, 594);
            this.chkSetEmptyValue.Name = "chkSetEmptyValue";
            this.chkSetEmptyValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSetEmptyValue.Properties.Caption = "Insert blank if empty";
            this.chkSetEmptyValue.Size = new System.Drawing.Size(139, 19);
            this.chkSetEmptyValue.TabIndex = 55;
            // 
            // ExtractRuleFindWordGroupWithMaskSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 739);
            this.Controls.Add(this.chkSetEmptyValue);
            this.Controls.Add(this.lblDistanceMax);
            this.Controls.Add(this.lblDistanceMin);
            this.Controls.Add(this.lblDistanceMaxUnit);
            this.Controls.Add(this.txtDistanceMax);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tipWholeWord);
            this.Controls.Add(this.panelSelect);
            this.Controls.Add(this.tipCustSelection);
            this.Controls.Add(this.tipValue);
            this.Controls.Add(this.tipWord);
            this.Controls.Add(this.lstSelect);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblDistanceMinUnit);
            this.Controls.Add(this.txtDistanceMin);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.chkRightBelow);
            this.Controls.Add(this.chkBelow);
            this.Controls.Add(this.tipCustomSelection);
            this.Controls.Add(this.chkLeftBelow);
            this.Controls.Add(this.panelSegment);
            this.Controls.Add(this.chkRight);
            this.Controls.Add(this.tipPosition);
            this.Controls.Add(this.chkMatch);
            this.Controls.Add(this.chkLeft);
            this.Controls.Add(this.chkRightAbove);
            this.Controls.Add(this.chkSegment);
            this.Controls.Add(this.chkAbove);
            this.Controls.Add(this.tipSegment);
            this.Controls.Add(this.chkLeftAbove);
            this.Controls.Add(this.lblPosition);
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
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkDeleteDuplicates);
            this.Controls.Add(this.lblSourceField);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.lstMatchType);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.lstSourceField);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.lblMatchType);
            this.Controls.Add(this.tipMask);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleFindWordGroupWithMaskSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Word Group With Mask / Words - Setup";
            this.Load += new System.EventHandler(this.ExtractRuleFindWordGroupWithMaskSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords.Panel1)).EndInit();
            this.splitWords.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitWords.Panel2)).EndInit();
            this.splitWords.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitWords)).EndInit();
            this.splitWords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparator1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparator2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeparator3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRightBelow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBelow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLeftBelow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRightAbove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLeftAbove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSegment)).EndInit();
            this.panelSegment.ResumeLayout(false);
            this.panelSegment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineFeedIsSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabIsSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistanceMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCustSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSelect)).EndInit();
            this.panelSelect.ResumeLayout(false);
            this.panelSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistanceMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetEmptyValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
