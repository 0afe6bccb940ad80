using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System;
using System.Globalization;
using System.Threading;

namespace MiroNor
{
	/// <summary>
	/// This class contains a full-fledge Serializer (through BinaryWriter).
	/// </summary>
	public class TextSerializer : IDisposable
	{
		#region Serialize to file, to stream and Write to sequence of bytes.

		/// <summary>
		/// This static method allows for easy serialization of ISerializable
		/// objects to a file.
		/// </summary>
		/// <typeparam name="T">The type of the object to serialize.</typeparam>
		/// <param name="obj">The object to serialize.</param>
		/// <param name="fileName">The name of the file to which to serialize the object.</param>
		public static void ToFile<T>(T obj, string fileName) where T : ISerializable
		{
			// FileMode.Create truncates the file when the serializer is built. If Serialize
			// throws, the file keeps only what was written before the failure.
			using (var w = new TextSerializer(fileName))
				obj.Serialize(w);
		}

		/// <summary>
		/// This static method allows for easy serialization of ISerializable
		/// object into a sequence of bytes.
		/// </summary>
		/// <typeparam name="T">The type of the object to serialize.</typeparam>
		/// <param name="obj">The object to serialize.</param>
		/// <returns>The sequence of bytes which represents the serializable object</returns>
		public static byte[] ToBytes<T>(T obj) where T : ISerializable
		{
			using (var memoryStream = new MemoryStream())
			{
				using (var w = new TextSerializer(memoryStream))
				{
					obj.Serialize(w);
					// ToArray is taken inside the using, before the writer is disposed. Disposing
					// the writer also closes memoryStream, and the outer using then disposes it a
					// second time.
					return memoryStream.ToArray();
				}
			}
		}

		/// <summary>
		/// Static method to save a serializable object - most likely a tab's settings.
		/// </summary>
		/// <param name="allSettings">The internal dictionary of the type identifier of the serializable object and its seriaiized value represented in the raw sequence of bytes.</param>
		/// <param name="serializable">The serializable object to save.</param>
		public static void Serialize(IDictionary<Guid, byte[]> allSettings, ISerializable serializable)
		{
			// An earlier entry for the same TypeId is replaced, so the dictionary keeps one record
			// per type.
			byte[] settings = ToBytes(serializable);
			if (allSettings.ContainsKey(serializable.TypeId))
				allSettings[serializable.TypeId] = settings;
			else
				allSettings.Add(serializable.TypeId, settings);
		}
		
		#endregion

		#region Constructors, destructors.

		private Stream m_Stream;
		private BinaryWriter m_Writer;
		private bool m_Disposed;
        
		/// <summary>
		/// Construct the serializer instance for the file of given name.
		/// </summary>
		/// <param name="fileName">The path of the file the will be loaded or created for serialization.</param>
		public TextSerializer(string fileName)
		{
			int secondsToWait = 1;

			Exception e = null;
			// The open is tried up to five times, one second apart, about four seconds in all.
			// After the fifth failure the exception from the first attempt is rethrown.
			for (int i = 0; true; ++i)
			{
				try
				{
					m_Stream = new FileStream(fileName, FileMode.Create);
				}
				catch (Exception x)
				{
                    if (i == 0)
                        e = x;
                    else if (4 == i)
						throw e;

                    Thread.Sleep(secondsToWait * 1000);
					continue;
				}
				break;
			}

			m_Writer = new BinaryWriter(m_Stream);
		}

		/// <summary>
		/// Construct the serializer instance for the already created stream.
		/// </summary>
		/// <param name="stream">The stream the will dictate the serialization into.</param>
		public TextSerializer(Stream stream)
		{
			// m_Stream stays null here, but BinaryWriter.Close in Dispose closes the caller's
			// stream too. From here on this instance owns the stream.
			m_Writer = new BinaryWriter(stream);
		}

		/// <summary>
		/// Destructor of the serializer.
		/// </summary>
		~TextSerializer()
		{
			// From the finalizer, only the disposed flag is set; the writer and stream are not
			// touched.
			Dispose(false);
		}

