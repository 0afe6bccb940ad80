/*
 * Applies EXIF orientation and page-size resolution to images, and reads or removes property items
 * by tag, turning absent tags into a default value or no action.
 */
using DordaDor.TifLib;
using System;
using System.Drawing;
using System.Linq;

namespace DordaDor.Extensions
{
  public static class ImageExtensions
  {
    public static void ApplyOrientationTag(this Image image)
    {
      RotateFlipType rotateFlip = RotateFlipType.RotateNoneFlipNone;
      // Only the pure rotations 3, 6 and 8 are handled; 1, which is also the default for a missing
      // tag, and all other values leave the image as is.
      switch(PropertyValue(image, ImageProperty.Orientation, "1"))
      {
        case "1":
          // go with our flipType
          break;

        case "3":
          rotateFlip = RotateFlipType.Rotate180FlipNone;
          break;

        case "6":
          rotateFlip = RotateFlipType.Rotate90FlipNone;
          break;

        case "8":
          rotateFlip = RotateFlipType.Rotate270FlipNone;
          break;
      }

      if (RotateFlipType.RotateNoneFlipNone != rotateFlip)
      {
        image.RotateFlip(rotateFlip);
        // Removing the tag after rotating keeps a second call from rotating the image again.
        RemovePropertyItem(image, ImageProperty.Orientation);
      }
    }

    // We always save the resolution setting of the image with 1 to 1 H to V ratio.
    public static void SetResolution(this Image image, string pageSize)
    {
      switch (pageSize)
      {
        case "":
          ((Bitmap)image).SetResolution(image.HorizontalResolution, image.HorizontalResolution);
          break;
        case "A4":
          // The A4 size is 210 by 297 mm expressed in inches.
          SetResolution(image, new SizeF(8.267716F, 11.692914F));
          break;
        case "Letter":
          SetResolution(image, new SizeF(8.5F, 11F));
          break;
        default:
          throw new Exception("Unexpected page size: " + pageSize);
      }
    }

    private static void SetResolution(this Image image, SizeF pageSizeIn)
    {
      // The larger pixels-per-inch ratio makes the image fit inside the page: 2550 by 3300 on A4
      // gives about 308.4 and 282.2, so 308.4 is used for both axes.
      float x = image.Width / pageSizeIn.Width;
      float y = image.Height / pageSizeIn.Height;
      float r = Math.Max(x, y);
      ((Bitmap)image).SetResolution(r, r);
    }

    public static void RemovePropertyItem(this Image image, ImageProperty property)
    {
      int tag = (int)property;
      // Checked first because GDI+ throws when asked to remove a tag the image lacks.
      if (image.PropertyIdList.Contains(tag))
      {
        image.RemovePropertyItem(tag);
      }
    }
    
    public static string PropertyValue(this Image image, ImageProperty property, string defaultValue)
    {
      int tag = (int)property;
      if (!image.PropertyIdList.Contains(tag))
      {
        return defaultValue;
      }

      return image.GetPropertyItem((int)property).PropertyValue();
    }
  }
}
