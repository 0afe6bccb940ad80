using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvlaNia.Actions;
using EvlaNia.Actions.Separate;
using EvlaNia.Document;
using EvlaNia.Text;
using Xunit;

namespace Tests.ValidateOrganize
{
    /// <summary>
    /// Separation of one scanned batch into documents, run the way the separate setup screen's
    /// preview runs it: the page values (a barcode found, the page text) come from the rules, here
    /// given per page.
    /// </summary>
    public class SeparateTests : IDisposable
    {
        private static readonly Guid BarcodeId = Guid.NewGuid();
        private static readonly Guid PageTextId = Guid.NewGuid();
        private readonly string m_Directory = Path.Combine(Path.GetTempPath(), "vo-separate-" + Guid.NewGuid().ToString("N"));

        public SeparateTests()
        {
            Directory.CreateDirectory(m_Directory);
        }

        public void Dispose()
        {
            Directory.Delete(m_Directory, true);
        }

        /// <summary>
        /// Runs the separation of a batch whose pages carry the given barcodes and texts, and
        /// gives the page numbers (from 1) of each document.
        /// </summary>
        private int[][] Separate(SeparateDocumentSettings settings, string[] barcodes, string[] texts = null)
        {
            texts = texts ?? barcodes.Select(b => "page text").ToArray();
            var document = new WfDocument(DateTime.Now);
            document.DiskDocument.DiskFiles = new[] { new DiskFile { ProcessedFileName = "00.PDF" } };
            SeparateDocument[] documents = settings.Apply(null, null, -1, 0, document, new DocumentDirectories(m_Directory, m_Directory), barcodes.Length,
                (serverInfo, licenseInfo, editingActionIndex, actionIndex, doc, directories, pageCount, rules, pdfFileName, db, reportProgress) =>
                    Enumerable.Range(0, pageCount).Select(page => (IDictionary<Guid, FieldValue>)new Dictionary<Guid, FieldValue>
                    {
                        { BarcodeId, new FieldValue(new Block(barcodes[page])) },
                        { PageTextId, new FieldValue(new Block(texts[page])) }
                    }).ToList(),
                "Test");
            return documents.Select(d => d.PageIndexes.Select(i => i + 1).ToArray()).ToArray();
        }

        private static string[] Blank(int pages)
        {
            return Enumerable.Repeat(string.Empty, pages).ToArray();
        }

        [Fact]
        public void EveryNPagesStartsADocument()
        {
            var settings = new SeparateDocumentSettings { SeparatePageMode1 = SeparateDocumentSettings.SeparateMode.EveryNPage, SeparatePageCount1 = 2 };
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5 } }, Separate(settings, Blank(5)));
        }

        [Fact]
        public void ABarcodeStartsADocumentAndItsSheetCanBeDeleted()
        {
            var barcodes = new[] { "DOC-1", "", "", "DOC-2", "" };
            var settings = new SeparateDocumentSettings { SeparatePageMode1 = SeparateDocumentSettings.SeparateMode.IfField, SeparateConditionFieldId1 = BarcodeId };
            Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4, 5 } }, Separate(settings, barcodes));

            settings.DeletePageMode = SeparateDocumentSettings.DeleteMode.Separator;
            Assert.Equal(new[] { new[] { 2, 3 }, new[] { 5 } }, Separate(settings, barcodes));
        }

        [Fact]
        public void AChangedValueStartsADocumentBlankPagesDoNot()
        {
            var settings = new SeparateDocumentSettings
            {
                SeparatePageMode1 = SeparateDocumentSettings.SeparateMode.IfField,
                SeparateCondition1 = SeparateDocumentSettings.ApplySeparateCondition.Changes,
                SeparateConditionFieldId1 = BarcodeId
            };
            Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4 }, new[] { 5 } }, Separate(settings, new[] { "A", "", "a", "B", "A" }));
        }

        [Fact]
        public void ASeparatorAfterTheDocumentEndsIt()
        {
            var settings = new SeparateDocumentSettings
            {
                SeparatePageMode1 = SeparateDocumentSettings.SeparateMode.IfField,
                SeparateConditionFieldId1 = BarcodeId,
                ApplyAfterSeparator1 = true
            };
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5 } }, Separate(settings, new[] { "", "END-1", "", "END-2", "" }));
        }

        [Fact]
        public void ASeparatorEndingOneDocumentAndStartingTheNextIsInOneDocumentOnly()
        {
            var settings = new SeparateDocumentSettings
            {
                SeparatePageMode1 = SeparateDocumentSettings.SeparateMode.IfField,
                SeparateConditionFieldId1 = BarcodeId,
                ApplyAfterSeparator1 = true,
                SeparatePageMode2 = SeparateDocumentSettings.SeparateMode.IfField,
                SeparateConditionFieldId2 = PageTextId
            };
            Assert.Equal(new[] { new[] { 1 }, new[] { 2 }, new[] { 3, 4, 5 } }, Separate(settings, new[] { "", "END-1", "", "", "" }, new[] { "", "NEW", "", "", "" }));
        }

        [Fact]
        public void BlankPagesAreDeletedAndABatchOfBlankPagesGivesNoDocument()
        {
            var settings = new SeparateDocumentSettings
            {
                DeletePageMode = SeparateDocumentSettings.DeleteMode.IfField,
                DeleteCondition = SeparateDocumentSettings.ApplyDeleteCondition.Empty,
                DeleteConditionFieldId = PageTextId
            };
            Assert.Equal(new[] { new[] { 1, 3 } }, Separate(settings, Blank(3), new[] { "invoice", "", "terms" }));
            Assert.Empty(Separate(settings, Blank(2), new[] { "", "" }));
        }

        [Fact]
        public void ANamedDocumentLeavesTheBatchNameAsItWas()
        {
            Tests.Server.ServerQueue.WriteOnePagePdf(Path.Combine(m_Directory, "0.pdf"));
            var batch = new WfDocument(DateTime.Now);
            batch.DiskDocument.DiskFiles = new[] { new DiskFile { ImportedFileName = "0.pdf", ProcessedFileName = "00.PDF", DisplayName = "Batch" } };
            var document = new DiskDocument(batch, m_Directory, Path.Combine(m_Directory, "Created"), Path.Combine(m_Directory, "Processed"), m_Directory,
                DiskDocument.DocumentType.Attachment, -1, "0.pdf", "Invoice");
            Assert.Equal("Invoice", document.DiskFiles[0].DisplayName);
            Assert.Equal("Batch", batch.DiskDocument.DiskFiles[0].DisplayName);
        }
    }
}
