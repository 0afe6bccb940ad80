/*
 * Edits the settings of a rule that reads dates with an input format and rewrites them with an
 * output format. The constructor attaches an evaluator to each format box and then fills every
 * control from the caller's settings object. Any change to the input format, UTC option, output
 * format or example text re-runs the same formatting on the example and shows the result. OK
 * checks that a field is selected, then writes the controls back into that same object. Copy and
 * Paste move settings through the clipboard without touching it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaVik.Extensions;
using DevExpress.XtraEditors;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;
using MiroNor;
using System.Diagnostics;

namespace EvlaNia.Actions.Extract.Format.Date
{
	public partial class ExtractRuleFormatDateAndTimeSetupDialog : XtraForm
	{
        /// <summary>
        /// Used only on load, to look up the stored window settings for this form's name.
        /// </summary>
        private readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// The caller's rule object. Save writes into it only from OK, so the caller sees the edits
        /// in place once the dialog closes with OK.
        /// </summary>
        private readonly ExtractRuleFormatDateAndTime m_Settings;
        private System.ComponentModel.IContainer components;
        private EvlaNia.Controls.Formula txtOutputFormat;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private EvlaNia.Controls.Formula txtInputFormat;
        private DevExpress.XtraEditors.LabelControl lblInputFormat;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.TextEdit txtExampleSource;
        private DevExpress.XtraEditors.LabelControl lblExample;
        private DevExpress.XtraEditors.LabelControl lblOutputFormat;
        private DevExpress.XtraEditors.PictureEdit tipExample;
        private DevExpress.XtraEditors.LabelControl txtExampleOutput;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.CheckEdit chkRemoveEmptyLines;
        private DevExpress.XtraEditors.CheckEdit chkConvertToUtc;
        /// <summary>
        /// Copies every setting into its control. Paste also calls this, so pasted values replace
        /// what is on screen but reach m_Settings only if OK follows.
        /// </summary>
        private void
		Display(
			ExtractRuleFormatDateAndTime settings)
		{
			txtDescription.Text = settings.Description;
			lstField.SelectTypeId(settings.FieldId);
			txtInputFormat.Value = settings.InputFormat;
			chkConvertToUtc.Checked = settings.ConvertToUtc;
			txtOutputFormat.Value = settings.OutputFormat;
			txtExampleSource.Text = settings.Example;
			chkRemoveEmptyLines.Checked = settings.RemoveEmptyLines;
		}

		/// <summary>
		/// Description is trimmed. With no field selected, SelectedItem is null and FieldId becomes
		/// Guid.Empty.
		/// </summary>
		private void
		Save(
			ExtractRuleFormatDateAndTime settings)
		{
			settings.Description = txtDescription.Text.Trim();
			settings.FieldId = (lstField.SelectedItem as Field)?.Id ?? Guid.Empty;
			settings.InputFormat = txtInputFormat.Value;
			settings.ConvertToUtc = chkConvertToUtc.Checked;
			settings.OutputFormat = txtOutputFormat.Value;
			settings.Example = txtExampleSource.Text;
			settings.RemoveEmptyLines = chkRemoveEmptyLines.Checked;
		}

		/// <summary>
		/// The title is built from the rule number and label, e.g. "3" and "Format Date" give "3
		/// Format Date - Setup". The form starts fully transparent.
		/// </summary>
		public
		ExtractRuleFormatDateAndTimeSetupDialog(
			RaltaVik.AppSettings appSettings,
			ExtractRuleFormatDateAndTime settings,
			string ruleNumber,
			ServerInfo serverInfo,
			Field[] fields)
		{
			InitializeComponent();

			Opacity = 0;
			Text = ruleNumber + " " + settings.Label + " - Setup";

			m_AppSettings = appSettings;
			m_Settings = settings;

			// Items are the Field objects themselves, which is why Save can cast SelectedItem back
			// to Field.
			lstField.Properties.Items.AddRange(fields);

			{
				// Each formula box gets its own evaluator, built with a null first argument and
				// Text syntax, and evaluated once with a sample value before any settings are
				// shown.
				var sample = 654321;
				txtInputFormat.Evaluator = new EvaluateExtractDate(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);
				var formatEvaluator = txtInputFormat.Evaluator as EvaluateExtractDate;
				formatEvaluator.Evaluate(sample);
			}

			{
				var sample = DateTime.Now;
				txtOutputFormat.Evaluator = new EvaluateFormatDateAndTime(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);
				var formatEvaluator = txtOutputFormat.Evaluator as EvaluateFormatDateAndTime;
				formatEvaluator.Evaluate(sample);
			}

			// Runs last, after the field list and both evaluators exist, so the field can be
			// selected and the boxes have an evaluator.
			Display(m_Settings);
        }

        private void ExtractRuleFormatDateAndTimeSetupDialog_Load(object sender, EventArgs e)
        {
            // Only the width can be changed; the stored window settings are keyed by the form's
            // Name.
            XtraFormExtension.AllowResize(this, m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult of its own, so the dialog stays open unless both the check
            // and the save succeed.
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

        /// <summary>
        /// The selected field is the only rule checked. Index -1 means nothing is chosen, and focus
        /// moves to the list before the exception reaches the OK handler.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard yields an ExtractRuleFormatDateAndTime.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleFormatDateAndTime>());
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saves the current controls into a deep copy, so copying never changes m_Settings.
            var settings = m_Settings.DeepCopy() as ExtractRuleFormatDateAndTime;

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
            ExtractRuleFormatDateAndTime settings = ClipBoard.FromClipboard<ExtractRuleFormatDateAndTime>();

            // A null result means the clipboard holds no matching settings, and the form is left
            // as it is.
            if (null != settings)
            {
                Display(settings);
            }
        }

        /// <summary>
        /// This handler and the three below all refresh the preview in the same way.
        /// </summary>
        private void
		txtInputFormat_EditValueChanged(
			object sender,
			EventArgs e)
		{
            UpdateExampleOutputFormat();
		}

		private void
		txtOutputFormat_EditValueChanged(
			object sender,
			EventArgs e)
		{
            UpdateExampleOutputFormat();
		}

		private void
		chkConvertToUtc_CheckedChanged(
			object sender,
			EventArgs e)
		{
			UpdateExampleOutputFormat();
		}

		private void
		txtExampleSource_EditValueChanged(
			object sender,
			EventArgs e)
		{
			UpdateExampleOutputFormat();
		}

		private void
		UpdateExampleOutputFormat()
		{
            // The example text is wrapped in a block with no source info, and Format changes that
            // block in place.
            var chkExampleOutput = new EvlaNia.Text.Block(txtExampleSource.Text, (EvlaNia.Text.TextSourceInfo)null);

			try
			{
				// A false return is treated like an exception, so both show "Error" in red.
				if (!ExtractRuleFormatDateAndTime.Format(chkExampleOutput, txtInputFormat.Value, chkConvertToUtc.Checked, txtOutputFormat.Value, chkRemoveEmptyLines.Checked))
				{
					throw new Exception();
				}

				// Joins the formatted result into one line with spaces.
				txtExampleOutput.Text = chkExampleOutput.Text(" ", "", " ", true);
				// Sets the normal text colour again, taken from the description box, after an
				// earlier error turned it red.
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
            System.Diagnostics.Process.Start("https://www.dorrenia.example/metaserver/help/extract/120-630");
        }
	}
}
