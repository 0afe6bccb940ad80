using System.Linq;
using System.IO;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Threading;

namespace MiroNor
{
	/// <summary>
	/// This class contains a full-fledge Deserializer (through BinaryReader).
	/// </summary>
	public class TextDeserializer : IDisposable
	{
		#region Deserialization from a file or a stream.

		/// <summary>
		/// This static method will deserialize serializable object that belongs to the type provided.
		/// </summary>
		/// <typeparam name="T">The type of the object expected from the file.</typeparam>
		/// <param name="fileName">The name of the file from which the serialized object is loaded.</param>
		/// <returns>The serialized object is returned.</returns>
		public static T FromFile<T>(string fileName) where T : ISerializable, new()
		{
			T obj;
			using (var r = new TextDeserializer(fileName))
			{
				obj = new T();
				// Deserialize may return an instance other than the one created here, and the cast
				// throws InvalidCastException if it is not a T. The reader closes when the using
				// ends, so Deserialize must read everything it needs.
				obj = (T)obj.Deserialize(r);
			}
			return obj;
		}

		/// <summary>
		/// This static method will deserialize serializable object that belongs to the type provided.
		/// </summary>
		/// <typeparam name="T">The type of the object expected from the file.</typeparam>
		/// <param name="bytes">The bytes from which the serializable object may be instantiated.</param>
		/// <returns>The serialized object is returned.</returns>
		public static T FromBytes<T>(byte[] bytes) where T : ISerializable, new()
		{
			T obj;
			using (var r = new TextDeserializer(bytes))
			{
				obj = new T();
				// Same contract as FromFile, but reading from the given bytes.
				obj = (T)obj.Deserialize(r);
			}
			return obj;
		}

		/// <summary>
		/// Static method that will use the provided settings to initialize a serializable instance.
		/// </summary>
		/// <param name="settings">The settings that could to be used when instantiating the serializable instance.</param>
		/// <param name="serializable">The serializable instance to initialize.</param>
		/// <returns>The same serializable instance that was initialized.</returns>
		public static ISerializable Deserialize(IDictionary<Guid, byte[]> settings, ISerializable serializable)
		{
			// If no bytes are stored for this TypeId, a new default instance of the same runtime
			// type is returned instead of the passed one. That type needs a public parameterless
			// constructor, or Activator throws MissingMethodException.
			if (!settings.ContainsKey(serializable.TypeId))
				return (ISerializable)Activator.CreateInstance(serializable.GetType());

			using (var reader = new TextDeserializer(settings[serializable.TypeId]))
				return serializable.Deserialize(reader);
		}

		/// <summary>
		/// Static method that will search for the serializable instance with the given type id and use the settings to
		/// initialize the object.
		/// </summary>
		/// <param name="settings">The full dictionary of settings.</param>
		/// <param name="typeId">The identity of the serializable instance to initialize.</param>
		/// <param name="types">The list of serializable instances that could be used.</param>
		/// <returns>The serializable instance with type id if such object is found; otherwise, the null is returned.</returns>
		public static ISerializable Deserialize(IDictionary<Guid, byte[]> settings, Guid typeId, ISerializable[] types)
		{
			// FirstOrDefault stops the query at the first entry whose TypeId matches, so only that
			// entry is deserialized. With no match the result is null.
			return
				(from type in types where typeId.Equals(type.TypeId) select Deserialize(settings, type)).FirstOrDefault();
		}

		#endregion

		#region Constructors, destructors.

		private readonly Stream m_Stream;
		private BinaryReader m_Reader;
		private bool m_Disposed;

        /// <summary>
        /// Determines the position of the reader.
        /// </summary>
        public long Position
        {
            get
            {
                // After Close, m_Reader is null, so Position works only on an open instance.
                // Setting it needs a seekable stream, which a FileStream on a disk file or a
                // MemoryStream is.
                return m_Reader.BaseStream.Position;
            }
            set
            {
                m_Reader.BaseStream.Position = value;
            }
        }

