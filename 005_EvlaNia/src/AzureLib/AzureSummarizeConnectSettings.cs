/*
 * Wraps the connect settings for the Azure summarize feature in an AzureFormConnectSettings, and
 * loads older data that stored the connection inline. For versions 0 and 1, Deserialize reads key,
 * endpoint, proxy, delay and log. It saves them through AzureResourceSettings.Save as a Language
 * resource with empty location and model strings. Version 2 reads the nested
 * AzureFormConnectSettings. Serialize writes only version 2.
 */
using System;
using MiroNor;
using EvlaNia.Dialogs;

namespace EvlaNia.AzureLib
{
    public class AzureSummarizeConnectSettings : ISerializable
    {
        public Guid TypeId => new Guid("{7DC6721C-EABC-4464-8A00-D9FDE758D916}");
        public string Label => "Azure Summarize Connect";
        public string Category => "Settings";
        /// <summary>
        /// Starts as a new instance so the nested object initializer in Deserialize has an object
        /// to set AzureResource on.
        /// </summary>
        public AzureFormConnectSettings ServerSettings = new AzureFormConnectSettings();
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            // A negative version also enters this branch, and the switch default rejects it.
            if (version <= 1)
            {
                var serverKey = string.Empty;
                var serverEndpoint = string.Empty;
                var proxy = new LicenseProxySettings();
                var getResultDelaySeconds = 6;
                var log = false;
                switch (version)
                {
                    // Version 0 ends with one string that is read but not kept in the result.
                    case 0:
                        {
                            serverKey = reader.ReadString();
                            serverEndpoint = reader.ReadString();
                            proxy = reader.Read<LicenseProxySettings>();
                            getResultDelaySeconds = reader.ReadInt32();
                            log = reader.ReadBoolean();
                            var header = reader.ReadString();
                            break;
                        }
                    // Version 1 differs from version 0 by an extra int between Log and the
                    // trailing string; both are read past and dropped.
                    case 1:
                        {
                            serverKey = reader.ReadString();
                            serverEndpoint = reader.ReadString();
                            proxy = reader.Read<LicenseProxySettings>();
                            getResultDelaySeconds = reader.ReadInt32();
                            log = reader.ReadBoolean();
                            reader.ReadInt32();
                            var header = reader.ReadString();
                            break;
                        }
                    default:
                        throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
                }

                const string apiVersion = "General Available";
                // ServerSettings = { ... } without new sets AzureResource on the
                // AzureFormConnectSettings created by the field initializer; it does not replace
                // that object.
                return new AzureSummarizeConnectSettings
                {
                    ServerSettings =
                    {
                        AzureResource = AzureResourceSettings.Save(
                        AzureResourceSettings.AzureResourceType.Language,
                            serverKey,
                            serverEndpoint,
                            proxy,
                            string.Empty,
                            string.Empty,
                            string.Empty,
                            getResultDelaySeconds,
                            log,
                            apiVersion)
                    }
                };
            }

            // Version 2 reads the whole AzureFormConnectSettings in its own format, matching
            // Serialize.
            if (version == 2)
            {
                return new AzureSummarizeConnectSettings
                {
                    ServerSettings = reader.Read<AzureFormConnectSettings>()
                };
            }
            throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
        }
        public void Serialize(TextSerializer writer)
        {
            writer.Write(2); // version;
            writer.Write(ServerSettings);
        }
    }
}
