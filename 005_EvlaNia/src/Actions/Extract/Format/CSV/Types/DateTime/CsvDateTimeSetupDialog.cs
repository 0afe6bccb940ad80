/*
 * Shows a CsvDateTime rule in a dialog so it can be edited, and writes it back only when OK passes
 * validation. Display copies a settings object into the controls, and Save copies the controls
 * back into one. The constructor fills the field list and attaches the format evaluators before it
 * calls Display. The Settings menu copies and pastes settings through the clipboard without
 * touching m_Settings. Each edit to either format or to the example text recomputes the preview
 * line.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik.Extensions;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Forms = DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Format.CSV.Types.DateTime
{
    public partial class CsvDateTimeSetupDialog : Forms.XtraForm
    {
        #region Members

        private readonly RaltaVik.AppSettings m_AppSettings;
        private readonly CsvDateTime m_Settings;

        private void Display(CsvDateTime settings)
        {
            txtDescription.Text = settings.Description;
            lstField.SelectTypeId(settings.FieldId);
            txtInputFormat.Value = settings.InputFormat;
            txtOutputFormat.Value = settings.OutputFormat;
            txtExampleSource.Text = settings.Example;
            chkClearInvalid.Checked = settings.ClearInvalid;
        }

        private void Save(CsvDateTime settings)
        {
            settings.Description = txtDescription.Text.Trim();
            // With nothing selected this stores Guid.Empty. CheckSettings blocks that case on OK,
            // but a clipboard copy can still carry the empty id.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.InputFormat = txtInputFormat.Value;
            settings.OutputFormat = txtOutputFormat.Value;
            settings.Example = txtExampleSource.Text;
            settings.ClearInvalid = chkClearInvalid.Checked;
        }

        #endregion

        #region Construction

        /// <summary>
        /// The fields array supplies the combo items. SelectTypeId in Display can only choose a
        /// field that is in this list.
        /// </summary>
        public CsvDateTimeSetupDialog(RaltaVik.AppSettings appSettings, CsvDateTime settings, string ruleNumber, Field[] fields)
        {
            InitializeComponent();

            Opacity = 0;

            m_AppSettings = appSettings;
            m_Settings = settings;

            lstField.Properties.Items.AddRange(fields);

            // Both formula boxes get their evaluator and run it once on a sample value before
            // Display assigns the stored formats.
            txtInputFormat.Evaluator = new EvlaNia.Evaluate.Formats.EvaluateExtractDate(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);
            ((EvlaNia.Evaluate.Formats.EvaluateExtractDate)txtInputFormat.Evaluator).Evaluate(654321);

            txtOutputFormat.Evaluator = new EvlaNia.Evaluate.Formats.EvaluateFormatDateAndTime(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);
            ((EvlaNia.Evaluate.Formats.EvaluateFormatDateAndTime)txtOutputFormat.Evaluator).Evaluate(System.DateTime.Now);

            Display(m_Settings);
        }

        private void CsvDateTimeSetupDialog_Load(object sender, EventArgs e)
        {
            // Window size is restored from, and kept under, the entry named after this form. Only
            // the width can be resized.
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        #endregion

        #region Buttons

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult of its own, so resetting to None keeps the dialog open
            // when CheckSettings or Save throws. Only the success path sets OK.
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
            // A SelectedIndex of -1 means no field is chosen. Focus moves to the list before the
            // exception so the user sees where to fix it.
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
        }

        #endregion

        #region Settings

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard currently holds a CsvDateTime.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<CsvDateTime>());
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save writes into a deep copy, so copying never changes m_Settings. Properties this
            // dialog does not show keep the values from m_Settings.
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

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            CsvDateTime settings = ClipBoard.FromClipboard<CsvDateTime>();

            if (null != settings)
            {
                // Pasting only fills the controls. m_Settings changes only when OK is accepted.
                Display(settings);
            }
        }

        #endregion

        #region Events

        private void txtInputFormat_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateExampleOutputFormat();
        }

        private void txtOutputFormat_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateExampleOutputFormat();
        }

        private void txtExampleSource_EditValueChanged(object sender, EventArgs e)
        {
            UpdateExampleOutputFormat();
        }

        private void UpdateExampleOutputFormat()
        {
            // The example is run through the same Format routine used for extraction, so the
            // preview matches real output.
            var block = new EvlaNia.Text.Block(txtExampleSource.Text, null);

            try
            {
                if (false == EvlaNia.Actions.Extract.Format.Date.ExtractRuleFormatDateAndTime.Format(block, txtInputFormat.Value, false, txtOutputFormat.Value, false))
                {
                    // A false result is thrown so it shares the catch path, which shows a red
                    // "Error".
                    throw new Exception();
                }

                txtExampleOutput.Text = block.Text(" ", "", " ", true);
                // The text colour is reset from the description box, undoing any red left by an
                // earlier error.
                txtExampleOutput.Appearance.ForeColor = txtDescription.Properties.Appearance.ForeColor;
            }
            catch
            {
                txtExampleOutput.Text = "Error";
                txtExampleOutput.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/extract/120-630");
        }

        #endregion
    }
}