		#endregion

		#region IDisposable, Dispose serialization instance.

		/// <summary>
		/// Dispose method that could be called explicitly to release resources in determinitstic way.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (m_Disposed) return;

			if (disposing)
			{
				if (m_Writer != null)
				{
					m_Writer.Close();
					// BinaryWriter.Close has already flushed and closed this stream, so this Close
					// finds it closed.
					m_Stream?.Close();
                    m_Stream = null;
				}
				m_Writer = null;
			}
			m_Disposed = true;
		}

		/// <summary>
		/// This method will explicitly Close and release resources; as such it is the same as Close method.
		/// </summary>
		public void Dispose()
		{
            // must be public - part of IDisposable interface
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Data Serialization

		/// <summary>
		/// This method will write the string's bytes to the underlying stream
		/// preceeded by the payload's length, and end with EOL.
		/// </summary>
		/// <param name="value">The string value to write.</param>
		private void WriteLine(string value)
		{
			// A null string makes Encoding.GetBytes throw ArgumentNullException, so null cannot be
			// stored.
			var valueBytes = Encoding.UTF8.GetBytes(value);
			// The prefix is the UTF-8 byte count, not the character count. It is written as raw
			// bytes, so BinaryWriter's own length-prefixed Write(string) is bypassed; "hello"
			// becomes "5,hello\r\n". The reader accepts at most 19 prefix digits.
			m_Writer.Write(Encoding.UTF8.GetBytes($@"{valueBytes.Length}"));
			// With BinaryWriter's default UTF-8 encoding, the comma, CR and LF take one byte each.
			// The reader relies on this: it looks for a single comma byte and skips exactly two
			// bytes after the payload.
			m_Writer.Write(',');
			m_Writer.Write(valueBytes);
			m_Writer.Write('\r');
			m_Writer.Write('\n');
		}

		/// <summary>
		/// Write the <see cref="System.String"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.String"/> value to write.</param>
		public void Write(string value)
		{
			WriteLine(value);
		}

		/// <summary>
		/// Write the <see cref="System.Boolean"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Boolean"/> value to write.</param>
		public void Write(bool value)
		{
			// This writes "True" or "False".
			Write(value.ToString(CultureInfo.InvariantCulture));
		}
        
		/// <summary>
		/// Write the <see cref="System.Int16"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Int16"/> value to write.</param>
		public void Write(short value)
		{
			Write(value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Write the <see cref="System.Int32"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Int32"/> value to write.</param>
		public void Write(int value)
		{
			Write(value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Write the <see cref="System.Int64"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Int64"/> value to write.</param>
		public void Write(long value)
		{
			Write(value.ToString(CultureInfo.InvariantCulture));
		}
        
		/// <summary>
		/// Write the <see cref="System.Single"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Single"/> value to write.</param>
		public void Write(float value)
		{
			Write(value.ToString(CultureInfo.InvariantCulture));
		}
        
		/// <summary>
		/// Write the <see cref="System.Double"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Double"/> value to write.</param>
		public void Write(double value)
		{
			Write(value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Write the <see cref="System.Decimal"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Decimal"/> value to write.</param>
		public void Write(decimal value)
		{
			Write(value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Write the <see cref="DateTime"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="DateTime"/> value to write.</param>
		public void Write(DateTime value)
		{
			// This format matches the reader's. Five fractional digits keep steps of 100 ticks,
			// and Kind is not written.
			Write(value.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Write the <see cref="DateTimeOffset"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="DateTimeOffset"/> value to write.</param>
		public void Write(DateTimeOffset value)
		{
			// The offset is not part of the format and is lost; the reader assigns the local
			// offset.
			Write(value.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Write the <see cref="System.Guid"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Guid"/> value to write.</param>
		public void Write(Guid value)
		{
			// The default hyphenated form is 36 characters, so the record starts "36,".
			Write(value.ToString());
		}

		/// <summary>
		/// Write the <see cref="System.Drawing.Point"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Drawing.Point"/> value to write.</param>
		public void Write(Point value)
		{
			Write(value.X);
			Write(value.Y);
		}

		/// <summary>
		/// Write the <see cref="System.Drawing.PointF"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Drawing.PointF"/> value to write.</param>
		public void Write(PointF value)
		{
			Write(value.X);
			Write(value.Y);
		}

		/// <summary>
		/// Write the <see cref="System.Drawing.Size"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Drawing.Size"/> value to write.</param>
		public void Write(Size value)
		{
			Write(value.Width);
			Write(value.Height);
		}

		/// <summary>
		/// Write the <see cref="System.Drawing.SizeF"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Drawing.SizeF"/> value to write.</param>
		public void Write(SizeF value)
		{
			Write(value.Width);
			Write(value.Height);
		}

		/// <summary>
		/// Write the <see cref="System.Drawing.RectangleF"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Drawing.RectangleF"/> value to write.</param>
		public void Write(RectangleF value)
		{
			Write(value.Location);
			Write(value.Size);
		}

		/// <summary>
		/// Write the <see cref="System.Drawing.Color"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Drawing.Color"/> value to write.</param>
		public void Write(Color value)
		{
			// The channels go out as Int16 in A, R, G, B order. The reader parses them as Int32,
			// which accepts the same decimal text.
			Write((short)value.A);
			Write((short)value.R);
			Write((short)value.G);
			Write((short)value.B);
		}

		/// <summary>
		/// Write the <see cref="System.Drawing.Font"/> value to the stream.
		/// </summary>
		/// <param name="value">The <see cref="System.Drawing.Font"/> value to write.</param>
		public void Write(Font value)
		{
			Write(value.Name);
			// Font.Size is a float, so this calls Write(float). The GraphicsUnit is not stored.
			Write(value.Size);
			Write((int)value.Style);
		}

		/// <summary>
		/// This method will save the string encoded using Base64; note that this is not encryption, hence there is no strict safety assurance of the password.
		/// </summary>
		/// <param name="value">The string to encode.</param>
		public void WriteBase64(string value)
		{
			Write(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
		}

		/// <summary>
		/// This method will save the password encoded using Base64, preceded by the format number 0; note that this is not encryption, hence there is no strict safety assurance of the password.
		/// </summary>
		/// <param name="value">The string to encode.</param>
		public void WritePassword(string value)
		{
			// This is format number 0, which ReadPassword checks before it reads the Base64
			// record.
			Write(0);
			WriteBase64(value);
		}

		/// <summary>
		/// This method will save the object of type NumberFormatInfo held by the culture whose format for displaying currency will be used.
		/// </summary>
		/// <param name="currencyFormat">The object of type NumberFormatInfo to store in the stream. For now, only structure 0 is supported.</param>
		public void Write(NumberFormatInfo currencyFormat)
		{
			// Structure number 0 is checked by ReadNumberFormat. The six fields follow in exactly
			// the order the reader assigns them.
			Write(0);
			Write(currencyFormat.CurrencySymbol);
			Write(currencyFormat.CurrencyDecimalSeparator);
			Write(currencyFormat.CurrencyDecimalDigits);
			Write(currencyFormat.CurrencyGroupSeparator);
			Write(currencyFormat.CurrencyPositivePattern);
			Write(currencyFormat.CurrencyNegativePattern);
		}

		/// <summary>
		/// Write the serilizable object to the stream.
		/// </summary>
		/// <param name="value">The ISerilizable value to write.</param>
		public void Write(ISerializable value)
		{
			value.Serialize(this);
		}

		/// <summary>
		/// Write the list of serilizable objects to the stream.
		/// </summary>
		/// <param name="values">The list of ISerilizable objects to write.</param>
		public void Write<T>(List<T> values)
		{
			// T has no constraint, so each element is cast at run time, and an element that does
			// not implement ISerializable throws InvalidCastException. Read the list back with
			// ReadList<T> or ReadArray<T>.
			Write(values.Count);
			foreach(var value in values)
				Write((ISerializable)value);
		}

		/// <summary>
		/// Write the array of serilizable objects to the stream.
		/// </summary>
		/// <param name="values">The array of ISerilizable objects to write.</param>
		public void Write(ISerializable[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of values of Boolean type.
		/// </summary>
		/// <param name="values">The array of Boolean values to write.</param>
		public void Write(bool[] values)
		{
			Write(values.Length);
			foreach (bool t in values)
				Write(t);
		}

		/// <summary>
		/// Write the array of arrays of values of Byte type.
		/// </summary>
		/// <param name="values">The array of array of Byte values to write.</param>
		public void Write(byte[][] values)
		{
			Write(values.Length);
			foreach (byte[] val in values)
				Write(val);
		}

		/// <summary>
		/// Write the array of values of Byte type.
		/// </summary>
		/// <param name="values">The array of Byte values to write.</param>
		public void Write(byte[] values)
		{
			// Each byte becomes its own Int16 record, so {7, 255} is written as
			// "1,2\r\n1,7\r\n3,255\r\n". Read it back with ReadArrayBytes, not ReadBytes.
			Write(values, values.Length);
		}

		/// <summary>
		/// Write the array of values of Byte type.
		/// </summary>
		/// <param name="values">The array of Byte values to write.</param>
		/// <param name="length"> The dimension of the array to write.</param>
		public void Write(byte[] values, int length)
		{
			// length must not exceed values.Length. Otherwise the loop throws
			// IndexOutOfRangeException after part of the data has been written. A smaller length
			// writes only the leading bytes.
			Write(length);
			for(int i = 0; i < length; ++i)
				Write((short) values[i]);
		}

		/// <summary>
		/// Write the array of values of Byte type.
		/// </summary>
		/// <param name="values">The array of Byte values to write.</param>
		/// <param name="length"> The dimension of the array to write.</param>
		public void Write(int length, byte[] values)
		{
			// This raw layout is the one TextDeserializer.ReadBytes reads: a length record, the
			// bytes unchanged, then CR LF. For length 3 the stream holds "1,3\r\n", three raw
			// bytes and "\r\n".
			Write(length);
			m_Writer.Write(values, 0, length);
			m_Writer.Write('\r');
			m_Writer.Write('\n');
		}

		/// <summary>
		/// Write the array of values of Int16 type.
		/// </summary>
		/// <param name="values">The array of Int16 values to write.</param>
		public void Write(short[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of values of Int32 type.
		/// </summary>
		/// <param name="values">The array of Int32 values to write.</param>
		public void Write(int[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of arrays of values of Int32 type.
		/// </summary>
		/// <param name="values">The array of array of Int32 values to write.</param>
		public void Write(int[][] values)
		{
			Write(values.Length);
			foreach (int[] val in values)
				Write(val);
		}

		/// <summary>
		/// Write the array of values of Decimal type.
		/// </summary>
		/// <param name="values">The array of Decimal values to write.</param>
		public void Write(decimal[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of values of Single type.
		/// </summary>
		/// <param name="values">The array of Single values to write.</param>
		public void Write(float[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of arrays of values of Single type.
		/// </summary>
		/// <param name="values">The array of array of Single values to write.</param>
		public void Write(float[][] values)
		{
			Write(values.Length);
			foreach (var val in values)
				Write(val);
		}

		/// <summary>
		/// Write the array of values of RectangleF type.
		/// </summary>
		/// <param name="values">The array of RectangleF values to write.</param>
		public void Write(RectangleF[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of values of Color type.
		/// </summary>
		/// <param name="values">The array of Color values to write.</param>
		public void Write(Color[] values)
		{
			Write(values.Length);
			foreach (Color value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of values of String type.
		/// </summary>
		/// <param name="values">The array of String values to write.</param>
		public void WritePasswords(string[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				WritePassword(value);
		}

		/// <summary>
		/// Write the array of values of String type.
		/// </summary>
		/// <param name="values">The array of String values to write.</param>
		public void Write(string[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of arrays of values of String type.
		/// </summary>
		/// <param name="values">The array of array of String values to write.</param>
		public void Write(string[][] values)
		{
			Write(values.Length);
			foreach (var val in values)
				Write(val);
		}

		/// <summary>
		/// Write the array of values of DateTime type.
		/// </summary>
		/// <param name="values">The array of DateTime values to write.</param>
		public void Write(DateTime[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of values of Point type.
		/// </summary>
		/// <param name="values">The array of Point values to write.</param>
		public void Write(Point[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the array of values of Guid type.
		/// </summary>
		/// <param name="values">The array of Guid values to write.</param>
		public void Write(Guid[] values)
		{
			Write(values.Length);
			foreach (var value in values)
				Write(value);
		}

		/// <summary>
		/// Write the collection of values that are mapping of Guid-String
		/// value-pairs.
		/// </summary>
		/// <param name="value">The collection of key-value pairs
		/// where the key is of type Guid, and the value is of type String.</param>
		public void Write(ICollection<KeyValuePair<Guid, string>> value)
		{
			Write(value.Count);
			foreach (var p in value)
			{
				// The key is written before the value, the order in which the dictionary readers
				// take them.
				Write(p.Key);
				Write(p.Value);
			}
		}

		/// <summary>
		/// Write the list of values of String-String pairs.
		/// </summary>
		/// <param name="value">The collection of key-value pairs
		/// where the key is of type String, and the value is of a type String.</param>
		public void Write(ICollection<KeyValuePair<string, string>> value)
		{
			Write(value.Count);
			foreach (var p in value)
			{
				Write(p.Key);
				Write(p.Value);
			}
		}

		/// <summary>
		/// Write the collection of values that are mapping of Guid-Array-Bytes
		/// value-pairs.
		/// </summary>
		/// <param name="value">The collection of key-value pairs
		/// where the key is of type Guid, and the value is of array type a Byte.</param>
		public void Write(ICollection<KeyValuePair<Guid, byte[]>> value)
		{
			Write(value.Count);
			foreach (var p in value)
			{
				Write(p.Key);
				// This is the same raw layout as Write(int, byte[]) and matches
				// ReadDictionaryGuidArrayBytes. The length is always the full array length.
				Write(p.Value.Length);
				m_Writer.Write(p.Value);
				m_Writer.Write('\r');
				m_Writer.Write('\n');
			}
		}

		/// <summary>
		/// Write the list of values of Guid-Array-String pairs.
		/// </summary>
		/// <param name="value">The collection of key-value pairs
		/// where the key is of type Guid, and the value is of array type a String.</param>
		public void Write(ICollection<KeyValuePair<Guid, string[]>> value)
		{
			Write(value.Count);
			foreach (var p in value)
			{
				Write(p.Key);
				Write(p.Value);
			}
		}

		/// <summary>
		/// Write the list of values of Int32-Array-String pairs.
		/// </summary>
		/// <param name="value">The collection of key-value pairs
		/// where the key is of type Int32, and the value is of array type a String.</param>
		public void Write(ICollection<KeyValuePair<int, string[]>> value)
		{
			Write(value.Count);
			foreach (var p in value)
			{
				Write(p.Key);
				Write(p.Value);
			}
		}

		/// <summary>
		/// Write the list of values of String-Array-String pairs.
		/// </summary>
		/// <param name="value">The collection of key-value pairs
		/// where the key is of type String, and the value is of array type a String.</param>
		public void Write(ICollection<KeyValuePair<string, string[]>> value)
		{
			Write(value.Count);
			foreach (var p in value)
			{
				Write(p.Key);
				Write(p.Value);
			}
		}

		/// <summary>
		/// Convert the bytes into a string where each non-zero byte is 1, and each zero byte is 0.
		/// </summary>
		/// <param name="value">The byte array where each element is treated as a Boolean value.</param>
		/// <returns>The string with sequence of 1s and 0s; thus numbers.</returns>
		public static string BooleanString(byte[] value)
		{
			// This is the same mapping as TextDeserializer.BooleanString.
			// TextDeserializer.ByteArray reverses it for strings of '0' and '1'.
			var buffer = new StringBuilder();
			foreach(byte v in value)
				buffer.Append(v != 0 ? '1' : '0');
			return buffer.ToString();
		}
        
		#endregion
	}
}
