using System;
using System.IO;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ConvertHtmlToText;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ConvertToSearchablePdf;
using MiroNor;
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
            using (var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdfFileName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                Assert.Contains("Two boxes of paper.", pdftotext.StandardOutput.ReadToEnd());
        }

        /// <summary>
        /// The Tesseract engine is looked for in "DorreNia\Programs\SearchablePdf" under Program
        /// Files, which Mono gives as "" (so a folder of that name under the working directory);
        /// Debian's tesseract is not in that layout, and the page stops there.
        /// </summary>
        [Fact]
        public void ConvertToSearchablePdf_TesseractNotInItsInstallFolder()
        {
            string scan = ConvertTests.Scan(m_Dir);
            var settings = new ConvertToSearchablePdfSettings();
            var e = Assert.Throws<Exception>(() => settings.Apply(m_Dir, scan, 0, false, false));

            Assert.Equal("SearchablePDF is not installed.", e.Message);
            Assert.True(File.Exists(Path.Combine(m_Dir, "Searchable_0.tif")));
        }
    }
}
