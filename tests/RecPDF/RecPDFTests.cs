using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DordaDor.Pdfium;
using DordaDor.PdfLib;
using Galtarix.OmniPageCSDK.ArgTypes;
using Galtarix.OmniPageCSDK.RecPDF;
using Xunit;

namespace Tests.RecPDF
{
    /// <summary>
    /// The OCR engine's PDF wrapper (018) on its stand-in library (stubs/RecPDF, page work done by
    /// qpdf), on PDFs made here; page sizes are read back through pdfium.
    /// </summary>
    [Collection("ConvertEdit")] // the OCR engine's PDF library and pdfium keep one state per process
    public class RecPDFTests : IDisposable
    {
        readonly string directory = Path.Combine(Path.GetTempPath(), "RecPDFTest" + Guid.NewGuid().ToString("N"));

        public RecPDFTests()
        {
            Directory.CreateDirectory(directory);
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// A PDF with one page per width, each that many points wide and 50 high.
        /// </summary>
        string MakePdf(string name, params int[] widths)
        {
            var fileName = Path.Combine(directory, name);
            using (var writer = new PdfWriter(fileName))
            {
                foreach (var width in widths)
                {
                    using (var image = new Bitmap(width, 50))
                    {
                        image.SetResolution(72, 72);
                        writer.WriteImage(image, 80);
                    }
                }
            }
            return fileName;
        }

        static SizeF[] PageSizes(string fileName)
        {
            using (var document = PdfDocument.Load(fileName, ""))
            {
                return document.PageSizes.ToArray();
            }
        }

        [Fact]
        public void OptimizeRunsAsPdfMrcEngineCallsIt()
        {
            var input = MakePdf("in.pdf", 100, 200);
            var output = Path.Combine(directory, "out.pdf");
            var commands = new List<string> { "ColorImages:JPEG2000:30" };

            // PdfMrcEngine.Jp2ConvertDocument
            using (Manager recPdfManager = Galtarix.OmniPageCSDK.RecPDF.RecPDF.Initialize())
            {
                using (OptDocument optDocument = recPdfManager.OptOpenDocument(input))
                {
                    commands.ForEach(cmd => optDocument.OptAddCommand(cmd));
                    optDocument.Optimize(output);
                }
            }

            Assert.Equal(PageSizes(input), PageSizes(output));
        }

        [Fact]
        public void InitializeRefusesASecondManagerUntilTheFirstIsDisposed()
        {
            using (Galtarix.OmniPageCSDK.RecPDF.RecPDF.Initialize())
            {
                Assert.Equal(ErrorType.AlreadyInitialized, Assert.Throws<AlreadyInitializedException>(() => Galtarix.OmniPageCSDK.RecPDF.RecPDF.Initialize()).ErrorType);
            }
            Galtarix.OmniPageCSDK.RecPDF.RecPDF.Initialize().Dispose();
        }

        [Fact]
        public void OperationMovesRotatesDeletesCopiesAndAppendsPages()
        {
            var fileName = MakePdf("a.pdf", 100, 200, 300);
            var otherFileName = MakePdf("b.pdf", 400, 500);

            using (var manager = Galtarix.OmniPageCSDK.RecPDF.RecPDF.Initialize())
            using (var document = manager.OpenDocument(fileName))
            using (var other = manager.OpenDocument(otherFileName))
            using (var operation = manager.CreateOperation(document, other))
            {
                Assert.Equal(new[] { document, other }, operation.Documents);
                operation.MovePage(document, 0, 2);                // 300 100 200
                operation.RotatePage(Rotation.Right, document, 1); // 300 100r 200
                operation.DeletePage(document, 2);                 // 300 100r
                operation.CopyPage(document, 1, other, 1);         // 300 500 100r
                operation.AppendPage(document, other, 0);          // 300 500 100r 400
                Assert.Equal(new[] { new SizeF(100, 50), new SizeF(200, 50), new SizeF(300, 50) }, PageSizes(fileName));

                operation.Execute();

                Assert.Throws<ObjectDisposedException>(() => operation.Documents);
            }

            Assert.Equal(new[] { new SizeF(300, 50), new SizeF(500, 50), new SizeF(50, 100), new SizeF(400, 50) }, PageSizes(fileName));
            Assert.Equal(new[] { new SizeF(400, 50), new SizeF(500, 50) }, PageSizes(otherFileName));
        }

        [Fact]
        public void AFailingOperationThrowsRecAPIErrorAndLeavesTheFile()
        {
            var fileName = MakePdf("a.pdf", 100, 200);

            using (var manager = Galtarix.OmniPageCSDK.RecPDF.RecPDF.Initialize())
            using (var document = manager.OpenDocument(fileName))
            {
                Assert.Equal(RECERR.PDF_FILE_ERR, Assert.Throws<RecAPIError>(() => manager.OpenDocument(Path.Combine(directory, "missing.pdf"))).Code);

                using (var operation = manager.CreateOperation(document))
                {
                    operation.DeletePage(document, 5);
                    Assert.Equal(RECERR.PDF_FILE_ERR, Assert.Throws<RecAPIError>(() => operation.Execute()).Code);
                }
            }

            Assert.Equal(new[] { new SizeF(100, 50), new SizeF(200, 50) }, PageSizes(fileName));
        }
    }
}
