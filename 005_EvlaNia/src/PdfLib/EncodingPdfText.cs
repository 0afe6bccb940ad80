/*
 * Encodes a string as bytes for PDF text. Pure-ASCII text stays one byte per character, and
 * anything else becomes UTF-16 big-endian with a leading byte order mark.
 */
using System;
using System.Text;

namespace EvlaNia.PdfLib
{
    public class EncodingPdfText
    {
        public static byte[] GetBytes(string text)
        {
            byte[] result = Encoding.ASCII.GetBytes(text);
            // ASCII encoding replaces non-ASCII characters with '?', so decoding gives a different
            // string exactly when the text has such characters.
            if (text != Encoding.ASCII.GetString(result))
            {
                // Encoding.BigEndianUnicode is big-endian, and result[0]=254 and result[1]=255 give the
                // bytes FE FF.
                byte[] unicodes = Encoding.BigEndianUnicode.GetBytes(text);
                result = new byte[unicodes.Length + 2];
                result[1] = 255;
                result[0] = 254;
                Array.Copy(unicodes, 0, result, 2, unicodes.Length);
            }
            return result;
        }
    }
}
