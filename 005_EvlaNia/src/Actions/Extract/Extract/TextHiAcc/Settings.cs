/*
 * Defines two serializable types that each write a version number before their fields.
 * HiAccOcrOptions holds no data and uses version 0. MSTextText stores a language, page indexes and
 * a text block, writing version 2 or 5 depending on whether paddle information is present, and its
 * Deserialize reads the layout that version implies.
 */
using Microsoft.Win32;
using MiroNor;
using System;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
	public class HiAccOcrOptions : ISerializable
	{
		public Guid TypeId { get { return new Guid("{A97EEE99-E50D-4D75-AAA1-D05B56A3D3E0}"); } }
		public string Label { get { return "High Accuracy OCR Options"; } }
		public string Category { get { return "Settings"; } }
		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				// Version 0 has no payload, so a new empty instance is returned.
				case 0:
					return new HiAccOcrOptions();
				default:
					throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
		}
	}

	public class MSTextText : ISerializable
	{
		public Guid TypeId { get { return new Guid("{CCECA6D3-C0C1-4CAA-AD9A-63C8E73EB32D}"); } }
		public string Label { get { return "Extracted Paddle Text"; } }
		public string Category { get { return "Value"; } }
		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				case 2:
				{
					return new MSTextText
					{
						DominantLanguage = reader.ReadString(),
						TextLayerPageIndexes = reader.ReadArrayInt32s(),
						Text = reader.Read<EvlaNia.Text.Block>(),
					};
				}
				// Version 5 inserts the paddle information between the page indexes and the text
				// block; other versions, including 3 and 4, throw.
				case 5:
				{
					return new MSTextText
					{
						DominantLanguage = reader.ReadString(),
						TextLayerPageIndexes = reader.ReadArrayInt32s(),
						PaddleInformation = reader.Read<EvlaNia.PaddleOcr.PaddleInformation>(),
						Text = reader.Read<EvlaNia.Text.Block>(),
					};
				}
				default:
					throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// A null PaddleInformation selects the shorter version 2 layout, so reading it back
			// leaves PaddleInformation null again.
			if (PaddleInformation == null)
			{
				writer.Write(2);
				writer.Write(DominantLanguage);
				writer.Write(TextLayerPageIndexes);
				writer.Write((ISerializable)Text);
			}
			else
			{
				writer.Write(5);
				writer.Write(DominantLanguage);
				writer.Write(TextLayerPageIndexes);
				writer.Write((ISerializable)PaddleInformation);
				writer.Write((ISerializable)Text);
			}
		}

		public string DominantLanguage = string.Empty;
		public int[] TextLayerPageIndexes = new int[0];
		/// <summary>
		/// Serialize does not write this field, so it is empty after a round trip.
		/// </summary>
		public string DocumentActionTempDirectory = string.Empty;

		public EvlaNia.Text.Block Text;
		public EvlaNia.PaddleOcr.PaddleInformation PaddleInformation;
	}
}
