using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DevExpress.Pdf;
using EvlaNia.Actions.ConvertSetPdfProperties;
using EvlaNia.Actions.ConvertToBw;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ConvertToJpg;
using EvlaNia.Actions.ConvertToMultipageTif;
using EvlaNia.Actions.ConvertToPdfA;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.PdfLib;
using EvlaNia.PdfLib.Exceptions;
using Xunit;

namespace Tests.ConvertEdit
{
    /// <summary>
    /// The convert actions' work as MS_Organize runs it for the server (020's *Action calls the
    /// settings' Apply, which hands the request to MS_Organize; that calls the in-process Apply
    /// tested here), on a two-page colour scan written with the product's PdfWriter.
    /// </summary>
    [Collection("ConvertEdit")]
    public class ConvertTests : IDisposable
    {
        internal readonly string Dir = Path.Combine(Path.GetTempPath(), "convert-edit-" + Guid.NewGuid().ToString("N"));

        public ConvertTests()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Two pages of 850 x 1100 px at 100 dpi (8.5 x 11 in): off-white paper, black text, a red stamp.
        /// </summary>
        internal static string Scan(string directory, string name = "scan.pdf", int pages = 2)
        {
            string path = Path.Combine(directory, name);
            using (var writer = new PdfWriter(path))
                for (int page = 0; page < pages; page++)
                    using (var bitmap = ScannedPage(page))
                        writer.WriteImage(bitmap, 80);
            return path;
        }

        /// <summary>The given page of the scanned invoice Scan writes, 850 x 1100 px at 100 dpi.</summary>
        internal static Bitmap ScannedPage(int page)
        {
            var bitmap = new Bitmap(850, 1100, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(100, 100);
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 28))
            {
                g.Clear(Color.FromArgb(235, 232, 225));
                g.DrawString("INVOICE " + (page + 1), font, Brushes.Black, 80, 100);
                g.DrawString("Total due 1234.56", font, Brushes.Black, 80, 300);
                g.FillEllipse(Brushes.Red, 500, 700, 200, 200);
            }
            return bitmap;
        }

