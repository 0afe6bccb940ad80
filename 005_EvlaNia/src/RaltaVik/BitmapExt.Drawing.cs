// The image operations of BitmapExt that 005's callers use beyond DordaDor's copy in BitmapExt.cs:
// cutting, thickening, counting, redacting, resizing, colour drop-out, filling and imprinting.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RaltaVik
{
  public static partial class BitmapExt
  {
    /// <summary>
    /// Where an imprint goes on the page; the order is that of ContentAlignment's nine values.
    /// </summary>
    public enum ImprintLocation
    {
      TopLeft = 0,
      TopCenter = 1,
      TopRight = 2,
      MiddleLeft = 3,
      MiddleCenter = 4,
      MiddleRight = 5,
      BottomLeft = 6,
      BottomCenter = 7,
      BottomRight = 8
    }

    /// <summary>
    /// A new bitmap of the part of the image inside rectanglePx (cut to the image), at the image's
    /// resolution; with bitonal, thresholded to 1 bpp.
    /// </summary>
    public static Bitmap Snippet(this Bitmap bitmap, Rectangle rectanglePx, bool bitonal = false, int threshold = 128, ColorDropOut dropOut = ColorDropOut.None)
    {
      rectanglePx.Intersect(new Rectangle(Point.Empty, bitmap.Size));
      Bitmap snippet = new Bitmap(Math.Max(1, rectanglePx.Width), Math.Max(1, rectanglePx.Height), PixelFormat.Format24bppRgb);
      snippet.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
      using (Graphics graphics = Graphics.FromImage(snippet))
      {
        graphics.Clear(Color.White);
        graphics.DrawImage(bitmap, new Rectangle(Point.Empty, rectanglePx.Size), rectanglePx, GraphicsUnit.Pixel);
      }
      if (!bitonal)
      {
        return snippet;
      }
      using (snippet)
      {
        return ToBitonal(snippet, threshold, dropOut);
      }
    }

    /// <summary>
    /// Black pixels of a bitonal image grown by horizontal pixels to the right and vertical
    /// pixels downwards (a new 1 bpp bitmap); with nothing to grow, the bitmap itself.
    /// </summary>
    public static Bitmap Thicken(this Bitmap bitmap, int horizontal, int vertical)
    {
      if (horizontal <= 0 && vertical <= 0)
      {
        return bitmap;
      }
      bool[,] black = BlackPixels(bitmap);
      int width = bitmap.Width, height = bitmap.Height;
      bool[,] thick = new bool[width, height];
      for (int y = 0; y < height; y++)
      {
        for (int x = 0; x < width; x++)
        {
          if (!black[x, y])
          {
            continue;
          }
          for (int dy = 0; dy <= Math.Max(0, vertical) && y + dy < height; dy++)
          {
            for (int dx = 0; dx <= Math.Max(0, horizontal) && x + dx < width; dx++)
            {
              thick[x + dx, y + dy] = true;
            }
          }
        }
      }
      return FromBlackPixels(thick, bitmap.HorizontalResolution, bitmap.VerticalResolution);
    }

    /// <summary>
    /// The number of black pixels: 0 bits of a 1 bpp image, pixels darker than half brightness
    /// in other formats.
    /// </summary>
    public static int BlackPixelCount(this Bitmap bitmap)
    {
      int count = 0;
      foreach (bool black in BlackPixels(bitmap))
      {
        if (black)
        {
          count++;
        }
      }
      return count;
    }

    /// <summary>
    /// A 24 bpp copy of the image with the rectangles filled black.
    /// </summary>
    public static Bitmap Redact(this Bitmap bitmap, Rectangle[] rectanglesPx)
    {
      Bitmap redacted = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format24bppRgb);
      redacted.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
      using (Graphics graphics = Graphics.FromImage(redacted))
      {
        graphics.Clear(Color.White);
        graphics.DrawImage(bitmap, new Rectangle(Point.Empty, bitmap.Size));
        if (0 < rectanglesPx.Length)
        {
          graphics.FillRectangles(Brushes.Black, rectanglesPx);
        }
      }
      return redacted;
    }

    /// <summary>
    /// One of segmentCount side by side parts of the image inside the margins (pixels), widened by
    /// overlapPx on both sides where the image allows; same pixel format.
    /// </summary>
    public static Bitmap HorizontalSegment(this Bitmap bitmap, int marginTopPx, int marginLeftPx, int marginBottomPx, int marginRightPx, int segmentCount, int segmentIndex, int overlapPx)
    {
      int width = bitmap.Width - marginLeftPx - marginRightPx;
      int left = marginLeftPx + width * segmentIndex / segmentCount;
      int right = marginLeftPx + width * (segmentIndex + 1) / segmentCount;
      left = Math.Max(0, left - overlapPx);
      right = Math.Min(bitmap.Width, right + overlapPx);
      Rectangle segment = new Rectangle(left, marginTopPx, right - left, bitmap.Height - marginTopPx - marginBottomPx);
      Bitmap result = bitmap.Clone(segment, bitmap.PixelFormat);
      result.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
      return result;
    }

    /// <summary>
    /// The image scaled by factor (24 bpp), its resolution scaled alike so the page size stays.
    /// </summary>
    public static Bitmap Resize(Bitmap bitmap, float factor)
    {
      return Resize(bitmap, (int)Math.Round(bitmap.Width * factor), (int)Math.Round(bitmap.Height * factor),
        bitmap.HorizontalResolution * factor, bitmap.VerticalResolution * factor);
    }

    /// <summary>
    /// The image resampled to dpi (24 bpp), keeping its page size.
    /// </summary>
    public static Bitmap Resize(Bitmap bitmap, int dpi)
    {
      float scaleX = dpi / bitmap.HorizontalResolution, scaleY = dpi / bitmap.VerticalResolution;
      return Resize(bitmap, (int)Math.Round(bitmap.Width * scaleX), (int)Math.Round(bitmap.Height * scaleY), dpi, dpi);
    }

    private static Bitmap Resize(Bitmap bitmap, int width, int height, float horizontalResolution, float verticalResolution)
    {
      Bitmap resized = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format24bppRgb);
      resized.SetResolution(horizontalResolution, verticalResolution);
      using (Graphics graphics = Graphics.FromImage(resized))
      {
        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        graphics.Clear(Color.White);
        graphics.DrawImage(bitmap, new Rectangle(0, 0, resized.Width, resized.Height));
      }
      return resized;
    }

    /// <summary>
    /// A 24 bpp copy in which every pixel whose drop-out channel reaches the threshold turns white,
    /// so ink of that colour vanishes while dark ink stays; no drop-out gives a plain copy.
    /// </summary>
    public static Bitmap DropOut(Bitmap bitmap, int threshold, ColorDropOut dropOut)
    {
      Bitmap copy = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format24bppRgb);
      copy.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
      using (Graphics graphics = Graphics.FromImage(copy))
      {
        graphics.Clear(Color.White);
        graphics.DrawImage(bitmap, new Rectangle(Point.Empty, bitmap.Size));
      }
      if (ColorDropOut.None == dropOut)
      {
        return copy;
      }
      // GDI+ keeps B, G, R: red is offset 2, green 1, blue 0.
      int channel = ColorDropOut.Red == dropOut ? 2 : ColorDropOut.Green == dropOut ? 1 : 0;
      BitmapData data = copy.LockBits(new Rectangle(Point.Empty, copy.Size), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
      byte[] bytes = new byte[data.Stride * data.Height];
      Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
      for (int y = 0; y < copy.Height; y++)
      {
        for (int x = 0, i = y * data.Stride; x < copy.Width; x++, i += 3)
        {
          if (threshold <= bytes[i + channel])
          {
            bytes[i] = bytes[i + 1] = bytes[i + 2] = 255;
          }
        }
      }
      Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
      copy.UnlockBits(data);
      return copy;
    }

    /// <summary>
    /// Fills, in place, the area of one colour that holds the start point with color.
    /// </summary>
    public static void FloodFill(Bitmap bitmap, Color color, Point start)
    {
      int target = bitmap.GetPixel(start.X, start.Y).ToArgb();
      if (target == color.ToArgb())
      {
        return;
      }
      Stack<Point> points = new Stack<Point>();
      points.Push(start);
      while (0 < points.Count)
      {
        Point point = points.Pop();
        if (point.X < 0 || point.Y < 0 || point.X >= bitmap.Width || point.Y >= bitmap.Height || bitmap.GetPixel(point.X, point.Y).ToArgb() != target)
        {
          continue;
        }
        bitmap.SetPixel(point.X, point.Y, color);
        points.Push(new Point(point.X + 1, point.Y));
        points.Push(new Point(point.X - 1, point.Y));
        points.Push(new Point(point.X, point.Y + 1));
        points.Push(new Point(point.X, point.Y - 1));
      }
    }

    /// <summary>
    /// A 24 bpp copy of the page with the imprint: optional coloured edges added above and below
    /// the page (cm), the text (outlined if asked) and a QR code of qrSizeCm, each placed at its
    /// location inside its margins (cm). An empty text or QR code is left out.
    /// </summary>
    public static Bitmap Imprint(Bitmap bitmap,
      bool topEdge, float topEdgeCm, Color topEdgeColor,
      bool bottomEdge, float bottomEdgeCm, Color bottomEdgeColor,
      string text, ImprintLocation textLocation, float textTopMarginCm, float textLeftMarginCm, float textBottomMarginCm, float textRightMarginCm,
      Font font, Color textColor, bool outline, Color outlineColor,
      string qrCode, ImprintLocation qrLocation, float qrTopMarginCm, float qrLeftMarginCm, float qrBottomMarginCm, float qrRightMarginCm, int qrSizeCm,
      Color qrColor)
    {
      float dpiX = bitmap.HorizontalResolution, dpiY = bitmap.VerticalResolution;
      int topPx = topEdge ? CmToPx(topEdgeCm, dpiY) : 0;
      int bottomPx = bottomEdge ? CmToPx(bottomEdgeCm, dpiY) : 0;
      Bitmap result = new Bitmap(bitmap.Width, bitmap.Height + topPx + bottomPx, PixelFormat.Format24bppRgb);
      result.SetResolution(dpiX, dpiY);
      using (Graphics graphics = Graphics.FromImage(result))
      {
        graphics.Clear(Color.White);
        using (var brush = new SolidBrush(topEdgeColor))
        {
          graphics.FillRectangle(brush, 0, 0, result.Width, topPx);
        }
        using (var brush = new SolidBrush(bottomEdgeColor))
        {
          graphics.FillRectangle(brush, 0, topPx + bitmap.Height, result.Width, bottomPx);
        }
        graphics.DrawImage(bitmap, new Rectangle(0, topPx, bitmap.Width, bitmap.Height));
        graphics.SmoothingMode = SmoothingMode.AntiAlias;

        if (!string.IsNullOrEmpty(text))
        {
          using (GraphicsPath path = new GraphicsPath())
          {
            // The font size is in points: its height in pixels follows the page resolution.
            path.AddString(text, font.FontFamily, (int)font.Style, font.SizeInPoints * dpiY / 72f, Point.Empty, StringFormat.GenericTypographic);
            RectangleF bounds = path.GetBounds();
            Point location = Place(result.Size, Size.Ceiling(bounds.Size), textLocation, dpiX, dpiY, textTopMarginCm, textLeftMarginCm, textBottomMarginCm, textRightMarginCm);
            using (Matrix move = new Matrix())
            {
              move.Translate(location.X - bounds.X, location.Y - bounds.Y);
              path.Transform(move);
            }
            if (outline)
            {
              using (Pen pen = new Pen(outlineColor, Math.Max(1f, font.SizeInPoints * dpiY / 72f / 8f)) { LineJoin = LineJoin.Round })
              {
                graphics.DrawPath(pen, path);
              }
            }
            using (var brush = new SolidBrush(textColor))
            {
              graphics.FillPath(brush, path);
            }
          }
        }

        if (!string.IsNullOrEmpty(qrCode))
        {
          int sizePx = CmToPx(qrSizeCm, dpiX);
          var writer = new ZXing.BarcodeWriter
          {
            Format = ZXing.BarcodeFormat.QR_CODE,
            Options = new ZXing.Common.EncodingOptions { Width = sizePx, Height = sizePx, Margin = 0 },
            Renderer = new ZXing.Rendering.BitmapRenderer { Foreground = qrColor, Background = Color.White }
          };
          using (Bitmap qr = writer.Write(qrCode))
          {
            Point location = Place(result.Size, qr.Size, qrLocation, dpiX, dpiY, qrTopMarginCm, qrLeftMarginCm, qrBottomMarginCm, qrRightMarginCm);
            graphics.DrawImage(qr, new Rectangle(location, qr.Size));
          }
        }
      }
      return result;
    }

    private static int CmToPx(float cm, float dpi)
    {
      return (int)Math.Round(cm / 2.54f * dpi);
    }

    private static Point Place(Size page, Size item, ImprintLocation location, float dpiX, float dpiY, float topCm, float leftCm, float bottomCm, float rightCm)
    {
      int column = (int)location % 3, row = (int)location / 3;
      int left = CmToPx(leftCm, dpiX), right = page.Width - CmToPx(rightCm, dpiX) - item.Width;
      int top = CmToPx(topCm, dpiY), bottom = page.Height - CmToPx(bottomCm, dpiY) - item.Height;
      return new Point(0 == column ? left : 2 == column ? right : (left + right) / 2, 0 == row ? top : 2 == row ? bottom : (top + bottom) / 2);
    }

    private static bool[,] BlackPixels(Bitmap bitmap)
    {
      bool[,] black = new bool[bitmap.Width, bitmap.Height];
      if (PixelFormat.Format1bppIndexed == bitmap.PixelFormat)
      {
        BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);
        byte[] bytes = new byte[data.Stride * data.Height];
        Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
        bitmap.UnlockBits(data);
        // Palette entry 0 is black in the bitonal images ToBitonal makes (1 is paper).
        bool zeroIsBlack = bitmap.Palette.Entries.Length == 0 || bitmap.Palette.Entries[0].GetBrightness() < 0.5f;
        for (int y = 0; y < bitmap.Height; y++)
        {
          for (int x = 0; x < bitmap.Width; x++)
          {
            bool zero = 0 == (bytes[y * data.Stride + x / 8] & (0x80 >> (x % 8)));
            black[x, y] = zero == zeroIsBlack;
          }
        }
      }
      else
      {
        BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
        byte[] bytes = new byte[data.Stride * data.Height];
        Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
        bitmap.UnlockBits(data);
        for (int y = 0; y < bitmap.Height; y++)
        {
          for (int x = 0, i = y * data.Stride; x < bitmap.Width; x++, i += 3)
          {
            black[x, y] = bytes[i] + bytes[i + 1] + bytes[i + 2] < 384;
          }
        }
      }
      return black;
    }

    private static Bitmap FromBlackPixels(bool[,] black, float horizontalResolution, float verticalResolution)
    {
      int width = black.GetLength(0), height = black.GetLength(1);
      Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
      bitmap.SetResolution(horizontalResolution, verticalResolution);
      BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
      byte[] bytes = new byte[data.Stride * height];
      for (int y = 0; y < height; y++)
      {
        for (int x = 0; x < width; x++)
        {
          if (!black[x, y])
          {
            bytes[y * data.Stride + x / 8] |= (byte)(0x80 >> (x % 8));
          }
        }
      }
      Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
      bitmap.UnlockBits(data);
      return bitmap;
    }
  }
}
