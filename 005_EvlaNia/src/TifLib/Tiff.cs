using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace EvlaNia.TifLib
{
	/// <summary>
	/// A TIFF image: the fields of its first image file directory (read by LoadHeader), its
	/// bitmap and resolution. FromImage wraps a bitmap that Save writes as a TIFF file.
	/// </summary>
	public class Tiff
	{
		public enum FieldType
		{
			Byte = 1,
			Ascii = 2,
			Short = 3,
			Long = 4,
			Rational = 5
		}

		public enum Tag
		{
			NewSubfileType = 254,
			ImageWidth = 256,
			ImageLength = 257,
			BitsPerSample = 258,
			Compression = 259,
			PhotometricInterpretation = 262,
			Thresholding = 263,
			FillOrder = 266,
			ImageDescription = 270,
			StripOffsets = 273,
			Orientation = 274,
			SamplesPerPixel = 277,
			RowsPerStrip = 278,
			StripByteCounts = 279,
			XResolution = 282,
			YResolution = 283,
			PlanarConfiguration = 284,
			ResolutionUnit = 296,
			Software = 305,
			DateTime = 306,
			JpegProc = 512,
			JpegInterchangeFormat = 513
		}

		/// <summary>
		/// One directory entry. Value holds the values little-endian, as TifWriter writes them.
		/// </summary>
		public class TiffField
		{
			public readonly Tag Tag;
			public readonly FieldType Type;
			public readonly byte[] Value;

			public TiffField(Tag tag, FieldType type, byte[] value)
			{
				Tag = tag;
				Type = type;
				Value = value;
			}
		}

		public TiffField[] Fields { get; private set; } = new TiffField[0];
		public Bitmap Bitmap { get; set; }
		public int Dpi { get; private set; } = 96;

		private byte[] m_Data;

		public Tiff()
		{
		}

		/// <summary>
		/// Loads a TIFF file: its first directory's fields and its first page as bitmap.
		/// </summary>
		public Tiff(string fileName)
		{
			m_Data = File.ReadAllBytes(fileName);
			using (var stream = new MemoryStream(m_Data))
			{
				LoadHeader(stream);
			}
			using (var stream = new MemoryStream(m_Data))
			using (var image = Image.FromStream(stream))
			{
				Bitmap = new Bitmap(image);
				Bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			}
			var resolution = Resolution(Tag.XResolution);
			Dpi = (int)((0 < resolution ? resolution : Bitmap.HorizontalResolution) + 0.5);
		}

		public static Tiff FromImage(Image image)
		{
			return new Tiff
			{
				Bitmap = image as Bitmap ?? new Bitmap(image),
				Dpi = (int)(image.HorizontalResolution + 0.5)
			};
		}

		public void DisposeBitmap()
		{
			Bitmap?.Dispose();
			Bitmap = null;
		}

		/// <summary>
		/// Reads the header and the first image file directory of a TIFF held in the stream
		/// (from its start, either byte order).
		/// </summary>
		public void LoadHeader(Stream stream)
		{
			stream.Position = 0;
			var reader = new BinaryReader(stream);
			var order = reader.ReadBytes(2);
			bool bigEndian;
			if (order[0] == 'I' && order[1] == 'I')
				bigEndian = false;
			else if (order[0] == 'M' && order[1] == 'M')
				bigEndian = true;
			else
				throw new InvalidFormatException("Not a TIFF file.");

			Func<int, byte[]> read = count =>
			{
				var bytes = reader.ReadBytes(count);
				if (bytes.Length != count)
					throw new InvalidFormatException("Unexpected end of the TIFF file.");
				if (bigEndian)
					Array.Reverse(bytes);
				return bytes;
			};

			if (42 != BitConverter.ToUInt16(read(2), 0))
				throw new InvalidFormatException("Not a TIFF file.");
			stream.Position = BitConverter.ToUInt32(read(4), 0);

			var count = BitConverter.ToUInt16(read(2), 0);
			var fields = new List<TiffField>();
			for (var i = 0; i < count; i++)
			{
				var tag = BitConverter.ToUInt16(read(2), 0);
				var type = BitConverter.ToUInt16(read(2), 0);
				var valueCount = (int)BitConverter.ToUInt32(read(4), 0);
				var size = TypeSize((FieldType)type);
				var entryEnd = stream.Position + 4;
				if (0 == size)
				{
					// A type this class does not read is skipped.
					stream.Position = entryEnd;
					continue;
				}

				if (4 < size * valueCount)
					stream.Position = BitConverter.ToUInt32(read(4), 0);

				var value = new List<byte>();
				for (var v = 0; v < valueCount; v++)
				{
					if (FieldType.Rational == (FieldType)type)
					{
						value.AddRange(read(4));
						value.AddRange(read(4));
					}
					else
					{
						value.AddRange(read(size));
					}
				}
				fields.Add(new TiffField((Tag)tag, (FieldType)type, value.ToArray()));
				stream.Position = entryEnd;
			}
			Fields = fields.ToArray();
		}

		/// <summary>
		/// The field's value as text (several values separated by commas), or defaultValue when
		/// the directory lacks the field.
		/// </summary>
		public string FieldValue(Tag tag, string defaultValue = null)
		{
			var field = Fields.FirstOrDefault(f => f.Tag == tag);
			if (null == field)
				return defaultValue;
			if (FieldType.Ascii == field.Type)
				return Encoding.ASCII.GetString(field.Value).TrimEnd('\0');
			return string.Join(",", Values(field));
		}

		private static IEnumerable<double> Values(TiffField field)
		{
			var size = TypeSize(field.Type);
			for (var i = 0; i + size <= field.Value.Length; i += size)
			{
				switch (field.Type)
				{
					case FieldType.Byte:
						yield return field.Value[i];
						break;
					case FieldType.Short:
						yield return BitConverter.ToUInt16(field.Value, i);
						break;
					case FieldType.Long:
						yield return BitConverter.ToUInt32(field.Value, i);
						break;
					case FieldType.Rational:
						var denominator = BitConverter.ToUInt32(field.Value, i + 4);
						yield return 0 == denominator ? 0 : (double)BitConverter.ToUInt32(field.Value, i) / denominator;
						break;
				}
			}
		}

		private static int TypeSize(FieldType type)
		{
			switch (type)
			{
				case FieldType.Byte:
				case FieldType.Ascii:
					return 1;
				case FieldType.Short:
					return 2;
				case FieldType.Long:
					return 4;
				case FieldType.Rational:
					return 8;
				default:
					return 0;
			}
		}

		private double Resolution(Tag tag)
		{
			var field = Fields.FirstOrDefault(f => f.Tag == tag);
			return null == field ? 0 : Values(field).FirstOrDefault();
		}

		private int Number(Tag tag, int defaultValue)
		{
			var field = Fields.FirstOrDefault(f => f.Tag == tag);
			return null == field ? defaultValue : (int)Values(field).First();
		}

		/// <summary>
		/// Reverses the bit order of every byte (for FillOrder 2 data).
		/// </summary>
		public static void ReverseBits(ref byte[] buffer)
		{
			for (var i = 0; i < buffer.Length; i++)
			{
				var b = buffer[i];
				var r = 0;
				for (var bit = 0; bit < 8; bit++)
				{
					r = (r << 1) | (b & 1);
					b >>= 1;
				}
				buffer[i] = (byte)r;
			}
		}

		/// <summary>
		/// Writes the bitmap as a single page TIFF at Dpi: black and white as CCITT G4, anything
		/// else as JPEG of the given quality.
		/// </summary>
		public void Save(string fileName, int jpegQuality)
		{
			var bitmap = Bitmap;
			if (PixelFormat.Format1bppIndexed != Bitmap.PixelFormat && PixelFormat.Format32bppArgb != Bitmap.PixelFormat)
			{
				bitmap = new Bitmap(Bitmap.Width, Bitmap.Height, PixelFormat.Format32bppArgb);
				using (var graphics = Graphics.FromImage(bitmap))
				{
					graphics.DrawImage(Bitmap, 0, 0, Bitmap.Width, Bitmap.Height);
				}
			}
			try
			{
				bitmap.SetResolution(Dpi, Dpi);
				using (var writer = new TifWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write), jpegQuality))
				{
					writer.WritePage(bitmap);
				}
			}
			finally
			{
				if (bitmap != Bitmap)
					bitmap.Dispose();
			}
		}

		#region Image data for a PDF

		public Size SizePx => new Size(Number(Tag.ImageWidth, Bitmap.Width), Number(Tag.ImageLength, Bitmap.Height));

		public SizeF SizeIn => new SizeF(SizePx.Width / (float)Dpi, SizePx.Height / (float)Dpi);

		public RaltaVik.BitmapExt.ColorMode ColorMode =>
			1 == Number(Tag.BitsPerSample, 8) ? RaltaVik.BitmapExt.ColorMode.Bw
			: 1 == Number(Tag.SamplesPerPixel, 1) ? RaltaVik.BitmapExt.ColorMode.Grayscale
			: RaltaVik.BitmapExt.ColorMode.Color;

		/// <summary>
		/// The image data as a PDF image stream holds it: the strips as they stand when they are
		/// CCITT G4 (bits in PDF order) or JPEG, else the bitmap encoded anew in the form
		/// ColorMode names.
		/// </summary>
		public byte[] StripDataForPdf
		{
			get
			{
				var compression = Number(Tag.Compression, 1);
				var bw = RaltaVik.BitmapExt.ColorMode.Bw == ColorMode;
				if (null != m_Data && ((bw && 4 == compression) || (!bw && 7 == compression)))
				{
					var offsets = Values(Fields.First(f => f.Tag == Tag.StripOffsets)).ToArray();
					var counts = Values(Fields.First(f => f.Tag == Tag.StripByteCounts)).ToArray();
					var data = new List<byte>();
					for (var i = 0; i < offsets.Length; i++)
						data.AddRange(m_Data.Skip((int)offsets[i]).Take((int)counts[i]));
					var strips = data.ToArray();
					if (bw && "2" == FieldValue(Tag.FillOrder, "1"))
						ReverseBits(ref strips);
					return strips;
				}

				using (var stream = new MemoryStream())
				{
					if (bw)
					{
						var parameters = new EncoderParameters(1);
						parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
						Bitmap.Save(stream, RaltaVik.BitmapExt.GetImageCodecInfo("image/tiff"), parameters);
						var g4 = new Tiff { m_Data = stream.ToArray(), Bitmap = Bitmap };
						g4.LoadHeader(stream);
						return g4.StripDataForPdf;
					}
					Bitmap.Save(stream, ImageFormat.Jpeg);
					return stream.ToArray();
				}
			}
		}

		#endregion
	}
}
