/*
 * Carries an extracted text Block together with the AzureInformation settings it was read with,
 * and serializes both. Deserialize handles layouts 1 to 3 and returns a new instance; Serialize
 * writes version 3.
 */
using System;
using MiroNor;

namespace EvlaNia.AzureLib
{
    using EvlaNia.Actions.Extract.Extract.Azure;
    using EvlaNia.Text;

    public class AzureText : ISerializable
    {
        public Guid TypeId => new Guid("{A2576372-A6C8-4BD0-AE4E-1A0F92F03142}");
        public string Label => "Azure Text";
        public string Category => "Value";
        public AzureInformation AzureInformation;
        public Block Text = new Block();

        public ISerializable Deserialize(TextDeserializer reader)
		{
            var version = reader.ReadInt32();
            switch(version)
            {
                // Version 1 stores no AzureInformation, so that field is null in the result.
                case 1:
				{
					return new AzureText
					{
						Text = reader.Read<Block>(),
					};
				}
                // Version 2 stored the AzureInformation values inline before the Block: the OCR
                // flag, minimum confidence, then minimum and maximum character size.
                case 2:
                {
                    return new AzureText
                    {
                        AzureInformation = new AzureInformation()
                        {
                            Ocr = reader.ReadBoolean(),
                            MinimumConfidence = reader.ReadInt32(),
                            MinimumCharacterSize = reader.ReadInt32(), 
                            MaximumCharacterSize = reader.ReadInt32()
                        },
                        Text = reader.Read<Block>(),
                    };
                }
                // From version 3, AzureInformation is read as its own serializable object,
                // matching Serialize.
                case 3:
                {
                    return new AzureText
                    {
                        AzureInformation = reader.Read<AzureInformation>(),
                        Text = reader.Read<Block>(),
                    };
                }
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(3); // version;
			writer.Write(AzureInformation);
			writer.Write(Text);
		}
    }
}
