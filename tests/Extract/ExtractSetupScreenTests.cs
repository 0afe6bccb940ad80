// The Extract setup screens opened with settings and confirmed with OK, as in the designer: what was set stays.
// The Azure AI screens, which ask the server as they open, are in AzureSetupScreenTests. Left out: the Stored
// Procedure screen, whose OK stays disabled until it has connected to SQL Server and listed its procedures.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Edit.CalcTotal;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.Extract.Extract.TextHiAcc;
using EvlaNia.Actions.Extract.Find.LookupDatabase;
using EvlaNia.Actions.Extract.Find.SelectedText;
using EvlaNia.Actions.Extract.Find.WithRegularExpression;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.Actions.Extract.Format.ChangeCase;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik;
using Xunit;

namespace Tests.Extract
{
    public class ExtractSetupScreenTests
    {
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                    yield return child;
            }
        }

        private static string Text(global::MiroNor.ISerializable rule) => rule.Label + ": " + System.Text.Encoding.UTF8.GetString(TextSerializer.ToBytes(rule));

        internal static void ConfirmWithOk(Form dialog)
        {
            dialog.Show();
            var ok = All(dialog).OfType<IButtonControl>().Where(button => "OK" == ((Control)button).Text).ToList();
            (ok.FirstOrDefault(button => "btnOK" == ((Control)button).Name) ?? ok.Single()).PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            dialog.Close();
        }

        /// <summary>Runs the step with every message box it raises answered with OK, as a person reading it does.</summary>
        internal static void AnswerMessages(Action step)
        {
            EventHandler answer = (sender, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList()) box.DialogResult = DialogResult.OK; };
            Application.Idle += answer;
            try { step(); }
            finally { Application.Idle -= answer; }
        }

        [Fact]
        public void PageRuleScreensKeepARuleWithoutAZone()
        {
            var target = new Field { Id = Guid.NewGuid(), FieldLabel = "Order" };
            var barcode = new ExtractRuleExtractBarcode { FieldId = target.Id, ImageSelection = null, PageList = "2", Overwrite = false };
            var text = new ExtractRuleExtractText { FieldId = target.Id, ImageSelection = null, Deskew = true, PageList = "2", Overwrite = false };
            // The rule has no zone yet, so the whole page is chosen before OK.
            foreach (var open in new Func<Form>[] { () => new ExtractRuleExtractBarcodeSetupDialog(new AppSettings("Tests"), barcode, "6", new ServerInfo(), Guid.NewGuid(), "Orders", new string[0], 0, "A4", 80, new[] { target }, true, 0), () => new ExtractRuleExtractTextSetupDialog(new AppSettings("Tests"), text, "8", new ServerInfo(), Guid.NewGuid(), new string[0], 0, "A4", 80, new[] { target }, true, 0) })
                using (Form dialog = open())
                {
                    ((DevExpress.XtraBars.BarButtonItem)dialog.GetType().GetField("btnSelectionTypePage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                    AnswerMessages(() => ConfirmWithOk(dialog));
                }
            Assert.Equal("2 False | True 2 False", $"{barcode.PageList} {barcode.Overwrite} | {text.Deskew} {text.PageList} {text.Overwrite}");
        }

        [Fact]
        public void TextScreenKeepsTheAutomaticLexicon()
        {
            var target = new Field { Id = Guid.NewGuid(), FieldLabel = "Order" };
            var text = new ExtractRuleExtractText { FieldId = target.Id };
            text.ExtractTextSettings.LexType = EvlaNia.OcrLib.ExtractTextSettings.Lex.Auto;
            using (Form dialog = new ExtractRuleExtractTextSetupDialog(new AppSettings("Tests"), text, "8", new ServerInfo(), Guid.NewGuid(), new string[0], 0, "A4", 80, new[] { target }, true, 0))
                ConfirmWithOk(dialog);
            Assert.Equal(EvlaNia.OcrLib.ExtractTextSettings.Lex.Auto, text.ExtractTextSettings.LexType);
        }

        [Fact]
        public void CustomCharacterScreenStaysOpenOnACharacterAlreadyListed()
        {
            using (var dialog = new EvlaNia.Dialogs.CustomCharacterSetupDialog(new AppSettings("Tests"), new[] { "a" }))
            {
                dialog.Show();
                All(dialog).OfType<DevExpress.XtraEditors.TextEdit>().Single().Text = "A";
                AnswerMessages(() => All(dialog).OfType<IButtonControl>().Single(button => "OK" == ((Control)button).Text).PerformClick());
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void SetupScreensKeepWhatIsSet()
        {
            string testFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "extract-screens-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                using (var vendors = new Tests.Database.PostgresOdbc("vat varchar(20), name varchar(50)"))
                    KeepWhatIsSet(vendors, testFolder);
            }
            finally
            {
                Directory.Delete(testFolder, true);
            }
        }

        private static void KeepWhatIsSet(Tests.Database.PostgresOdbc vendors, string testFolder)
        {
            Field source = new Field { Id = Guid.NewGuid(), FieldLabel = "Text" }, target = new Field { Id = Guid.NewGuid(), FieldLabel = "Order" };
            var fields = new[] { source, target };
            var appSettings = new AppSettings("Tests");
            var serverInfo = new ServerInfo();
            var regex = new ExtractRuleFindWithRegEx { Description = "order number", SourceFieldId = source.Id, FieldId = target.Id, Expression = @"PO-\d+" };
            var changeCase = new ExtractRuleFormatChangeCase { FieldId = target.Id, OutputCase = ExtractRuleFormatChangeCase.Case.Upper };
            var total = new ExtractRuleEditCalcTotal { SourceFieldId = source.Id, FieldId = target.Id, DecimalSeparator = ",", Decimals = 3 };
            var summarize = new ExtractRuleFormatSummarizeSetup { SourceFieldId = source.Id, FieldId = target.Id, SummaryType = "Extractive", Sentences = 2, SummaryLength = 2, Language = "German" };
            var reserve = new ExtractRuleEditReserve { ReserveMode = 0, ReservedName = new[] { "jane" } };
            var barcode = new ExtractRuleExtractBarcode { FieldId = target.Id, PageList = "2", Overwrite = false };
            var selected = new ExtractRuleFindSelectedText { SourceFieldId = source.Id, FieldId = target.Id, ConfidenceLevel = 70 };
            var text = new ExtractRuleExtractText { FieldId = target.Id, Deskew = true, PageList = "2", Overwrite = false };
            var textHiAcc = new ExtractRuleExtractTextHiAcc { FieldId = target.Id, AutoRotate = true, PageList = "3", ConvertToSearchable = false };
            var lookupDb = vendors.Settings("vat");
            lookupDb.Connected = true;
            var lookup = new ExtractRuleLookupDatabase { Description = "vendor", Db = lookupDb, LookupValue = new[] { "IxVa," + source.Id }, MinFuzzy = 80, Overwrite = false };
            Guid workflowId = Guid.NewGuid(), markWorkflowId = Guid.NewGuid();
            // The mark rule as it is set up on its master, a page of the test folder: aligned by the anchor word "Order" beside the box.
            string master = Path.Combine(testFolder, "master.pdf");
            ExtractDocuments.ScannedPdf(master, new[] { "Order PO-778" }, tickedBox: true);
            appSettings.TestFolder(markWorkflowId, testFolder).File = master;
            var mark = new ExtractRuleExtractMark { FieldId = target.Id, PageNumber = 1, Master = master };
            mark.ExtractMarkSettings.AnchorFieldId = source.Id;
            mark.ExtractMarkSettings.Anchors = new[] { new Anchor { Word = "Order", WordSelectionCm = new RectangleF(0.7f, 0.7f, 2.2f, 0.6f) } };
            mark.ExtractMarkSettings.Marks = new[] { new Mark { Value = "Paid", ImageSelection = new ImageSelection(false, SelectionType.Lasso, new RectangleF(2.6f, 5.15f, 0.6f, 0.6f)) } };

            // The rule screens. The page rules' screens also keep the page size the selection is drawn on: their other settings are compared.
            var screens = new (Func<string> Settings, Func<Form> Open)[]
            {
                (() => Text(regex), () => new ExtractRuleFindWithRegExSetupDialog(appSettings, regex, "1", serverInfo, fields)),
                (() => Text(changeCase), () => new ExtractRuleFormatChangeCaseSetupDialog(appSettings, changeCase, "2", serverInfo, fields)),
                (() => Text(total), () => new ExtractRuleEditCalcTotalSetupDialog(appSettings, total, "3", serverInfo, fields)),
                (() => Text(summarize), () => new ExtractRuleFormatAzureAISummarizeSetupDialog(appSettings, summarize, "4", serverInfo, fields)),
                (() => Text(reserve), () => new ExtractRuleEditReserveSetupDialog(appSettings, reserve, "5", serverInfo, new[] { "Sales" }, fields)),
                (() => $"{barcode.FieldId} {barcode.PageList} {barcode.Overwrite} {barcode.ImageSelection.SelectionType}", () => new ExtractRuleExtractBarcodeSetupDialog(appSettings, barcode, "6", serverInfo, workflowId, "Orders", new string[0], 0, "A4", 80, fields, true, 0)),
                (() => $"{selected.SourceFieldId} {selected.FieldId} {selected.ConfidenceLevel} {selected.ImageSelection.SelectionType}", () => new ExtractRuleFindSelectedTextSetupDialog(appSettings, selected, "7", serverInfo, workflowId, new string[0], 0, "A4", 80, fields, true, 0)),
                (() => $"{text.FieldId} {text.Deskew} {text.PageList} {text.Overwrite} {text.ImageSelection.SelectionType}", () => new ExtractRuleExtractTextSetupDialog(appSettings, text, "8", serverInfo, workflowId, new string[0], 0, "A4", 80, fields, true, 0)),
                (() => $"{textHiAcc.FieldId} {textHiAcc.AutoRotate} {textHiAcc.PageList} {textHiAcc.ConvertToSearchable} {textHiAcc.ImageSelection.SelectionType}", () => new ExtractRuleExtractTextHiAccSetupDialog(appSettings, textHiAcc, "9", serverInfo, workflowId, new string[0], 0, "A4", 80, fields, true, 0)),
                (() => Text(lookup), () => new ExtractRuleLookupDatabaseSetupDialog(appSettings, lookup, "12", serverInfo, workflowId, "Orders", fields)),
                (() => Text(mark), () => new ExtractRuleExtractMarkSetupDialog(appSettings, mark, "13", serverInfo, markWorkflowId, "Orders", new string[0], 0, "A4", 80, fields, new IExtractRule[0], true, 0)),
            };
            foreach (var screen in screens)
            {
                string before = screen.Settings();
                using (Form dialog = screen.Open())
                    ConfirmWithOk(dialog);
                Assert.Equal(before, screen.Settings());
            }

            // The action's screen with its rule list.
            var settings = new ExtractSettings { Description = "Orders", Rules = new IExtractRule[] { regex, changeCase }, NextActionOffsets = new[] { new int[0], new int[0] } };
            byte[] rules = TextSerializer.ToBytes(regex).Concat(TextSerializer.ToBytes(changeCase)).ToArray();
            using (var dialog = new ExtractSetupDialog(appSettings, settings, "2", serverInfo, new string[0], workflowId, "Orders", new string[0], 0, "A4", 80, new Fields(fields)))
            {
                Assert.StartsWith("2 Extract - Setup", dialog.Text);
                ConfirmWithOk(dialog);
            }
            Assert.Equal("Orders", settings.Description);
            Assert.Equal(rules, settings.Rules.SelectMany(rule => TextSerializer.ToBytes(rule)).ToArray());
        }
    }
}
