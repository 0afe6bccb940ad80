/*
 * Holds the server and page options for an Azure form request and persists them in a versioned
 * text format. Serialize writes version 1, and Deserialize also accepts version 0 data, which
 * lacks the trailing key version. Each case reads fields in exactly the order Serialize writes
 * them, because the reader is sequential.
 */
using MiroNor;
using System;
using RaltaVik.Exceptions;
using EvlaNia.Actions.Extract.Extract.Azure;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormDataKey : ISerializable
    {
        public string ServerKey;
        public string ServerEndpoint;
        public string ServerLocation;
        public string ReadModel;
        public string ApiVersion = string.Empty;
        public string PageList = "1";
        public bool Deskew;
        public bool AutoRotate;
        public ExtractRuleAzureDropoutSettings DropOut = new ExtractRuleAzureDropoutSettings();
        /// <summary>
        /// New instances start at 4, while data read from version 0 gets 0, so code comparing
        /// KeyVersion can tell old stored keys from freshly made ones.
        /// </summary>
        public int KeyVersion = 4;

        public Guid TypeId { get { return new Guid("{4179406a-0f88-4281-9f93-98bdc38be38b}"); } }
        public string Label { get { return "Azure Form Data Key"; } }
        public string Category { get { return "Settings";; } }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 has no stored key version, so it is set to 0 instead of being read.
                case 0:
                    return new AzureFormDataKey
                    {
                        ServerKey = reader.ReadString(),
                        ServerEndpoint = reader.ReadString(),
                        ServerLocation = reader.ReadString(),
                        ReadModel = reader.ReadString(),
                        ApiVersion = reader.ReadString(),
                        PageList = reader.ReadString(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                        KeyVersion = 0
                    };
                // The object initializer assigns in written order, so each Read call consumes the
                // next stored value exactly as Serialize emitted it.
                case 1:
                    return new AzureFormDataKey
                    {
                        ServerKey = reader.ReadString(),
                        ServerEndpoint = reader.ReadString(),
                        ServerLocation = reader.ReadString(),
                        ReadModel = reader.ReadString(),
                        ApiVersion= reader.ReadString(),
                        PageList = reader.ReadString(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                        KeyVersion = reader.ReadInt32()
                    };
                default:
                    throw new DeserializeException(this.GetType(), version);
            }
        }
        /// <summary>
        /// The version number written first selects the matching case in Deserialize; adding a
        /// field needs a new version and a new case there.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(1);
            writer.Write(ServerKey);
            writer.Write(ServerEndpoint);
            writer.Write(ServerLocation);
            writer.Write(ReadModel);
            writer.Write(ApiVersion);
            writer.Write(PageList);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(DropOut);
            writer.Write(KeyVersion);
        }
    }
}
