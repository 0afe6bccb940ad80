using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvlaNia.TifLib;
using Xunit;

namespace Tests.EvlaNiaCore
{
    public class TiffTests
    {
        // A big-endian ("MM") TIFF header with one directory: width 1700 (Short), strip offset
        // 0x100 (Long), X resolution 300/1 (Rational, stored beyond the entry), FillOrder absent.
        private static byte[] BigEndianHeader()
        {
            var bytes = new byte[64];
            byte[] head = { (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8, 0, 3,
                1, 0, 0, 3, 0, 0, 0, 1, 0x06, 0xA4, 0, 0,   // 256 ImageWidth, Short, 1700
                1, 17, 0, 4, 0, 0, 0, 1, 0, 0, 1, 0,        // 273 StripOffsets, Long, 256
                1, 26, 0, 5, 0, 0, 0, 1, 0, 0, 0, 46 };     // 282 XResolution, Rational at 46
            head.CopyTo(bytes, 0);
            byte[] rational = { 0, 0, 1, 44, 0, 0, 0, 1 };  // 300 / 1
            rational.CopyTo(bytes, 46);
            return bytes;
        }

        [Fact]
        public void LoadHeaderReadsTheFirstDirectoryInEitherByteOrder()
        {
            var tiff = new Tiff();
            tiff.LoadHeader(new MemoryStream(BigEndianHeader()));

            Assert.Equal("1700", tiff.FieldValue(Tiff.Tag.ImageWidth));
            Assert.Equal("256", tiff.FieldValue(Tiff.Tag.StripOffsets));
            Assert.Equal("300", tiff.FieldValue(Tiff.Tag.XResolution));
            Assert.Equal("1", tiff.FieldValue(Tiff.Tag.FillOrder, "1"));
            // Values are kept little-endian, as TifWriter writes them.
            Assert.Equal(new byte[] { 0xA4, 0x06 }, Array.Find(tiff.Fields, f => f.Tag == Tiff.Tag.ImageWidth).Value);
        }

        [Fact]
        public void LoadHeaderRefusesWhatIsNoTiff()
        {
            var tiff = new Tiff();
            Assert.Throws<InvalidFormatException>(() => tiff.LoadHeader(new MemoryStream(new byte[] { (byte)'%', (byte)'P', (byte)'D', (byte)'F', 0, 0, 0, 0 })));
        }

        [Fact]
        public void ReverseBitsTurnsFillOrderTwoIntoOne()
        {
            var buffer = new byte[] { 0x01, 0xF0, 0xA5 };
            Tiff.ReverseBits(ref buffer);
            Assert.Equal(new byte[] { 0x80, 0x0F, 0xA5 }, buffer);
        }

        [Fact]
        public void SavedColourPageReadsBackWithItsSizeAndResolution()
        {
            var fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tif");
            try
            {
                using (var bitmap = new Bitmap(120, 80, PixelFormat.Format24bppRgb))
                {
                    bitmap.SetResolution(200, 200);
                    Tiff.FromImage(bitmap).Save(fileName, 80);
                }

                var tiff = new Tiff(fileName);
                Assert.Equal(200, tiff.Dpi);
                Assert.Equal(new Size(120, 80), tiff.SizePx);
                Assert.Equal("7", tiff.FieldValue(Tiff.Tag.Compression));
                Assert.Equal(global::RaltaVik.BitmapExt.ColorMode.Color, tiff.ColorMode);
                // The JPEG strip is handed to a PDF as it stands.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { tiff.StripDataForPdf[0], tiff.StripDataForPdf[1] });
                tiff.DisposeBitmap();
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
