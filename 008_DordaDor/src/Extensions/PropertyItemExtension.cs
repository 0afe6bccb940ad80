/*
 * Formats a GDI+ property item's raw bytes as text according to its EXIF type code, and never
 * throws: any failure returns the exception message as the value.
 */
using System;
using System.Drawing.Imaging;

namespace DordaDor.Extensions
{
  public enum PropertyType
  {
    Byte = 1,
    Ascii = 2,
    Short = 3,
    Long = 4,
    Rational = 5,
    Undefined = 7,
    SRational = 10
  }

  public static class PropertyItemExtension
  {
    public static string PropertyValue(this PropertyItem propertyItem)
    {
      try
      {
        if ((int)PropertyType.Ascii == propertyItem.Type)
        {
          // The last byte is left out because ASCII values end with a NUL terminator.
          return new string(System.Text.Encoding.ASCII.GetChars(propertyItem.Value, 0, propertyItem.Value.Length - 1));
        }
        switch (propertyItem.Type)
        {
          case (int)PropertyType.Byte:
          case (int)PropertyType.Undefined:
            // Multi-byte arrays are summarized by their length, for example Byte[12].
            return (1 == propertyItem.Value.Length)
              ? propertyItem.Value[0].ToString(System.Globalization.CultureInfo.InvariantCulture)
              : string.Format("Byte[{0}]", propertyItem.Value.Length);
          case (int)PropertyType.Short:
            // Short and Long return only the first value in the array.
            return BitConverter.ToInt16(propertyItem.Value, 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
          case (int)PropertyType.Long:
            return BitConverter.ToInt32(propertyItem.Value, 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
          case (int)PropertyType.Rational:
          case (int)PropertyType.SRational:
            // Integer division truncates: 72/1 gives 72 but 1/3 gives 0, and a zero denominator
            // ends in the catch below.
            return (BitConverter.ToInt32(propertyItem.Value, 0) / BitConverter.ToInt32(propertyItem.Value, 4)).ToString(System.Globalization.CultureInfo.InvariantCulture);
          default:
            throw new Exception("*** Unexpected property type " + propertyItem.Type.ToString() + " (" + propertyItem.Value.Length.ToString() + ") ***");
        }
      }
      catch (Exception exc)
      {
        return exc.Message;
      }
    }
  }
}
