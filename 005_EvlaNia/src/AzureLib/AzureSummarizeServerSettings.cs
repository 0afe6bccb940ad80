/*
 * Holds the server settings for Azure summarize calls and stores them in one layout, version 1.
 * The constructor that takes an AzureResourceSettings fills key, endpoint, proxy, delay and
 * logging. ReadModel stays 0 and ApiVersion keeps its default text. Deserialize returns a new
 * instance and rejects every version but 1.
 */
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using System;

namespace EvlaNia.AzureLib
{
    public class AzureSummarizeServerSettings : ISerializable
    {
        public Guid TypeId => new Guid("{3F32FE54-BBBA-46F6-B9EE-D8FF929E45AF}");
        public string Label => "Azure Summarize Connect";
        public string Category => "Settings";
        public string ServerKey = string.Empty;
        public string ServerEndpoint = string.Empty;
        public LicenseProxySettings Proxy = new LicenseProxySettings();
        public int GetResultDelaySeconds = 6;
        public bool Log;
        public int ReadModel;
        /// <summary>
        /// The default text comes from AzureAISummarize for its GA_2411 member; Deserialize
        /// replaces it with the stored string.
        /// </summary>
        public string ApiVersion = AzureAISummarize.GetEnumDescription(AzureAISummarize.ApiVersion.GA_2411);

        public AzureSummarizeServerSettings() { }

        public AzureSummarizeServerSettings(AzureResourceSettings resource)
        {
            ServerKey = resource.ServerKey;
            ServerEndpoint = resource.ServerEndpoint;
            Proxy = resource.Proxy.DeepCopy();
            GetResultDelaySeconds = resource.GetResultDelaySeconds;
            Log = resource.Log;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Reads in exactly the order Serialize writes. Object initializer members are
                // assigned top to bottom, so moving a line here shifts every later read.
                case 1:
                    {
                        return new AzureSummarizeServerSettings
                        {
                            ServerKey = reader.ReadString(),
                            ServerEndpoint = reader.ReadString(),
                            Proxy = reader.Read<LicenseProxySettings>(),
                            GetResultDelaySeconds = reader.ReadInt32(),
                            Log = reader.ReadBoolean(),
                            ReadModel = reader.ReadInt32(),
                            ApiVersion = reader.ReadString()
                        };
                    }
                // Version 0, or any number other than 1, throws DeserializeException.
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(1); // version;
            writer.Write(ServerKey);
            writer.Write(ServerEndpoint);
            writer.Write(Proxy);
            writer.Write(GetResultDelaySeconds);
            writer.Write(Log);
            writer.Write(ReadModel);
            writer.Write(ApiVersion);
        }
    }
}
