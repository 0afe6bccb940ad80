using System;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Controls;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom
{
    /// <summary>
    /// Setup of the custom document index file: its extension and encoding, and the header, content
    /// and footer formulas.
    /// </summary>
    public class DCustomSetupDialog : PlainSetupForm
    {
        private readonly ComboBox lstExtension = new ComboBox();
        private readonly ComboBox lstEncoding = List(Enum.GetNames(typeof(CustomDocument.Encoding)));
        private readonly FormulaMultiLine txtHeader = new FormulaMultiLine { Height = 80 };
        private readonly FormulaMultiLine txtContent = new FormulaMultiLine { Height = 80 };
        private readonly FormulaMultiLine txtFooter = new FormulaMultiLine { Height = 80 };

        public DCustomSetupDialog(AppSettings appSettings, FormatterDCustomSettings settings, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
            : base("Custom document index")
        {
            lstExtension.Items.AddRange(new object[] { "CSV", "DAT", "HTM", "HTML", "JSON", "TXT", "XML" });
            foreach (FormulaMultiLine formula in new[] { txtHeader, txtContent, txtFooter })
                formula.Evaluator = new EvaluateDIndexHeader(appSettings, fields);

            Row("Extension", lstExtension).Text = settings.FileExtension.TrimStart('.');
            Row("Encoding", lstEncoding).SelectedIndex = (int)settings.Encoding;
            Row("Header", txtHeader).Value = settings.Header;
            Row("Content", txtContent).Value = settings.Content;
            Row("Footer", txtFooter).Value = settings.Footer;

            Buttons(() =>
            {
                // Reading a formula throws when it is invalid, before anything is kept.
                string[] header = txtHeader.Value, content = txtContent.Value, footer = txtFooter.Value;
                settings.FileExtension = "." + lstExtension.Text.Trim();
                settings.Encoding = (CustomDocument.Encoding)lstEncoding.SelectedIndex;
                settings.Header = header;
                settings.Content = content;
                settings.Footer = footer;
                return true;
            });
        }
    }
}