		/// <summary>
		/// Construct the serializer instance for the file of given name.
		/// </summary>
		/// <param name="fileName">The path of the file the will be loaded or created for serialization.</param>
		public TextDeserializer(string fileName)
		{
			int secondsToWait = 1;

			Exception e = null;
			// The open is tried up to five times, one second apart, about four seconds in all.
			// This gives a file that another handle holds open for writing time to become
			// readable, since that handle conflicts with FileShare.Read. After the fifth failure
			// the exception from the first attempt is rethrown, not the latest one.
			for (int i = 0; true; ++i)
			{
				try
				{
					m_Stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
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

			m_Reader = new BinaryReader(m_Stream);
		}

		/// <summary>
		/// Construct the serializer instance for the bytes of content.
		/// </summary>
		/// <param name="bytes">The collection of bytes which will be used for deserialization.</param>
		public TextDeserializer(byte[] bytes)
		{
			m_Stream = new MemoryStream(bytes);
			m_Reader = new BinaryReader(m_Stream);
		}

		/// <summary>
		/// Destructor will ensure the resources are released properly.
		/// </summary>
		~TextDeserializer()
		{
			// From the finalizer, Dispose(false) only marks the instance disposed. The reader and
			// stream are left to their own finalization.
			Dispose(false);
		}

		#endregion

		#region Conversion between bytes and strings of 1s and 0s.

		/// <summary>
		/// Convert the bytes into a string of 1s and 0s; any non-zero byte is written as 1.
		/// </summary>
		/// <param name="value">The byte array where each element is treated as a Boolean value.</param>
		/// <returns>The string with sequence of 1s and 0s.</returns>
		public static string BooleanString(byte[] value)
		{
			var buffer = new StringBuilder();
			foreach (byte v in value)
				buffer.Append(v != 0 ? '1' : '0');
			return buffer.ToString();
		}

		/// <summary>
		/// Convert the string of 1s and 0s into bytes; any character other than 0 becomes 1.
		/// </summary>
		/// <param name="value">The string with sequence of 1s and 0s.</param>
		/// <returns>The byte array where each element is 1 or 0.</returns>
		public static byte[] ByteArray(string value)
		{
			// Any character other than '0', including whitespace, becomes 1. For example, "10x0"
			// gives {1, 0, 1, 0}.
			return value.Select(ch => (byte)('0' == ch ? 0 : 1)).ToArray();
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Dispose method that could be called explicitly to release resources in determinitstic way.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					if (m_Reader != null)
					{
						// Closing the BinaryReader also closes the stream it wraps, so the Close
						// on m_Stream finds it already closed.
						m_Reader.Close();
						m_Stream?.Close();
					}
					m_Reader = null;
				}
				m_Disposed = true;
			}
		}

		/// <summary>
		/// Close the instance of the deserializer.
		/// </summary>
		public void Close()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// This method will explicitly Close and release resources; as such it is the same as Close method.
		/// </summary>
		/// <remarks>This method actually comes from IDisposable interface; hence must be Public.</remarks>
		public void Dispose()
		{
			Close();
		}

		#endregion

		#region Data Deserialization

