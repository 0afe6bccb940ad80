/*
 * Serializes an anchor setting made of an image selection, a word and a rectangle, writing a
 * version number first so Deserialize can pick the matching field layout.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using MiroNor;
using EvlaNia.Controls;
using System;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
	public class Anchor : ISerializable
	{
		public ImageSelection ImageSelection = new ImageSelection();
		public string Word = string.Empty;
		public System.Drawing.RectangleF WordSelectionCm;

		public Guid TypeId { get { return new Guid("{CB426B39-5C36-4E7A-976D-AF54E9382F0A}"); } }
		public string Label { get { return "Anchor"; } }
		public string Category { get { return "Settings"; } }
		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				case 1:
				// Returns a new instance rather than filling this one; fields must be read in the
				// same order Serialize writes them.
				return new Anchor
				{
					ImageSelection = reader.Read<ImageSelection>(),
					Word = reader.ReadString(),
					WordSelectionCm = reader.ReadRectangleF(),
				};
				default:
					throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// Only version 1 is written, matching the single case Deserialize accepts.
			writer.Write(1);
			writer.Write((ISerializable)ImageSelection);
			writer.Write(Word);
			writer.Write(WordSelectionCm);
		}
	}
}
