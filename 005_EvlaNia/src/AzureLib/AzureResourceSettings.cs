using System;
using System.IO;
using System.Linq;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.MetaServer;

namespace EvlaNia.AzureLib
{
    /// <summary>
    /// One Azure resource (endpoint, key, proxy, API version, ...) that the server keeps by id
    /// (AzureResourceManager, one ".CBMSResource" file a resource, named after Name); actions and
    /// tasks store only the id.
    /// </summary>
    public class AzureResourceSettings : ISerializable
    {
        public enum AzureResourceType { Unavailable, DocumentIntelligence, Vision, Language, ContentUnderstanding, Doc2Pdf1 = DocumentIntelligence }

        public const string MessagePleaseSelectAzureResource = "Please select an Azure resource.";

        public Guid TypeId => new Guid("{4D7C1B2A-9E36-4F85-B0A1-6C2E8D5F3A97}");
        public string Label => "Azure Resource";
        public string Category => "Settings";

        public Guid ResourceId = Guid.NewGuid();
        public string Name = string.Empty;
        public AzureResourceType ResourceType = AzureResourceType.Unavailable;
        public string ServerKey = string.Empty;
        public string ServerEndpoint = string.Empty;
        public LicenseProxySettings Proxy = new LicenseProxySettings();
        public string ServerLocation = string.Empty;
        public string ReadModel = string.Empty;
        public string PreviewModel = string.Empty;
        public int GetResultDelaySeconds = 6;
        public bool Log;
        public string ApiVersion = string.Empty;

        public override string ToString() => Name;

        /// <summary>
        /// The resource type in words ("Document Intelligence", "Content Understanding", ...).
        /// </summary>
        public string ResourceTypeName() => System.Text.RegularExpressions.Regex.Replace(ResourceType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");

        /// <summary>
        /// The first label of the endpoint's host ("https://invoices.cognitiveservices.azure.com/"
        /// gives "invoices"), or the endpoint as it stands when it is no address.
        /// </summary>
        public static string DefaultName(string serverEndpoint)
        {
            return Uri.TryCreate(serverEndpoint?.Trim(), UriKind.Absolute, out var uri) && !string.IsNullOrEmpty(uri.Host)
                ? uri.Host.Split('.')[0]
                : serverEndpoint?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// The resource the server keeps under the id.
        /// </summary>
        public static AzureResourceSettings ResourceSettings(Guid resourceId)
        {
            return AzureResourceManager.Instance.ResourceSettings(resourceId);
        }

        /// <summary>
        /// The resource as the server at serverUrl keeps it, fetched through a file in the module's
        /// temporary folder.
        /// </summary>
        public static AzureResourceSettings DownloadAzureResource(string serverUrl, Guid resourceId, string moduleLabel)
        {
            var fileName = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, moduleLabel), Guid.NewGuid() + ".CBTmp");
            try
            {
                Server.DownloadAzureResource(serverUrl, resourceId, fileName);
                return TextDeserializer.FromFile<AzureResourceSettings>(fileName);
            }
            finally
            {
                RaltaVik.Utilities.DeleteFile(fileName);
            }
        }

        /// <summary>
        /// Turns connection settings stored inline by older settings into a resource and gives its
        /// id: a resource of the same type, endpoint, key and API version is reused, else a new one
        /// is added under the endpoint's name (numbered when the name is taken).
        /// </summary>
        public static Guid Save(AzureResourceType resourceType, string serverKey, string serverEndpoint, LicenseProxySettings proxy,
            string serverLocation, string readModel, string previewModel, int getResultDelaySeconds, bool log, string apiVersion)
        {
            var manager = AzureResourceManager.Instance;
            var resources = manager.ListAzureResources();
            var same = resources.FirstOrDefault(r => r.ResourceType == resourceType && r.ServerEndpoint == serverEndpoint && r.ServerKey == serverKey && r.ApiVersion == apiVersion);
            if (same != null)
                return same.ResourceId;

            var name = DefaultName(serverEndpoint);
            for (var number = 2; resources.Any(r => string.Equals(r.Name, name, StringComparison.CurrentCultureIgnoreCase)); number++)
                name = $"{DefaultName(serverEndpoint)} ({number})";

            var resource = new AzureResourceSettings
            {
                Name = name,
                ResourceType = resourceType,
                ServerKey = serverKey,
                ServerEndpoint = serverEndpoint,
                Proxy = proxy ?? new LicenseProxySettings(),
                ServerLocation = serverLocation,
                ReadModel = readModel,
                PreviewModel = previewModel,
                GetResultDelaySeconds = getResultDelaySeconds,
                Log = log,
                ApiVersion = apiVersion
            };
            manager.UploadAzureResource(true, resource);
            return resource.ResourceId;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (0 != version)
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            return new AzureResourceSettings
            {
                ResourceId = reader.ReadGuid(),
                Name = reader.ReadString(),
                ResourceType = (AzureResourceType)reader.ReadInt32(),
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
            writer.Write(ResourceId);
            writer.Write(Name);
            writer.Write((int)ResourceType);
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
