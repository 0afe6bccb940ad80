/*
 * One named metadata value, stored as a versioned pair of strings.
 */
using MiroNor;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
    public class MetadataField : MiroNor.ISerializable
    {
        /// <summary>
        /// Name and Value have no initializer, so a new instance holds null in both until they are
        /// assigned or loaded.
        /// </summary>
        public string Name;
        public string Value;

        public System.Guid TypeId
        {
            get { return new System.Guid("{BA4AFFF6-2B64-434E-8194-5BABC64CD48C}"); }
        }

        public string Label
        {
            get { return "Metadata Field"; }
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
                // Name is read before Value, matching the order Serialize writes them.
                case 0: return new MetadataField { Name = reader.ReadString(), Value = reader.ReadString() };
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.Name);
            writer.Write(this.Value);
        }
    }
}
