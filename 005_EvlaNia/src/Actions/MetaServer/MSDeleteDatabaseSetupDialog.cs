using System;
using System.Drawing;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.Validate;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;

namespace EvlaNia.Actions.MetaServer
{
    /// <summary>
    /// Setup of the step that deletes a MetaServer database: its description and the formula that
    /// names the database.
    /// </summary>
    public class MSDeleteDatabaseSetupDialog : PlainSetupDialog
    {
        private readonly MSDeleteDatabaseSettings m_Settings;
        private readonly TextEdit txtDescription;
        private readonly FormulaMultiLine txtDatabase;

        public MSDeleteDatabaseSetupDialog(AppSettings appSettings, MSDeleteDatabaseSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields)
            : base(actionNumber + " " + settings.Label + " - Setup")
        {
            m_Settings = settings;
            // The database name is evaluated against a preview document, as the server evaluates it
            // against the document in work.
            var evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluator.Evaluate(serverInfo, WfDocument.PreviewDocument(DateTime.Now - TimeSpan.FromMinutes(10), fields), (SelectedFile)null, new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) });
            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
            txtDatabase = Row("Database", new FormulaMultiLine { Height = 60, Evaluator = evaluator });
            txtDatabase.Value = settings.Database;
        }

        protected override void Save()
        {
            string[] database = txtDatabase.Value;
            m_Settings.Description = txtDescription.Text.Trim();
            m_Settings.Database = database;
        }
    }
}
