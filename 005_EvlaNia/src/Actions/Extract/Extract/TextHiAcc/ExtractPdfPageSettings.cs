/*
 * Holds the per-page part of a text-extraction request: render resolution, image selection, JPEG
 * quality and the text-extraction settings. It is stored as ExtractPdfFileSettings.PageSettings
 * and serialized as version 0 in a fixed field order. JpegQuality defaults to 100 and
 * TextToImageDpi to 0 until it is set.
 */
using System;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.PaddleOcr;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
	public class ExtractPdfPageSettings : ISerializable
	{
		public int TextToImageDpi;
		public ImageSelection ImageSelection = new ImageSelection();
		public int JpegQuality = 100;
		public ExtractPaddleTextSettings ExtractTextSettings = new ExtractPaddleTextSettings();

		public Guid TypeId
		{
			get
			{
				return new Guid("{E92D7CCE-F49F-4A07-9210-729012F43D35}");
			}
		}

		public string Label
		{
			get
			{
				return "Page Paddle Text Extraction";
			}
		}

		public string Category
		{
			get
			{
				return "Settings";
			}
		}

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			if (version == 0)
			{
				return new ExtractPdfPageSettings()
				{
					TextToImageDpi = reader.ReadInt32(),
					ImageSelection = reader.Read<ImageSelection>(),
					JpegQuality = reader.ReadInt32(),
					ExtractTextSettings = reader.Read<ExtractPaddleTextSettings>(),
				};
			}

			// Only version 0 is understood; any other stored version throws instead of guessing a
			// layout.
			throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);

			writer.Write(TextToImageDpi);
			writer.Write(ImageSelection);
			writer.Write(JpegQuality);
			writer.Write(ExtractTextSettings);
		}
	}
}
