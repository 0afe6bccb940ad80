// Extract rules, each run the way 020's ExtractAction runs them: rule.Apply(...) on a document's field values.
using System;
using System.IO;
using System.Linq;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Edit.CalcDate;
using EvlaNia.Actions.Extract.Edit.CalcNumber;
using EvlaNia.Actions.Extract.Edit.CalcTimeSpan;
using EvlaNia.Actions.Extract.Edit.CalcTotal;
using EvlaNia.Actions.Extract.Edit.Remove;
using EvlaNia.Actions.Extract.Edit.ReplaceText;
using EvlaNia.Actions.Extract.Edit.SetFieldValue;
using EvlaNia.Actions.Extract.Find.LineWithLineNumber;
using EvlaNia.Actions.Extract.Find.LineWithMask;
using EvlaNia.Actions.Extract.Find.Number;
using EvlaNia.Actions.Extract.Find.WithRegularExpression;
using EvlaNia.Actions.Extract.Find.WordGroupWithMask;
using EvlaNia.Actions.Extract.Find.WordWithType;
using EvlaNia.Actions.Extract.Format.ChangeCase;
using EvlaNia.Actions.Extract.Format.CSV;
using EvlaNia.Actions.Extract.Format.CSV.Types;
using EvlaNia.Actions.Extract.Format.Date;
using EvlaNia.Actions.Extract.Format.Number;
using EvlaNia.Actions.Extract.Format.Text;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.Extract
{
    public class ExtractRuleTests
    {
        private static readonly Guid Src = Guid.NewGuid(), Dst = Guid.NewGuid(), Arg = Guid.NewGuid();

        private static WfDocument Doc(string[] source, string[] arg = null)
        {
            var doc = new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition("Extract")
                {
                    Fields = new[] { new Field { Id = Src, FieldLabel = "Source" }, new Field { Id = Dst, FieldLabel = "Target" }, new Field { Id = Arg, FieldLabel = "Arg" } }
                }
            };
            // A document in the Extract queue always has its file (ExtractAction passes on those without).
            doc.DiskDocument.DiskFiles = new[] { new DiskFile("in.pdf", "in.pdf", "in.pdf", 1, 1, 1) };
            doc.SetFieldValue(Src, new Block(source));
            if (arg != null) doc.SetFieldValue(Arg, new Block(arg));
            return doc;
        }

        // The document's processed directory, holding its file.
        private static readonly string Dir = ProcessedDirectory();

        private static string ProcessedDirectory()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "extract-rules-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(dir, "in.pdf"), "%PDF-1.4");
            return dir;
        }

        internal static void Run(IExtractRule rule, WfDocument doc, DbManager db = null, EvlaNia.Activation.LicenseInfo license = null)
        {
            rule.Apply(null, db, new ServerInfo { Info = { ["SI.IsMetric"] = "True" } }, license, false, true, new SeparatePageInfo { PageIndex = -1 }, new DocumentDirectories(Dir, Dir, ""), doc);
        }

        private static string[] Lines(WfDocument doc, Guid id) =>
            doc.FieldValues.GetValue(id).Value.Lines.Select(line => line.Text()).ToArray();

        // Rules that read the document itself stay behind their licence: without one they refuse.

        [Fact]
        public void ExtractText_RefusesWithoutLicence()
        {
            var ex = Assert.Throws<Exception>(() => Run(new EvlaNia.Actions.Extract.Extract.Text.ExtractRuleExtractText(), Doc(new string[0]), null, new EvlaNia.Activation.LicenseInfo()));
            Assert.Equal("Module 'Extraction' is not licensed.", ex.Message);
        }

        [Fact]
        public void ExtractBarcode_RefusesWithoutLicence()
        {
            var ex = Assert.Throws<Exception>(() => Run(new EvlaNia.Actions.Extract.Extract.Barcode.ExtractRuleExtractBarcode(), Doc(new string[0]), null, new EvlaNia.Activation.LicenseInfo()));
            Assert.Equal("Module 'Barcode' is not licensed.", ex.Message);
        }

        // Find rules

        [Fact]
        public void FindLineWithLineNumber_TakesTheListedLines()
        {
            var doc = Doc(new[] { "Header", "Invoice 42", "Total 10" });
            Run(new ExtractRuleFindLineWithLineNumber { SourceFieldId = Src, FieldId = Dst, LineSelection = "3" }, doc);
            Assert.Equal(new[] { "Total 10" }, Lines(doc, Dst));
        }

        [Fact]
        public void FindLineWithLineNumber_RejectsAnInvalidList()
        {
            var doc = Doc(new[] { "Header" });
            var ex = Assert.Throws<Exception>(() => Run(new ExtractRuleFindLineWithLineNumber { SourceFieldId = Src, FieldId = Dst, LineSelection = "x" }, doc));
            Assert.StartsWith("Invalid line number(s): x", ex.Message);
        }

        [Fact]
        public void FindLineWithMask_TakesTheLineWithTheMask()
        {
            var doc = Doc(new[] { "Header", "Invoice INV-12345", "Total 10" });
            Run(new ExtractRuleFindLineWithMask { SourceFieldId = Src, FieldId = Dst, AcceptMask = new[] { "INV-", "MkNu,5" }, CustomSelection = "" }, doc);
            Assert.Equal(new[] { "Invoice INV-12345" }, Lines(doc, Dst));
        }

        [Fact]
        public void FindLineWithMask_NoMatchClearsTheField()
        {
            var doc = Doc(new[] { "Header" });
            doc.SetFieldValue(Dst, "old");
            Run(new ExtractRuleFindLineWithMask { SourceFieldId = Src, FieldId = Dst, AcceptWords = new[] { "Total" }, CustomSelection = "" }, doc);
            Assert.Empty(Lines(doc, Dst));
        }

        [Fact]
        public void FindNumber_TakesTheHighestNumber()
        {
            var doc = Doc(new[] { "Net 100.50 EUR", "Total 121.61 EUR", "Tax 21.11" });
            Run(new ExtractRuleFindNumber { SourceFieldId = Src, FieldId = Dst, DecimalSeparator = new[] { ".", "", "" }, MinimumDecimals = 2, MaximumDecimals = 2, MatchType = ExtractRuleFindNumber.Match.Highest }, doc);
            Assert.Equal(new[] { "121.61" }, Lines(doc, Dst));
        }

        // Stored procedures are called on SQL Server only (client- or server-side), which cannot be had here: the rule is
        // refused before it connects when no database is named.
        [Fact]
        public void FindProcedure_WithoutADatabaseIsRefused()
        {
            var doc = Doc(new[] { "PO-778" });
            var rule = new EvlaNia.Actions.Extract.Find.StoredProcedure.ExtractRuleFindProcedure { ServerUrl = "127.0.0.1", ProcedureName = "OrderStatus", ReturnValues = { { Dst, "Return value" } } };
            Assert.Equal("No database selected.", Assert.Throws<Exception>(() => Run(rule, doc)).Message);
            Assert.Empty(Lines(doc, Dst));
        }

        [Fact]
        public void FindWithRegEx_TakesTheMatch()
        {
            var doc = Doc(new[] { "Order: PO-778 / 2024", "Ship to" });
            Run(new ExtractRuleFindWithRegEx { SourceFieldId = Src, FieldId = Dst, Expression = @"PO-\d+" }, doc);
            Assert.Equal(new[] { "PO-778" }, Lines(doc, Dst));
        }

        [Fact]
        public void FindWordGroupWithMask_TakesTheValueBesideTheLabel()
        {
            var doc = Doc(new string[0]);
            var line = new Line();
            line.AddWordGroup(new WordGroup("Invoice", 0, 72, 100, 120, 112, EvlaNia.Controls.Orientation.LeftToRight, 12, TextSourceInfo.TextType.Printed, 100));
            line.AddWordGroup(new WordGroup("12345", 0, 130, 100, 170, 112, EvlaNia.Controls.Orientation.LeftToRight, 12, TextSourceInfo.TextType.Printed, 100));
            doc.SetFieldValue(Src, new Block(line));
            Run(new ExtractRuleFindWordGroupWithMask { SourceFieldId = Src, FieldId = Dst, AcceptWords = new[] { "Invoice" }, Position = 32 /* Right */ }, doc);
            Assert.Equal(new[] { "12345" }, Lines(doc, Dst));
        }

        [Fact]
        public void FindWordWithType_TakesTheIban()
        {
            var doc = Doc(new[] { "Pay to DE89370400440532013000 now" });
            Run(new ExtractRuleFindWordWithType { SourceFieldId = Src, FieldId = Dst, TextTypeId = new EvlaNia.TextType.Format.TextTypeIban().TypeId }, doc);
            Assert.Equal(new[] { "DE89370400440532013000" }, Lines(doc, Dst));
        }

        [Fact]
        public void FindWordWithType_WrongCheckDigitsFindNothing()
        {
            var doc = Doc(new[] { "Pay to DE88370400440532013000 now" });
            Run(new ExtractRuleFindWordWithType { SourceFieldId = Src, FieldId = Dst, TextTypeId = new EvlaNia.TextType.Format.TextTypeIban().TypeId }, doc);
            Assert.Empty(Lines(doc, Dst));
        }

        // Edit rules

        [Fact]
        public void EditCalcDate_AddsDays()
        {
            var doc = Doc(new[] { "2024/02/27" });
            Run(new ExtractRuleEditCalcDate { SourceFieldId = Src, FieldId = Dst, Value = "3" }, doc);
            Assert.Equal(new[] { "2024/03/01" }, Lines(doc, Dst));
        }

        [Fact]
        public void EditCalcDate_ADateOutOfFormatStopsTheRule()
        {
            var doc = Doc(new[] { "27.02.2024" });
            Assert.ThrowsAny<Exception>(() => Run(new ExtractRuleEditCalcDate { SourceFieldId = Src, FieldId = Dst, Value = "3" }, doc));
        }

        [Fact]
        public void EditCalcNumber_Multiplies()
        {
            var doc = Doc(new[] { "12.50" });
            Run(new ExtractRuleEditCalcNumber { SourceFieldId = Src, FieldId = Dst, Value = "3", Operation = 2, DecimalSeparator = ".", Decimals = 2 }, doc);
            Assert.Equal(new[] { "37.50" }, Lines(doc, Dst));
        }

        [Fact]
        public void EditCalcNumber_DivisionByZeroGivesNoLine()
        {
            var doc = Doc(new[] { "12.50" });
            Run(new ExtractRuleEditCalcNumber { SourceFieldId = Src, FieldId = Dst, Value = "0", Operation = 3, DecimalSeparator = ".", Decimals = 2 }, doc);
            Assert.Empty(Lines(doc, Dst));
        }

        [Fact]
        public void EditCalcNumber_RoundsDown()
        {
            var doc = Doc(new[] { "10.00" });
            Run(new ExtractRuleEditCalcNumber { SourceFieldId = Src, FieldId = Dst, Value = "1.2366", Operation = 2, DecimalSeparator = ".", Decimals = 2, RoundDown = true }, doc);
            Assert.Equal(new[] { "12.36" }, Lines(doc, Dst));
        }

        [Fact]
        public void EditCalcTimeSpan_CountsDays()
        {
            var doc = Doc(new[] { "2024/03/01" }, new[] { "2024/02/27" });
            Run(new ExtractRuleEditCalcTimeSpan { SourceFieldId = Src, FieldId = Dst, ValueId = Arg }, doc);
            Assert.Equal(new[] { "3" }, Lines(doc, Dst));
        }

        [Fact]
        public void EditCalcTotal_SumsTheLines()
        {
            var doc = Doc(new[] { "1.25", "2.50", "", "3" });
            Run(new ExtractRuleEditCalcTotal { SourceFieldId = Src, FieldId = Dst, DecimalSeparator = ".", Decimals = 2 }, doc);
            Assert.Equal(new[] { "6.75" }, Lines(doc, Dst));
        }

        [Fact]
        public void EditRemove_KeepsOnlyTheDigits()
        {
            var doc = Doc(new[] { "Tel: +32 (0)9 123", "" });
            Run(new ExtractRuleEditRemove { FieldId = Src, KeepCharacters = true }, doc);
            Assert.Equal(new[] { "3209123" }, Lines(doc, Src));
        }

        [Fact]
        public void EditReplaceText_ReplacesText()
        {
            var doc = Doc(new[] { "Colour: red", "red car" });
            Run(new ExtractRuleEditReplaceText { FieldId = Src, TextBy = new[] { new TextBy { Text = new[] { "red" }, By = new[] { "blue" } } } }, doc);
            Assert.Equal(new[] { "Colour: blue", "blue car" }, Lines(doc, Src));
        }

        [Fact]
        public void EditSetFieldValue_SetsTheText()
        {
            var doc = Doc(new[] { "x" });
            Run(new ExtractRuleEditSetFieldValue { FieldId = Dst, Value = new[] { "Approved" } }, doc);
            Assert.Equal(new[] { "Approved" }, Lines(doc, Dst));
        }

        [Fact]
        public void EditSetFieldValue_SeparatePageTakesThatPagesFile()
        {
            // A document of two files, of 2 and 3 pages: its pages 2 and 5 (index 1 and 4) come from the first and the second file.
            var doc = Doc(new[] { "x" });
            doc.DiskDocument.DiskFiles = new[] { new DiskFile("a.pdf", "in.pdf", "a.pdf", 2, 2, 2), new DiskFile("b.pdf", "in.pdf", "b.pdf", 3, 3, 3) };
            var rule = new ExtractRuleEditSetFieldValue { FieldId = Dst, Value = new[] { "", "SoFN" } };
            foreach (var (pageIndex, file) in new[] { (1, "a.pdf"), (4, "b.pdf") })
            {
                rule.Apply(null, null, new ServerInfo { Info = { ["SI.IsMetric"] = "True" } }, null, false, false, new SeparatePageInfo { PageIndex = pageIndex }, new DocumentDirectories(Dir, Dir, ""), doc);
                Assert.Equal(new[] { file }, Lines(doc, Dst));
            }
        }

        // Format rules

        [Fact]
        public void FormatCsv_JoinsTheColumns()
        {
            var doc = Doc(new[] { "A1", "A2" }, new[] { "B1", "B2" });
            Run(new ExtractRuleFormatCsv { FieldId = Dst, Columns = new ICsvColumn[] { new CsvText { FieldId = Src }, new CsvText { FieldId = Arg } } }, doc);
            Assert.Equal(new[] { "\"A1\",\"B1\"", "\"A2\",\"B2\"" }, Lines(doc, Dst));
        }

        [Fact]
        public void FormatChangeCase_Upper()
        {
            var doc = Doc(new[] { "acme ltd" });
            Run(new ExtractRuleFormatChangeCase { FieldId = Src, OutputCase = ExtractRuleFormatChangeCase.Case.Upper }, doc);
            Assert.Equal(new[] { "ACME LTD" }, Lines(doc, Src));
        }

        [Fact]
        public void FormatDate_ReordersTheDate()
        {
            var doc = Doc(new[] { "27.02.2024" });
            Run(new ExtractRuleFormatDateAndTime
            {
                FieldId = Src,
                InputFormat = new[] { "", "FmDa,DD", ".", "FmDa,MM", ".", "FmDa,YYYY" },
                OutputFormat = new[] { "", "FmDa,YYYY", "-", "FmDa,MM", "-", "FmDa,DD" }
            }, doc);
            Assert.Equal(new[] { "2024-02-27" }, Lines(doc, Src));
        }

        [Fact]
        public void FormatDate_DropsAValueThatIsNoDate()
        {
            var doc = Doc(new[] { "soon" });
            Run(new ExtractRuleFormatDateAndTime
            {
                FieldId = Src,
                InputFormat = new[] { "", "FmDa,DD", ".", "FmDa,MM", ".", "FmDa,YYYY" },
                OutputFormat = new[] { "", "FmDa,YYYY" }
            }, doc);
            Assert.Empty(Lines(doc, Src));
        }

        [Fact]
        public void FormatNumber_SetsSeparatorsAndDecimals()
        {
            var doc = Doc(new[] { "1234,5" });
            Run(new ExtractRuleFormatNumber { FieldId = Src, OutputFormat = ExtractRuleFormatNumber.NumberFormat.Number, DecimalSeparator = ".", Decimals = 2, GroupSeparator = "," }, doc);
            Assert.Equal(new[] { "1,234.50" }, Lines(doc, Src));
        }

        [Fact]
        public void FormatText_PutsTheValueInTheMask()
        {
            var doc = Doc(new[] { "12345" });
            Run(new ExtractRuleFormatText { FieldId = Src, OutputFormat = new[] { "INV-", "MkCh,5" } }, doc);
            Assert.Equal(new[] { "INV-12345" }, Lines(doc, Src));
        }
    }
}
