using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using EvlaNia.PdfLib;
using EvlaNia.TifLib;
using Xunit;

namespace Tests.EvlaNiaCore
{
    public class PdfWriterTests
    {
        private static void SaveTiff(string tifFileName)
        {
            using (var bitmap = new Bitmap(150, 100, PixelFormat.Format24bppRgb))
            {
                bitmap.SetResolution(150, 150);
                Tiff.FromImage(bitmap).Save(tifFileName, 80);
            }
        }

        [Fact]
        public void TiffPageBecomesAPdfPageWithItsJpegStreamAndPermissions()
        {
            var tifFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tif");
            var pdfFileName = Path.ChangeExtension(tifFileName, ".pdf");
            try
            {
                SaveTiff(tifFileName);

                var settings = new PdfSettings { OwnerPassword = "owner", Allowed = PdfSettings.Permissions.Print };
                using (var writer = new PdfWriter(pdfFileName, settings))
                {
                    writer.WriteTiff(tifFileName);
                }

                var pdf = Encoding.ASCII.GetString(File.ReadAllBytes(pdfFileName));
                Assert.StartsWith("%PDF-", pdf);
                Assert.Contains("/DCTDecode", pdf);
                Assert.Contains("/Width 150", pdf);
                // Print alone sets permission bit 3 (4) over the reserved bits: 0xFFFFF0C4.
                Assert.Contains("/P " + unchecked((int)0xFFFFF0C4), pdf);
            }
            finally
            {
                File.Delete(tifFileName);
                File.Delete(pdfFileName);
            }
        }

        [Fact]
        public void TitleOutsideAsciiIsWrittenAsBigEndianUtf16()
        {
            var tifFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tif");
            var pdfFileName = Path.ChangeExtension(tifFileName, ".pdf");
            try
            {
                SaveTiff(tifFileName);

                var fields = new System.Collections.Generic.Dictionary<string, string> { { "Name", "Café" } };
                using (var writer = new PdfWriter(pdfFileName, new PdfSettings { Title = "Name" }, fields))
                {
                    writer.WriteTiff(tifFileName);
                }

                // "Café" as a PDF text string: FE FF, then 00 43 00 61 00 66 00 E9.
                var pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdfFileName));
                Assert.Contains("/Title (\u00FE\u00FF\0C\0a\0f\0\u00E9)", pdf);
            }
            finally
            {
                File.Delete(tifFileName);
                File.Delete(pdfFileName);
            }
        }

        [Fact]
        public void MoreBookmarksThanPagesGiveOneBookmarkPerPage()
        {
            var tifFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tif");
            var pdfFileName = Path.ChangeExtension(tifFileName, ".pdf");
            try
            {
                SaveTiff(tifFileName);

                var bookmarks = new[] { new Bookmark(0, "Invoice"), new Bookmark(1, "Terms") };
                using (var writer = new PdfWriter(pdfFileName, null, null, bookmarks))
                {
                    writer.WriteTiff(tifFileName);
                }

                var pdf = Encoding.ASCII.GetString(File.ReadAllBytes(pdfFileName));
                Assert.Contains("/Title (Invoice)", pdf);
                Assert.DoesNotContain("/Title (Terms)", pdf);
            }
            finally
            {
                File.Delete(tifFileName);
                File.Delete(pdfFileName);
            }
        }
    }
}
