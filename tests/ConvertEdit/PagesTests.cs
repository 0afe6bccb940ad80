using System;
using System.IO;
using System.Linq;
using DevExpress.Pdf;
using EvlaNia.Actions.ApplyPageProcessing;
using EvlaNia.Actions.EditAddDocument;
using EvlaNia.Document;
using Xunit;

namespace Tests.ConvertEdit
{
    /// <summary>
    /// Page processing and adding a document, on PDFs made here.
    /// </summary>
    [Collection("ConvertEdit")]
    public class PagesTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "convert-edit-" + Guid.NewGuid().ToString("N"));

        public PagesTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        /// <summary>
        /// The separated documents' pages put in their order and turned, and their page indexes
        /// rewritten to the combined PDF.
        /// </summary>
        [Fact]
        public void ApplyPageProcessing_OrdersAndTurnsThePages()
        {
            string batch = Path.Combine(m_Dir, "batch.pdf");
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.CreateEmptyDocument(batch);
                for (int page = 0; page < 3; page++)
                    pdf.AddNewPage(new PdfRectangle(0, 0, 595 + page, 842));
                pdf.SaveDocument(batch);
            }
            string separate = Path.Combine(m_Dir, "Separate.CBMSSeparate");
            global::MiroNor.TextSerializer.ToFile(new SeparateDocuments(new[]
            {
                new SeparateDocument { PageIndexes = new[] { 2, 0 }, Rotations = new[] { 0, 90 } },
                new SeparateDocument { PageIndexes = new[] { 1 }, Rotations = new[] { 0 } }
            }), separate);

            string output = Path.Combine(m_Dir, "processed.pdf");
            ApplyPageProcessingSettings.Apply(new WfDocument(), batch, output, separate);

            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.LoadDocument(output);
                Assert.Equal(new[] { 597, 595, 596 }, new[] { 0, 1, 2 }.Select(i => (int)pdf.Document.Pages[i].CropBox.Width));
                Assert.Equal(90, ((PdfPageTreeObject)pdf.Document.Pages[1]).Rotate);
            }
            var documents = global::MiroNor.TextDeserializer.FromFile<SeparateDocuments>(separate).Documents;
            Assert.Equal(new[] { 0, 1 }, documents[0].PageIndexes);
            Assert.Equal(new[] { 0, 0 }, documents[0].Rotations);
            Assert.Equal(new[] { 2 }, documents[1].PageIndexes);
        }

        /// <summary>
        /// The merge the Add Document job makes: found pages after the document when appending,
        /// before it otherwise.
        /// </summary>
        [Fact]
        public void AddDocument_PutsTheFoundPagesBeforeOrAfter()
        {
            string document = ConvertTests.Scan(m_Dir, "document.pdf", 2);
            string found = Path.Combine(m_Dir, "found.pdf");
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.CreateEmptyDocument(found);
                pdf.AddNewPage(new PdfRectangle(0, 0, 300, 400));
                pdf.SaveDocument(found);
            }

            string merged = Path.Combine(m_Dir, "merged.pdf");
            Assert.Equal(3, EditAddDocumentSettings.MergeImageFiles(document, found, merged, false));
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.LoadDocument(merged);
                Assert.Equal(300, (int)pdf.Document.Pages[0].CropBox.Width);
            }
            Assert.Equal(3, EditAddDocumentSettings.MergeImageFiles(document, found, merged, true));
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.LoadDocument(merged);
                Assert.Equal(300, (int)pdf.Document.Pages[2].CropBox.Width);
            }
        }
    }
}
