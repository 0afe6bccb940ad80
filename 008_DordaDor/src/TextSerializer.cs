/*
 * Writes values to a file or stream as a flat sequence of length-prefixed text records. Each
 * scalar becomes invariant-culture text, written as its UTF-8 byte count in decimal digits, a
 * comma, the bytes and CR LF, so "abc" becomes 3,abc followed by CR LF. Compound values are
 * flattened into several records in a fixed order, and arrays and collections start with a record
 * holding their element count. The raw-byte overloads write a count record, then the bytes
 * unchanged, then CR LF. Dispose closes the writer and any file stream the class opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Drawing;

namespace DordaDor.Settings
{
    public class TextSerializer: IDisposable
    {
        private Stream m_Stream;
        private BinaryWriter m_Writer;
        private bool m_Disposed = false;

        /// <summary>
        /// Opening is tried up to five times, one second apart. Each of the first four failures
        /// sleeps and counts, and the fifth rethrows the exception from the first attempt after
        /// about four seconds of waiting in all. FileMode.Create replaces any existing file.
        /// </summary>
        public TextSerializer(string fileName) // default write
        {
            int secondsToWait = 1;
            Exception first = null;
            int retry = 0;
            for(;;)
            {
                try
                {
                    m_Stream = new FileStream(fileName, FileMode.Create);
                    break;
                }
                catch(Exception exception)
                {
                    if(0 == retry)
                        first = exception;
                    else if(4 == retry)
                        throw first;
                    Thread.Sleep(secondsToWait*1000);
                    retry += 1;
                }
            }
            m_Writer = new BinaryWriter(m_Stream);
        }

        /// <summary>
        /// m_Stream stays null here, but closing the BinaryWriter in Dispose also closes the stream
        /// given to it.
        /// </summary>
        public TextSerializer(Stream stream) // default write
        {
            m_Writer = new BinaryWriter(stream);
        }

        ~TextSerializer()
        {
            // With disposing false, only the flag is set and the writer and stream are left alone.
            Dispose(false);
        }

        /// <summary>
        /// m_Disposed makes a second call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(!m_Disposed)
            {
                if(disposing)
                {
                    if(m_Writer != null) 
                    {
                        m_Writer.Close();
                        if(m_Stream != null) 
                        {
                            m_Stream.Close();
                            m_Stream = null;
                        }
                    }
                    m_Writer = null;
                }
                m_Disposed = true; 
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // take this object off the finalization queue 
        }

        /// <summary>
        /// Each byte maps to '0' when zero and '1' otherwise, so {0, 5, 1} gives 011 and an empty
        /// array gives an empty string. This method writes nothing.
        /// </summary>
        public static string BooleanString(byte[] value)
        {
            var str = new StringBuilder();
            foreach(byte val in value)
            {
                str.Append((val == 0) ? '0' : '1');
            }
            return str.ToString();
        }

        private void WriteLine(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            // The prefix is the byte count, not the character count: "é" is two UTF-8 bytes, so it
            // is written as 2, a comma and those two bytes. Writing byte arrays rather than
            // strings keeps BinaryWriter from adding its own length prefix.
            m_Writer.Write(Encoding.UTF8.GetBytes(string.Format("{0}", bytes.Length)));
            // BinaryWriter encodes single chars with its default UTF-8, so the comma, CR and LF
            // are one byte each.
            m_Writer.Write(',');
            m_Writer.Write(bytes);
            m_Writer.Write('\r');
            m_Writer.Write('\n');
        }

        public void Write(string value)
        {
            WriteLine(value);
        }

        public void Write(bool value)
        {
            // Booleans are written as True or False.
            Write(value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(short value)
        {
            Write(value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(int value)
        {
            Write(value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(float value)
        {
            Write(value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(double value)
        {
            Write(value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(decimal value)
        {
            Write(value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(DateTime value)
        {
            // Time parts are joined by hyphens with five fraction digits, so 14:05:09.12345 is
            // written as 14-05-09-12345 after the date part. The DateTime kind is not written.
            Write(value.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
        }

        public void Write(Guid value)
        {
            Write(value.ToString());
        }

        public void Write(Point value)
        {
            Write(value.X);
            Write(value.Y);
        }

        public void Write(PointF value)
        {
            Write(value.X);
            Write(value.Y);
        }

        public void Write(Size value)
        {
            Write(value.Width);
            Write(value.Height);
        }

        public void Write(SizeF value)
        {
            Write(value.Width);
            Write(value.Height);
        }

        public void Write(RectangleF value)
        {
            // A rectangle takes four records: X, Y, Width, Height.
            Write(value.Location);
            Write(value.Size);
        }

        public void Write(Color value)
        {
            // The channels go out as four records in the order A, R, G, B, each a number from 0 to
            // 255.
            Write((short)value.A);
            Write((short)value.R);
            Write((short)value.G);
            Write((short)value.B);
        }

        public void Write(Font value)
        {
            Write(value.Name);
            Write(value.Size);
            Write((int)value.Style);
        }

        public void WriteBase64(string value)
        {
            // The text is encoded to UTF-8 before Base64, so reading it back takes Base64 decoding
            // followed by UTF-8 decoding.
            Write(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
        }

        public void WritePassword(string value)
        {
            // Each password takes two records: the integer 0, then the Base64 form of its text.
            Write(0);
            WriteBase64(value);
        }

        public void Write(NumberFormatInfo currencyFormat)
        {
            // Seven records are written in all: the integer 0, then the symbol, the decimal
            // separator, the digit count, the group separator and the two pattern numbers.
            Write(0);
            Write(currencyFormat.CurrencySymbol);
            Write(currencyFormat.CurrencyDecimalSeparator);
            Write(currencyFormat.CurrencyDecimalDigits);
            Write(currencyFormat.CurrencyGroupSeparator);
            Write(currencyFormat.CurrencyPositivePattern);
            Write(currencyFormat.CurrencyNegativePattern);
        }

        public void Write(bool[] values)
        {
            Write(values.Length);
            foreach(bool val in values)
            {
                Write(val);
            }
        }

        public void Write(byte[][] values)
        {
            Write(values.Length);
            foreach(byte[] val in values)
            {
                Write(val);
            }
        }

        public void Write(byte[] values)
        {
            // Each byte becomes its own text record, so {7, 255} is written as the records 2, 7
            // and 255.
            Write(values, values.Length);
        }

        /// <summary>
        /// length must not exceed values.Length, or indexing throws. A length of 0 writes only the
        /// count record.
        /// </summary>
        public void Write(byte[] values, int length)
        {
            Write(length);
            for (int i = 0; i < length; i++)
            {
                Write((short)values[i]);
            }
        }

        /// <summary>
        /// Unlike the (byte[], int) overload, this one writes the bytes raw after the count record
        /// and ends them with CR LF. BinaryWriter throws when length is larger than the array.
        /// </summary>
        public void Write(int length, byte[] values)
        {
            Write(length);
            m_Writer.Write(values, 0, length);
            m_Writer.Write('\r');
            m_Writer.Write('\n');
        }

        public void Write(short[] values)
        {
            Write(values.Length);
            foreach(short val in values)
            {
                Write(val);
            }
        }

        public void Write(int[] values)
        {
            Write(values.Length);
            foreach(int val in values)
            {
                Write(val);
            }
        }

        /// <summary>
        /// Nested arrays write the outer count, then each inner array with its own count.
        /// </summary>
        public void Write(int[][] values)
        {
            Write(values.Length);
            foreach(int[] val in values)
            {
                Write(val);
            }
        }

        public void Write(decimal[] values)
        {
            Write(values.Length);
            foreach(decimal val in values)
            {
                Write(val);
            }
        }

        public void Write(float[] values)
        {
            Write(values.Length);
            foreach(float val in values)
            {
                Write(val);
            }
        }

        public void Write(float[][] values)
        {
            Write(values.Length);
            foreach(float[] val in values)
            {
                Write(val);
            }
        }

        public void Write(RectangleF[] values)
        {
            Write(values.Length);
            foreach(RectangleF val in values)
            {
                Write(val);
            }
        }

        public void Write(Color[] values)
        {
            Write(values.Length);
            foreach(Color val in values)
            {
                Write(val);
            }
        }

        public void WritePasswords(string[] values)
        {
            Write(values.Length);
            foreach(string val in values)
            {
                WritePassword(val);
            }
        }

        public void Write(string[] values)
        {
            Write(values.Length);
            foreach(string val in values)
            {
                Write(val);
            }
        }

        public void Write(string[][] values)
        {
            Write(values.Length);
            foreach(string[] val in values)
            {
                Write(val);
            }
        }

        public void Write(DateTime[] values)
        {
            Write(values.Length);
            foreach(DateTime val in values)
            {
                Write(val);
            }
        }

        public void Write(Point[] values)
        {
            Write(values.Length);
            foreach(Point val in values)
            {
                Write(val);
            }
        }

        public void Write(Guid[] values)
        {
            Write(values.Length);
            foreach(Guid val in values)
            {
                Write(val);
            }
        }

        /// <summary>
        /// After the count, each pair is written key then value, in the collection's enumeration
        /// order.
        /// </summary>
        public void Write(ICollection<KeyValuePair<Guid, string>> value)
        {
            Write(value.Count);
            foreach(KeyValuePair<Guid, string> entry in value)
            {
                Write(entry.Key);
                Write(entry.Value);
            }
        }

        public void Write(ICollection<KeyValuePair<string, string>> value)
        {
            Write(value.Count);
            foreach(KeyValuePair<string, string> entry in value)
            {
                Write(entry.Key);
                Write(entry.Value);
            }
        }

        public void Write(ICollection<KeyValuePair<Guid, byte[]>> value)
        {
            Write(value.Count);
            foreach(KeyValuePair<Guid, byte[]> entry in value)
            {
                Write(entry.Key);
                Write(entry.Value.Length);
                // Values are written raw, as in Write(int, byte[]), not as one record per byte.
                m_Writer.Write(entry.Value);
                m_Writer.Write('\r');
                m_Writer.Write('\n');
            }
        }

        public void Write(ICollection<KeyValuePair<Guid, string[]>> value)
        {
            Write(value.Count);
            foreach(KeyValuePair<Guid, string[]> entry in value)
            {
                Write(entry.Key);
                Write(entry.Value);
            }
        }

        public void Write(ICollection<KeyValuePair<int, string[]>> value)
        {
            Write(value.Count);
            foreach(KeyValuePair<int, string[]> entry in value)
            {
                Write(entry.Key);
                Write(entry.Value);
            }
        }

        public void Write(ICollection<KeyValuePair<string, string[]>> value)
        {
            Write(value.Count);
            foreach(KeyValuePair<string, string[]> entry in value)
            {
                Write(entry.Key);
                Write(entry.Value);
            }
        }
    }
}
