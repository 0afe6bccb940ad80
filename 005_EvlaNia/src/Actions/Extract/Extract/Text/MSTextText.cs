/*
 * Carries extracted text with its dominant language, the indexes of pages that had a text layer
 * and optional OCR details, and stores it through a versioned text serializer. Serialize picks the
 * version from what is present: 2 without OCR details, 5 with OCR details but no black-and-white
 * image, 4 with the image. Deserialize reads the version, follows the matching layout and returns
 * a new instance. DocumentActionTempDirectory is never written, so a read instance keeps its empty
 * default.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.OcrLib;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.Text
{
	public class MSTextText : ISerializable
	{
		public Block Text;

		public string DominantLanguage = string.Empty;

		public int[] TextLayerPageIndexes = new int[0];

		public OcrInformation OcrInformation;

		public string DocumentActionTempDirectory = string.Empty;

		public Guid TypeId
		{
			get
			{
				return new Guid("{829D977D-FAE6-4307-9E91-cf04abfa59bc}");
			}
		}

		public string Label
		{
			get
			{
				return "Extracted Text";
			}
		}

		public string Category
		{
			get
			{
				return "Value";
			}
		}

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 2:
					return new MSTextText
					{
						DominantLanguage = reader.ReadString(),
						TextLayerPageIndexes = reader.ReadArrayInt32s(),
						Text = reader.Read<Block>()
					};
				case 4:
				{
					// In version 4 the image bytes precede every other field, so they are read
					// first and decoded into a Bitmap.
					var items = reader.ReadArrayBytes();
					return new MSTextText
					{
						DominantLanguage = reader.ReadString(),
						TextLayerPageIndexes = reader.ReadArrayInt32s(),
						OcrInformation = new OcrInformation
						{
							BwImage = (Bitmap)new ImageConverter().ConvertFrom(items),
							Ocr = reader.ReadBoolean(),
							MinimumConfidence = reader.ReadInt32(),
							MinimumCharacterSize = reader.ReadInt32(),
							MaximumCharacterSize = reader.ReadInt32()
						},
						Text = reader.Read<Block>()
					};
				}
				case 5:
					return new MSTextText
					{
						DominantLanguage = reader.ReadString(),
						TextLayerPageIndexes = reader.ReadArrayInt32s(),
						OcrInformation = new OcrInformation
						{
							Ocr = reader.ReadBoolean(),
							MinimumConfidence = reader.ReadInt32(),
							MinimumCharacterSize = reader.ReadInt32(),
							MaximumCharacterSize = reader.ReadInt32()
						},
						Text = reader.Read<Block>()
					};
				// Versions other than 2, 4 and 5 throw.
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// Reading a version 2 record leaves OcrInformation null, so this round-trips.
			if (OcrInformation == null)
			{
				writer.Write(2);
				writer.Write(DominantLanguage);
				writer.Write(TextLayerPageIndexes);
				writer.Write(Text);
				return;
			}
			if (OcrInformation.BwImage == null)
			{
				writer.Write(5);
				writer.Write(DominantLanguage);
				writer.Write(TextLayerPageIndexes);
				writer.Write(OcrInformation.Ocr);
				writer.Write(OcrInformation.MinimumConfidence);
				writer.Write(OcrInformation.MinimumCharacterSize);
				writer.Write(OcrInformation.MaximumCharacterSize);
				writer.Write(Text);
				return;
			}
			// The image bytes go first, matching the order Deserialize reads for version 4.
			writer.Write(4);
			using (var s = new MemoryStream())
			{
				// A new EncoderParameters holds one slot, filled here to ask the TIFF encoder for
				// CCITT Group 4 compression, which suits black-and-white images.
				var parameters = new System.Drawing.Imaging.EncoderParameters();
				parameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)System.Drawing.Imaging.EncoderValue.CompressionCCITT4);
				OcrInformation.BwImage.Save(s, BitmapExt.GetImageCodecInfo("image/tiff"), parameters);
				// GetBuffer can return an array longer than the data written, so only the first
				// Length bytes are stored.
				writer.Write(s.GetBuffer(), (int)s.Length);
			}
			writer.Write(DominantLanguage);
			writer.Write(TextLayerPageIndexes);
			writer.Write(OcrInformation.Ocr);
			writer.Write(OcrInformation.MinimumConfidence);
			writer.Write(OcrInformation.MinimumCharacterSize);
			writer.Write(OcrInformation.MaximumCharacterSize);
			writer.Write(Text);
		}
	}
}
