/*
 * Holds the connection settings for an Azure read service and round-trips them through
 * TextSerializer and TextDeserializer. The settings are key, endpoint, proxy, location, read
 * model, preview model, result delay and logging. The two copy constructors fill only key,
 * endpoint, proxy, delay and logging from their source; location and both model fields keep their
 * defaults. Deserialize reads a leading version number and returns a new instance instead of
 * filling this one. Serialize always writes the newest layout, version 1.
 */
using System;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Dialogs;

namespace EvlaNia.AzureLib
{
    public class AzureServerSettings : ISerializable
    {
        /// <summary>
        /// The Guid is rebuilt on every access but always from the same string, so it works as a
        /// fixed identifier for this settings type.
        /// </summary>
        public Guid TypeId => new Guid("{0F54B9C5-43F6-496F-AC26-9442CCC43F07}");
        public string Label => "Azure Connect";
        public string Category => "Settings";
        public string ServerKey = string.Empty;
        public string ServerEndpoint = string.Empty;
        public LicenseProxySettings Proxy = new LicenseProxySettings();
        public string ServerLocation = string.Empty;
        /// <summary>
        /// Defaults to 0, the value ExtractAzureSetupSettings.ReadModel names Latest.
        /// </summary>
        public int ReadModel;
        public string PreviewModel= "2022-01-30-preview";
        /// <summary>
        /// Starts at 6 seconds; the copy constructors overwrite it from their source, and
        /// Deserialize overwrites it from the stream.
        /// </summary>
        public int GetResultDelaySeconds = 6;
        public bool Log;


        public AzureServerSettings( ) { }

        public AzureServerSettings(AzureResourceSettings resource)
        {
            ServerKey = resource.ServerKey;
            ServerEndpoint = resource.ServerEndpoint;
            Proxy = resource.Proxy.DeepCopy();
            GetResultDelaySeconds = resource.GetResultDelaySeconds;
            Log = resource.Log;
        }

        public AzureServerSettings(AzureFormServerSettings azureFormServerSettings)
        {
            ServerKey = azureFormServerSettings.ServerKey;
            ServerEndpoint = azureFormServerSettings.ServerEndpoint;
            Proxy = azureFormServerSettings.Proxy.DeepCopy();
            GetResultDelaySeconds = azureFormServerSettings.GetResultDelaySeconds;
            Log = azureFormServerSettings.Log;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 has no proxy in the stream, so Proxy keeps its field initializer, a
                // new default LicenseProxySettings.
                case 0:
                {
                    return new AzureServerSettings
                    {
                        ServerKey = reader.ReadString(),
                        ServerEndpoint = reader.ReadString(),
                        ServerLocation = reader.ReadString(),
                        ReadModel = reader.ReadInt32(),
                        PreviewModel = reader.ReadString(),
                        GetResultDelaySeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean()
                    };
                }
                // Version 1 inserts the proxy between the endpoint and the location. Object
                // initializer members are assigned top to bottom, so the reads happen in exactly
                // this order and must mirror Serialize.
                case 1:
                {
                    return new AzureServerSettings
                    {
                        ServerKey = reader.ReadString(),
                        ServerEndpoint = reader.ReadString(),
                        Proxy = reader.Read<LicenseProxySettings>(),
                        ServerLocation = reader.ReadString(),
                        ReadModel = reader.ReadInt32(),
                        PreviewModel = reader.ReadString(),
                        GetResultDelaySeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean()
                    };
                }
                // Any other number, including a newer one, throws DeserializeException rather than
                // guessing a layout.
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // The writes below must stay in the order read by case 1 of Deserialize; adding a
            // field means a new version number and a new case there.
            writer.Write(1); // version;
            writer.Write(ServerKey);
            writer.Write(ServerEndpoint);
            writer.Write(Proxy);
            writer.Write(ServerLocation);
            writer.Write(ReadModel);
            writer.Write(PreviewModel);
            writer.Write(GetResultDelaySeconds);
            writer.Write(Log);
        }
    }
}
