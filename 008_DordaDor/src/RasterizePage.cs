/*
 * Renders one page of a PDF to a JPEG file, as a JSON settings object describes. Apply handles
 * version 1, which opens the document with an empty password, and version 2, which reads the
 * password from the settings; other versions do nothing. Rasterize turns the page's size in points
 * into pixels at the requested DPI and lowers the DPI when the page would be too large. It then
 * renders the page with the requested rotation and saves it at the requested JPEG quality.
 */
using System;
using System.Text;
using System.Drawing;
using DordaDor.Pdfium;
using DordaDor.Extensions;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;

namespace DordaDor
{
    public class RasterizePage
    {
        public const long MaxPageSizePx = 35000000;

        public static void Apply(string documentActionTempDirectory, string label, JObject settings)
        {
            int version = settings.GetInt32("Version");
            switch (version)
            {
                case 1:
                    Rasterize(documentActionTempDirectory, settings.GetString("FileName"), "", settings.GetInt32("PageIndex"), settings.GetInt32("Dpi"), settings.GetBoolean("AvoidLarge"), settings.GetInt32("PageRotation"), settings.GetInt32("JpegQuality"), settings.GetString("JpgFileName"));
                    break;
                case 2:
                    Rasterize(documentActionTempDirectory, settings.GetString("FileName"), settings.GetString("Password"), settings.GetInt32("PageIndex"), settings.GetInt32("Dpi"), settings.GetBoolean("AvoidLarge"), settings.GetInt32("PageRotation"), settings.GetInt32("JpegQuality"), settings.GetString("JpgFileName"));
                    break;
            }
        }

        static void Rasterize(string documentActionTempDirectory, string pdfFileName, string password, int pageIndex, int dpi, bool avoidLargePage, int pageRotation, int jpegQuality, string jpgFileName)
        {
            using (PdfDocument doc = PdfDocument.Load(pdfFileName, password))
            {
                SizeF pageSize = doc.PageSizes[pageIndex];
                // Rotation is in degrees, and 90 or 270 swaps width and height. An A4 page of 595
                // by 842 points at 300 DPI gives 2479 by 3508 pixels.
                var pageSizePx = (pageRotation % 180 == 0) ? new Size(PtToPx(pageSize.Width, dpi), PtToPx(pageSize.Height, dpi)) : new Size(PtToPx(pageSize.Height, dpi), PtToPx(pageSize.Width, dpi));
                if (avoidLargePage && MaxPageSizePx < (long)pageSizePx.Width * (long)pageSizePx.Height)
                {
                    // k is the linear shrink factor. At 1200 DPI that A4 page is 9917 by 14033
                    // pixels, about 139 million, so k is about 1.994. The new DPI is then 601,
                    // giving 4966 by 7028 pixels, which is under the limit.
                    var k = Math.Sqrt((double)pageSizePx.Width * pageSizePx.Height / MaxPageSizePx);
                    var pageWidthPt = (pageRotation % 180 == 0) ? pageSize.Width : pageSize.Height;
                    dpi = (int)((float)pageSizePx.Width / k / pageWidthPt * 72);
                    // These sizes are truncated, not rounded as in PtToPx.
                    pageSizePx = (pageRotation % 180 == 0) ? new Size((int)(pageSize.Width / 72 * dpi), (int)(pageSize.Height / 72 * dpi)) : new Size((int)(pageSize.Height / 72 * dpi), (int)(pageSize.Width / 72 * dpi));
                }
                // PdfRotation counts quarter turns, so 270 degrees becomes 3.
                using (var image = doc.Render(pageIndex, pageSizePx.Width, pageSizePx.Height, dpi, dpi, (PdfRotation)(pageRotation / 90), PdfRenderFlags.None))
                {
                    image.Save(jpgFileName, BitmapExt.GetImageCodecInfo("image/jpeg"), new EncoderParameters { Param = { [0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)jpegQuality) } });
                }
            }
        }

        static int PtToPx(float size, int dpi)
        {
            return (int)(size / 72 * dpi + 0.5);
        }
    }
}
