/*
 * Lets the user edit an ExtractRuleEditCalcDate rule: a target and a source field, input and
 * output formats, a + or - operation, and a value that is either a field reference or a whole
 * number of days. The constructor fills the combo boxes from the given field array, attaches the
 * format evaluators, and calls Display to copy the settings into the controls. On OK,
 * CheckSettings validates the controls and may normalize them, then Save writes them back into the
 * caller's settings object. Copy and Paste move settings through the clipboard without touching
 * that object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;

using EvlaNia.Evaluate;

namespace EvlaNia.Actions.Extract.Edit.CalcDate
{
    public partial class ExtractRuleEditCalcDateSetupDialog : XtraForm
    {
        readonly AppSettings m_AppSettings;

        /// <summary>
        /// The caller's object: only Save on a successful OK changes it.
        /// </summary>
        readonly ExtractRuleEditCalcDate m_Settings;
        readonly Field[] m_Fields;

        private void Display(ExtractRuleEditCalcDate settings)
        {
            txtDescription.Text = settings.Description;
            // Selecting the target raises lstField_SelectedIndexChanged, which may also move the
            // source box, so the source field must be set after it.
            lstField.SelectTypeId(settings.FieldId);
            lstSourceField.SelectTypeId(settings.SourceFieldId);
            txtInputFormat.Value = settings.InputFormat;
            lstOperation.SelectedIndex = settings.Operation;
            // The value is stored in tag form and shown in label form; Save converts it back with
            // Field.LabelToTag.
            lstValue.Text = Field.TagToLabel(m_Fields, settings.Value.Trim());
            txtOutputFormat.Value = settings.OutputFormat;
        }

        private void Save(ExtractRuleEditCalcDate settings)
        {
            settings.Description = txtDescription.Text.Trim();
            // An empty selection is stored as Guid.Empty; CheckSettings stops this on OK, but Copy
            // can still save it.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.SourceFieldId = ((Field)lstSourceField.SelectedItem)?.Id ?? Guid.Empty;
            settings.InputFormat = txtInputFormat.Value;
            settings.Operation = lstOperation.SelectedIndex;
            settings.Value = Field.LabelToTag(m_Fields, lstValue.Text.Trim());
            settings.OutputFormat = txtOutputFormat.Value;
        }

        /// <summary>
        /// The target's previous index, used to let the source field follow the target. It starts
        /// at -1 to match an empty source box.
        /// </summary>
        private int m_LastSelectedIndex = -1;

        public ExtractRuleEditCalcDateSetupDialog(AppSettings appSettings, ExtractRuleEditCalcDate settings, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();
            Opacity = 0;
            Text = ruleNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_Fields = fields;

            lstField.Properties.Items.AddRange(fields);
            lstSourceField.Properties.Items.AddRange(fields);
            // The value list holds labels, not Field objects, because its text is parsed back in
            // CheckSettings.
            lstValue.Properties.Items.AddRange(fields.Select(field => field.FieldLabel).ToArray());

            // Each Formula box gets its evaluator here and runs it once on a sample input: a fixed
            // number for the input format, the current time for the output format.
            txtInputFormat.Evaluator = new Evaluate.Formats.EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
            ((Evaluate.Formats.EvaluateExtractDate)txtInputFormat.Evaluator).Evaluate(654321);

            txtOutputFormat.Evaluator = new Evaluate.Formats.EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text);
            ((Evaluate.Formats.EvaluateFormatDateAndTime)txtOutputFormat.Evaluator).Evaluate(DateTime.Now);

            Display(m_Settings);
        }

        private void ExtractRuleEditCalcDateSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly);
        }

        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The source box follows only while it still equals the target's old index. For
            // example, if both are at 2 and the target moves to 5, the source moves to 5; if the
            // source was at 3, it is left alone.
            if (m_LastSelectedIndex == lstSourceField.SelectedIndex)
            {
                lstSourceField.SelectedIndex = -1;
                lstSourceField.SelectedIndex = lstField.SelectedIndex;
            }
            m_LastSelectedIndex = lstField.SelectedIndex;
        }

        private void lstValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectValue = "{ Field, " + (string)lstValue.SelectedItem + " }";
            // The text is only replaced when the selected item is not already in "{ Field, ...}"
            // form, so a wrapped value is never wrapped twice.
            if (!selectValue.StartsWith("{ Field, { Field, "))
            {
                lstValue.Text = selectValue;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the dialog open when validation throws and the message is
            // shown.
            DialogResult = DialogResult.None;

            try
            {
                // This runs before Save because it may rewrite lstValue.Text, which Save then
                // reads.
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, this.Text);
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
            // The value is accepted as a field reference when it matches the wrapped text of any
            // field. Otherwise it must parse as an Int32 and is rewritten in canonical form, so "
            // 007" becomes "7". Empty text, "1.5" or an overflowing number leads to the message
            // below.
            if (!m_Fields.Any(field => "{ Field, " + field + " }" == lstValue.Text))
            {
                try
                {
                    var days = Convert.ToInt32(lstValue.Text);
                    lstValue.Text = days.ToString();
                }
                catch
                {
                    lstValue.Focus();
                    throw new Exception("Please select an index field or enter a valid value.");
                }
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only while the clipboard holds settings of this rule type.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExtractRuleEditCalcDate>() != null;
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saving into a deep copy puts the current control values on the clipboard and leaves
            // m_Settings unchanged.
            var settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleEditCalcDate settings = ClipBoard.FromClipboard<ExtractRuleEditCalcDate>();
            if (settings != null)
            {
                // Pasted settings are only shown; they reach m_Settings only if the user then
                // presses OK.
                Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.dorrenia.com/metaserver/help/extract/120-500");
        }
    }
}
