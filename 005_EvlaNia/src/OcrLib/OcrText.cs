/*
 * Holds OCR output (a dominant language, a list of page indexes and a Block of text) and stores it
 * in a versioned text stream; writing always uses version 2, and reading accepts versions 1 and 2.
 */
using System;

using RaltaVik.Exceptions;

using MiroNor;

using EvlaNia.Text;


namespace EvlaNia.OcrLib
{
	public class OcrText : ISerializable {
        public Guid TypeId {
            get {
                return new Guid("{CE1659F9-9457-473D-90CC-ED6955A999CC}");
            }
        }

        /// <summary>
        /// Optional: human-readable type name.
        /// </summary>
        public string Label {
            get {
                return "Ocr Text";
            }
        }

        public string Category {
            get {
                return "Value";
            }
        }

        public ISerializable Deserialize(TextDeserializer reader) {
			var version = reader.ReadInt32();
			switch (version) {
				// Version 1 has no page index list, so TextLayerPageIndexes stays the empty array
				// from its initializer.
				case 1:
					return new OcrText {
						DominantLanguage = reader.ReadString(),
						Text = reader.Read<Block>(),
					};
				case 2:
					return new OcrText {
						DominantLanguage = reader.ReadString(),
						TextLayerPageIndexes = reader.ReadArrayInt32s(),
						Text = reader.Read<Block>(),
                    };
                default:
                    throw new DeserializeException(this.GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer) {
            // Fields follow the version 2 read order: language, page indexes, then the Block.
            writer.Write(2);
			writer.Write(DominantLanguage);
			writer.Write(TextLayerPageIndexes);
            writer.Write(Text);
        }

        /// <summary>
        /// The initializers keep all three fields non-null on a newly constructed instance.
        /// </summary>
        public string DominantLanguage = "";
        public int[] TextLayerPageIndexes = new int[0];
        public Block Text = new Block();
    }
}
