using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DordaDor.Pdfium;
using DordaDor.PdfLib;
using MiroNor;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.DordaDor
{
    /// <summary>
    /// Runs DordaDor.exe as 005's ConvertToPdf.ConvertImage and Pdf.ToJpgFile run it: the JSON
    /// request Document.ZALSANORAnyCPU in a folder under the temp path, the argument "1" followed
    /// by that folder relative to the temp path, failures in Results.ZALSANORAnyCPU.
    /// </summary>
    [Collection("ConvertEdit")] // the OCR engine's PDF library and pdfium keep one state per process
    public class DordaDorTests : IDisposable
    {
        readonly string directory = Path.Combine(Path.GetTempPath(), "DordaDorTest" + Guid.NewGuid().ToString("N"));

        public DordaDorTests()
        {
            Directory.CreateDirectory(directory);
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        int Run(JObject request)
        {
            File.WriteAllText(Path.Combine(directory, "Document.ZALSANORAnyCPU"), request.ToString());
            // The caller trims the temp path's separator (on Windows "\") and passes the rest.
            var temp = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
            using (var process = new Process { StartInfo = { FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DordaDor.exe"), Arguments = "1" + directory.Substring(temp.Length), UseShellExecute = false } })
            {
                process.Start();
                process.WaitForExit();
                Assert.False(File.Exists(Path.Combine(directory, "Document.ZALSANORAnyCPU")));
                return process.ExitCode;
            }
        }

        static JObject ConvertImageRequest(string fileName, int fileFormat, int fitTypes, string pdfFileName) => new JObject(
            new JProperty("Processing", "ConvertImageToPdf"),
            new JProperty("Version", 1),
            new JProperty("FileName", fileName),
            new JProperty("FitTypes", fitTypes),
            new JProperty("FileFormat", fileFormat),
            new JProperty("PageSize", "A4"),
            new JProperty("JpegQuality", 80),
            new JProperty("PdfFileName", pdfFileName));

        static JObject RasterizeRequest(string fileName, int dpi, bool avoidLarge, int pageRotation, string jpgFileName) => new JObject(
            new JProperty("Processing", "RasterizePage"),
            new JProperty("Version", 2),
            new JProperty("FileName", fileName),
            new JProperty("Password", ""),
            new JProperty("PageIndex", 0),
            new JProperty("Dpi", dpi),
            new JProperty("AvoidLarge", avoidLarge),
            new JProperty("PageRotation", pageRotation),
            new JProperty("JpegQuality", 90),
            new JProperty("JpgFileName", jpgFileName));

        /// <summary>
        /// A bitmap whose left half is black and right half white.
        /// </summary>
        static Bitmap HalfBlack(int width, int height, float dpi)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(dpi, dpi);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.FillRectangle(Brushes.Black, 0, 0, width / 2, height);
            }
            return bitmap;
        }

        static float Brightness(Bitmap bitmap, int x, int y) => bitmap.GetPixel(x, y).GetBrightness();

        /// <summary>
        /// Writes a TIFF of uncompressed 8-bit grey pages, each with its left half black, in one
        /// strip (GDI+ under Mono saves neither several pages nor 1 bpp TIFFs).
        /// </summary>
        static void WriteTiff(string fileName, int pages, int width, int height, int dpi)
        {
            using (var writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                for (int page = 0; page < pages; page++)
                {
                    var dataOffset = (int)writer.BaseStream.Position + 4;
                    writer.Write(dataOffset + width * height + 16);
                    for (int i = 0; i < width * height; i++)
                        writer.Write((byte)(i % width < width / 2 ? 0 : 255));
                    writer.Write(dpi); writer.Write(1); writer.Write(dpi); writer.Write(1);
                    var fields = new[] { new[] { 256, 4, width }, new[] { 257, 4, height }, new[] { 258, 3, 8 }, new[] { 259, 3, 1 },
                        new[] { 262, 3, 1 }, new[] { 273, 4, dataOffset }, new[] { 277, 3, 1 }, new[] { 278, 4, height },
                        new[] { 279, 4, width * height }, new[] { 282, 5, dataOffset + width * height }, new[] { 283, 5, dataOffset + width * height + 8 }, new[] { 296, 3, 2 } };
                    writer.Write((short)fields.Length);
                    foreach (var field in fields)
                    {
                        writer.Write((short)field[0]); writer.Write((short)field[1]); writer.Write(1); writer.Write(field[2]);
                    }
                    if (page == pages - 1)
                        writer.Write(0);
                }
            }
        }

        [Fact]
        public void ConvertImageToPdf_WritesEachTiffFrameAsAPage()
        {
            // 200 dpi: not fitted to the page size, which only images under 100 dpi are.
            var tif = Path.Combine(directory, "in.tif");
            WriteTiff(tif, 2, 400, 200, 200);
            var pdf = Path.Combine(directory, "out.pdf");

            Assert.Equal(0, Run(ConvertImageRequest(tif, (int)global::DordaDor.ConvertToPdf.Format.Tif, 1, pdf)));

            Assert.Equal("1", File.ReadAllText(Path.Combine(directory, "ConvertToPdf.ZALSANORProgress")));
            using (var document = PdfDocument.Load(pdf, ""))
            {
                Assert.Equal(new[] { new SizeF(144, 72), new SizeF(144, 72) }, document.PageSizes.ToArray());
                using (var image = (Bitmap)document.Render(1, 400, 200, 200, 200, PdfRotation.Rotate0, PdfRenderFlags.None))
                {
                    Assert.True(Brightness(image, 50, 100) < 0.2);
                    Assert.True(Brightness(image, 350, 100) > 0.8);
                }
            }
        }

        [Fact]
        public void TiffHeaderGivesTheStripFieldsOfTheFirstPage()
        {
            // What PdfWriter cuts the CCITT data of a 1 bpp page out by; fill order is absent, so 1.
            var tif = Path.Combine(directory, "in.tif");
            WriteTiff(tif, 2, 40, 20, 200);
            var tiff = new global::DordaDor.TifLib.Tiff();
            using (var stream = File.OpenRead(tif))
            {
                stream.Position = stream.Length;
                tiff.LoadHeader(stream);
            }

            Assert.Equal("8", tiff.FieldValue(global::DordaDor.TifLib.Tiff.Tag.StripOffsets));
            Assert.Equal("800", tiff.FieldValue(global::DordaDor.TifLib.Tiff.Tag.StripByteCounts));
            Assert.Equal("1", tiff.FieldValue(global::DordaDor.TifLib.Tiff.Tag.FillOrder, "1"));
        }

        [Fact]
        public void ConvertImageToPdf_FitsALowResolutionImageToThePageSize()
        {
            // A PNG without resolution reads as 96 dpi; FitTypes bit 8 fits PNGs to A4 width.
            var png = Path.Combine(directory, "in.png");
            using (var image = HalfBlack(200, 100, 96))
            {
                image.Save(png, ImageFormat.Png);
            }
            var pdf = Path.Combine(directory, "out.pdf");

            Assert.Equal(0, Run(ConvertImageRequest(png, (int)global::DordaDor.ConvertToPdf.Format.Png, 8, pdf)));

            using (var document = PdfDocument.Load(pdf, ""))
            {
                Assert.Equal(595.28, document.PageSizes.Single().Width, 0);
                Assert.Equal(297.64, document.PageSizes.Single().Height, 0);
            }
        }

        /// <summary>
        /// A one-page PDF of 200 x 100 points, left half black, written by DordaDor's PdfWriter.
        /// </summary>
        string MakePdf()
        {
            var pdf = Path.Combine(directory, "in.pdf");
            using (var writer = new PdfWriter(pdf))
            using (var image = HalfBlack(200, 100, 72))
            {
                writer.WriteImage(image, 90);
            }
            return pdf;
        }

        [Fact]
        public void RasterizePage_RendersThePageRotatedToJpeg()
        {
            var jpg = Path.Combine(directory, "page.jpg");

            Assert.Equal(0, Run(RasterizeRequest(MakePdf(), 144, false, 90, jpg)));

            // Turned a quarter clockwise, the black left half becomes the top half.
            using (var image = new Bitmap(jpg))
            {
                Assert.Equal(new Size(200, 400), image.Size);
                Assert.True(Brightness(image, 100, 100) < 0.2);
                Assert.True(Brightness(image, 100, 300) > 0.8);
            }
        }

        [Fact]
        public void RasterizePage_AvoidLargeScalesThePageUnderTheLimit()
        {
            // 4000 dpi would give 11111 x 5556 px; the area is brought under 35 Mpx at one dpi.
            var jpg = Path.Combine(directory, "page.jpg");

            Assert.Equal(0, Run(RasterizeRequest(MakePdf(), 4000, true, 0, jpg)));

            using (var image = Image.FromFile(jpg))
            {
                Assert.True((long)image.Width * image.Height <= global::DordaDor.RasterizePage.MaxPageSizePx);
                Assert.InRange(image.Width, 8300, 8400);
                Assert.InRange(image.Height, image.Width / 2 - 1, image.Width / 2 + 1);
            }
        }

        [Fact]
        public void AFailedJobIsReportedAsExternalExeExceptionInTheResults()
        {
            var missing = Path.Combine(directory, "missing.pdf");

            Assert.Equal(1, Run(RasterizeRequest(missing, 72, false, 0, Path.Combine(directory, "page.jpg"))));

            // Read in the order 005's ExternalExeException.Deserialize reads it.
            using (var reader = new TextDeserializer(Path.Combine(directory, "Results.ZALSANORAnyCPU")))
            {
                Assert.Equal("Exception", reader.ReadString());
                Assert.Equal(3, reader.ReadInt32());
                Assert.False(reader.ReadBoolean());
                Assert.Equal("System.Exception", reader.ReadString());
                Assert.Contains(missing, reader.ReadString());
                Assert.Equal("DordaDor", reader.ReadString());
                Assert.Contains("RasterizePage", reader.ReadString());
                Assert.Equal("Exception", reader.ReadString());
                Assert.Equal(-1, reader.ReadInt32());
            }
        }
    }
}
