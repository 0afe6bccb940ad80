/*
 * Adds overlap tests for a PXC_Rect against another PXC_Rect or a RectangleF. Both use strict
 * comparisons, so rectangles that only share an edge do not intersect.
 */
using PDFXCoreAPI;
using System.Drawing;

namespace EvlaNia.PdfLib
{
    public static class PXC_RectExtension
    {
        public static bool IntersectsWith(this PXC_Rect rect1, PXC_Rect rect2)
        {
            // Treats top as the larger y value, so on the vertical axis rect1's top must lie above
            // rect2's bottom and its bottom below rect2's top.
            return (rect1.left < rect2.right) &&
                   (rect1.right > rect2.left) &&
                   (rect1.top > rect2.bottom) &&
                   (rect1.bottom < rect2.top);
        }

        public static bool IntersectsWith(this PXC_Rect rect1, RectangleF rect2)
        {
            return (rect1.left < rect2.Right) &&
                   (rect1.right > rect2.Left) &&
                   (rect1.top > rect2.Top) &&
                   (rect1.bottom < rect2.Bottom);
        }
    }
}
