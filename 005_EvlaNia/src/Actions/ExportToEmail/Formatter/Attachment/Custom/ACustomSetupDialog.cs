using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.Validate;
using EvlaNia.Controls;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToEmail.Formatter.Attachment.Custom
{
    /// <summary>
    /// Setup of the custom attachment index file: its extension and encoding, the header, content
    /// and footer formulas, and whether the content is written raw.
    /// </summary>
    public class ACustomSetupDialog : PlainSetupDialog
    {
        private readonly FormatterACustomSettings m_Settings;
        private readonly ComboBoxEdit lstExtension, lstEncoding;
        private readonly FormulaMultiLine txtHeader, txtContent, txtFooter;
        private readonly CheckEdit chkRawContent;

        public ACustomSetupDialog(AppSettings appSettings, FormatterACustomSettings settings, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields, int maxPreviewLineCount)
            : base("Custom attachment index - Setup")
        {
            m_Settings = settings;
            lstExtension = Choice("Extension", new object[] { "CSV", "DAT", "HTM", "HTML", "JSON", "TXT", "XML" }, -1);
            lstExtension.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            lstExtension.Text = settings.FileExtension.TrimStart('.');
            lstEncoding = Choice("Encoding", Enum.GetNames(typeof(CustomDocument.Encoding)), (int)settings.Encoding);
            txtHeader = Row("Header", new FormulaMultiLine { Height = 80, Evaluator = new EvaluateAIndexContent(appSettings, fields) });
            txtContent = Row("Content", new FormulaMultiLine { Height = 80, Evaluator = new EvaluateAIndexContent(appSettings, fields) });
            txtFooter = Row("Footer", new FormulaMultiLine { Height = 80, Evaluator = new EvaluateAIndexContent(appSettings, fields) });
            txtHeader.Value = settings.Header;
            txtContent.Value = settings.Content;
            txtFooter.Value = settings.Footer;
            chkRawContent = Row("", new CheckEdit { Text = "Raw content", Checked = settings.RawContent });
        }

        protected override void Save()
        {
            string[] header = txtHeader.Value, content = txtContent.Value, footer = txtFooter.Value;
            m_Settings.FileExtension = "." + lstExtension.Text.Trim();
            m_Settings.Encoding = (CustomDocument.Encoding)lstEncoding.SelectedIndex;
            m_Settings.Header = header;
            m_Settings.Content = content;
            m_Settings.Footer = footer;
            m_Settings.RawContent = chkRawContent.Checked;
        }
    }
}
