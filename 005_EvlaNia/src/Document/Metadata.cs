/*
 * Keeps a list of name/value metadata fields tied to an original file name, and derives the
 * metadata file's name from that file's extension. It is stored as a single-version record.
 */
using MiroNor;
using RaltaVik.Exceptions;
using System.IO;

namespace EvlaNia.Document
{
    public class Metadata : MiroNor.ISerializable
    {
        public string FileName
        {
            // Path.GetExtension keeps the dot, so an original name of report.pdf gives
            // metadata.pdf, and a name without an extension gives just metadata.
            get { return "metadata" + Path.GetExtension(this.OriginalFileName); }
        }

        public string OriginalFileName = string.Empty;
        public MetadataField[] Fields = new MetadataField[0];

        public System.Guid TypeId
        {
            get { return new System.Guid("{9B39D4F2-2710-4B86-B4BB-D0BD87E5707A}"); }
        }

        public string Label
        {
            get { return "Metadata"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // Fields are read as an array of MetadataField records, each deserialized by its
                // own versioned routine.
                case 0: return new Metadata { OriginalFileName = reader.ReadString(), Fields = reader.ReadArray<MetadataField>() };
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.OriginalFileName);
            writer.Write(this.Fields);
        }
    }
}
