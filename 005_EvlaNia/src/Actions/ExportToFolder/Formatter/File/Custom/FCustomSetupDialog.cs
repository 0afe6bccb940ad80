/*
 * A setup dialog that edits a FormatterFCustomSettings object: the file extension, the text
 * encoding, and header, content and footer formula lists, each with its own Format CSV switch. The
 * constructor attaches a preview evaluator to each formula box and then copies the settings into
 * the controls with Display. OK checks every formula and writes back into the same settings object
 * with Save, while Copy and Paste move a whole settings object through the clipboard. Preview
 * evaluates the three sections into one text and shows it in a separate dialog.
 */
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using EvlaNia.Text;
using EvlaNia.Document;
using EvlaNia.Controls;
using DevExpress.XtraEditors;
using EvlaNia.MetaServer;
using System.ComponentModel;
using EvlaNia.Evaluate.Values;
using System.Collections.Generic;

namespace EvlaNia.Actions.ExportToFolder.Formatter.File.Custom
{
    public partial class FCustomSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The caller's settings object; only OK writes into it, while Copy and Paste leave it
        /// unchanged.
        /// </summary>
        private readonly FormatterFCustomSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;

        /// <summary>
        /// Copies settings into the controls without changing the settings object, so it serves
        /// both the constructor and Paste.
        /// </summary>
        private void Display(FormatterFCustomSettings settings)
        {
            // Display the settings

            lstExtension.Text = settings.FileExtension.Substring(1);
            // The radio list runs ANSI, UTF-8 with BOM, UTF-8, UTF-16, which differs from the enum
            // order in the last two places. The table swaps 2 and 3 and is its own inverse, so
            // Save uses it too: enum 2 shows as index 3 (UTF-16), and index 2 (UTF-8) saves as
            // enum 3. Any enum value outside 0 to 3 throws here.
            lstEncoding.SelectedIndex = new int[] { 0, 1, 3, 2 }[(int)settings.Encoding];
            // The stored flags mean raw output, so each checkbox shows the inverse: Raw false
            // means Format CSV is checked.
            chkHeaderFormatCsv.Checked = settings.HeaderRaw == false;
            txtHeader.Value = settings.Header;
            chkContentFormatCsv.Checked = settings.ContentRaw == false;
            txtContent.Value = settings.Content;
            chkFooterFormatCsv.Checked = settings.FooterRaw == false;
            txtFooter.Value = settings.Footer;
        }

        private void Save(FormatterFCustomSettings settings)
        {
            // Restores the leading dot that Display strips, so "csv" is saved as ".csv".
            settings.FileExtension = "." + lstExtension.Text.Trim();
            settings.Encoding = (CustomDocument.Encoding)(new int[] { 0, 1, 3, 2 }[lstEncoding.SelectedIndex]);
            settings.HeaderRaw = chkHeaderFormatCsv.Checked == false;
            settings.Header = txtHeader.Value;
            settings.ContentRaw = chkContentFormatCsv.Checked == false;
            settings.Content = txtContent.Value;
            settings.FooterRaw = chkFooterFormatCsv.Checked == false;
            settings.Footer = txtFooter.Value;
        }

