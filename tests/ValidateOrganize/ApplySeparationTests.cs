using System;
using System.IO;
using DevExpress.Pdf;
using EvlaNia.Actions.ApplySeparation;
using EvlaNia.Document;
using MiroNor;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.ValidateOrganize
{
    /// <summary>
    /// Apply Separation the way MS_Organize runs it for the server: it reads the request file the
    /// action writes (job name, version, batch PDF, file name mask, documents) and cuts the batch
    /// into one PDF a separated document, pages in the document's order and turned by its
    /// rotations.
    /// </summary>
    public class ApplySeparationTests : IDisposable
    {
        private readonly string m_Directory = Path.Combine(Path.GetTempPath(), "vo-apply-" + Guid.NewGuid().ToString("N"));

        public ApplySeparationTests()
        {
            Directory.CreateDirectory(m_Directory);
        }

        public void Dispose()
        {
            Directory.Delete(m_Directory, true);
        }

        [Fact]
        public void EachSeparatedDocumentBecomesItsOwnPdf()
        {
            string batch = Path.Combine(m_Directory, "batch.pdf");
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.CreateEmptyDocument(batch);
                for (int page = 0; page < 3; page++)
                    pdf.AddNewPage(new PdfRectangle(0, 0, 595 + page, 842));
                pdf.SaveDocument(batch);
            }

            var documents = new SeparateDocuments(new[]
            {
                new SeparateDocument { PageIndexes = new[] { 2, 0 }, Rotations = new[] { 0, 90 } },
                new SeparateDocument { PageIndexes = new[] { 1 }, Rotations = new[] { 0 } }
            });
            Request(1, batch, documents);

            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.LoadDocument(Path.Combine(m_Directory, "Separated0.pdf"));
                Assert.Equal(2, pdf.Document.Pages.Count);
                Assert.Equal(597, (int)pdf.Document.Pages[0].CropBox.Width);
                Assert.Equal(90, ((PdfPageTreeObject)pdf.Document.Pages[1]).Rotate);
            }
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.LoadDocument(Path.Combine(m_Directory, "Separated1.pdf"));
                Assert.Equal(1, pdf.Document.Pages.Count);
                Assert.Equal(596, (int)pdf.Document.Pages[0].CropBox.Width);
            }
        }

        /// <summary>
        /// Writes the request as ApplySeparationSettings.Apply does and runs it as MS_Organize does.
        /// </summary>
        private void Request(int version, string batch, SeparateDocuments documents)
        {
            string request = Path.Combine(m_Directory, "Document.CBMSOrganize");
            using (var writer = new TextSerializer(request))
            {
                writer.Write("ApplySeparation");
                writer.Write(version);
                writer.Write(batch);
                writer.Write("Separated{0}.pdf");
                writer.Write(documents);
            }
            using (var reader = new TextDeserializer(request))
            {
                string label = reader.ReadString();
                ApplySeparationSettings.Apply(m_Directory, label, reader);
            }
        }

        [Fact]
        public void AnUnknownRequestVersionAndAMissingBatchAreRefused()
        {
            var documents = new SeparateDocuments(new[] { new SeparateDocument { PageIndexes = new[] { 0 }, Rotations = new[] { 0 } } });
            Assert.Throws<DeserializeException>(() => Request(2, Path.Combine(m_Directory, "none.pdf"), documents));
            Assert.ThrowsAny<Exception>(() => Request(1, Path.Combine(m_Directory, "none.pdf"), documents));
        }
    }
}
