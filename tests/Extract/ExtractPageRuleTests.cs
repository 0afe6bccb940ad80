// The rules that read the page itself or its read text, on a scanned document: marks, barcodes, selected text (with
// an apply condition), words by confidence or mask, and the reserve rule. Marks need no module licence and run as
// the Extract queue runs them; barcodes (module Barcode) run as their setup dialog tests them.
using System;
using System.Drawing;
using System.IO;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Actions.Extract.Find.SelectedText;
using EvlaNia.Actions.Extract.Find.WordWithConfidence;
using EvlaNia.Actions.Extract.Find.WordWithMask;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Text;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.Extract
{
    public class ExtractPageRuleTests : IDisposable
    {
        private static readonly Guid Source = Guid.NewGuid(), Target = Guid.NewGuid();
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "extract-page-" + Guid.NewGuid().ToString("N"))).FullName;
        private string Pdf => Path.Combine(m_Dir, "in.pdf");

        public void Dispose() => Directory.Delete(m_Dir, true);

        private static string Value(WfDocument document, Guid field) => document.FieldValues.GetValue(field).Value.Text("\n");

        private static ImageSelection Cm(float x, float y, float width, float height) => new ImageSelection(false, SelectionType.Lasso, new RectangleF(x, y, width, height));

        /// <summary>Read text as a text rule leaves it: word groups on page 1 (left, top, right, bottom in points) with their confidence.</summary>
        private static Block Words(params (string Text, int Left, int Top, int Confidence)[] words)
        {
            var line = new Line();
            foreach (var word in words)
                line.AddWordGroup(new WordGroup(word.Text, 0, word.Left, word.Top, word.Left + 50, word.Top + 12, Orientation.LeftToRight, 12, TextSourceInfo.TextType.Printed, word.Confidence));
            return new Block(line);
        }

        private ExtractRuleExtractMark MarkRule()
        {
            // The box lies at 1 in, 2 in of the page (2.54 cm, 5.08 cm); the second place is blank paper.
            var rule = new ExtractRuleExtractMark { FieldId = Target, PageNumber = 1 };
            rule.ExtractMarkSettings.Register = false;
            rule.ExtractMarkSettings.Marks = new[] { new Mark { Value = "Paid", ImageSelection = Cm(2.6f, 5.15f, 0.6f, 0.6f) }, new Mark { Value = "Open", ImageSelection = Cm(8f, 5.15f, 0.6f, 0.6f) } };
            return rule;
        }

        [Fact]
        public void ExtractMark_TakesTheTickedBoxsValue()
        {
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Order PO-778" }, tickedBox: true);
            WfDocument document = ExtractDocuments.Document(Target);
            ExtractDocuments.Apply(MarkRule(), document, m_Dir, false);
            Assert.Equal("Paid", Value(document, Target));
        }

        [Fact]
        public void ExtractMark_NoTickedBoxLeavesTheFieldEmpty()
        {
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Order PO-778" });
            WfDocument document = ExtractDocuments.Document(Target);
            document.SetFieldValue(Target, "old");
            ExtractDocuments.Apply(MarkRule(), document, m_Dir, false);
            Assert.Equal("", Value(document, Target));
        }

        [Fact]
        public void ExtractBarcode_ReadsTheBarcodeOnThePage()
        {
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Order PO-778" }, barcode: "ORDER-4711");
            WfDocument document = ExtractDocuments.Document(Target);
            ExtractDocuments.Apply(new ExtractRuleExtractBarcode { FieldId = Target, BrowseFileName = Pdf }, document, m_Dir, true);
            Assert.Equal("ORDER-4711", Value(document, Target));
        }

        [Fact]
        public void FindSelectedText_TakesTheWordsInTheSelection()
        {
            ExtractDocuments.ScannedPdf(Pdf, new string[0]);
            WfDocument document = ExtractDocuments.Document(Source, Target);
            document.SetFieldValue(Source, Words(("4711", 72, 100, 90), ("EUR", 300, 100, 90)));
            ExtractDocuments.Apply(new ExtractRuleFindSelectedText { SourceFieldId = Source, FieldId = Target, ImageSelection = Cm(2f, 3f, 3f, 1.5f) }, document, m_Dir, false);
            Assert.Equal("4711", Value(document, Target));
        }

        [Fact]
        public void ApplyCondition_ARuleWhoseConditionFailsLeavesTheField()
        {
            ExtractDocuments.ScannedPdf(Pdf, new string[0]);
            WfDocument document = ExtractDocuments.Document(Source, Target);
            document.SetFieldValue(Source, Words(("4711", 72, 100, 90)));
            document.SetFieldValue(Target, "old");
            var rule = new ExtractRuleFindSelectedText { SourceFieldId = Source, FieldId = Target, ImageSelection = Cm(2f, 3f, 3f, 1.5f) };
            rule.ApplyCondition = new ApplyConditionSettings { Condition = ApplyConditionSettings.ApplyCondition.Empty, ConditionFieldId = Source };
            ExtractDocuments.Apply(rule, document, m_Dir, false);
            Assert.Equal("old", Value(document, Target));
        }

        [Fact]
        public void FindWordWithConfidence_TakesTheSurestWord()
        {
            ExtractDocuments.ScannedPdf(Pdf, new string[0]);
            WfDocument document = ExtractDocuments.Document(Source, Target);
            document.SetFieldValue(Source, Words(("4711", 72, 100, 40), ("4717", 150, 100, 95), ("4777", 230, 100, 80)));
            ExtractDocuments.Apply(new ExtractRuleFindWordWithConfidence { SourceFieldId = Source, FieldId = Target, Confidence = 60 }, document, m_Dir, false);
            Assert.Equal("4717", Value(document, Target));
        }

        [Fact]
        public void FindWordWithMask_TakesTheWordOfTheMask()
        {
            ExtractDocuments.ScannedPdf(Pdf, new string[0]);
            WfDocument document = ExtractDocuments.Document(Source, Target);
            document.SetFieldValue(Source, new Block(new[] { "Pay INV-12345 by Friday" }));
            ExtractDocuments.Apply(new ExtractRuleFindWordWithMask { SourceFieldId = Source, FieldId = Target, AcceptMask = new[] { "INV-", "MkNu,5" }, AcceptLength = 9 }, document, m_Dir, false);
            Assert.Equal("INV-12345", Value(document, Target));
        }

        [Fact]
        public void FindWordWithMask_FuzzySettingsOfAnUnusedDatabaseAreIgnored()
        {
            ExtractDocuments.ScannedPdf(Pdf, new string[0]);
            WfDocument document = ExtractDocuments.Document(Source, Target);
            document.SetFieldValue(Source, new Block(new[] { "Pay INV-12345 by Friday" }));
            // Fuzzy search on a MetaServer database, set up before "accept from database" was turned off.
            var rule = new ExtractRuleFindWordWithMask { SourceFieldId = Source, FieldId = Target, AcceptMask = new[] { "INV-", "MkNu,5" }, AcceptLength = 9 };
            rule.AcceptDatabase.DbTypeId = new Guid("{8FF2AB02-8CE9-428A-B97C-65187C4B4EC8}");
            rule.AcceptDatabase.FuzzySearch = true;
            ExtractDocuments.Apply(rule, document, m_Dir, false);
            Assert.Equal("INV-12345", Value(document, Target));
        }

        [Fact]
        public void EditReserve_ReservesTheDocumentForTheGroup()
        {
            ExtractDocuments.ScannedPdf(Pdf, new string[0]);
            WfDocument document = ExtractDocuments.Document(Source);
            ExtractDocuments.Apply(new ExtractRuleEditReserve { ReserveMode = 1, ReservedName = new[] { "Sales" } }, document, m_Dir, false);
            Assert.Equal("Gsales", document.ReserveKey);
        }
    }
}
