/*
 * Pairs a list of text values with a TextSettings location rule and a list of By values, and
 * stores all three in the MiroNor text format under version 0.
 */
namespace RaltaVik
{
    public class TextBy : MiroNor.ISerializable
    {
        public string[] Text = new string[0];
        public TextSettings TextSettings = new TextSettings();
        public string[] By = new string[0];

        public System.Guid TypeId
        {
            get
            {
                return new System.Guid("{6ABA7D27-754F-4B43-99BF-B42B6D740F43}");
            }
        }

        public string Label
        {
            get
            {
                return "Text By";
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
            int nVersion = reader.ReadInt32();

            switch (nVersion)
            {
                case 0:

                    // The object initializer assigns in source order, so the two string arrays and
                    // the nested TextSettings are read in exactly the order Serialize writes them.
                    return new TextBy
                    {
                        Text = reader.ReadArrayStrings(),
                        TextSettings = reader.Read<TextSettings>(),
                        By = reader.ReadArrayStrings(),
                    };

                default:

                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), nVersion);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            // Deserialize reads this version tag first and raises DeserializeException for any
            // value other than 0.
            writer.Write((int)0);

            writer.Write(Text);
            writer.Write(TextSettings);
            writer.Write(By);
        }
    }
}
