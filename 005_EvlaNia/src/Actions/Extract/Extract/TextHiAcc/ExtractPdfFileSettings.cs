/*
 * Holds the settings for one text-extraction run over a PDF file and stores them through the text
 * serializer as version 0. Serialize and Deserialize use the same field order, and Deserialize
 * returns a new instance instead of filling this one.
 */
using System;
using MiroNor;
using EvlaNia.Document;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
	public class ExtractPdfFileSettings : ISerializable
	{
		public string PdfFileName
		{
			get
			{
				return PdfFileName_;
			}
			set
			{
				PdfFileName_ = value;
				// Every assignment to PdfFileName also overwrites BrowseFileName. A different
				// BrowseFileName only survives if it is set afterwards, which is the order used by
				// Deserialize's initializer and by the caller in ExtractRuleExtractTextHiAcc.
				BrowseFileName = PdfFileName_;
			}
		}

		public bool CalledFromSetup;
		private string PdfFileName_;
		public bool RawExtract;
		public string PageList;
		public VrsPageProcessing[] PageProcessing;
		public ExtractPdfPageSettings PageSettings;
		public bool SavePaddleInformation;
		public string BrowseFileName;

		public Guid TypeId
		{
			get
			{
				return new Guid("{560FBCCD-7CF8-4F59-992D-5D15C8C7106D}");
			}
		}

		public string Label
		{
			get
			{
				return "File Paddle Text Extraction";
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
				return new ExtractPdfFileSettings()
				{
					CalledFromSetup = reader.ReadBoolean(),
					PdfFileName = reader.ReadString(),
					RawExtract = reader.ReadBoolean(),
					PageList = reader.ReadString(),
					PageProcessing = reader.ReadArray<VrsPageProcessing>(),
					PageSettings = reader.Read<ExtractPdfPageSettings>(),
					SavePaddleInformation = reader.ReadBoolean(),
					BrowseFileName = reader.ReadString(),
				};
			}

			// Any stored version other than 0 is rejected with a DeserializeException naming this
			// type.
			throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);

			writer.Write(CalledFromSetup);
			writer.Write(PdfFileName);
			writer.Write(RawExtract);
			writer.Write(PageList);
			writer.Write(PageProcessing);
			writer.Write(PageSettings);
			writer.Write(SavePaddleInformation);
			writer.Write(BrowseFileName);
		}
	}
}
