/*
 * A serializable setting that names one file to export, with its source kind and a selected index,
 * stored as a single-version record.
 */
using MiroNor;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
    public class FileForExport : MiroNor.ISerializable
    {
        public FileSourceType Source;

        public System.Guid TypeId
        {
            get { return new System.Guid("{F6967666-9E87-4D11-995A-C4FBF45DBC83}"); }
        }

        public string Label
        {
            get { return "File for Export"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }


        public string FileName = string.Empty;
        /// <summary>
        /// Starts at -1 until a value is assigned or loaded.
        /// </summary>
        public int SelectedIndex = -1;

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // The source is stored as its integer value; a number with no matching
                // FileSourceType member still casts without error. The object initializer reads
                // the three values in the same order Serialize writes them.
                case 0: return new FileForExport { Source = (FileSourceType)reader.ReadInt32(), FileName = reader.ReadString(), SelectedIndex = reader.ReadInt32() };
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write((int)this.Source);
            writer.Write(this.FileName);
            writer.Write(this.SelectedIndex);
        }
    }
}
