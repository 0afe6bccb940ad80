/*
 * Clips integer rectangles to an image size and converts rectangles between pixels, centimetres,
 * points and a scaled screen space, rounding to the nearest whole unit where the result is an
 * integer.
 */
using System.Drawing;

namespace RaltaVik.Extensions
{
    public static class RectangleExtension
    {
        public static Rectangle Clip(this Rectangle rect, System.Drawing.Size size)
        {
            Rectangle clipRect = new Rectangle(rect.Location, rect.Size);
            // A left overhang shrinks the width: X = -10, Width = 50 becomes X = 0, Width = 40.
            if (0 > clipRect.X)
            {
                clipRect.Width += clipRect.X;
                clipRect.X = 0;
            }
            // Trims the right edge: within width 100, X = 80 and Width = 40 give Width 20.
            if (size.Width < clipRect.Right) clipRect.Width = size.Width - clipRect.X;
            if (0 > clipRect.Y)
            {
                clipRect.Height += clipRect.Y;
                clipRect.Y = 0;
            }
            if (size.Height < clipRect.Bottom) clipRect.Height = size.Height - clipRect.Y;
            // A rectangle that ends up empty or outside the size becomes 1 x 1 at the origin, so
            // callers always get a non-empty rectangle.
            if ((0 >= size.Width) || (size.Width < clipRect.X) || (0 >= clipRect.Width) ||
                (0 >= size.Height) || (size.Height < clipRect.Y) || (0 >= clipRect.Height))
            {
                clipRect.X = 0;
                clipRect.Y = 0;
                clipRect.Width = 1;
                clipRect.Height = 1;
            }
            return clipRect;
        }

        public static RectangleF PxToCm(this Rectangle rectanglePx, float dpi)
        {
            // 300 px at 300 dpi gives 2.54 cm.
            float scale = dpi / 2.54f;
            return new RectangleF(rectanglePx.Left / scale, rectanglePx.Top / scale, rectanglePx.Width / scale, rectanglePx.Height / scale);
        }

        public static RectangleF PxToPt(this Rectangle rectanglePx, float dpi)
        {
            // 150 px at 150 dpi gives 72 pt.
            float scale = dpi / 72;
            return new RectangleF(rectanglePx.Left / scale, rectanglePx.Top / scale, rectanglePx.Width / scale, rectanglePx.Height / scale);
        }

        public static Point ScToPx(this Point pointSc, float imageScale)
        {
            // Divides by the scale and rounds by adding 0.5: X 25 at scale 0.5 gives 50.
            return new Point((int)((pointSc.X / imageScale) + 0.5f), (int)((pointSc.Y / imageScale) + 0.5f));
        }

        public static Rectangle ScToPx(this Rectangle rectangleSc, float imageScale)
        {
            return new Rectangle((int)((rectangleSc.X / imageScale) + 0.5f), (int)((rectangleSc.Y / imageScale) + 0.5f), (int)((rectangleSc.Width / imageScale) + 0.5f), (int)((rectangleSc.Height / imageScale) + 0.5f));
        }

        public static Rectangle PxToSc(this Rectangle rectanglePx, float imageScale, Point offsetSc = default(Point))
        {
            // The screen offset is added after rounding, so it is applied unscaled.
            return new Rectangle((int)((rectanglePx.Left * imageScale) + 0.5f) + offsetSc.X, (int)((rectanglePx.Top * imageScale) + 0.5f) + offsetSc.Y, (int)((rectanglePx.Width * imageScale) + 0.5f), (int)((rectanglePx.Height * imageScale) + 0.5f));
        }
    }
}
