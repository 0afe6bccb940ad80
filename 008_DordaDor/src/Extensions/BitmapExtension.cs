/*
 * Writes a bitmap's encoded image data to a stream. 1bpp images become raw CCITT Group 4 data
 * taken out of a TIFF encoded in memory, and every other format goes out as JPEG. The returned
 * pixel format reports what was written.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using DordaDor.TifLib;

namespace DordaDor.Extensions
{
  public static class BitmapExtension
  {
    public static PixelFormat SaveImageData(this Bitmap bitmap, Stream stream, long jpegQuality)
    {
      if (PixelFormat.Format1bppIndexed == bitmap.PixelFormat)
      {
        using (MemoryStream ms = new MemoryStream())
        {
          // Only the compressed strip bytes are copied out, found through the StripOffsets and
          // StripByteCounts tags parsed by the Tiff class; the TIFF wrapper itself is not written.
          bitmap.Save(ms, BitmapExt.GetImageCodecInfo("image/tiff"), new EncoderParameters() { Param = { [0] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionCCITT4) } });
          ms.Position = 0;
          Tiff scannedTiff = new Tiff();
          scannedTiff.LoadHeader(ms);
          int stripByteCounts = Convert.ToInt32(scannedTiff.FieldValue(Tiff.Tag.StripByteCounts));
          byte[] buffer = new byte[stripByteCounts];
          int stripOffsets = Convert.ToInt32(scannedTiff.FieldValue(Tiff.Tag.StripOffsets));
          ms.Seek(stripOffsets, SeekOrigin.Begin);
          if (buffer.Length != ms.Read(buffer, 0, stripByteCounts))
          {
            throw new Exception("File is corrupted.");
          }
          // FillOrder 2 means the bits were stored least significant first, so they are reversed;
          // a missing tag counts as 1.
          if ("2" == scannedTiff.FieldValue(Tiff.Tag.FillOrder, "1"))
          {
            Tiff.ReverseBits(ref buffer);
          }
          stream.Write(buffer, 0, buffer.Length);
        }
        return bitmap.PixelFormat;
      }

      return SaveAsJpg(bitmap, stream, jpegQuality);
    }

    public static PixelFormat SaveAsJpg(this Bitmap bitmap, Stream stream, long jpegQuality)
    {
      try
      {
        bitmap.Save(stream, BitmapExt.GetImageCodecInfo("image/jpeg"), new EncoderParameters() { Param = { [0] = new EncoderParameter(Encoder.Quality, jpegQuality) } });
      }
      catch (Exception exc)
      {
        try
        {
          // If direct encoding fails, the image is redrawn onto a white copy, with 8bpp indexed
          // widened to 24bpp, and encoded again from stream position 0, which needs a seekable
          // stream; if that also fails, the first exception is thrown.
          PixelFormat pixelFormat = PixelFormat.Format8bppIndexed == bitmap.PixelFormat ? PixelFormat.Format24bppRgb : bitmap.PixelFormat;
          Bitmap temp = new Bitmap(bitmap.Width, bitmap.Height, pixelFormat);
          temp.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
          using (Graphics graphics = Graphics.FromImage(temp))
          {
            graphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, temp.Size));
            graphics.DrawImage(bitmap, Point.Empty);
          }
          stream.Position = 0;
          temp.Save(stream, BitmapExt.GetImageCodecInfo("image/jpeg"), new EncoderParameters() { Param = { [0] = new EncoderParameter(Encoder.Quality, jpegQuality) } });
          temp.Dispose();
        }
        catch
        {
          throw exc;
        }
      }
      return PixelFormat.Format24bppRgb;
    }
  }
}
