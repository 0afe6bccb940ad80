// Copy of 008_DordaDor/src/Extensions/BitmapExt.cs (DordaDor.Extensions.BitmapExt): 008 is a self-contained
// plug-in program that 005 does not reference, so the core library keeps the same class under RaltaVik.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace RaltaVik
{
  public static partial class BitmapExt
  {
    public enum ColorMode
    {
      Bw = 0,
      Grayscale = 1,
      Color = 2
    }

    public enum ColorDropOut
    {
      None = 0,
      Red = 1,
      Green = 2,
      Blue = 3
    }

    /// <summary>
    /// Disposes the old bitmap before swapping it out, unless both references point to the same
    /// object, which would otherwise dispose the new one too.
    /// </summary>
    public static void Replace(ref Bitmap originalBitmap, Bitmap newBitmap)
    {
      if (originalBitmap != newBitmap)
      {
        if (originalBitmap != null)
        {
          originalBitmap.Dispose();
        }

        originalBitmap = newBitmap;
      }
    }

    public static ImageCodecInfo GetImageCodecInfo(string mimeType)
    {
      // Returns the first installed GDI+ encoder whose MIME type matches exactly. The comparison
      // is case-sensitive.
      foreach (ImageCodecInfo encoder in ImageCodecInfo.GetImageEncoders().Where(encoder => mimeType == encoder.MimeType))
      {
        return encoder;
      }

      // If not explicitly found above...
      throw new Exception("Cannot find encoder of type '" + mimeType + "'.");
    }

    public static Bitmap ToPixelFormat(this Bitmap bitmap, PixelFormat pixelFormat)
    {
      return ToPixelFormat(bitmap, pixelFormat, 128, ColorDropOut.None);
    }

    /// <summary>
    /// Returns the input itself when no conversion happens. Otherwise it returns a new bitmap and
    /// the caller still owns and must dispose the input.
    /// </summary>
    public static Bitmap ToPixelFormat(this Bitmap bitmap, PixelFormat pixelFormat, int threshold, ColorDropOut dropOut)
    {
      // Do nothing if the bitmap is already in the target format, or if the target format
      // is 8bpp grayscale (which isn't a standard format and never gets tagged on the bitmap).

      if (pixelFormat == bitmap.PixelFormat || PixelFormat.Format8bppIndexed == pixelFormat)
      {
        return bitmap;
      }

      Bitmap tempBitmap = bitmap;
      // Non-24bpp sources are redrawn onto white first, so transparent areas come out white rather
      // than black before thresholding.
      if (PixelFormat.Format24bppRgb != bitmap.PixelFormat)
      {
        tempBitmap = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format24bppRgb);
        tempBitmap.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);

        using (Graphics graphics = Graphics.FromImage(tempBitmap))
        {
          graphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, tempBitmap.Size));
          graphics.DrawImage(bitmap, Point.Empty);
        }
      }

      switch (pixelFormat)
      {
        case PixelFormat.Format1bppIndexed:
          // A temporary 24bpp copy was made only for thresholding, so Replace disposes it. When
          // the caller's own bitmap was used, it must not be disposed here.
          if (tempBitmap != bitmap)
          {
            Replace(ref tempBitmap, ToBitonal(tempBitmap, threshold, dropOut));
          }
          else
          {
            tempBitmap = ToBitonal(tempBitmap, threshold, dropOut);
          }
          break;
        case PixelFormat.Format24bppRgb:
        case PixelFormat.Format32bppArgb:
          break;
        default:
          // Only reached for unsupported targets. The message reports the source format, not the
          // requested one.
          throw new Exception("Unhandled pixel format: " + bitmap.PixelFormat.ToString());
      }
      return tempBitmap;
    }

    /// <summary>
    /// Packs each 24bpp pixel into one bit, most significant bit first, with 1 meaning the pixel is
    /// at or above the threshold. GDI+ stores channels in B,G,R order, so offset 2 is red, 1 is
    /// green and 0 is blue.
    /// </summary>
    public static Bitmap ToBitonal(this Bitmap bitmap24, int threshold = 128, ColorDropOut dropOut = ColorDropOut.None)
    {
      BitmapData data = bitmap24.LockBits(new Rectangle(Point.Empty, bitmap24.Size), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
      int byteCount = data.Stride * data.Height;
      byte[] byteBuffer = new byte[byteCount];
      Marshal.Copy(data.Scan0, byteBuffer, 0, byteCount);
      bitmap24.UnlockBits(data);

      Bitmap bitmap = new Bitmap(bitmap24.Width, bitmap24.Height, PixelFormat.Format1bppIndexed);
      bitmap.SetResolution(bitmap24.HorizontalResolution, bitmap24.VerticalResolution);
      BitmapData bitonalData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
      byte[] destination = new byte[bitonalData.Stride * bitonalData.Height];

      int byteRows = bitmap24.Height;
      int pixelColumns = bitmap24.Width;

      // Left shift for a row's final partial byte. Bits gathered so far must move to the top of
      // the byte: for a width of 10, the last two pixels shift left by 7 - 2 = 5.
      int shift = 7 - bitmap24.Width % 8;
      // Grayscale mode compares the sum of the three channels against three times the threshold.
      // This equals comparing their mean without a division: 128 becomes 384.
      int sum = threshold * 3;

      switch (dropOut)
      {
        // Dropping a colour means thresholding on that channel alone, so ink of that colour reads
        // as bright, like paper.
        case ColorDropOut.Red:
          for (int byteRow = 0; byteRow < byteRows; byteRow++)
          {
            int j = byteRow * data.Stride;
            int write = byteRow * bitonalData.Stride;
            byte b = 0;
            for (int pixelColumn = 0; pixelColumn < pixelColumns; pixelColumn++)
            {
              j += 2;
              b |= (byte)(threshold <= byteBuffer[j] ? 1 : 0);
              j++;
              if (7 == pixelColumn % 8)
              {
                destination[write++] = b;
                b = 0;
              }
              else
              {
                b = (byte)(b << 1);
              }
            }
            // A trailing byte that is all zero is skipped, because the destination buffer already
            // starts zeroed.
            if (0 != b)
            {
              destination[write] = (byte)(b << shift);
            }
          }
          break;
        case ColorDropOut.Green:
          for (int byteRow = 0; byteRow < byteRows; byteRow++)
          {
            int j = byteRow * data.Stride;
            int write = byteRow * bitonalData.Stride;
            byte b = 0;
            for (int pixelColumn = 0; pixelColumn < pixelColumns; pixelColumn++)
            {
              j++;
              b |= (byte)(threshold <= byteBuffer[j] ? 1 : 0);
              j += 2;
              if (7 == pixelColumn % 8)
              {
                destination[write++] = b;
                b = 0;
              }
              else
              {
                b = (byte)(b << 1);
              }
            }
            if (0 != b)
            {
              destination[write] = (byte)(b << shift);
            }
          }
          break;
        case ColorDropOut.Blue:
          for (int byteRow = 0; byteRow < byteRows; byteRow++)
          {
            int j = byteRow * data.Stride;
            int write = byteRow * bitonalData.Stride;
            byte b = 0;
            for (int pixelColumn = 0; pixelColumn < pixelColumns; pixelColumn++)
            {
              b |= (byte)(threshold <= byteBuffer[j] ? 1 : 0);
              j += 3;
              if (7 == pixelColumn % 8)
              {
                destination[write++] = b;
                b = 0;
              }
              else
              {
                b = (byte)(b << 1);
              }
            }
            if (0 != b)
            {
              destination[write] = (byte)(b << shift);
            }
          }
          break;
        default: // grayscale
          for (int byteRow = 0; byteRow < byteRows; byteRow++)
          {
            int read = byteRow * data.Stride;
            int write = byteRow * bitonalData.Stride;
            byte b = 0;
            for (int pixelColumn = 0; pixelColumn < pixelColumns; pixelColumn++)
            {
              // The three reads step through B, G and R in order, advancing read by three per
              // pixel.
              b |= (byte)(sum <= byteBuffer[read++] + byteBuffer[read++] + byteBuffer[read++] ? 1 : 0);
              if (7 == pixelColumn % 8)
              {
                destination[write++] = b;
                b = 0;
              }
              else
              {
                b = (byte)(b << 1);
              }
            }
            if (0 != b)
            {
              destination[write] = (byte)(b << shift);
            }
          }
          break;
      }

      // The copy includes each row's stride padding. The whole buffer is written in one pass
      // before the bits are unlocked.
      Marshal.Copy(destination, 0, bitonalData.Scan0, destination.Length);
      bitmap.UnlockBits(bitonalData);
      return bitmap;
    }
  }
}
