/*
 * Clips floating-point rectangles to a size, measures a rectangle's distance to a point, and
 * converts among centimetres, points and pixels at 72 points and 2.54 cm per inch.
 */
using System;
using System.Drawing;

namespace RaltaVik.Extensions
{
    public static class RectangleFExtension
    {
        public static RectangleF Clip(this RectangleF rect, SizeF size)
        {
            var clipRect = new RectangleF(rect.Location, rect.Size);
            // Follows the same steps as the integer Clip: overhangs on the left and top shrink the
            // size before the right and bottom edges are trimmed.
            if (0.0f > clipRect.X)
            {
                clipRect.Width += clipRect.X;
                clipRect.X = 0.0f;
            }
            if (size.Width < clipRect.Right) clipRect.Width = size.Width - clipRect.X;
            if (0.0f > clipRect.Y)
            {
                clipRect.Height += clipRect.Y;
                clipRect.Y = 0.0f;
            }
            if (size.Height < clipRect.Bottom) clipRect.Height = size.Height - clipRect.Y;
            // An empty or outside result becomes 0.1 x 0.1 at the origin.
            if ((0.0f >= size.Width) || (size.Width < clipRect.X) || (0.0f >= clipRect.Width) ||
                (0.0f >= size.Height) || (size.Height < clipRect.Y) || (0.0f >= clipRect.Height))
            {
                clipRect.X = 0.0f;
                clipRect.Y = 0.0f;
                clipRect.Width = 0.1f;
                clipRect.Height = 0.1f;
            }
            return clipRect;
        }

        public static double Distance(this RectangleF rectangle, PointF point)
        {
            // Each axis gap is zero when the point lies within that span; rectangle (0,0,10,10)
            // and point (13,14) give gaps 3 and 4 and a distance of 5.
            double dx = Math.Max(Math.Max(rectangle.Left - point.X, 0), point.X - rectangle.Right);
            double dy = Math.Max(Math.Max(rectangle.Top - point.Y, 0), point.Y - rectangle.Bottom);
            return Math.Sqrt((dx * dx) + (dy * dy));
        }

        public static Rectangle CmToPx(this RectangleF rectangleCm, float dpi)
        {
            float scale = dpi / 2.54f;
            // 2.54 cm at 300 dpi gives 300 px, rounded by adding 0.5 and truncating.
            return new Rectangle((int)((rectangleCm.Left * scale) + 0.5f), (int)((rectangleCm.Top * scale) + 0.5f), (int)((rectangleCm.Width * scale) + 0.5f), (int)((rectangleCm.Height * scale) + 0.5f));
        }

        public static RectangleF CmToPt(this RectangleF rectanglePt)
        {
            // 1 cm gives about 28.35 pt.
            return new RectangleF(rectanglePt.Left / 2.54f * 72, rectanglePt.Top / 2.54f * 72, rectanglePt.Width / 2.54f * 72, rectanglePt.Height / 2.54f * 72);
        }

        public static RectangleF PtToCm(this RectangleF rectanglePt)
        {
            return new RectangleF(rectanglePt.Left / 72 * 2.54f, rectanglePt.Top / 72 * 2.54f, rectanglePt.Width / 72 * 2.54f, rectanglePt.Height / 72 * 2.54f);
        }

        public static Rectangle PtToPx(this RectangleF rectanglePt, float dpi)
        {
            // 72 pt at 300 dpi gives 300 px.
            return new Rectangle((int)((rectanglePt.Left / 72) * dpi + 0.5), (int)((rectanglePt.Top / 72) * dpi + 0.5), (int)((rectanglePt.Width / 72) * dpi + 0.5), (int)((rectanglePt.Height / 72) * dpi + 0.5));
        }
    }
}
