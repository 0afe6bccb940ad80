/*
 * Holds the Edit Text options that the OCR code applies when it builds word groups, and writes and
 * reads them as a versioned record. Serialize writes a version number, the five flags, the TextBy
 * array, and then the formatter's TypeId followed by the formatter itself. Deserialize reads
 * version 0 back in the same order. It hands the formatter part to DeserializeFormatText, which
 * picks the concrete formatter by that TypeId. The two methods must stay in step: any field added
 * to one must be added to the other at the same position.
 */
namespace EvlaNia.OcrLib {
    using System;

    using RaltaVik;
    using RaltaVik.Exceptions;
    using MiroNor;
    using EvlaNia.OcrLib.Format;
    using EvlaNia.OcrLib.Format.Amount;
    using EvlaNia.OcrLib.Format.Date;
    using EvlaNia.OcrLib.Format.None;

    
    public class EditTextSettings : ISerializable {
        /// <summary>
        /// A new Guid object is built on each read, but every instance compares equal, so the value
        /// acts as a fixed identifier for this type.
        /// </summary>
        public Guid TypeId { get { return new Guid("{A95D26A1-C2DA-43A7-B6E6-04EE3E97F21B}"); } }

        public string Label { get { return "Edit Text"; } }

        public string Category { get { return "Settings"; } }

        /// <summary>
        /// Defaults to an empty array rather than null, so a freshly created instance has something
        /// for Serialize to write.
        /// </summary>
        public TextBy[] TextBy = new TextBy[0];

        /// <summary>
        /// Defaults to the "none" formatter so that Serialize's FormatText.TypeId access has an
        /// object on a new instance.
        /// </summary>
        public IFormatText FormatText = new FormatTextNone();

        public int Deprecated;

        public bool RemoveSpacesBefore;

        public bool RemoveSpacesBetween;

        public bool RemoveSpacesAfter;

        public bool WholeWord;

        public bool CaseSensitive;

        /// <summary>
        /// Returns a new instance instead of filling this one. C# evaluates object-initializer
        /// assignments in textual order, so the reads below consume the stream in exactly the order
        /// Serialize wrote it.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader) {
            int version = reader.ReadInt32();

            if (version == 0) {
                return new EditTextSettings {
                    RemoveSpacesBefore = reader.ReadBoolean(),
                    RemoveSpacesBetween = reader.ReadBoolean(),
                    RemoveSpacesAfter = reader.ReadBoolean(),
                    WholeWord = reader.ReadBoolean(),
                    CaseSensitive = reader.ReadBoolean(),
                    TextBy = reader.ReadArray<TextBy>(),
                    FormatText = DeserializeFormatText(reader)
                };
            }

            // Any version other than 0 is rejected rather than guessed at.
            throw new DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Reads the Guid written just before the formatter and compares it with the TypeId of
        /// three candidate formatters. The first match deserializes the rest and its result is
        /// returned. An unknown Guid throws, so new formatter types must be added to this array.
        /// </summary>
        public static IFormatText DeserializeFormatText(TextDeserializer reader) {
            Guid typeId = reader.ReadGuid();

            IFormatText[] formatTextItems = {
                new FormatTextNone(), 
                new FormatTextAmount(), 
                new FormatTextDate()
            };

            foreach (IFormatText formatText in formatTextItems) {
                if (typeId.Equals(formatText.TypeId)) {
                    return (IFormatText)formatText.Deserialize(reader);
                }
            }

            throw new Exception(string.Format("Unable to deserialize ocr formatter with Id: {0}", typeId));
        }

        public void Serialize(TextSerializer writer) {
            // Version marker; it must match the value Deserialize checks for.
            writer.Write(0);
            writer.Write(RemoveSpacesBefore);
            writer.Write(RemoveSpacesBetween);
            writer.Write(RemoveSpacesAfter);
            writer.Write(WholeWord);
            writer.Write(CaseSensitive);
            writer.Write(TextBy);
            // The TypeId goes ahead of the formatter's own data so DeserializeFormatText can
            // choose which class to deserialize into.
            writer.Write(FormatText.TypeId);
            writer.Write(FormatText);
        }
    }
}
