using System;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
using EvlaNia.Controls;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom
{
    /// <summary>
    /// Setup of the custom document index file: its extension and encoding, and the header, content
    /// and footer formulas.
    /// </summary>
    public class DCustomSetupDialog : PlainSetupDialog
    {
        private readonly FormatterDCustomSettings m_Settings;
        private readonly ComboBoxEdit lstExtension, lstEncoding;
        private readonly FormulaMultiLine txtHeader, txtContent, txtFooter;

        public DCustomSetupDialog(AppSettings appSettings, FormatterDCustomSettings settings, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
            : base("Custom document index - Setup")
        {
            m_Settings = settings;
            lstExtension = Choice("Extension", new object[] { "CSV", "DAT", "HTM", "HTML", "JSON", "TXT", "XML" }, -1);
            lstExtension.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            lstExtension.Text = settings.FileExtension.TrimStart('.');
            lstEncoding = Choice("Encoding", Enum.GetNames(typeof(CustomDocument.Encoding)), (int)settings.Encoding);
            txtHeader = Row("Header", new FormulaMultiLine { Height = 80, Evaluator = new EvaluateDIndexHeader(appSettings, fields) });
            txtContent = Row("Content", new FormulaMultiLine { Height = 80, Evaluator = new EvaluateDIndexHeader(appSettings, fields) });
            txtFooter = Row("Footer", new FormulaMultiLine { Height = 80, Evaluator = new EvaluateDIndexHeader(appSettings, fields) });
            txtHeader.Value = settings.Header;
            txtContent.Value = settings.Content;
            txtFooter.Value = settings.Footer;
        }

        protected override void Save()
        {
            // Reading a formula throws when it is invalid, before anything is kept.
            string[] header = txtHeader.Value, content = txtContent.Value, footer = txtFooter.Value;
            m_Settings.FileExtension = "." + lstExtension.Text.Trim();
            m_Settings.Encoding = (CustomDocument.Encoding)lstEncoding.SelectedIndex;
            m_Settings.Header = header;
            m_Settings.Content = content;
            m_Settings.Footer = footer;
        }
    }
}
