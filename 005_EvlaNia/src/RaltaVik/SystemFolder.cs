/*
 * Holds four text settings for a system folder and round-trips them through the MiroNor text
 * format. A version number is written first so that Deserialize can reject layouts it does not
 * know.
 */
namespace RaltaVik
{
    public class SystemFolder : MiroNor.ISerializable
    {
        public string Folder = string.Empty;
        public string Drive = string.Empty;
        public string DisplayType = string.Empty;
        public string Type = string.Empty;

        public System.Guid TypeId
        {
            get
            {
                return new System.Guid("{E802CF95-A4CB-4EF7-A5CE-58B96D3B87AC}");
            }
        }

        public string Label
        {
            get
            {
                return "System Folder";
            }
        }

        public string Category
        {
            get
            {
                return "Settings";
            }
        }

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            // Deserialize leaves this instance untouched and builds a new object, so the instance
            // only acts as a factory. Only version 0 is understood; any other number raises
            // DeserializeException.
            int nVersion = reader.ReadInt32();

            switch (nVersion)
            {
                case 0:

                    return new SystemFolder
                    {
                        Folder = reader.ReadString(),
                        Drive = reader.ReadString(),
                        DisplayType = reader.ReadString(),
                        Type = reader.ReadString(),
                    };

                default:

                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), nVersion);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            // This is the version tag that Deserialize checks. The four strings follow in the same
            // order Deserialize reads them, so reordering either side breaks the round trip.
            writer.Write((int)0);

            writer.Write(Folder);
            writer.Write(Drive);
            writer.Write(DisplayType);
            writer.Write(Type);
        }
    }
}
