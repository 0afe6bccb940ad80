/*
 * Edits one text-removal rule in a modal dialog. The constructor loads the field list and copies
 * the rule's values into the controls through Display. OK checks that a field is chosen, writes
 * the controls back into that same rule object through Save, and only then sets DialogResult to
 * OK. The Settings menu copies the on-screen values to the clipboard as a separate rule, and
 * pastes a rule from the clipboard into the controls only; the stored rule changes only on a later
 * OK.
 */
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Edit.Remove
{
    public partial class ExtractRuleEditRemoveSetupDialog : XtraForm
    {
        /// <summary>
        /// Read in Load, where the window settings stored under this form's Name are handed to
        /// AllowResize.
        /// </summary>
        readonly AppSettings m_AppSettings;
        /// <summary>
        /// The caller's own rule object. Save writes into it in place, so the caller sees edits
        /// through this reference, and only after OK succeeds.
        /// </summary>
        readonly ExtractRuleEditRemove m_Settings;

        #region Control Routines ...
        void Display(ExtractRuleEditRemove settings)
        {
            #region Parameters ...
            txtDescription.Text = settings.Description;
            lstField.SelectTypeId(settings.FieldId);
            chkKeepCharacters.Checked = settings.KeepCharacters;
            txtKeepChar.Text = settings.KeepChar;
            chkRemoveBlankLines.Checked = settings.RemoveBlankLines;
            chkRemoveLineSeparators.Checked = settings.RemoveLineSeparators;
            chkRemoveAllTabs.Checked = settings.RemoveAllTabs;
            chkRemoveTabsBefore.Checked = settings.RemoveTabsBefore;
            chkRemoveTabsBetween.Checked = settings.RemoveTabsBetween;
            chkRemoveTabsAfter.Checked = settings.RemoveTabsAfter;
            chkRemoveAllSpaces.Checked = settings.RemoveAllSpaces;
            chkRemoveSpacesBefore.Checked = settings.RemoveSpacesBefore;
            chkRemoveSpacesBetween.Checked = settings.RemoveSpacesBetween;
            chkRemoveSpacesAfter.Checked = settings.RemoveSpacesAfter;
            chkRemoveSpacesBegin.Checked = settings.RemoveSpacesBeginLine;
            chkRemoveSpacesEnd.Checked = settings.RemoveSpacesEndLine;
            #endregion
        }
        void Save(ExtractRuleEditRemove settings)
        {
            #region Parameters ...
            settings.Description = this.txtDescription.Text.Trim();
            // With no selection the cast gives null and FieldId falls back to Guid.Empty. On OK,
            // CheckSettings rejects that case before Save runs, so only Copy can store an empty
            // id.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.KeepCharacters = chkKeepCharacters.Checked;
            settings.KeepChar = txtKeepChar.Text;
            settings.RemoveBlankLines = chkRemoveBlankLines.Checked;
            settings.RemoveLineSeparators = chkRemoveLineSeparators.Checked;
            settings.RemoveAllTabs = chkRemoveAllTabs.Checked;
            settings.RemoveTabsBefore = chkRemoveTabsBefore.Checked;
            settings.RemoveTabsBetween = chkRemoveTabsBetween.Checked;
            settings.RemoveTabsAfter = chkRemoveTabsAfter.Checked;
            settings.RemoveAllSpaces = chkRemoveAllSpaces.Checked;
            settings.RemoveSpacesBefore = chkRemoveSpacesBefore.Checked;
            settings.RemoveSpacesBetween = chkRemoveSpacesBetween.Checked;
            settings.RemoveSpacesAfter = chkRemoveSpacesAfter.Checked;
            settings.RemoveSpacesBeginLine = chkRemoveSpacesBegin.Checked;
            settings.RemoveSpacesEndLine = chkRemoveSpacesEnd.Checked;
            #endregion
        }
        #endregion

        public ExtractRuleEditRemoveSetupDialog(AppSettings appSettings, ExtractRuleEditRemove settings, String ruleNumber, ServerInfo serverInfo, Field[] fields)
        {
            this.InitializeComponent();
            this.Opacity = 0;

            this.Text = ruleNumber + " " + settings.Label + " - Setup";

            #region Copy Values ...
            m_AppSettings = appSettings;
            m_Settings = settings;
            #endregion

            // The combo's items are the Field objects themselves. Both SelectTypeId in Display and
            // the Field cast in Save depend on that.
            this.lstField.Properties.Items.AddRange(fields);

            Display(m_Settings);
        }

        #region Event Handlers ...
        private void ExtractRuleEditRemoveSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            #region Parameters ...
            // Reset to None so the form stays open when CheckSettings or Save throws. The
            // exception's message is shown, and only a full pass sets OK.
            this.DialogResult = DialogResult.None;
            #endregion

            try
            {
                CheckSettings();
                Save(m_Settings);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(this, err.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // SelectedIndex is -1 when no field has been chosen. Focus moves to the list before
            // the throw, so the user lands on the missing input.
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when FromClipboard returns a rule of this type.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExtractRuleEditRemove>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Parameters ...
            ExtractRuleEditRemove settings;
            #endregion

            #region Copy ...
            // Save fills this copy rather than m_Settings, so copying never commits unconfirmed
            // edits. Any failure in Save or ToClipboard shows the same generic message.
            settings = m_Settings.DeepCopy<ExtractRuleEditRemove>();
            #endregion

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
            #region Parameters ...
            ExtractRuleEditRemove settings;
            #endregion

            #region Paste ...
            settings = ClipBoard.FromClipboard<ExtractRuleEditRemove>();
            // Only the controls are refreshed, including Description and field selection. A null
            // result leaves the screen as it was.
            if (null != settings) Display(settings);
            #endregion
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.docvendor.example/metaserver/help/extract/120-420");
        }

        private void chkKeepCharacters_CheckedChanged(object sender, EventArgs e)
        {
            // The text box starts disabled in the designer. Display setting Checked to true raises
            // this handler, which keeps the box in step with the check box.
            txtKeepChar.Enabled = chkKeepCharacters.Checked;
        }
        #endregion
    }
}
