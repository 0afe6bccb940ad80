/*
 * Holds the settings for extracting text from a PDF file and from its pages, and converts both to
 * and from a text serializer, with a version number written first. The file settings embed the
 * page settings, so writing a file record writes the page record inside it, and reading reverses
 * that. Deserialize builds and returns a new instance rather than filling the one it is called on.
 */
using System;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.OcrLib;

namespace EvlaNia.Actions.Extract.Extract.Text
{
	public class ExtractPdfFileSettings : ISerializable
	{
		private string m_PdfFileName;

		public bool CalledFromSetup;

		public bool RawExtract;

		public string PageList;

		public VrsPageProcessing[] PageProcessing;

		public ExtractPdfPageSettings PageSettings;

		public bool SaveOcrInformation;

		public string BrowseFileName;

		/// <summary>
		/// Setting the file name also overwrites BrowseFileName, so code that needs a different
		/// browse name must set it after PdfFileName.
		/// </summary>
		public string PdfFileName
		{
			get
			{
				return this.m_PdfFileName;
			}
			set
			{
				this.m_PdfFileName = value;
				this.BrowseFileName = value;
			}
		}

		public Guid TypeId
		{
			get
			{
				return new Guid("{1ca8503f-4dac-49e1-a03c-5c15539c6282}");
			}
		}

		public string Label
		{
			get
			{
				return "File Text Extraction";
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
			var version = reader.ReadInt32();
			switch (version)
			{
				case 3:
					// Initializer assignments run in the order written, matching the write order;
					// BrowseFileName is read after PdfFileName, so the stored browse name replaces
					// the copy the PdfFileName setter made.
					return new ExtractPdfFileSettings
					{
						CalledFromSetup = reader.ReadBoolean(),
						PdfFileName = reader.ReadString(),
						RawExtract = reader.ReadBoolean(),
						PageList = reader.ReadString(),
						PageProcessing = reader.ReadArray<VrsPageProcessing>(),
						PageSettings = reader.Read<ExtractPdfPageSettings>(),
						SaveOcrInformation = reader.ReadBoolean(),
						BrowseFileName = reader.ReadString()
					};
				// Only version 3 can be read; any other number throws.
				default:
					throw new DeserializeException(this.GetType(), Convert.ToInt32(version));
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// Fields must stay in exactly the order version 3 of Deserialize reads them; changing
			// one side alone breaks reading.
			writer.Write(3);
			writer.Write(this.CalledFromSetup);
			writer.Write(this.PdfFileName);
			writer.Write(this.RawExtract);
			writer.Write(this.PageList);
			writer.Write(this.PageProcessing);
			writer.Write(this.PageSettings);
			writer.Write(this.SaveOcrInformation);
			writer.Write(this.BrowseFileName);
		}
	}

	public class ExtractPdfPageSettings : ISerializable
	{
		public int TextToImageDpi;

		public ImageSelection ImageSelection = new ImageSelection();

		/// <summary>
		/// Kept when a version 1 record is read, because that version stores no quality value.
		/// </summary>
		public int JpegQuality = 100;

		public ExtractTextSettings ExtractTextSettings = new ExtractTextSettings();

		public Guid TypeId
		{
			get
			{
				return new Guid("{69bb005c-e211-4eff-be0a-7330c90a403b}");
			}
		}

		public string Label
		{
			get
			{
				return "Page Text Extraction";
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
			var version = reader.ReadInt32();
			switch (version)
			{
				case 1:
					return new ExtractPdfPageSettings
					{
						TextToImageDpi = reader.ReadInt32(),
						ImageSelection = reader.Read<ImageSelection>(),
						ExtractTextSettings = reader.Read<ExtractTextSettings>()
					};
				case 2:
					return new ExtractPdfPageSettings
					{
						TextToImageDpi = reader.ReadInt32(),
						ImageSelection = reader.Read<ImageSelection>(),
						JpegQuality = reader.ReadInt32(),
						ExtractTextSettings = reader.Read<ExtractTextSettings>()
					};
				default:
					throw new DeserializeException(this.GetType(), Convert.ToInt32(version));
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// Always writes version 2; version 1 records remain readable and keep JpegQuality at
			// 100.
			writer.Write(2);
			writer.Write(this.TextToImageDpi);
			writer.Write(this.ImageSelection);
			writer.Write(this.JpegQuality);
			writer.Write(this.ExtractTextSettings);
		}
	}
}
