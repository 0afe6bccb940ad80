using System;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToBox
{
    /// <summary>
    /// Edits the subfolder settings in place: the field holding the subfolder id and the file name
    /// used in the subfolder. The preview names a file of the chosen sources (prefix) with the export
    /// extensions (suffix).
    /// </summary>
    public class SubfolderDialog : PlainSetupForm
    {
        public SubfolderDialog(AppSettings appSettings, SubfolderSettings subfolder, ServerInfo serverInfo, Field[] fields, string prefix, string suffix)
            : base("Subfolder")
        {
            var evaluator = new EvaluateFileFileName();
            evaluator.Evaluate(serverInfo, WfDocument.PreviewDocument(DateTime.Now - TimeSpan.FromMinutes(10), fields), null, 1, suffix);
            evaluator.ImportFileLabel = prefix;

            var lstField = Row("Subfolder id field", List(new object[] { "" }.Concat(fields).ToArray()));
            lstField.SelectedItem = fields.FirstOrDefault(field => field.Id == subfolder.SubfolderId) ?? (object)"";
            var txtName = Row("File name", new FormulaMultiLine { Height = 40, Evaluator = evaluator });
            txtName.Value = subfolder.SubfolderName;
            Buttons(() =>
            {
                string[] name = txtName.Value;
                subfolder.SubfolderId = (lstField.SelectedItem as Field)?.Id ?? Guid.Empty;
                subfolder.SubfolderName = name;
                return true;
            });
        }
    }
}
