using System;
using System.Drawing;
using System.IO;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ConvertHtmlToText;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ConvertToBw;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.Actions.RenderThumbnails;
using EvlaNia.PdfLib;
using MiroNor;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.ConvertEdit
{
    /// <summary>
    /// Jobs through the whole path the server takes: the settings' Apply writes the request, starts
    /// MS_Organize.exe (beside the tests) and reads its results.
    /// </summary>
    [Collection("ConvertEdit")]
    public class OrganizeTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "convert-edit-" + Guid.NewGuid().ToString("N"));

        public OrganizeTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void ConvertToImagePdf_RunsInMsOrganize()
        {
            string scan = ConvertTests.Scan(m_Dir);
            var settings = new ConvertToImagePdfSettings { NextActionOffsets = new int[0][] };
            string converted = settings.Apply(m_Dir, "Doc1", scan);

            Assert.Equal(Path.Combine(m_Dir, "Pdf.pdf"), converted);
            Assert.Equal(2, ConvertTests.PageCount(converted));
        }

        [Fact]
        public void ConvertHtmlToText_DropsTheMarkup()
        {
            string text = ConvertHtmlToTextSettings.Apply("<html><head><style>p{}</style></head><body><p>Dear customer,</p><p>Total &amp; tax: 12.50</p></body></html>", m_Dir);

            Assert.Equal("Dear customer,\r\n\r\nTotal & tax: 12.50", text);
        }

        [Fact]
        public void ConvertHtmlToText_RefusesAFolderOutsideTheTempPath()
        {
            string outside = Directory.CreateDirectory(Path.Combine("/var/tmp", Path.GetFileName(m_Dir))).FullName;
            try
            {
                var e = Assert.Throws<Exception>(() => ConvertHtmlToTextSettings.Apply("<p>x</p>", outside));
                Assert.Contains("Temp folder is not in Windows' temp path", e.Message);
            }
            finally
            {
                Directory.Delete(outside, true);
            }
        }

        /// <summary>
        /// As MS_Organize runs "ConvertHtmlToPdf": the HTML laid out on the page size with the margins.
        /// </summary>
        [Fact]
        public void ConvertHtmlToPdf_WritesAnA4Pdf()
        {
            string html = Path.Combine(m_Dir, "mail.html");
            File.WriteAllText(html, "<html><body><h1>Order 42</h1><p>Two boxes of paper.</p></body></html>");
            string pdfFileName = Path.Combine(m_Dir, "out", "mail.pdf");
            ConvertHtmlToPdfSettings.ApplyHtmlToPdf(m_Dir, html, pdfFileName, "A4", 2, 2, 2, 2);

            using (var pdf = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                pdf.LoadDocument(pdfFileName);
                Assert.Equal(1, pdf.Document.Pages.Count);
                Assert.Equal(595, (int)Math.Round(pdf.Document.Pages[0].CropBox.Width));
            }
            Assert.Contains("Two boxes of paper.", PdfToText(pdfFileName));
        }

        [Fact]
        public void ConvertToSearchablePdf_UnreadableFileFails()
        {
            string bad = Path.Combine(m_Dir, "bad.pdf");
            File.WriteAllText(bad, "not a pdf");
            var e = Assert.Throws<ExternalExeException>(() => new ConvertToSearchablePdfSettings().Apply(m_Dir, "Doc1", bad, 0, false));
            Assert.Contains("Unable to open file", e.Message);
        }

        /// <summary>
        /// As ConvertToBwAction: each colour scan page is made bitonal and written as a CCITT G4 TIFF
        /// through GDI+ (under Mono by stubs/GdiPlus), and the document becomes one 1 bpp G4 page a page.
        /// </summary>
        [Fact]
        public void ConvertToBw_WritesOneBitonalG4PageAPage()
        {
            string scan = ConvertTests.Scan(m_Dir);
            new ConvertToBwSettings().Apply(m_Dir, "Doc1", scan, false);

            using (var pdf = new Pdf(scan))
            {
                Assert.Equal(2, pdf.PageCount());
                for (int page = 0; page < 2; page++)
                {
                    Assert.Equal(100, pdf.ImageDpi(page, out Size size, out bool isBw));
                    Assert.True(isBw);
                    Assert.Equal(new Size(850, 1100), size);
                }
                using (var image = pdf.Image(1, 100, true, 0, false))
                {
                    Assert.Equal(Color.White.ToArgb(), image.Bitmap.GetPixel(20, 20).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), image.Bitmap.GetPixel(600, 800).ToArgb());
                }
            }
            // Bits per component 1 and K -1 (Group 4) in each page image's CCITT parameters.
            string text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(scan));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(text, @"/BitsPerComponent 1\b").Count);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(text, @"/K -1\b").Count);
        }

        /// <summary>
        /// As PreorganizeAction: one thumbnail page a page, its longest side 251 px at the screen's 96 dpi.
        /// </summary>
        [Fact]
        public void RenderThumbnails_WritesAThumbnailAPage()
        {
            string thumbnails = Path.Combine(m_Dir, "scan.Thumbnails.PDF");
            RenderThumbnailsSettings.Apply(m_Dir, "Doc1", ConvertTests.Scan(m_Dir), 80, thumbnails);

            using (var pdf = new Pdf(thumbnails))
            {
                Assert.Equal(2, pdf.PageCount());
                Assert.Equal(96, pdf.ImageDpi(1, out Size size, out _));
                Assert.Equal(new Size(193, 251), size);
                using (var image = pdf.Image(1, 96, true, 0, false))
                {
                    Color stamp = image.Bitmap.GetPixel(136, 182);
                    Assert.True(stamp.R > 200 && stamp.G < 60, stamp.ToString());
                }
            }
        }

        internal static string PdfToText(string pdfFileName)
        {
            using (var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdfFileName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                return pdftotext.StandardOutput.ReadToEnd();
        }
    }
}
