/*
 * Holds the inputs for a mark extraction run and converts them to and from the text serializer
 * stream. These inputs are the PDF path, a DPI value, the page number, the scale, the anchor field
 * value and the nested extraction settings. Serialize writes a version number and then the fields
 * in a fixed order. Deserialize reads the version first and then reads the fields in exactly the
 * order used for that version. It returns a new instance rather than filling the current one. The
 * stream carries no field names, so any change to the write order must be matched in the reader.
 */
namespace EvlaNia.Actions.Extract.Extract.Mark
{
    using MiroNor;
    using RaltaVik.Exceptions;
    using EvlaNia.MarkDetection;
    using EvlaNia.Text;

    public class MSMarkSettings : ISerializable
    {
        public bool CalledFromSetup;
        public string PdfFileName;
        public int TextToImageDpi;
        public int PageNumber;
        public float Scale;
        public Block AnchorFieldValue;
        public ExtractMarkSettings ExtractMarkSettings;
        public bool SaveMarkInformation;
        public System.Guid TypeId => new System.Guid("{B7668E45-3AFA-4444-96F3-372CBA712C4A}");
        public string Label => "Mark Extraction";
        public string Category => "Settings";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Version 1 records have no Scale entry, so Scale is left at its default of 0 on
                // the returned object.
                case 1:
                    return new MSMarkSettings()
                    {
                        CalledFromSetup = reader.ReadBoolean(),
                        PdfFileName = reader.ReadString(),
                        TextToImageDpi = reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        AnchorFieldValue = reader.Read<Block>(),
                        ExtractMarkSettings = reader.Read<ExtractMarkSettings>(),
                        SaveMarkInformation = reader.ReadBoolean(),
                    };
                // Version 2 adds Scale between PageNumber and AnchorFieldValue; the initializer's
                // textual order is the read order, so these assignments must stay in this
                // sequence.
                case 2:
                    return new MSMarkSettings()
                    {
                        CalledFromSetup = reader.ReadBoolean(),
                        PdfFileName = reader.ReadString(),
                        TextToImageDpi = reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        Scale = reader.ReadSingle(),
                        AnchorFieldValue = reader.Read<Block>(),
                        ExtractMarkSettings = reader.Read<ExtractMarkSettings>(),
                        SaveMarkInformation = reader.ReadBoolean(),
                    };
                // Any other version number, including one newer than 2, stops reading with a
                // DeserializeException that names this type and the version found.
                default: throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes the newest layout, 2, so saved data is read back through the case 2
            // branch.
            writer.Write(2);
            writer.Write(CalledFromSetup);
            writer.Write(PdfFileName);
            writer.Write(TextToImageDpi);
            writer.Write(PageNumber);
            writer.Write(Scale);
            // The casts select the ISerializable overload of Write for the nested objects,
            // matching the reader's Read<T> calls.
            writer.Write((ISerializable)AnchorFieldValue);
            writer.Write((ISerializable)ExtractMarkSettings);
            writer.Write(SaveMarkInformation);
        }
    }
}
