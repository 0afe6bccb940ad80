using System;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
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
    public class SubfolderDialog : PlainSetupDialog
    {
        private readonly SubfolderSettings m_Subfolder;
        private readonly ComboBoxEdit lstField;
        private readonly FormulaMultiLine txtName;

        public SubfolderDialog(AppSettings appSettings, SubfolderSettings subfolder, ServerInfo serverInfo, Field[] fields, string prefix, string suffix)
            : base("Subfolder - Setup")
        {
            m_Subfolder = subfolder;
            var evaluator = new EvaluateFileFileName();
            evaluator.Evaluate(serverInfo, WfDocument.PreviewDocument(DateTime.Now - TimeSpan.FromMinutes(10), fields), null, 1, suffix);
            evaluator.ImportFileLabel = prefix;
            lstField = FieldChoice("Subfolder id field", fields, subfolder.SubfolderId);
            txtName = Row("File name", new FormulaMultiLine { Height = 40, Evaluator = evaluator });
            txtName.Value = subfolder.SubfolderName;
        }

        protected override void Save()
        {
            string[] name = txtName.Value;
            m_Subfolder.SubfolderId = FieldId(lstField);
            m_Subfolder.SubfolderName = name;
        }
    }
}
