/*
 * Converts sizes between centimetres, points at 72 per inch and pixels at a given DPI, using 2.54
 * cm per inch.
 */
using System.Drawing;

namespace RaltaVik.Extensions
{
   public static class SizeFExtension
   {
      public static SizeF CmToPt(this SizeF sizeCm)
      {
         return new SizeF(sizeCm.Width / (float)2.54 * 72, sizeCm.Height / (float)2.54 * 72);
      }

      public static SizeF PtToCm(this SizeF sizePt)
      {
         return new SizeF(sizePt.Width / (float)72 * (float)2.54, sizePt.Height / (float)72 * (float)2.54);
      }

      public static Size CmToPx(this SizeF sizeCm, float dpi)
      {
         float scale = dpi / (float)2.54;
         // Adding 0.5 before truncating rounds to the nearest pixel, e.g. 1 cm at 96 dpi is 37.8
         // px and becomes 38.
         return new Size((int)(sizeCm.Width * scale + 0.5f), (int)(sizeCm.Height * scale + 0.5f));
      }
   }
}
