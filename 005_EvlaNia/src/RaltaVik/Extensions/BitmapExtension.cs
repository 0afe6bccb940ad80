using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using TifLib = EvlaNia.TifLib;

namespace RaltaVik.Extensions
{
    public static class BitmapExtension
    {
        /// <summary>
        /// The bitmap in another pixel format (BitmapExt.ToPixelFormat): the bitmap itself when it
        /// has that format already, else a new one the caller disposes.
        /// </summary>
        public static Bitmap ToPixelFormat(this Bitmap bitmap, PixelFormat pixelFormat, int threshold = 128, BitmapExt.ColorDropOut dropOut = BitmapExt.ColorDropOut.None)
        {
            return BitmapExt.ToPixelFormat(bitmap, pixelFormat, threshold, dropOut);
        }

        /// <summary>
        /// A 1bpp image is written as raw CCITT G4 strip bytes with no TIFF header, and its own
        /// format is returned. Any other format goes to JPEG.
        /// </summary>
        public static PixelFormat SaveImageData(this Bitmap bitmap, Stream stream, long jpegQuality)
        {
            // Save as Jpg or Tif as needed...
            if (PixelFormat.Format1bppIndexed == bitmap.PixelFormat)
            {
                // Copy image data into the new file 
                using (MemoryStream ms = new MemoryStream())
                {
                    EncoderParameters tiffParameters = new EncoderParameters();
                    tiffParameters.Param[0] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
                    bitmap.Save(ms, BitmapExt.GetImageCodecInfo("image/tiff"), tiffParameters);
                    ms.Position = 0;
                    TifLib.Tiff tiffFileHeader = new TifLib.Tiff();
                    tiffFileHeader.LoadHeader(ms);

                    // This assumes a single strip. Only the first count and offset are read.
                    int imageLength = Convert.ToInt32(tiffFileHeader.FieldValue(TifLib.Tiff.Tag.StripByteCounts));
                    byte[] bits = new byte[imageLength];
                    int offset = Convert.ToInt32(tiffFileHeader.FieldValue(TifLib.Tiff.Tag.StripOffsets));
                    ms.Seek(offset, SeekOrigin.Begin);
                    if (bits.Length != ms.Read(bits, 0, imageLength))
                        throw new System.Exception("File is corrupted.");

                    // FillOrder 2 stores bits LSB-first, so they are reversed to give MSB-first
                    // output.
                    if ("2" == tiffFileHeader.FieldValue(TifLib.Tiff.Tag.FillOrder, "1"))
                        TifLib.Tiff.ReverseBits(ref bits);

                    stream.Write(bits, 0, bits.Length);
                }
                return bitmap.PixelFormat;
            }

            return SaveAsJpg(bitmap, stream, jpegQuality);
        }

        public static void SaveAsJpg(this Bitmap bitmap, string fileName, long jpegQuality)
        {
            using (var stream = System.IO.File.OpenWrite(fileName))
            {
                SaveAsJpg(bitmap, stream, jpegQuality);
            }
        }

        /// <summary>
        /// Always returns Format24bppRgb, even when the retry path was taken.
        /// </summary>
        public static PixelFormat SaveAsJpg(this Bitmap bitmap, Stream stream, long jpegQuality)
        {
            try
            {
                // Save image using jpeg encoder
                EncoderParameters jpegParameters = new EncoderParameters();
                jpegParameters.Param[0] = new EncoderParameter(Encoder.Quality, jpegQuality);
                bitmap.Save(stream, BitmapExt.GetImageCodecInfo("image/jpeg"), jpegParameters);
            }
            catch (Exception jpegException)
            {
                try
                {
                    // For 8-bit indexed images convert the image to RGB
                    PixelFormat newPixelFormat = PixelFormat.Format8bppIndexed == bitmap.PixelFormat ? PixelFormat.Format24bppRgb : bitmap.PixelFormat;
                    Bitmap newBitmap = new Bitmap(bitmap.Width, bitmap.Height, newPixelFormat);
                    newBitmap.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
                    using (Graphics graph = Graphics.FromImage(newBitmap))
                    {
                        Rectangle ImageSize = new Rectangle(Point.Empty, newBitmap.Size);
                        graph.FillRectangle(Brushes.White, ImageSize);
                        graph.DrawImage(bitmap, Point.Empty);
                    }

                    // and then try again...
                    stream.Position = 0;
                    EncoderParameters retryParameters = new EncoderParameters();
                    retryParameters.Param[0] = new EncoderParameter(Encoder.Quality, jpegQuality);
                    newBitmap.Save(stream, BitmapExt.GetImageCodecInfo("image/jpeg"), retryParameters);
                    newBitmap.Dispose();
                }
                catch
                {
                    // When the retry fails, the original encoder error is rethrown rather than the
                    // retry's error.
                    throw jpegException;
                }
            }

            return PixelFormat.Format24bppRgb;
        }
    }
}
