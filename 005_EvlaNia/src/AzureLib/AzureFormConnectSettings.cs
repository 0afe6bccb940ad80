using System;
using MiroNor;

namespace EvlaNia.AzureLib
{
    /// <summary>
    /// What an action stores to reach Azure: the id of the server's resource and the model to
    /// read with.
    /// </summary>
    public class AzureFormConnectSettings : ISerializable
    {
        public Guid TypeId => new Guid("{A1E5C7D3-4B69-4F20-8E7A-3D9B1C6F5E28}");
        public string Label => "Azure Connect";
        public string Category => "Settings";

        public Guid AzureResource = Guid.Empty;
        public string ReadModel = string.Empty;

        public AzureResourceSettings ResourceSettings()
        {
            return AzureResourceSettings.ResourceSettings(AzureResource);
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (0 != version)
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            return new AzureFormConnectSettings { AzureResource = reader.ReadGuid(), ReadModel = reader.ReadString() };
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(AzureResource);
            writer.Write(ReadModel);
        }
    }
}
