/*
 * Points to a stored Azure resource by Guid, and turns the flat server fields of older data into
 * such a resource. For versions 0 and 1, Deserialize reads the fields into locals and passes them
 * to AzureResourceSettings.Save as a Vision resource with the fixed api version text. It keeps the
 * value Save returns. Version 2 just reads the Guid. Serialize writes only version 2, so once data
 * is loaded and saved again the old flat fields are no longer in it.
 */
using System;
using MiroNor;
using EvlaNia.Dialogs;

namespace EvlaNia.AzureLib
{
    public class AzureServerSetupSettings : ISerializable
    {
        public Guid TypeId => new Guid("{6BF5DCF2-408D-4270-B9FE-BB7D8EC9557E}");
        public string Label => "Azure Connect";
        public string Category => "Settings";
        /// <summary>
        /// Stays Guid.Empty until set or loaded.
        /// </summary>
        public Guid AzureResource = Guid.Empty;

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (version <= 1)
            {
                // Each local starts at the value used when the stream lacks that field. Version 0
                // stores no proxy, so Save receives the new default LicenseProxySettings.
                var serverKey = String.Empty;
                var serverEndpoint = String.Empty;
                var proxy = new LicenseProxySettings();
                var serverLocation = String.Empty;
                var model = String.Empty;
                const string apiVersion = "General Available";
                var previewModel = "2024-11-30";
                var getResultDelaySeconds = 6;
                var log = false;
                switch (version)
                {
                    case 0:
                        serverKey = reader.ReadString();
                        serverEndpoint = reader.ReadString();
                        serverLocation = reader.ReadString();
                        model = reader.ReadString();
                        previewModel = reader.ReadString();
                        getResultDelaySeconds = reader.ReadInt32();
                        log = reader.ReadBoolean();
                        break;
                    case 1:
                        serverKey = reader.ReadString();
                        serverEndpoint = reader.ReadString();
                        proxy = reader.Read<LicenseProxySettings>();
                        serverLocation = reader.ReadString();
                        model = reader.ReadString();
                        previewModel = reader.ReadString();
                        getResultDelaySeconds = reader.ReadInt32();
                        log = reader.ReadBoolean();
                        break;
                    // A negative version such as -1 passes the version <= 1 test and is rejected
                    // here.
                    default:
                        throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
                }

                // Legacy data is handed to AzureResourceSettings.Save during loading, and only the
                // identifier it returns is kept in this object.
                return new AzureServerSetupSettings
                {
                    AzureResource = AzureResourceSettings.Save(
                        AzureResourceSettings.AzureResourceType.Vision,
                        serverKey,
                        serverEndpoint,
                        proxy,
                        serverLocation,
                        model,
                        previewModel,
                        getResultDelaySeconds,
                        log,
                        apiVersion)
                };
            }

            if (version == 2)
            {
                return new AzureServerSetupSettings { AzureResource = reader.ReadGuid() };
            }

            // Versions above 2 are rejected.
            throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(2); // version;
            writer.Write(AzureResource);
        }
    }
}
