// Extract Text (the text layer; on a scanned page its OCR engine TOCR, answered by Tesseract through stubs/Tocr)
// and Extract Text (high accuracy, PaddleOCR). Both need the Extraction module: they run as their setup dialogs test
// them, where no licence is checked.
using System;
using System.IO;
using System.Linq;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.Extract.Extract.TextHiAcc;
using EvlaNia.Document;
using EvlaNia.OcrLib;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.Extract
{
    public class ExtractOcrRuleTests : IDisposable
    {
        private static readonly Guid Text = Guid.NewGuid();
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "extract-ocr-" + Guid.NewGuid().ToString("N"))).FullName;
        private string Pdf => Path.Combine(m_Dir, "in.pdf");

        public void Dispose() => Directory.Delete(m_Dir, true);

        private string Value(WfDocument document) => document.FieldValues.GetValue(Text).Value.Text("\n");

        [Fact]
        public void ExtractText_ReadsTheTextLayer()
        {
            ExtractDocuments.TextPdf(Pdf, new[] { "Invoice Number 4711", "Total 128.50 EUR" });
            WfDocument document = ExtractDocuments.Document(Text);
            ExtractDocuments.Apply(new ExtractRuleExtractText { FieldId = Text, PageList = "1", BrowseFileName = Pdf }, document, m_Dir, true);
            Assert.Equal("Invoice Number 4711\nTotal 128.50 EUR", Value(document));
        }

        [Fact]
        public void ExtractText_OcrsAScannedPage()
        {
            // Pdf.OcrText hands the engine the page as a bitonal CCITT G4 TIFF (under Mono written by stubs/GdiPlus).
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Invoice Number 4711", "Total 128.50 EUR" });
            WfDocument document = ExtractDocuments.Document(Text);
            ExtractDocuments.Apply(new ExtractRuleExtractText { FieldId = Text, PageList = "1", BrowseFileName = Pdf }, document, m_Dir, true);
            Assert.Equal("Invoice Number 4711\nTotal 128.50 EUR", Value(document));
        }

        [Fact]
        public void Ocr_ReadsTheScannedPageWithTheOcrEngine()
        {
            // The page image as Pdf.OcrText hands it to the engine (a TIFF at the page's resolution), written here.
            string tif = Path.Combine(m_Dir, "page.tif");
            using (var bitmap = ExtractDocuments.Scan(new[] { "Invoice Number 4711", "Total 128.50 EUR" }, false))
                bitmap.Save(tif, System.Drawing.Imaging.ImageFormat.Tiff);
            OcrText ocr = Ocr.PageText(tif, 0, 200, new System.Drawing.Size(1200, 600), new ExtractTextSettings(), null);
            var lines = ocr.Text.Lines;
            Assert.Equal(new[] { "Invoice Number 4711", "Total 128.50 EUR" }, lines.Select(line => line.Text(" ")).ToArray());
            // Positions come back in points of the page (200 dpi: the first line starts 60 px = 21.6 pt from the left).
            Assert.InRange(lines[0].WordGroups[0].SourceInfo.RectanglePt.X, 18, 26);
            Assert.True(lines[0].WordGroups[0].SourceInfo.RectanglePt.Y < lines[1].WordGroups[0].SourceInfo.RectanglePt.Y);
        }

        [Fact]
        public void Ocr_AnUnreadableImageIsReportedByTheEngine()
        {
            string tif = Path.Combine(m_Dir, "page.tif");
            File.WriteAllText(tif, "not an image");
            var ex = Assert.Throws<Exception>(() => Ocr.PageText(tif, 0, 200, new System.Drawing.Size(1200, 600), new ExtractTextSettings(), null));
            Assert.StartsWith("An error occurred when applying ocr on image", ex.Message);
        }

        [Fact]
        public void ExtractTextHiAcc_ReadsTheScannedPageWithPaddle()
        {
            // The product's PaddleOcr.Paddle.PageText calls no engine: it gives its fixed text for any page.
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Invoice Number 4711" });
            WfDocument document = ExtractDocuments.Document(Text);
            ExtractDocuments.Apply(new ExtractRuleExtractTextHiAcc { FieldId = Text, PageList = "1", BrowseFileName = Pdf }, document, m_Dir, true);
            Assert.Equal("Paddle OCR", Value(document));
        }
    }
}
