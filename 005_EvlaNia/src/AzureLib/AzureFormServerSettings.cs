using System;
using MiroNor;
using EvlaNia.Dialogs;
using RaltaVik.Extensions;

namespace EvlaNia.AzureLib
{
    /// <summary>
    /// Everything a call to Azure needs, taken from a resource and the model chosen for it, as the
    /// form and classify requests carry it to MS_Organize.
    /// </summary>
    public class AzureFormServerSettings : ISerializable
    {
        public Guid TypeId => new Guid("{E6B3F98C-1D27-4A5E-9C40-7F2A8B1D6E53}");
        public string Label => "Azure Form Server";
        public string Category => "Settings";

        public string ServerKey = string.Empty;
        public string ServerEndpoint = string.Empty;
        public LicenseProxySettings Proxy = new LicenseProxySettings();
        public string ServerLocation = string.Empty;
        public string ReadModel = string.Empty;
        public string PreviewModel = string.Empty;
        public int GetResultDelaySeconds = 6;
        public bool Log;
        public string ApiVersion = string.Empty;

        public AzureFormServerSettings()
        {
        }

        public AzureFormServerSettings(AzureResourceSettings resource, string readModel)
        {
            ServerKey = resource.ServerKey;
            ServerEndpoint = resource.ServerEndpoint;
            Proxy = resource.Proxy.DeepCopy();
            ServerLocation = resource.ServerLocation;
            ReadModel = readModel;
            PreviewModel = resource.PreviewModel;
            GetResultDelaySeconds = resource.GetResultDelaySeconds;
            Log = resource.Log;
            ApiVersion = resource.ApiVersion;
        }

        public AzureFormServerSettings(AzureResourceSettings resource, ExtractAzureFormSetupSettings setupSettings)
            : this(resource, setupSettings.ServerSettings.ReadModel)
        {
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (0 != version)
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            return new AzureFormServerSettings
            {
                ServerKey = reader.ReadString(),
                ServerEndpoint = reader.ReadString(),
                Proxy = reader.Read<LicenseProxySettings>(),
                ServerLocation = reader.ReadString(),
                ReadModel = reader.ReadString(),
                PreviewModel = reader.ReadString(),
                GetResultDelaySeconds = reader.ReadInt32(),
                Log = reader.ReadBoolean(),
                ApiVersion = reader.ReadString()
            };
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(ServerKey);
            writer.Write(ServerEndpoint);
            writer.Write(Proxy);
            writer.Write(ServerLocation);
            writer.Write(ReadModel);
            writer.Write(PreviewModel);
            writer.Write(GetResultDelaySeconds);
            writer.Write(Log);
            writer.Write(ApiVersion);
        }
    }
}
