/*
 * Formats a GDI+ image property item's value as invariant-culture text according to its TIFF type
 * code; any failure comes back as the exception message text instead of being thrown.
 */
using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;

namespace RaltaVik.Extensions
{
    public static class PropertyItemExtension
    {
        public static string PropertyValue(this PropertyItem propertyItem)
        {
            try
            {
                if (2 == propertyItem.Type) // ASCII
                {
                    // The last byte, the ASCII terminator, is dropped.
                    return new string(Encoding.ASCII.GetChars(propertyItem.Value, 0, propertyItem.Value.Length - 1));
                }
                switch (propertyItem.Type)
                {
                    case 1: // BYTE
                    case 7: // UNDEFINED
                        // A single byte prints as its number, and anything longer prints as
                        // "Byte[n]".
                        return ((1 == propertyItem.Value.Length) ? propertyItem.Value[0].ToString(CultureInfo.InvariantCulture) : string.Format("Byte[{0}]", propertyItem.Value.Length));
                    case 3: // SHORT
                        // Only the first value of a multi-value item is read.
                        return BitConverter.ToInt16(propertyItem.Value, 0).ToString(CultureInfo.InvariantCulture);
                    case 4: // LONG
                        return BitConverter.ToInt32(propertyItem.Value, 0).ToString(CultureInfo.InvariantCulture);
                    case 5: // RATIONAL
                    case 10: // SRATIONAL
                        // This is integer division: 72/1 gives "72" and 1/3 gives "0", and a zero
                        // denominator ends in the catch below.
                        return (BitConverter.ToInt32(propertyItem.Value, 0) / BitConverter.ToInt32(propertyItem.Value, 4)).ToString(CultureInfo.InvariantCulture);
                    default:
                        throw new Exception("*** Unexpected property type " + propertyItem.Type + " (" + propertyItem.Value.Length + ") ***");
                }
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
    }
}
