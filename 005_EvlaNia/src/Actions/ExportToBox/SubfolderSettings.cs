using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.Actions.ExportToBox
{
    /// <summary>
    /// Where a document's files go below the Box folder when the document names one: the field that
    /// holds the subfolder's Box id (Guid.Empty for none) and the file name formula used there.
    /// </summary>
    public class SubfolderSettings : ISerializable
    {
        public Guid SubfolderId = Guid.Empty;
        public string[] SubfolderName = new string[0];

        public Guid TypeId => new Guid("{D8D121E4-48F4-41D4-95BB-8AA05ADD4120}");
        public string Label => "Subfolder";
        public string Category => "Settings";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new SubfolderSettings { SubfolderId = reader.ReadGuid(), SubfolderName = reader.ReadArrayStrings() };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(SubfolderId);
            writer.Write(SubfolderName);
        }
    }
}