        public FCustomSetupDialog(AppSettings appSettings, FormatterFCustomSettings settings, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields, int maxPreviewLineCount)
        {
            InitializeComponent();

            // Hide form on load
            this.Opacity = 0;

            // Save settings
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = setupStart;
            m_Fields = fields;

            // File Types
            lstExtension.Properties.Items.AddRange(new string[] { "CSV", "DAT", "HTM", "HTML", "JSON", "TXT", "XML" });

            // Evaluator
            txtHeader.Evaluator = new EvaluateFIndexContent(m_AppSettings, m_Fields);
            (txtHeader.Evaluator as EvaluateFIndexContent).Evaluate("." + lstExtension.Text.Trim(), m_Settings.ContentRaw, serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), 3, maxPreviewLineCount);
            // Evaluators are attached and primed before Display assigns the formula values further
            // down. The preview document is dated ten minutes before the setup start.
            txtContent.Evaluator = new EvaluateFIndexContent(m_AppSettings, m_Fields);
            (txtContent.Evaluator as EvaluateFIndexContent).Evaluate("." + lstExtension.Text.Trim(), m_Settings.ContentRaw, serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), 1, maxPreviewLineCount);
            txtFooter.Evaluator = new EvaluateFIndexHeader(m_AppSettings, m_Fields);
            (txtFooter.Evaluator as EvaluateFIndexHeader).Evaluate("." + lstExtension.Text.Trim(), m_Settings.FooterRaw, serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), 3);

            // Display
            Display(m_Settings);
        }

        private void FCustomSetupDialog_Load(object sender, EventArgs e)
        {
            // Window Settings
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthAndHeight, 900, 750, true);

            // Adjust split controls to center
            txtContent.Height = splitFooter.Panel1.Height;
            // Sizes the content and footer boxes to fill their split panels once the layout is
            // final.
            txtFooter.Height = splitFooter.Panel2.Height;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open unless every step below succeeds; only the final assignment to
            // OK closes it.
            DialogResult = DialogResult.None;

            // Reading Value makes each formula box give its parsed value, and a bad formula
            // throws. The first failing box, taken in header, content, footer order, gets the
            // focus before the error goes to the outer catch, which reports it and leaves the
            // dialog open.
            try
            {
                // Focus on first controls generating an error
                foreach (FormulaMultiLine control in new FormulaMultiLine[] { txtHeader, txtContent, txtFooter })
                    try { var value = control.Value; }
                    catch { control.Focus(); throw; }

                // Saves data
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, this.Text);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Header is evaluated once as record 1, content once for each record from 1 to
            // fileLineCount, and footer once. With fileLineCount 3 the output is header, three
            // content blocks, then footer, each joined with the extension's line separator. With a
            // count of 0 only header and footer appear.
            try
            {
                var extension = "." + lstExtension.Text.Trim();

                // Get total record count
                var fileLineCount = (txtContent.Evaluator as EvaluateFIndexContent).FileLineCount;

                // Evaluates header
                string output = (txtHeader.Evaluator as EvaluateFIndexContent).Evaluate(extension, chkHeaderFormatCsv.Checked == false, 1, fileLineCount, WfDocument.PreviewDocument(DateTime.Now, new Field[] { }).LastExportFile, txtHeader.Value).Text(extension.LineSeparator());

                // Evaluate preview content
                for (int record = 1; record <= fileLineCount; record++)
                    output += (txtContent.Evaluator as EvaluateFIndexContent).Evaluate(extension, chkContentFormatCsv.Checked == false, record, fileLineCount, WfDocument.PreviewDocument(DateTime.Now, new Field[] { }).LastExportFile, txtContent.Value).Text(extension.LineSeparator());

                // Evaluates footer
                output += (txtFooter.Evaluator as EvaluateFIndexHeader).Evaluate(extension, chkFooterFormatCsv.Checked == false, fileLineCount, txtFooter.Value).Text(extension.LineSeparator());

                // Show preview
                using (var dialog = new CustomPreviewDialog(m_AppSettings, output))
                    dialog.ShowDialog();
            }
            catch
            {
                // Any failure, from a bad formula or during evaluation, is reported by this one
                // generic message.
                XtraMessageBox.Show(this, "Unable to evaluate these settings.", this.Text);
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Activate paste
            mnuPaste.Enabled = (ClipBoard.FromClipboard<FormatterFCustomSettings>() != null);
        }

        /// <summary>
        /// Works on a deep copy so that Save puts the on-screen values on the clipboard without
        /// changing m_Settings.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save settings from screen into a copy
            var settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                settings.ToClipboard();
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Get settings from clipboard
            FormatterFCustomSettings settings;
            // Returns null when the clipboard holds no such settings, and then the screen is left
            // as it is. A pasted object only changes the controls until OK saves them.
            settings = ClipBoard.FromClipboard<FormatterFCustomSettings>();
            if (settings != null)
            {
                // Load
                Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://help.vendor.example/metaserver/help/export/030-020/#05-02");
        }

        /// <summary>
        /// The comparison ignores case, so "CSV" and "csv" both enable the three Format CSV
        /// checkboxes, and any other extension disables them.
        /// </summary>
        private void lstExtension_EditValueChanged(object sender, EventArgs e)
        {
            // Activate checkbox, only for CSV file
            chkContentFormatCsv.Enabled = chkHeaderFormatCsv.Enabled = chkFooterFormatCsv.Enabled = "csv" == lstExtension.Text.ToLower();
        }

        /// <summary>
        /// Keeps the inner footer splitter filling the lower panel of the header splitter as the
        /// form resizes.
        /// </summary>
        private void FCustomSetupDialog_SizeChanged(object sender, EventArgs e)
        {
            // Adjust split controls to center
            splitFooter.Height = splitHeader.Panel2.Height;
        }
    }
}
