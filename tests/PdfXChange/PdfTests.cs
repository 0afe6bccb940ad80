using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using EvlaNia.PdfLib;
using EvlaNia.PdfLib.Exceptions;
using Xunit;

namespace Tests.PdfXChange
{
    /// <summary>
    /// EvlaNia.PdfLib.Pdf on the PDF-XChange Core API stand-in (stubs/PDFXCoreAPI.Engine), reached through Pdf's
    /// own P/Invoke PXC_GetInstance. The files are written here: a scan (a 400 x 200 px checkerboard over a
    /// 200 x 100 pt page, so 144 dpi) with a line of text, on two pages, the second turned 90 degrees.
    /// </summary>
    public class PdfTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "pdfxchange-" + Guid.NewGuid().ToString("N"));

        public PdfTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void Image_RendersTheScanAtItsOwnDpiAndTurnsTheRotatedPage()
        {
            using (var pdf = new Pdf(WritePdf("scan.pdf", "", false)))
            {
                Assert.Equal(2, pdf.PageCount());
                using (var page = pdf.Image(0, 300, true))
                {
                    Assert.Equal(144, page.Dpi);
                    Assert.Equal(new Size(400, 200), page.SizePx);
                    // The scan's first cell (top left) is black, the next one white.
                    Assert.True(page.Bitmap.GetPixel(5, 5).R < 128);
                    Assert.True(page.Bitmap.GetPixel(25, 5).R > 128);
                }
                using (var page = pdf.Image(1, 300, true))
                {
                    Assert.Equal(new Size(200, 400), page.SizePx);
                    // Turned clockwise: the scan's bottom left cell (white) comes to the top left.
                    Assert.True(page.Bitmap.GetPixel(5, 5).R > 128);
                }
            }
        }

        [Fact]
        public void GetThumbnail_DrawsThePageInsideItsFrame()
        {
            using (var pdf = new Pdf(WritePdf("scan.pdf", "", false)))
            using (var thumbnail = (Bitmap)pdf.GetThumbnail(0, 0))
            {
                // About 251 px on the long side (200 pt * 251 / 200 comes to 250.99...), plus frame and shadow.
                Assert.Equal(new Size(255, 130), thumbnail.Size);
                Assert.True(thumbnail.GetPixel(3, 3).R < 128);
                Assert.True(thumbnail.GetPixel(40, 3).R > 128);
            }
        }

        [Theory]
        [InlineData("", false, PdfType.Text)]
        [InlineData("3 Tr", false, PdfType.ImageWithText)]
        [InlineData("3 Tr", true, PdfType.ImageWithText)]
        public void Type_VisibleTextOverTheScanMakesText(string textMode, bool scanInForm, PdfType expected)
        {
            using (var pdf = new Pdf(WritePdf("scan.pdf", textMode, scanInForm)))
                Assert.Equal(expected, pdf.Type);
        }

        [Fact]
        public void OpenDocument_TriesThePasswordsInTurn()
        {
            var file = Encrypt(WritePdf("scan.pdf", "", false));
            using (var pdf = new Pdf())
            {
                pdf.OpenDocument(file, new[] { "wrong", "secret" });
                Assert.Equal("secret", pdf.Password);
                Assert.Equal(2, pdf.PageCount());
            }
        }

        [Fact]
        public void OpenDocument_RefusesWhenNoPasswordFits()
        {
            var file = Encrypt(WritePdf("scan.pdf", "", false));
            using (var pdf = new Pdf())
                Assert.Throws<InvalidPasswordException>(() => pdf.OpenDocument(file, new[] { "wrong" }));
        }

        [Fact]
        public void OpenDocument_RefusesAFileThatIsNoPdf()
        {
            var file = Path.Combine(m_Dir, "broken.pdf");
            File.WriteAllText(file, "no pdf");
            using (var pdf = new Pdf())
            {
                var error = Assert.Throws<Exception>(() => pdf.OpenDocument(file));
                Assert.StartsWith("Unable to open file", error.Message);
            }
        }

        string Encrypt(string file)
        {
            var encrypted = Path.Combine(m_Dir, "encrypted.pdf");
            using (var document = PdfSharp.Pdf.IO.PdfReader.Open(file, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                document.SecuritySettings.UserPassword = "secret";
                document.Save(encrypted);
            }
            return encrypted;
        }

        /// <summary>The scan and "Hello World" in the given text mode; the scan drawn by a form XObject if asked.</summary>
        string WritePdf(string name, string textMode, bool scanInForm)
        {
            const int width = 400, height = 200;
            var pixels = new byte[width * height];
            for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                    pixels[y * width + x] = (byte)((x / 20 + y / 20) % 2 * 255);
            const string scan = "q 200 0 0 100 0 0 cm /Im1 Do Q";
            var content = (scanInForm ? "/Fm1 Do" : scan) + " BT " + textMode + " /F1 12 Tf 10 50 Td (Hello World) Tj ET";
            const string resources = "<< /Font << /F1 5 0 R >> /XObject << /Im1 6 0 R /Fm1 8 0 R >> >>";
            var objects = new List<byte[]>
            {
                Ascii("<< /Type /Catalog /Pages 2 0 R >>"),
                Ascii("<< /Type /Pages /Kids [3 0 R 7 0 R] /Count 2 >>"),
                Ascii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] /Resources " + resources + " /Contents 4 0 R >>"),
                Stream("", Ascii(content)),
                Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"),
                Stream("/Type /XObject /Subtype /Image /Width " + width + " /Height " + height + " /ColorSpace /DeviceGray /BitsPerComponent 8", pixels),
                Ascii("<< /Type /Page /Parent 2 0 R /Rotate 90 /MediaBox [0 0 200 100] /Resources " + resources + " /Contents 4 0 R >>"),
                Stream("/Type /XObject /Subtype /Form /BBox [0 0 200 100] /Resources << /XObject << /Im1 6 0 R >> >>", Ascii(scan))
            };
            var output = new MemoryStream();
            var offsets = new List<long>();
            Write(output, "%PDF-1.4\n");
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Position);
                Write(output, (i + 1) + " 0 obj\n");
                output.Write(objects[i], 0, objects[i].Length);
                Write(output, "\nendobj\n");
            }
            var xref = output.Position;
            Write(output, "xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                Write(output, offset.ToString("D10") + " 00000 n \n");
            Write(output, "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            var file = Path.Combine(m_Dir, name);
            File.WriteAllBytes(file, output.ToArray());
            return file;
        }

        static byte[] Ascii(string text) => Encoding.ASCII.GetBytes(text);

        static byte[] Stream(string dictionary, byte[] data)
        {
            var stream = new MemoryStream();
            Write(stream, "<< " + dictionary + " /Length " + data.Length + " >>\nstream\n");
            stream.Write(data, 0, data.Length);
            Write(stream, "\nendstream");
            return stream.ToArray();
        }

        static void Write(Stream stream, string text)
        {
            var bytes = Ascii(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
