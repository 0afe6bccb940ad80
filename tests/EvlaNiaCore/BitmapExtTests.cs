using System.Drawing;
using System.Drawing.Imaging;
using RaltaVik;
using Xunit;

namespace Tests.EvlaNiaCore
{
    public class BitmapExtTests
    {
        private static Bitmap White(int width, int height)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(300, 300);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
            }
            return bitmap;
        }

        [Fact]
        public void MarkAreaIsCutThresholdedThickenedAndCounted()
        {
            using (var page = White(100, 60))
            {
                page.SetPixel(20, 10, Color.Black);
                page.SetPixel(21, 10, Color.Red);
                // The red pixel drops out with the red channel, the black one stays.
                using (var snippet = page.Snippet(new Rectangle(10, 5, 30, 20), true, 128, BitmapExt.ColorDropOut.Red))
                {
                    Assert.Equal(PixelFormat.Format1bppIndexed, snippet.PixelFormat);
                    Assert.Equal(new Size(30, 20), snippet.Size);
                    Assert.Equal(1, snippet.BlackPixelCount());
                    using (var thick = snippet.Thicken(2, 1))
                    {
                        Assert.Equal(6, thick.BlackPixelCount());
                    }
                }
            }
        }

        [Fact]
        public void RedactedAreasAreBlackAndSegmentsSplitThePageSideBySide()
        {
            using (var page = White(100, 40))
            using (var redacted = page.Redact(new[] { new Rectangle(0, 0, 10, 10) }))
            using (var left = redacted.HorizontalSegment(0, 0, 0, 0, 2, 0, 0))
            using (var right = redacted.HorizontalSegment(0, 0, 0, 0, 2, 1, 0))
            {
                Assert.Equal(100, redacted.BlackPixelCount());
                Assert.Equal(new Size(50, 40), left.Size);
                Assert.Equal(100, left.BlackPixelCount());
                Assert.Equal(0, right.BlackPixelCount());
            }
        }

        [Fact]
        public void ImprintAddsTheEdgesAndPlacesTheQrCodeInItsCorner()
        {
            using (var page = White(600, 800))
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            using (var imprinted = BitmapExt.Imprint(page, true, 1f, Color.Black, false, 0f, Color.White,
                "", BitmapExt.ImprintLocation.TopLeft, 0, 0, 0, 0, font, Color.Black, false, Color.White,
                "DOC-4711", BitmapExt.ImprintLocation.BottomRight, 0, 0, 0.5f, 0.5f, 2, Color.Black))
            {
                // A 1 cm edge at 300 dpi adds 118 rows above the page.
                Assert.Equal(new Size(600, 918), imprinted.Size);
                Assert.Equal(Color.Black.ToArgb(), imprinted.GetPixel(300, 50).ToArgb());
                // The 2 cm (236 px) code ends 0.5 cm (59 px) from the right and bottom edges.
                using (var corner = imprinted.Snippet(new Rectangle(600 - 59 - 236, 918 - 59 - 236, 236, 236), true))
                using (var above = imprinted.Snippet(new Rectangle(0, 118, 600, 918 - 118 - 59 - 236), true))
                {
                    Assert.InRange(corner.BlackPixelCount(), 236 * 236 / 4, 236 * 236 * 3 / 4);
                    Assert.Equal(0, above.BlackPixelCount());
                }
            }
        }
    }
}
