using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Formatter;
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
    public class MSDeleteDatabaseSetupDialog : PlainSetupForm
    {
        private readonly TextBox txtDescription = new TextBox();
        private readonly FormulaMultiLine txtDatabase = new FormulaMultiLine { Height = 60 };

        public MSDeleteDatabaseSetupDialog(AppSettings appSettings, MSDeleteDatabaseSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields)
            : base(actionNumber + " " + settings.Label)
        {
            // The database name is evaluated against a preview document, as the server evaluates it
            // against the document in work.
            var evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluator.Evaluate(serverInfo, WfDocument.PreviewDocument(DateTime.Now - TimeSpan.FromMinutes(10), fields), (SelectedFile)null, new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) });
            txtDatabase.Evaluator = evaluator;

            Row("Description", txtDescription).Text = settings.Description;
            Row("Database", txtDatabase).Value = settings.Database;
            Buttons(() =>
            {
                string[] database = txtDatabase.Value;
                if (database.Length == 0) throw new Exception("No Database defined.");
                settings.Description = txtDescription.Text.Trim();
                settings.Database = database;
                return true;
            });
        }
    }
}
