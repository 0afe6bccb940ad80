/*
 * Gives a DevExpress PDF page's size in points or centimetres from its crop box, swapping width
 * and height when the page is rotated 90 or 270 degrees.
 */
using DevExpress.Pdf;
using System.Drawing;

namespace RaltaVik.Extensions
{
    public static class PdfExtension
    {
        public static SizeF PageSizePt(this PdfDocumentProcessor pdf, int pageIndex)
        {
            // A negative index falls back to the first page.
            return pdf.Document.Pages[((0 <= pageIndex) ? pageIndex : 0)].SizePt();
        }
        
        public static SizeF PageSizeCm(this PdfPage page)
        {
            return page.SizePt().PtToCm();
        }
        
        public static SizeF SizePt(this PdfPage page)
        {
            var box = page.CropBox;
            float width = (float)box.Width;
            float height = (float)box.Height;

            var rotate = page.Rotate;
            if (90 == rotate || 270 == rotate)
            {
                return new SizeF(height, width);
            }

            return new SizeF(width, height);
        }
    }
}