		/// <summary>
		/// Read the string of characters from the reader.
		/// </summary>
		/// <returns>The sequence of characters read from the file.</returns>
		/// <remarks>The returned string may be <b>EMPTY</b> or <b>NULL</b>.</remarks>
		public string ReadString()
		{
			// A record is the UTF-8 byte count in decimal, a comma, that many bytes, and then two
			// terminator bytes, which are skipped without being checked. For example, "héllo" is 6
			// bytes and is stored as "6,héllo\r\n". The 20-byte buffer allows at most 19 digits
			// before the comma. A longer prefix throws InvalidDataException. So does the end of
			// the stream, because Read then leaves the buffer bytes at zero.
			byte[] buffer = new byte[20];
			var index = 0;
			do
			{
				m_Reader.Read(buffer, index, 1);
				if (',' == buffer[index])
					break;

				else if (buffer.Length == ++index)
					throw new InvalidDataException("Deserialization failed.");
			} while (true);

			// A lone comma with no digits makes Convert.ToInt32 throw FormatException. An empty
			// string is stored as "0,\r\n" and read back as an empty string.
			var length = Convert.ToInt32(Encoding.UTF8.GetString(buffer, 0, index));
			// At the end of the stream ReadBytes returns fewer bytes than asked, without an error,
			// so a truncated record gives a shorter string.
			var bytes = m_Reader.ReadBytes(length);
			m_Reader.ReadBytes(2);
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Read the <see cref="System.Boolean"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Boolean"/> value read from the file.</returns>
		public bool ReadBoolean()
		{
			// Convert.ToBoolean accepts "True" and "False" in any letter case, which is the form
			// bool.ToString writes.
			return Convert.ToBoolean(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Byte"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Byte"/> value read from the file.</returns>
		public byte ReadByte()
		{
			return Convert.ToByte(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Int16"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Int16"/> value read from the file.</returns>
		public short ReadInt16()
		{
			return Convert.ToInt16(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Int32"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Int32"/> value read from the file.</returns>
		public int ReadInt32()
		{
			return Convert.ToInt32(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Int64"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Int64"/> value read from the file.</returns>
		public long ReadInt64()
		{
			return Convert.ToInt64(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Single"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Single"/> value read from the file.</returns>
		public float ReadSingle()
		{
			return Convert.ToSingle(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Double"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Double"/> value read from the file.</returns>
		public double ReadDouble()
		{
			return Convert.ToDouble(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Decimal"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Decimal"/> value read from the file.</returns>
		public decimal ReadDecimal()
		{
			return Convert.ToDecimal(ReadString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="DateTime"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="DateTime"/> value read from the file.</returns>
		public DateTime ReadDateTime()
		{
			// Hyphens take the place of colons. "fffff" keeps five fractional digits, i.e. steps
			// of 100 ticks, so finer ticks are lost in the round trip and Kind comes back as
			// Unspecified.
			string format = "yyyy-MM-dd HH-mm-ss-fffff";
			var arg = ReadString();
			return DateTime.ParseExact(arg, format, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="DateTimeOffset"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="DateTimeOffset"/> value read from the file.</returns>
		public DateTimeOffset ReadDateTimeOffset()
		{
			// The format has no offset, so none is written or read. ParseExact with no offset in
			// the text assigns the local offset.
			string format = "yyyy-MM-dd HH-mm-ss-fffff";
			var arg = ReadString();
			return DateTimeOffset.ParseExact(arg, format, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Read the <see cref="System.Guid"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Guid"/> value read from the file.</returns>
		public Guid ReadGuid()
		{
			// The writer uses Guid.ToString's default hyphenated form, which this constructor
			// parses.
			return new Guid(ReadString());
		}

		/// <summary>
		/// Read the <see cref="System.Drawing.Point"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Drawing.Point"/> value read from the file.</returns>
		public Point ReadPoint()
		{
			// C# evaluates arguments left to right, so X is read before Y, the order
			// TextSerializer writes them. Every multi-value read below relies on the same rule.
			return new Point(ReadInt32(), ReadInt32());
		}

		/// <summary>
		/// Read the <see cref="System.Drawing.PointF"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Drawing.PointF"/> value read from the file.</returns>
		public PointF ReadPointF()
		{
			return new PointF(ReadSingle(), ReadSingle());
		}

		/// <summary>
		/// Read the <see cref="System.Drawing.Size"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Drawing.Size"/> value read from the file.</returns>
		public Size ReadSize()
		{
			return new Size(ReadInt32(), ReadInt32());
		}

		/// <summary>
		/// Read the <see cref="System.Drawing.SizeF"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Drawing.SizeF"/> value read from the file.</returns>
		public SizeF ReadSizeF()
		{
			return new SizeF(ReadSingle(), ReadSingle());
		}

		/// <summary>
		/// Read the <see cref="System.Drawing.RectangleF"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Drawing.RectangleF"/> value read from the file.</returns>
		public RectangleF ReadRectangleF()
		{
			return new RectangleF(ReadPointF(), ReadSizeF());
		}

		/// <summary>
		/// Read the <see cref="System.Drawing.Color"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Drawing.Color"/> value read from the file.</returns>
		public Color ReadColor()
		{
			// Components are read in the writer's A, R, G, B order, which is also FromArgb's
			// parameter order. Each must be 0..255 or FromArgb throws ArgumentException. The
			// writer stores them as Int16, and that decimal text parses the same as Int32.
			return Color.FromArgb(ReadInt32(), ReadInt32(), ReadInt32(), ReadInt32());
		}

		/// <summary>
		/// Read the <see cref="System.Drawing.Font"/> value from the reader.
		/// </summary>
		/// <returns>The <see cref="System.Drawing.Font"/> value read from the file.</returns>
		public Font ReadFont()
		{
			// Only the name, size and style are stored, and the font is rebuilt in points. A font
			// created with another GraphicsUnit therefore comes back at a different size.
			return new Font(ReadString(), ReadSingle(), (FontStyle)ReadInt32());
		}

		/// <summary>
		/// This method will deserialize a string encoded as Base64.
		/// </summary>
		/// <returns>The string read from the stream.</returns>
		public string ReadBase64()
		{
			// The Base64 text is stored as an ordinary length-prefixed record and is decoded to
			// UTF-8 after it is read.
			return Encoding.UTF8.GetString(Convert.FromBase64String(this.ReadString()));
		}

		/// <summary>
		/// This method will read the password, with the basic encoding.
		/// </summary>
		/// <returns>The string value of the password read from the stream.</returns>
		public string ReadPassword()
		{
			// The leading 0 is the format number that WritePassword writes. Any other number
			// throws before the Base64 record is read.
			if (0 == ReadInt32())
				return ReadBase64();
			throw new Exception("Unexpected Password format.");
		}

		/// <summary>
		/// This method will read the serialized object of type NumberFormatInfo. Used for displaying currency values in format for the current culture.
		/// </summary>
		/// <returns>The object of type NumberFormatInfo read from the stream. For now, only structure 0 is supported.</returns>
		public NumberFormatInfo ReadNumberFormat()
		{
			if (0 == ReadInt32())
			{
				// A CultureInfo built from the name gives a writable NumberFormatInfo; the current
				// culture's own instance may be read-only.
				var nfi = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
				nfi.CurrencySymbol = ReadString();
				nfi.CurrencyDecimalSeparator = ReadString();
				nfi.CurrencyDecimalDigits = ReadInt32();
				nfi.CurrencyGroupSeparator = ReadString();
				nfi.CurrencyPositivePattern = ReadInt32();
				nfi.CurrencyNegativePattern = ReadInt32();
				// Only currency fields are stored. The number separators and digit count are
				// copied from them, and every other field comes from the culture current at read
				// time. Pattern values outside the range NumberFormatInfo accepts throw
				// ArgumentOutOfRangeException.
				nfi.NumberDecimalSeparator = nfi.CurrencyDecimalSeparator;
				nfi.NumberDecimalDigits = nfi.CurrencyDecimalDigits;
				nfi.NumberGroupSeparator = nfi.CurrencyGroupSeparator;
				return nfi;
			}
			throw new Exception("Unexpected NumberFormatInfo format.");
		}

		/// <summary>
		/// This method will read the object of the given ISerializable type, and return deserialized instance.
		/// </summary>
		/// <typeparam name="T">ISerializable object to read and create.</typeparam>
		/// <returns>The serialized instance of ISerializable type T.</returns>
		public T Read<T>() where T : ISerializable, new()
		{
			T value = new T();
			return (T)value.Deserialize(this);
		}

		/// <summary>
		/// Read the ISerializable list of items from the reader.
		/// </summary>
		/// <typeparam name="T">The type of ISerializable items to read from the reader and return as the list.</typeparam>
		/// <returns>The list of the serializable items.</returns>
		public List<T> ReadList<T>() where T : ISerializable, new()
		{
			var values = new List<T>();
			// Counting down from count - 1 means a count of zero or a negative count gives an
			// empty list. ReadArray below throws OverflowException on a negative count instead.
			for (int i = ReadInt32() - 1; 0 <= i; --i)
				values.Add(Read<T>());
			return values;
		}

		/// <summary>
		/// Read the ISerializable array of items from the reader.
		/// </summary>
		/// <typeparam name="T">The type of ISerializable items to read from the reader and return as the array.</typeparam>
		/// <returns>The list of the serializable items.</returns>
		public T[] ReadArray<T>() where T : ISerializable, new()
		{
			// A negative count makes this array allocation throw OverflowException.
			T[] values = new T[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = Read<T>();
			return values;
		}

		/// <summary>
		/// Read the array of values of Boolean type.
		/// </summary>
		/// <returns>The array of Boolean values that was read from the reader.</returns>
		public Boolean[] ReadArrayBooleans()
		{
			Boolean[] values = new Boolean[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadBoolean();
			return values;
		}

		/// <summary>
		/// Read the array of values of Byte type.
		/// </summary>
		/// <returns>The array of Byte values that was read from the reader.</returns>
		public byte[] ReadBytes()
		{
			// This pairs with TextSerializer.Write(int, byte[]): a length record, the raw bytes,
			// then two terminator bytes. It does not read the output of Write(byte[]), which
			// stores each byte as its own record; ReadArrayBytes reads that.
			var len = ReadInt32();
			var bytes = new byte[len];
			// At the end of the stream Read may return fewer than len bytes, and the rest of the
			// array stays zero.
			m_Reader.Read(bytes, 0, len);
			m_Reader.ReadBytes(2);

			return bytes;
		}
		
		/// <summary>
		/// Read the array of values of Byte type.
		/// </summary>
		/// <returns>The array of Byte values that was read from the reader.</returns>
		public byte[] ReadArrayBytes()
		{
			byte[] values = new byte[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadByte();
			return values;
		}

		/// <summary>
		/// Read the array of arrays of values of Byte type.
		/// </summary>
		/// <returns>The array of arrays of Byte values that was read from the reader.</returns>
		public byte[][] ReadArrayArrayBytes()
		{
			var values = new byte[ReadInt32()][];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadArrayBytes();
			return values;
		}

		/// <summary>
		/// Read the array of values of Int16 type.
		/// </summary>
		/// <returns>The array of Int16 values that was read from the reader.</returns>
		public Int16[] ReadArrayInt16s()
		{
			Int16[] values = new Int16[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadInt16();
			return values;
		}

		/// <summary>
		/// Read the array of values of Int32 type.
		/// </summary>
		/// <returns>The array of Int32 values that was read from the reader.</returns>
		public Int32[] ReadArrayInt32s()
		{
			Int32[] values = new Int32[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadInt32();
			return values;
		}

		/// <summary>
		/// Read the array of arrays of values of Int32 type.
		/// </summary>
		/// <returns>The array of Int32 values that was read from the reader.</returns>
		public int[][] ReadArrayArrayInt32s()
		{
			var values = new int[ReadInt32()][];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadArrayInt32s();
			return values;
		}

		/// <summary>
		/// Read the array of values of Decimal type.
		/// </summary>
		/// <returns>The array of Decimal values that was read from the reader.</returns>
		public decimal[] ReadArrayDecimals()
		{
			Decimal[] values = new Decimal[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadDecimal();
			return values;
		}

		/// <summary>
		/// Read the array of values of Single type.
		/// </summary>
		/// <returns>The array of Single values that was read from the reader.</returns>
		public Single[] ReadArraySingles()
		{
			Single[] values = new Single[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadSingle();
			return values;
		}

		/// <summary>
		/// Read the array of arrays of values of Single type.
		/// </summary>
		/// <returns>The array of Single values that was read from the reader.</returns>
		public float[][] ReadArrayArraySingles()
		{
			var values = new float[ReadInt32()][];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadArraySingles();
			return values;
		}

		/// <summary>
		/// Read the array of values of RectangleF type.
		/// </summary>
		/// <returns>The array of RectangleF values that was read from the reader.</returns>
		public RectangleF[] ReadArrayRectangleFs()
		{
			RectangleF[] values = new RectangleF[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadRectangleF();
			return values;
		}

		/// <summary>
		/// Read the array of values of Color type.
		/// </summary>
		/// <returns>The array of Color values that was read from the reader.</returns>
		public Color[] ReadArrayColors()
		{
			Color[] values = new Color[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadColor();
			return values;
		}

		/// <summary>
		/// Read the array of values of String type.
		/// </summary>
		/// <returns>The array of String values that was read from the reader.</returns>
		public string[] ReadArrayPasswords()
		{
			var values = new string[ReadInt32()];
			for (var i = 0; i < values.Length; ++i)
				values[i] = ReadPassword();
			return values;
		}

		/// <summary>
		/// Read the array of values of String type.
		/// </summary>
		/// <returns>The array of String values that was read from the reader.</returns>
		public string[] ReadArrayStrings()
		{
			var values = new string[ReadInt32()];
			for (var i = 0; i < values.Length; ++i)
				values[i] = ReadString();
			return values;
		}

		/// <summary>
		/// Read the array of array values of String type.
		/// </summary>
		/// <returns>The array of array of String values that was read from the reader.</returns>
		public string[][] ReadArrayArrayStrings()
		{
			var values = new string[ReadInt32()][];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadArrayStrings();
			return values;
		}

		/// <summary>
		/// Read the array of values of DateTime type.
		/// </summary>
		/// <returns>The array of DateTime values that was read from the reader.</returns>
		public DateTime[] ReadArrayDateTime()
		{
			DateTime[] values = new DateTime[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadDateTime();
			return values;
		}

		/// <summary>
		/// Read the array of values of Point type.
		/// </summary>
		/// <returns>The array of Point values that was read from the reader.</returns>
		public Point[] ReadArrayPoints()
		{
			Point[] values = new Point[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadPoint();
			return values;
		}

		/// <summary>
		/// Read the array of values of Guid type.
		/// </summary>
		/// <returns>The array of Guid values that was read from the reader.</returns>
		public Guid[] ReadArrayGuids()
		{
			Guid[] values = new Guid[ReadInt32()];
			for (int i = 0; i < values.Length; ++i)
				values[i] = ReadGuid();
			return values;
		}

		/// <summary>
		/// Read the list of values of Guid-String pairs into the dictionary.
		/// </summary>
		/// <returns>The array of mapping of Guid/Stirng value pairs that was read from the reader.</returns>
		public IDictionary<Guid, string> ReadDictionaryGuidString()
		{
			var values = new Dictionary<Guid, string>();
			for (int i = ReadInt32() - 1; 0 <= i; --i)
			{
				// The key is read into a local first so that it is taken from the stream before
				// the value, matching the writer's order.
				var key = ReadGuid();
				values.Add(key, ReadString());
			}
			return values;
		}

		/// <summary>
		/// Read the list of values of String-String pairs into the dictionary.
		/// </summary>
		/// <returns>The array of mapping of String/Stirng value pairs that was read from the reader.</returns>
		public IDictionary<string, string> ReadDictionaryStringString()
		{
			var values = new Dictionary<string, string>();
			for (int i = ReadInt32() - 1; 0 <= i; --i)
			{
				var key = ReadString();
				values.Add(key, ReadString());
			}
			return values;
		}

		/// <summary>
		/// Read the list of values of Guid-Array-Bytes pairs into the dictionary.
		/// </summary>
		/// <returns>The array of mapping of Guid/Array-Bytes value pairs that was read from the reader.</returns>
		public IDictionary<Guid, byte[]> ReadDictionaryGuidArrayBytes()
		{
			var values = new Dictionary<Guid, byte[]>();
			for (int i = ReadInt32() - 1; 0 <= i; --i)
			{
				var key = ReadGuid();
				// This pairs with TextSerializer.Write(ICollection<KeyValuePair<Guid, byte[]>>): a
				// length record, raw bytes, then two terminator bytes. A duplicate key makes Add
				// throw ArgumentException, here and in the other dictionary readers.
				values.Add(key, m_Reader.ReadBytes(ReadInt32()));
				m_Reader.ReadBytes(2);
			}
			return values;
		}

		/// <summary>
		/// Read the list of values of Guid-Array-String pairs into the dictionary.
		/// </summary>
		/// <returns>The array of mapping of Guid/Array-String value pairs that was read from the reader.</returns>
		public IDictionary<Guid, string[]> ReadDictionaryGuidArrayStrings()
		{
			var values = new Dictionary<Guid, string[]>();
			for (int i = ReadInt32() - 1; 0 <= i; --i)
			{
				var key = ReadGuid();
				values.Add(key, ReadArrayStrings());
			}
			return values;
		}

		/// <summary>
		/// Read the list of values of Int32-Array-String pairs into the dictionary.
		/// </summary>
		/// <returns>The array of mapping of Int32/Array-String value pairs that was read from the reader.</returns>
		public IDictionary<int, string[]> ReadDictionaryInt32ArrayStrings()
		{
			var values = new Dictionary<int, string[]>();
			for (int i = ReadInt32() - 1; 0 <= i; --i)
			{
				var key = ReadInt32();
				values.Add(key, ReadArrayStrings());
			}
			return values;
		}

		/// <summary>
		/// Read the list of values of String-Array-String pairs into the dictionary.
		/// </summary>
		/// <returns>The array of mapping of String/Array-String value pairs that was read from the reader.</returns>
		public IDictionary<string, string[]> ReadDictionaryStringArrayStrings()
		{
			var values = new Dictionary<string, string[]>();
			for (int i = ReadInt32() - 1; 0 <= i; --i)
			{
				var key = ReadString();
				values.Add(key, ReadArrayStrings());
			}
			return values;
		}

		#endregion
	}
}
