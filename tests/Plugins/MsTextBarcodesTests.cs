using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Controls;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_Text.exe and MS_Barcodes.exe given the requests their callers (ExtractRuleExtractText, ExtractRuleExtractBarcode,
    /// whose starting methods are private) write, started the way they start them: a request the program cannot carry
    /// out comes back as ExternalExeException.
    /// </summary>
    public class MsTextBarcodesTests : IDisposable
    {
        readonly string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MsText" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(directory, true);

        Exception Run(string exe, string request, string results, Action<TextSerializer> write)
        {
            int exitCode = Start(exe, request, write);
            Assert.NotEqual(0, exitCode);
            return ExternalExeException.Deserialize("", exe, "7", exitCode, Path.Combine(directory, results));
        }

        int Start(string exe, string request, Action<TextSerializer> write)
        {
            using (var writer = new TextSerializer(Path.Combine(directory, request)))
            {
                write(writer);
            }
            string temp = Path.GetTempPath().Trim('\\');
            using (var process = new Process { StartInfo = { FileName = exe, Arguments = "1" + directory.Substring(temp.Length), UseShellExecute = false } })
            {
                process.Start();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void ExtractTextReadsThePdfTextLayer()
        {
            string pdf = Path.Combine(directory, "text.pdf");
            File.WriteAllBytes(pdf, TextPdf("Invoice 4711"));
            int exitCode = Start("MS_Text.exe", "Document.CBMSText", w =>
            {
                w.Write("ExtractText");
                w.Write(0);
                w.Write(new ExtractPdfFileSettings { PdfFileName = pdf, PageList = "1", PageProcessing = new EvlaNia.Document.VrsPageProcessing[0], PageSettings = new ExtractPdfPageSettings { TextToImageDpi = 300, ExtractTextSettings = new EvlaNia.OcrLib.ExtractTextSettings { TextLayerOnly = true } }, BrowseFileName = "" });
            });
            Assert.Equal(0, exitCode);
            MSTextText text = TextDeserializer.FromFile<MSTextText>(Path.Combine(directory, "Results.CBMSText"));
            Assert.Equal(new[] { 0 }, text.TextLayerPageIndexes);
            Assert.Contains("Invoice 4711", text.Text.Text());
        }

        [Fact]
        public void ReadBarcodesReadsTheCode128AtTheTopOfThePageAndTheQrCodeBelowIt()
        {
            // A Code 128 drawn by ZXing, 400 x 100 px, as an 8-bit gray image over 200 x 15 pt at the top of the page,
            // away from the rows a fast scan (the default settings) looks at first, and a QR code lower down;
            // with five codes a page asked for, the fast scan that finds the QR code alone still looks over the whole page.
            string pdf = Path.Combine(directory, "barcode.pdf");
            File.WriteAllBytes(pdf, Pdf("q 200 0 0 15 0 85 cm /Im1 Do Q q 60 0 0 60 130 5 cm /Im2 Do Q", "/XObject << /Im1 5 0 R /Im2 6 0 R >>",
                GrayImage(new ZXing.OneD.Code128Writer().encode("ORDER-4711", ZXing.BarcodeFormat.CODE_128, 400, 100)),
                GrayImage(new ZXing.QrCode.QRCodeWriter().encode("https://example.com/doc/4711?p=2", ZXing.BarcodeFormat.QR_CODE, 120, 120))));

            ExtractRuleExtractBarcode.Apply(directory, "7", pdf, 200, "1", new ImageSelection(), new SoftekSettings { MaxBarcodesPerPage = 5 }, false);

            using (var reader = new TextDeserializer(Path.Combine(directory, "Results.CBMSOrganize")))
            {
                Assert.Equal(1, reader.ReadInt32());
                Assert.Equal("ORDER-4711 https://example.com/doc/4711?p=2", reader.Read<EvlaNia.Text.Block>().Text());
            }
        }

        /// <summary>A PDF image object of the matrix, black on white, 8-bit gray.</summary>
        static string GrayImage(ZXing.Common.BitMatrix matrix)
        {
            var pixels = new char[matrix.Width * matrix.Height];
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    pixels[y * matrix.Width + x] = matrix[x, y] ? '\0' : '\xff';
            return "<< /Type /XObject /Subtype /Image /Width " + matrix.Width + " /Height " + matrix.Height + " /ColorSpace /DeviceGray /BitsPerComponent 8 /Length " + pixels.Length + " >>\nstream\n" + new string(pixels) + "\nendstream";
        }

        /// <summary>A one-page PDF holding the given line in Helvetica.</summary>
        static byte[] TextPdf(string line) => Pdf("BT /F1 12 Tf 20 50 Td (" + line + ") Tj ET", "/Font << /F1 5 0 R >>", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>");

        /// <summary>A one-page PDF (200 x 100 pt) drawing the content with the resources, the resource objects numbered from 5 on.</summary>
        static byte[] Pdf(string content, string resources, params string[] resourceObjects)
        {
            string[] objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] /Resources << " + resources + " >> /Contents 4 0 R >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
            }.Concat(resourceObjects).ToArray();
            var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
            var offsets = new System.Collections.Generic.List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return System.Text.Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }

        [Fact]
        public void ExtractTextOfAMissingPdfComesBackAsExternalExeException()
        {
            string pdf = Path.Combine(directory, "missing.pdf");
            var exception = Run("MS_Text.exe", "Document.CBMSText", "Results.CBMSText", w =>
            {
                w.Write("ExtractText");
                w.Write(0);
                w.Write(new ExtractPdfFileSettings { PdfFileName = pdf, PageList = "1", PageProcessing = new EvlaNia.Document.VrsPageProcessing[0], PageSettings = new ExtractPdfPageSettings(), BrowseFileName = "" });
            });
            Assert.IsType<ExternalExeException>(exception);
            Assert.Contains("MS_Text.exe failed on document 7", exception.Message);
            Assert.Contains("Unable to find file " + pdf, exception.Message);
        }

        [Fact]
        public void ReadPageBarcodesOfAMissingPdfComesBackAsExternalExeException()
        {
            string pdf = Path.Combine(directory, "missing.pdf");
            var exception = Run("MS_Barcodes.exe", "Page.CBMSOrganize", "Results.CBMSBarcodes", w =>
            {
                w.Write("ReadPageBarcodes");
                w.Write(1);
                w.Write(pdf); w.Write(0); w.Write(200); w.Write(new ImageSelection()); w.Write(new SoftekSettings()); w.Write(false);
            });
            Assert.IsType<ExternalExeException>(exception);
            Assert.Contains("MS_Barcodes.exe failed on document 7", exception.Message);
            Assert.Contains("Unable to find file " + pdf, exception.Message);
        }
    }
}