        internal static int PageCount(string pdfFileName)
        {
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.LoadDocument(pdfFileName);
                return pdf.Document.Pages.Count;
            }
        }

        /// <summary>
        /// Pages scanned below the resolution floor are left as they are, and the file is not
        /// rewritten.
        /// </summary>
        [Fact]
        public void ConvertToBw_LeavesPagesBelowTheDpiFloor()
        {
            string scan = Scan(Dir);
            byte[] before = File.ReadAllBytes(scan);
            new ConvertToBwSettings { NotBelow = true, NotBelowDpi = 150 }.Apply(Dir, scan, true);

            Assert.Equal(before, File.ReadAllBytes(scan));
            var info = global::MiroNor.TextDeserializer.FromFile<ConvertToBwInfo>(Path.Combine(Dir, "BW_1.CBMSBwInfo"));
            Assert.False(info.IsConverted);
        }

        [Fact]
        public void ConvertToImagePdf_WritesOneImagePageEach()
        {
            string scan = Scan(Dir);
            string converted = new ConvertToImagePdfSettings().Apply(Dir, scan, 75);

            Assert.Equal(Path.Combine(Dir, "Pdf.pdf"), converted);
            using (var pdf = new Pdf(converted))
            {
                Assert.Equal(2, pdf.PageCount());
                Assert.Equal(100, pdf.ImageDpi(1, out Size size, out _));
                Assert.Equal(new Size(850, 1100), size);
            }
        }

        [Fact]
        public void ConvertToJpg_WritesOneColourJpgAPage()
        {
            string[] files = new ConvertToJpgSettings().Apply(Dir, Scan(Dir), 75);

            Assert.Equal(new[] { Path.Combine(Dir, "Jpg_0.jpg"), Path.Combine(Dir, "Jpg_1.jpg") }, files);
            using (var jpg = new Bitmap(files[1]))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, jpg.RawFormat.Guid);
                Assert.Equal(new Size(850, 1100), jpg.Size);
                Color stamp = jpg.GetPixel(600, 800);
                Assert.True(stamp.R > 200 && stamp.G < 60);
            }
        }

        [Fact]
        public void ConvertToJpg_UnreadableFileFails()
        {
            string bad = Path.Combine(Dir, "bad.pdf");
            File.WriteAllText(bad, "not a pdf");
            var e = Assert.ThrowsAny<Exception>(() => new ConvertToJpgSettings().Apply(Dir, bad, 75));
            Assert.Contains("Unable to open file", e.Message);
        }

        [Fact]
        public void ConvertToMultipageTif_WritesBothPagesIntoOneTiff()
        {
            string tif = new ConvertToMultipageTifSettings().Apply(Dir, Scan(Dir), 75);

            Assert.Equal(Path.Combine(Dir, "Tif.tif"), tif);
            using (var image = Image.FromFile(tif))
            {
                Assert.Equal(ImageFormat.Tiff.Guid, image.RawFormat.Guid);
                Assert.Equal(2, image.GetFrameCount(FrameDimension.Page));
                Assert.Equal(new Size(850, 1100), image.Size);
            }
        }

        [Fact]
        public void ConvertToPdfA_GhostscriptWritesTheChosenLevel()
        {
            string scan = Scan(Dir);
            var settings = new ConvertToPdfASettings { Convert = true, Format = 3 };
            Assert.Equal(string.Empty, settings.Apply(scan));

            string output = Path.Combine(Dir, "out.pdf");
            Assert.True(settings.Apply(Path.Combine(Dir, "temp"), scan, output, Path.Combine(Dir, "log.txt")));

            Assert.Equal("PDF/A-2b", settings.Apply(output));
            Assert.Equal(2, PageCount(output));
        }

        [Fact]
        public void ConvertToPdfA_FailureIsSkippedWhenErrorHandlingSaysSo()
        {
            string bad = Path.Combine(Dir, "bad.pdf");
            File.WriteAllText(bad, "not a pdf");
            string log = Path.Combine(Dir, "log.txt");
            var settings = new ConvertToPdfASettings { Convert = true, ErrorHandling = 1 };

            Assert.False(settings.Apply(Path.Combine(Dir, "temp"), bad, Path.Combine(Dir, "out.pdf"), log));
            Assert.True(File.Exists(log));
            settings.ErrorHandling = 0;
            Assert.ThrowsAny<Exception>(() => settings.Apply(Path.Combine(Dir, "temp"), bad, Path.Combine(Dir, "out.pdf"), log));
        }

        /// <summary>
        /// As ConvertSetPdfPropertiesAction: the settings' Apply, then the document saved with the
        /// passwords and permissions; the result needs its password to open.
        /// </summary>
        [Fact]
        public void SetPdfProperties_EncryptsWithThePasswords()
        {
            string scan = Scan(Dir);
            var settings = new ConvertSetPdfPropertiesSettings();
            settings.Apply(Dir, "1", scan, false);
            string output = Path.Combine(Dir, "1.pdf");
            using (var processor = new PdfDocumentProcessor())
            {
                processor.LoadDocument(scan);
                processor.SaveDocument(output, new PdfSaveOptions
                {
                    EncryptionOptions = new PdfEncryptionOptions
                    {
                        UserPasswordString = "open",
                        OwnerPasswordString = "owner",
                        PrintingPermissions = (PdfDocumentPrintingPermissions)settings.PrintingPermission,
                        DataExtractionPermissions = (PdfDocumentDataExtractionPermissions)settings.DataExtractionPermission,
                        ModificationPermissions = (PdfDocumentModificationPermissions)settings.ModificationPermission,
                        InteractivityPermissions = (PdfDocumentInteractivityPermissions)settings.InteractivityPermission,
                        Algorithm = (PdfEncryptionAlgorithm)settings.Algorithm
                    }
                });
            }

            // The product's own reader refuses it without the password and opens it with it.
            Assert.Throws<InvalidPasswordException>(() => new Pdf(output));
            using (var pdf = new Pdf())
            {
                pdf.OpenDocument(output, new[] { "open" });
                Assert.Equal(2, pdf.PageCount());
            }
        }
        /// <summary>
        /// The JPEG 2000 choice goes through the OCR engine's PDF library (stubs/RecPDF, which hands
        /// on to qpdf): every page selected, the document is optimized in one pass.
        /// </summary>
        [Fact]
        public void ConvertToPdfMrc_Jpeg2000KeepsEveryPage()
        {
            string output = Path.Combine(Dir, "mrc.pdf");
            PdfMrcEngine.Convert(Scan(Dir), new ConvertToPdfMrcSettings { Compression = 1 }, "1-2", output, Path.Combine(Dir, "Exception.ZALSANORRunVrsApp"));

            Assert.Equal(2, PageCount(output));
        }

        /// <summary>
        /// The MRC engine starts only with its licence file, which this installation lacks.
        /// </summary>
        [Fact]
        public void ConvertToPdfMrc_EngineRefusesWithoutItsLicence()
        {
            Assert.Throws<InvalidOperationException>(() => PdfMrcEngine.Init());
        }
    }
}
