using System;
using MiroNor;
using RaltaVik.Exceptions;

namespace EvlaNia.Office
{
    /// <summary>
    /// An Office 365 account as the server keeps it (User_name.CBMSTokens in its Office folder): the
    /// account name and its OAuth tokens, with when they were issued and when they run out.
    /// </summary>
    public class OfficeUser : ISerializable
    {
        public Guid TypeId => new Guid("{0C7E5A2B-9D4F-4B61-A3E8-6F1D2C9B7A54}");
        public string Label => "Office User";
        public string Category => "Settings";

        public string Name = string.Empty;
        public string AccessToken = string.Empty;
        public string RefreshToken = string.Empty;
        public DateTime AccessTime = DateTime.MinValue;
        public DateTime AccessExpiration = DateTime.MinValue;

        public bool HasConnectInfo => !string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(AccessToken);

        /// <summary>Unreadable bytes give an empty user, as MsalUser.FromBytes does.</summary>
        public static OfficeUser FromBytes(byte[] userBytes)
        {
            try
            {
                return TextDeserializer.FromBytes<OfficeUser>(userBytes);
            }
            catch
            {
                return new OfficeUser();
            }
        }

        public byte[] ToBytes() => TextSerializer.ToBytes(this);

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (version != 0)
                throw new DeserializeException(GetType(), version);
            return new OfficeUser
            {
                Name = reader.ReadString(),
                AccessToken = reader.ReadPassword(),
                RefreshToken = reader.ReadPassword(),
                AccessTime = reader.ReadDateTime(),
                AccessExpiration = reader.ReadDateTime(),
            };
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Name);
            writer.WritePassword(AccessToken);
            writer.WritePassword(RefreshToken);
            writer.Write(AccessTime);
            writer.Write(AccessExpiration);
        }
    }
}
