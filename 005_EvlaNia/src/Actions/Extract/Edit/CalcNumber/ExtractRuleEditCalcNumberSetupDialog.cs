/*
 * Edits an ExtractRuleEditCalcNumber in place. The constructor fills the target and source lists
 * with Field objects and the value list with field labels, then calls Display to copy the settings
 * into the controls. OK runs CheckSettings and then Save into the same settings object, and only
 * then closes the dialog. Copy saves the controls into a deep copy on the clipboard, while Paste
 * only redisplays clipboard settings, so m_Settings changes only on OK. Value is stored as a tag
 * and shown as a label, converted through Field.TagToLabel and Field.LabelToTag.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.MetaServer;
using System;
using System.Windows.Forms;
using ComboBoxItem = DevExpress.XtraEditors.Controls.ComboBoxItem;

namespace EvlaNia.Actions.Extract.Edit.CalcNumber
{
    public partial class ExtractRuleEditCalcNumberSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly ExtractRuleEditCalcNumber m_Settings;
        private readonly Field[] m_Fields;
        /// <summary>
        /// The target list's previous index, which lets lstField_SelectedIndexChanged tell whether
        /// the source list is still following the target; -1 matches an empty selection.
        /// </summary>
        private int m_LastSelectedIndex = -1;

        public ExtractRuleEditCalcNumberSetupDialog(
            AppSettings appSettings,
            ExtractRuleEditCalcNumber settings,
            string ruleNumber,
            ServerInfo serverInfo,
            Field[] fields)
        {
            InitializeComponent();

            Opacity = 0;

            Text = ruleNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_Fields = fields;

            // Both lists hold Field objects, so Save can cast SelectedItem back to Field; lstValue
            // gets plain labels so the user can also type a number into the same box.
            lstField.Properties.Items.AddRange(fields);
            lstSourceField.Properties.Items.AddRange(fields);
            var list = new System.Collections.Generic.List<string>(fields.Length);
            foreach (var field in fields)
            {
                list.Add(field.FieldLabel);
            }
            lstValue.Properties.Items.AddRange(list.ToArray());

            Display(m_Settings);
        }

        private void Display(ExtractRuleEditCalcNumber settings)
        {
            txtDescription.Text = settings.Description;

            // Target is set before source, so if selecting the target makes the source follow it,
            // the stored source id still overrides it on the next line.
            lstField.SelectTypeId(settings.FieldId);
            lstSourceField.SelectTypeId(settings.SourceFieldId);

            lstOperation.SelectedIndex = settings.Operation;

            lstValue.Text = Field.TagToLabel(m_Fields, settings.Value.Trim());

            txtDecimalSeparator.Text = settings.DecimalSeparator;
            txtDecimals.Value = settings.Decimals;
            chkRoundDown.Checked = settings.RoundDown;
        }

        private void Save(ExtractRuleEditCalcNumber settings)
        {
            settings.Description = txtDescription.Text.Trim();

            // A missing selection saves Guid.Empty instead of failing; only CheckSettings, run on
            // OK, demands a selection, so a clipboard copy may carry empty ids.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.SourceFieldId = ((Field)lstSourceField.SelectedItem)?.Id ?? Guid.Empty;
            settings.Operation = lstOperation.SelectedIndex;
            settings.Value = Field.LabelToTag(m_Fields, lstValue.Text.Trim());
            settings.DecimalSeparator = txtDecimalSeparator.Text;
            settings.Decimals = (int)txtDecimals.Value;
            settings.RoundDown = chkRoundDown.Checked;
        }

        private void ExtractRuleEditCalcNumberSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        /// <summary>
        /// The source keeps following the target only while both showed the same index: target 2→5
        /// with source at 2 moves the source to 5, but a source the user set to 3 stays at 3.
        /// </summary>
        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_LastSelectedIndex == lstSourceField.SelectedIndex)
            {
                lstSourceField.SelectedIndex = -1;
                lstSourceField.SelectedIndex = lstField.SelectedIndex;
            }
            m_LastSelectedIndex = lstField.SelectedIndex;
        }

        private void lstValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting "Amount" turns the text into "{ Field, Amount }"; a selection already in
            // tag form is not wrapped a second time.
            string tag = "{ Field, " + (string)lstValue.SelectedItem + " }";
            if (!tag.StartsWith("{ Field, { Field, "))
            {
                lstValue.Text = tag;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // None keeps the dialog open if validation or Save throws; the exception message is
            // shown and the user can correct the input.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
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
            if (-1 == lstOperation.SelectedIndex)
            {
                lstOperation.Focus();
                throw new Exception("Please select the operation.");
            }
            string tagValue = Field.LabelToTag(m_Fields, lstValue.Text.Trim());
            // Field tags start with "{" and skip numeric parsing; only literal values must parse
            // as numbers.
            if (!tagValue.StartsWith("{"))
            {
                var culture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
                // The custom decimal symbol applies only when digits after the decimal are
                // non-zero; the group separator is emptied, so text containing the culture's
                // thousands separator fails to parse.
                if ((int)txtDecimals.Value != 0)
                {
                    culture.NumberFormat.NumberDecimalSeparator = txtDecimalSeparator.Text;
                }
                culture.NumberFormat.NumberGroupSeparator = string.Empty;
                try
                {
                    double doubleValue = Convert.ToDouble(tagValue, culture);
                    // The parsed number is written back in the same culture, so Save stores the
                    // normalised text, for example "3,50" with symbol "," becomes "3,5".
                    lstValue.Text = doubleValue.ToString(culture);
                }
                catch
                {
                    lstValue.Focus();
                    throw new Exception("Please select an index field or enter a valid value.");
                }
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is offered only when the clipboard yields settings of this rule type.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExtractRuleEditCalcNumber>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saving into a deep copy puts the on-screen values on the clipboard without changing
            // m_Settings.
            ExtractRuleEditCalcNumber copy = m_Settings.DeepCopy<ExtractRuleEditCalcNumber>();
            try
            {
                Save(copy);
                ClipBoard.ToClipboard(copy);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleEditCalcNumber settings = ClipBoard.FromClipboard<ExtractRuleEditCalcNumber>();
            if (settings != null)
            {
                Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://help.example/metaserver/help/extract/120-510");
        }
    }
}
