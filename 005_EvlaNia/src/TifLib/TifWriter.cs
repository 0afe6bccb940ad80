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
	/// A class for creating single and multi-page TIFF files.
	/// JPEG and ITU G4 compression are supported.
	/// </summary>
	public class TifWriter: IDisposable
	{
		/// <summary>
		/// Creates an open TIFF file that can accept one or more images.
		/// </summary>
		/// <param name="output"></param>
		/// <param name="jpegQuality"></param>
		public TifWriter(Stream output, int jpegQuality)
		{
			m_Output = output;
			m_JpegQuality = jpegQuality;
			// Only the byte order and version are written here. The first page supplies the 4-byte
			// first-IFD offset that completes the 8-byte header.
			WriteFileHeader(m_Output);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					CloseTif();
				}
			}
			m_Disposed = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Finalizes the TIFF file with footer information corresponding to its size.
		/// </summary>
		void CloseTif()
		{
			// Write the last fields
			WriteFileFooter(m_Output);
			// Close the output
			m_Output.Close();
		}

		/// <summary>
		/// Adds an image to the TIFF file using header tag values based on the image.
		/// </summary>
		/// <param name="bitmap"></param>
		public void WritePage(Bitmap bitmap)
		{
			switch (bitmap.PixelFormat)
			{
				case PixelFormat.Format1bppIndexed:  // Black & White Fax
					using (var bitBuffer = new MemoryStream())
					{
						// Compress to ITU G4 Fax format (compression type 4 -- the only supported format), since CaptureBite SDK only supports 1 bit per pixel
						// images saved as ITU CCITT compression.
						var imageCodecInfo = RaltaVik.BitmapExt.GetImageCodecInfo("image/tiff");
						var parameters = new EncoderParameters();
						// Compression value 4 selects CCITT Group 4 in the GDI+ TIFF encoder.
						parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, 4L);
						bitmap.Save(bitBuffer, imageCodecInfo, parameters);

						Tiff tif = new Tiff();

						// Get the strip data from the bitBuffer (the tif header will be thrown away in WritePage())
						tif.LoadHeader(bitBuffer);

						// Only the strip data of the encoder's output is copied. Its header and
						// IFD are discarded, and its fields are reused as defaults. This reads a
						// single strip offset and count, so the encoder output must hold one
						// strip.
						WritePage(m_Output, bitmap, bitBuffer.GetBuffer(),
							Convert.ToInt32(Convert.ToDouble(tif.FieldValue(Tiff.Tag.StripOffsets))),
							Convert.ToInt32(Convert.ToDouble(tif.FieldValue(Tiff.Tag.StripByteCounts))),
							ConvertFields(tif.Fields));
						tif.DisposeBitmap();
					}
					break;
				case PixelFormat.Format32bppArgb:  // 32bpp = 8bpp * 3 colors + 8bpp alpha, 4 bytes/pixel
					using (var bitBuffer = new MemoryStream())
					{
						// Compress to JPEG with the configured quality.
						var imageCodecInfo = RaltaVik.BitmapExt.GetImageCodecInfo("image/jpeg");
						var parameters = new EncoderParameters();
						parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, m_JpegQuality);
						bitmap.Save(bitBuffer, imageCodecInfo, parameters);

						WritePage(m_Output, bitmap, bitBuffer.GetBuffer(), 0, (int) bitBuffer.Length, new TiffField[] {
							new TiffField(Tag.BitsPerSample, FieldType.Short, new byte[] { 8,0, 8,0, 8,0 }),  // 8 bits per sample definition
							new TiffField(Tag.PhotometricInterpretation, FieldType.Short, new byte[] { 6,0 }),
							new TiffField(Tag.SamplesPerPixel, FieldType.Short, new byte[] { 3,0 }),
							new TiffField(Tag.NewSubfileType, FieldType.Long, BitConverter.GetBytes((UInt32) 0)),
							new TiffField(Tag.Compression, FieldType.Short, new byte[] { 7,0 }),
							new TiffField(Tag.PlanarConfiguration, FieldType.Short, new byte[] { 1,0 }),
							new TiffField(Tag.JpegInterchangeFormat, FieldType.Long, BitConverter.GetBytes((UInt32) bitBuffer.Length)),
						});
					}
					break;
				default:
					// Only 1-bit indexed and 32-bit ARGB bitmaps are supported. Convert other
					// formats before calling.
					throw new Exception("Unhandled pixel format: " + bitmap.PixelFormat.ToString());
			}
		}

		TiffField[] ConvertFields(Tiff.TiffField[] fields)
		{
			return fields.Select(field => new TiffField((Tag) field.Tag, (FieldType) field.Type, field.Value)).ToArray();
		}


		/// <summary>
		/// Converts the given string to a little endian 0 terminated Ascii encoded byte array.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		static byte[] AsciiBytes(string value)
		{
			// The ASCII value count includes this NUL.
			return Encoding.ASCII.GetBytes(value + '\0');
		}

		/// <summary>
		/// Creates default tiff header fields for the given image.
		/// </summary>
		/// <param name="image"></param>
		/// <param name="stripOffset"></param>
		/// <param name="stripLength"></param>
		/// <param name="defaultFields"></param>
		/// <returns></returns>
		List<TiffField> HeaderFields(Image image, UInt32 stripOffset, Int32 stripLength, TiffField[] defaultFields)
		{
			var fields = new List<TiffField>(defaultFields);
			var newFields = new List<TiffField>(new TiffField[] {
				new TiffField(Tag.DateTime, FieldType.Ascii, AsciiBytes(DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss"))),
				new TiffField(Tag.Software, FieldType.Ascii, AsciiBytes(StrId)),
				new TiffField(Tag.StripOffsets, FieldType.Long, BitConverter.GetBytes(stripOffset)),
				new TiffField(Tag.StripByteCounts, FieldType.Long, BitConverter.GetBytes(stripLength)),
				new TiffField(Tag.ImageWidth, FieldType.Long, BitConverter.GetBytes((UInt32) image.Width)),
				new TiffField(Tag.ImageLength, FieldType.Long, BitConverter.GetBytes((UInt32) image.Height)),
				new TiffField(Tag.RowsPerStrip, FieldType.Long, BitConverter.GetBytes((UInt32) image.Height)),
				new TiffField(Tag.XResolution, FieldType.Rational, BitConverter.GetBytes((UInt64) 0x100000000 + (UInt32) (image.HorizontalResolution + 0.5))),
				new TiffField(Tag.YResolution, FieldType.Rational, BitConverter.GetBytes((UInt64) 0x100000000 + (UInt32) (image.VerticalResolution + 0.5))),
				new TiffField(Tag.ResolutionUnit, FieldType.Short, new Byte[] { 2, 0 })
			});
			
			// Add the required JpegInterchangeFormat tag (that points directly to the start of the Jpeg image)
			if (fields.Any(field => field.Tag == Tag.JpegInterchangeFormat))
			{
				// Only added when the defaults carry this tag. It replaces their value with the
				// strip offset, where the JPEG stream starts.
				newFields.Add(new TiffField(Tag.JpegInterchangeFormat, FieldType.Long, BitConverter.GetBytes(stripOffset)));
			}

			// Overlay the new fields
			foreach (var newField in newFields)
			{
				// Scans from the end for the insertion point, so a tag that is already present is
				// replaced rather than duplicated.
				var idx = fields.Count - 1;
				// Find the last field whose tag does not exceed the new tag
				for (; 0 <= idx; --idx)
				{
					if (fields[idx].Tag <= newField.Tag) break;
				}
				// Replace the field if the tag is already present
				if (0 <= idx && fields[idx].Tag == newField.Tag)
				{
					fields.RemoveAt(idx);
					idx--;
				}
				fields.Insert(idx+1, newField);
			}

			// TIFF requires IFD entries in ascending tag order. The final sort also covers default
			// fields that arrived unsorted, since the insertion loop assumes a sorted list.
			return fields.OrderBy(field => field.Tag).ToList();
		}

		/// <summary>
		/// Creates a TIFF file header.
		/// </summary>
		void WriteFileHeader(Stream fileStream)
		{
			// Write the tiff magic number and version
			WriteData(fileStream, new Byte[] { (Byte) 'I', (Byte) 'I', 42, 0 }); // 'II', 42
		}

		/// <summary>
		/// Add a TIFF file footer to zero terminate the FileDirectory
		/// </summary>
		void WriteFileFooter(Stream fileStream)
		{
			// Punch the footer (the last IFD must have 0 in its pointer field)
			WriteData(fileStream, (UInt32) 0);
		}
		
		/// <summary>
		/// Add an image to the TIFF file.
		/// </summary>
		/// <param name="image"></param>
		void WritePage(Stream fileStream, Image image, Byte[] stripDataBuffer, int stripDataOffset, int stripDataLength, TiffField[] fields)
		{
			// Remember where the page starts in case it has to be rewritten.
			var savedStart = fileStream.Position;
			int missingLength = WritePage(fileStream, image, stripDataBuffer, stripDataOffset, stripDataLength, fields, m_DataByteCount);

			// Read the actual total file length from the end of the write
			if (4294967295L < fileStream.Position) throw new Exception("TIF file size exceeds 4 GB.");

			// If the offset was larger, then we have some other non-fixed length fields with a longer value than predicted.						
			if (0 < missingLength)
			{
				// Recalculate the page with updated offsets
				fileStream.Position = savedStart;
				// Grows the reserved area to a multiple of 80 that is strictly larger than the
				// shortfall. A shortfall of 5 adds 80 and a shortfall of 80 adds 160, so the retry
				// always fits. The value is static, so later pages and later writers start from
				// the enlarged size.
				m_DataByteCount += (missingLength + 80) / 80 * 80;

				WritePage(fileStream, image, stripDataBuffer, stripDataOffset, stripDataLength, fields, m_DataByteCount);
			}
		}

		/// <summary>
		/// Writes the TIFF file page header.
		/// </summary>
		/// <param name="fileStream"></param>
		/// <param name="image"></param>
		/// <param name="stripDataBuffer"></param>
		/// <param name="defaultFields"></param>
		/// <returns>The missing length (if any).</returns>
		int WritePage(Stream fileStream, Image image, Byte[] stripDataBuffer, int stripDataOffset, int stripDataLength, TiffField[] defaultFields, int dataByteCount)
		{
			// Determine the strip data length and padding
			var pageDataLength = stripDataLength;
			// A strip of odd length gets one pad byte so the data area and the IFD that follow
			// start on even offsets.
			var pageDataPad = new Byte[pageDataLength % 2]; // Is the total length odd?
			var offsetIfdOffset = (UInt32) fileStream.Position;

			// Each page begins with the 4-byte pointer to its IFD. For the first page it fills the
			// header's first-IFD offset at byte 4. For later pages it is the previous IFD's
			// next-IFD link. The IFD sits after the strip, the pad and the reserved data area.
			// Example: position 4, a 1001-byte strip, 1 pad byte and 80 reserved bytes give
			// 4+4+1001+1+80 = 1090.
			WriteData(fileStream, (UInt32) (offsetIfdOffset + 4 + pageDataLength + pageDataPad.Length + dataByteCount));  // pointer to this page's IFD
			var offsetStripData = (UInt32) fileStream.Position;

			// Write the strip data.
			WriteData(fileStream, stripDataBuffer, stripDataLength, stripDataOffset);

			// Write the zero-padding (if needed)
			WriteData(fileStream, pageDataPad);
			var offsetDataOffset = (UInt32) fileStream.Position;
			
			// Write placeholder zeros so the header shifts past where the extended fields will be placed
			WriteData(fileStream, new Byte[dataByteCount]);

			// Write the TIFF header and fields at the current write position
			using (var buffer = new MemoryStream())
			{
				// Generate the default tiff fields
				var pageFields = HeaderFields(image, offsetStripData, stripDataLength, defaultFields);

				// Write the number of fields
				WriteData(fileStream, (UInt16) pageFields.Count);

				// Write the fields
				foreach (var field in pageFields)
				{
					WriteData(fileStream, (UInt16) field.Tag);
					WriteData(fileStream, (UInt16) field.Type);
					WriteData(fileStream, (UInt32) field.ValueCount);

					// A single Short or Long fits in the 4-byte value slot of the entry. It is
					// left-justified and zero-filled to 4 bytes. Every other value is stored in
					// the data area, and the slot holds its file offset.
					if (field.ValueCount == 1 && (field.Type == FieldType.Long || field.Type == FieldType.Short))
					{
						WriteData(fileStream, field.Value);
						WriteData(fileStream, new byte[4 - field.Value.Length]);
					}
					else
					{
						// The offset points into the reserved area at offsetDataOffset. The bytes
						// are copied there only after every entry is written.
						WriteData(fileStream, (UInt32) (offsetDataOffset + buffer.Length));
						WriteData(buffer, field.Value);
						
						// Pad the field value length to a 2 byte boundary
						if (1 == field.Value.Length % 2)
						{
							WriteData(buffer, new byte[1]);
						}
					}
				}

				// The out-of-line values did not fit the reserved area. Return the shortfall
				// before anything is copied back, so the caller can rewrite the page with a larger
				// area.
				if (dataByteCount < buffer.Length) return (int) buffer.Length - dataByteCount;// recalculate the buffer

				// Write the tiff field data at the reserved position
				fileStream.Seek(offsetDataOffset, SeekOrigin.Begin);
				fileStream.Write(buffer.GetBuffer(), 0, (int) buffer.Length);

				// Restore the write position to the end of the file
				fileStream.Seek(0, SeekOrigin.End);
			}

			return 0; // no missing length
		}
		static int m_DataByteCount = 80;

		/// <summary>
		/// Writes the given number of bytes from the given array to the given stream.
		/// </summary>
		/// <param name="fileStream"></param>
		/// <param name="bytes"></param>
		/// <param name="byteCount"></param>
		static void WriteData(Stream fileStream, Byte[] bytes, int byteCount, int offset = 0)
		{
			fileStream.Write(bytes, offset, byteCount);
		}

		/// <summary>
		/// Writes the given array of bytes to the given stream.
		/// </summary>
		static void WriteData(Stream fileStream, Byte[] bytes)
		{
			WriteData(fileStream, bytes, bytes.Length);
		}

		static void WriteData(Stream fileStream, UInt16 value)
		{
			WriteData(fileStream, BitConverter.GetBytes(value));
		}

		static void WriteData(Stream fileStream, UInt32 value)
		{
			WriteData(fileStream, BitConverter.GetBytes(value));
		}

		#region Private fields and types

		/// <summary>
		/// Types of image data supported by TIFF.
		/// </summary>
		enum FieldType
		{
			Ascii = 2,
			Short = 3,
			Long = 4,
			Rational = 5
		}

		/// <summary>
		/// Types of image tags supported by TIFF.
		/// </summary>
		enum Tag
		{
			PhotometricInterpretation = 262,// 0x106,
			Compression = 259,              // 0x103,
			ImageLength = 257,              // 0x101
			ImageWidth = 256,               // 0x100
			ResolutionUnit = 296,           // 0x128
			XResolution = 282,              // 0x11A
			YResolution = 283,              // 0x11B
			RowsPerStrip = 278,             // 0x116
			StripOffsets = 273,             // 0x111
			StripByteCounts = 279,          // 0x117
			BitsPerSample = 258,            // 0x102
			SamplesPerPixel = 277,          // 0x115
			NewSubfileType = 254,           // 0x0fe
			FillOrder = 266,                // 0x010a
			ImageDescription = 270,         // 0x010e
			Orientation = 274,              // 0x0112 
			PlanarConfiguration = 284,      // 0x011c
			Software = 305,                 // 0x0131 
			Thresholding = 263,             // 0x0107 
			DateTime = 306,    			    // 0x0132
			JpegProc = 512,				    // 0x0200
			JpegInterchangeFormat = 513,	// 0x0201
		}

		class TiffField
		{
			public readonly Tag Tag;
			public readonly FieldType Type;
			public readonly Byte[] Value;

			public Int32 ValueCount
			{
				get
				{
					switch (Type)
					{
						case FieldType.Ascii:
							// For ASCII the count is bytes, including the terminating NUL.
							return Value.Length;
						case FieldType.Long:
							return Value.Length / 4;
						case FieldType.Rational:
							return Value.Length / 8;
						case FieldType.Short:
							return Value.Length / 2;
						default:
							throw new Exception("Unexpected file format.");
					}
				}
			}

			public TiffField(Tag tag, FieldType type, Byte[] value)
			{
				this.Tag = tag;
				this.Type = type;
				this.Value = value;
			}
		}

		Stream m_Output;
		int m_JpegQuality;
		bool m_Disposed = false;
		const String StrId = "CaptureBites Tiff Writer 1.0";

		#endregion
	}

	/// <summary>
	/// Occurs when an unexpected condition appears while processing a tiff file.
	/// </summary>
	[global::System.Serializable]
	public class InvalidFormatException: Exception
	{
		public InvalidFormatException(String message) : base(message) { }
		protected InvalidFormatException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
	}
}
