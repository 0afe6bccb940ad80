/*
 * Describes where messages go on an IMAP server: a folder, an optional subfolder path, and what
 * happens to the source message. It is saved as a versioned record whose newest layout is 2.
 */
using MiroNor;
using RaltaVik.Exceptions;
using EvlaNia.Actions.ExportToFolder;

namespace EvlaNia.Document
{
    public class ImapDestination : MiroNor.ISerializable
    {
        /// <summary>
        /// Stored as its integer value, so reordering these members would change how saved settings
        /// load.
        /// </summary>
        public enum ArchiveMode { KeepInInbox, Delete, MoveToFolder };

        public System.Guid TypeId
        {
            get { return new System.Guid("{5BB154FE-4312-4317-8254-D77FFA10F7D2}"); }
        }

        public string Label
        {
            get { return "IMAP Destination"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }

        public ArchiveMode Archive = ArchiveMode.MoveToFolder;
        public string Folder = string.Empty;
        public string[] Subfolder = new string[0];

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                case 0:
                    string folder = reader.ReadString();
                    reader.ReadString();        // subfolder not supported anymore
                    // Archive keeps its MoveToFolder default and Subfolder stays empty.
                    return new ImapDestination { Folder = folder };

                case 1:
                    // Version 1 has no archive mode, so settings loaded from it default to
                    // MoveToFolder.
                    return new ImapDestination { Folder = reader.ReadString(), Subfolder = reader.ReadArrayStrings() };

                case 2:
                    return new ImapDestination { Archive = (ArchiveMode)reader.ReadInt32(), Folder = reader.ReadString(), Subfolder = reader.ReadArrayStrings() };
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(2);
            writer.Write((int)this.Archive);
            writer.Write(this.Folder);
            writer.Write(this.Subfolder);
        }
    }
}
