/*
 * Resamples button pictures, applies the EXIF orientation tag, sets DPI so an image spans a named
 * page size, and reads or removes EXIF property items by ImageProperty id. ApplyOrientationTag
 * reads the tag through PropertyValue and removes it after rotating.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace RaltaVik.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// A new image of a button's picture scaled by scale (high-quality resampling).
        /// </summary>
        public static Image ResizeButton(this Image image, float scale)
        {
            // Adding 0.5 before truncating rounds to the nearest pixel: 15 px at scale 1.5 is
            // 22.5, which gives 23.
            Bitmap resized = new Bitmap((int)(image.Width * scale + 0.5f), (int)(image.Height * scale + 0.5f), PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(resized))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, new Rectangle(0, 0, resized.Width, resized.Height));
            }
            return resized;
        }

        #region EXIF...

        public static void ApplyOrientationTag(this Image image)
        {
            RotateFlipType rotateFlip = RotateFlipType.RotateNoneFlipNone;
            // A missing tag counts as "1"; only 3, 6 and 8, the pure rotations, are applied, and
            // any other value leaves the image as it is.
            switch (image.PropertyValue(ImageProperty.Orientation, "1"))
            {
                case "3":
                    rotateFlip = RotateFlipType.Rotate180FlipNone;
                    break;
                case "6":
                    rotateFlip = RotateFlipType.Rotate90FlipNone;
                    break;
                case "8":
                    rotateFlip = RotateFlipType.Rotate270FlipNone;
                    break;
                default:
                    break;
            }

            if (rotateFlip != RotateFlipType.RotateNoneFlipNone)
            {
                image.RotateFlip(rotateFlip);
                // The tag is removed after rotating, so applying it a second time does nothing.
                image.RemovePropertyItem(ImageProperty.Orientation);
            }
        }

        /// <summary>
        /// Every branch casts to Bitmap, so other Image types throw InvalidCastException; an empty
        /// size name keeps the current horizontal DPI and makes it square.
        /// </summary>
        public static void SetResolution(this Image image, string pageSize)
        {
            switch (pageSize)
            {
                case "":
                    // A bitmap made in memory has the screen's 96 DPI under Windows; libgdiplus leaves it 0.
                    float dpi = 0 == image.HorizontalResolution ? 96 : image.HorizontalResolution;
                    ((Bitmap)image).SetResolution(dpi, dpi);
                    break;
                case "A4":
                    // A4 expressed in inches, about 8.27 by 11.69.
                    image.SetResolution(new System.Drawing.SizeF(21.0f / 2.54f, 29.7f / 2.54f));
                    break;
                case "Letter":
                    image.SetResolution(new System.Drawing.SizeF(8.5f, 11));
                    break;
                default:
                    throw new System.Exception("Unexpected page size: " + pageSize);
            }
        }

        // Sets image Size and Resolution equal to the given pageSizeIn
        private static void SetResolution(this Image image, System.Drawing.SizeF pageSizeIn)
        {
            // Taking the larger DPI keeps the whole image within the page in both directions; 2480
            // x 3508 px on A4 gives about 300 DPI.
            float dpiX = image.Width / pageSizeIn.Width;
            float dpiY = image.Height / pageSizeIn.Height;
            float dpi = Math.Max(dpiX, dpiY);
            ((Bitmap)image).SetResolution(dpi, dpi);
        }

        public static void RemovePropertyItem(this Image image, ImageProperty property)
        {
            int id = (int)property; // 274 is for orientation
            // Removing an id that is not present is skipped instead of throwing.
            if (image.PropertyIdList.Contains(id)) image.RemovePropertyItem(id);
        }

        public static string PropertyValue(this Image image, ImageProperty property, string defaultValue)
        {
            int id = (int)property; // 274 is for orientation
            // An absent property returns defaultValue; a present one is formatted by
            // PropertyItem.PropertyValue.
            if (!image.PropertyIdList.Contains(id)) return defaultValue;
            return image.GetPropertyItem((int)property).PropertyValue();
        }
        #endregion EXIF...
    }
}
