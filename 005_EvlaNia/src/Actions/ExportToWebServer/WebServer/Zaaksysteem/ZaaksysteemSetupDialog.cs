using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem
{
    /// <summary>
    /// Setup of the Zaaksysteem web server: address, API key and interface, the fields that hold
    /// the case number and take the replies, the file name formula, timeouts, logging, and the
    /// case, case user and document mappings (name and formula, one row each).
    /// </summary>
    public class ZaaksysteemSetupDialog : PlainSetupForm
    {
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();

        public ZaaksysteemSetupDialog(AppSettings appSettings, ZaaksysteemSettings settings, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
            : base(settings.Label)
        {
            var evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluator.Evaluate(serverInfo, WfDocument.PreviewDocument(setupStart - TimeSpan.FromMinutes(10), fields), (SelectedFile)null, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21f, 29.7f) });
            m_Menu.Evaluator = evaluator;

            var txtUrl = Row("URL", new TextBox { Text = settings.Url });
            var txtApiKey = Row("API key", new TextBox { Text = settings.ApiKey });
            var txtApiInterface = Row("API interface", new TextBox { Text = settings.ApiInterface });
            var lstZaaknummer = Row("Case number field", FieldList(fields, settings.Zaaknummer));
            var txtFileName = Row("File name", new FormulaMultiLine { Height = 40, Evaluator = evaluator });
            txtFileName.Value = settings.FileName;
            var txtTimeout = Row("Timeout (s)", new NumericUpDown { Minimum = 1, Maximum = 3600, Value = Math.Min(Math.Max(settings.TimeoutSeconds, 1), 3600) });
            var txtRetryDelay = Row("Retry delay (s)", new NumericUpDown { Minimum = 0, Maximum = 3600, Value = Math.Min(Math.Max(settings.RetryDelaySeconds, 0), 3600) });
            var chkLog = Row("", new CheckBox { Text = "Log", Checked = settings.Log });
            var lstCase = Row("Case", Mapping(settings.MappingCase));
            var lstCaseUser = Row("Case user", Mapping(settings.MappingCaseUser));
            var lstDocument = Row("Document", Mapping(settings.MappingDocument));
            var lstReplyNumber = Row("Reply number field", FieldList(fields, settings.ReplyNumber));
            var lstEmailAddress = Row("Email address field", FieldList(fields, settings.EmailAddress));

            Buttons(() =>
            {
                // Mappings and the file name are read first: an invalid formula throws before anything is kept.
                string[] fileName = txtFileName.Value;
                IDictionary<string, string[]> mappingCase = Mapping(lstCase), mappingCaseUser = Mapping(lstCaseUser), mappingDocument = Mapping(lstDocument);
                settings.Url = txtUrl.Text.Trim();
                settings.ApiKey = txtApiKey.Text.Trim();
                settings.ApiInterface = txtApiInterface.Text.Trim();
                settings.Zaaknummer = FieldId(lstZaaknummer);
                settings.FileName = fileName;
                settings.TimeoutSeconds = (int)txtTimeout.Value;
                settings.RetryDelaySeconds = (int)txtRetryDelay.Value;
                settings.Log = chkLog.Checked;
                settings.MappingCase = mappingCase;
                settings.MappingCaseUser = mappingCaseUser;
                settings.MappingDocument = mappingDocument;
                settings.ReplyNumber = FieldId(lstReplyNumber);
                settings.EmailAddress = FieldId(lstEmailAddress);
                return true;
            });
        }

        /// <summary>The document's fields, with an empty first entry for "none" (Guid.Empty).</summary>
        private static ComboBox FieldList(Field[] fields, Guid selected)
        {
            var list = List(new object[] { "" }.Concat(fields).ToArray());
            list.SelectedItem = fields.FirstOrDefault(field => field.Id == selected) ?? (object)"";
            return list;
        }

        private static Guid FieldId(ComboBox list) => (list.SelectedItem as Field)?.Id ?? Guid.Empty;

        private DataGridView Mapping(IDictionary<string, string[]> mapping)
        {
            var grid = new DataGridView { Height = 110, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Value", "Value");
            foreach (KeyValuePair<string, string[]> kvp in mapping)
                grid.Rows.Add(kvp.Key, m_Menu.Localize(kvp.Value, false));
            return grid;
        }

        private IDictionary<string, string[]> Mapping(DataGridView grid)
        {
            var mapping = new Dictionary<string, string[]>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                string name = ((string)row.Cells[0].Value ?? "").Trim();
                if (!row.IsNewRow && name.Length != 0)
                    mapping[name] = m_Menu.Normalize((string)row.Cells[1].Value ?? "");
            }
            return mapping;
        }
    }
}
