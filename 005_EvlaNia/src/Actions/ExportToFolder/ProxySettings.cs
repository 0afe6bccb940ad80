/*
 * Holds proxy connection settings (type, host, port, credentials) and saves and restores them
 * through the versioned text serializer. Serialize writes the fields in a fixed order, and
 * Deserialize reads them back in that same order into a new instance.
 */
using RaltaVik.Exceptions;
using MiroNor;
using System;

namespace EvlaNia.Actions.ExportToFolder
{
    public class ProxySettings : ISerializable
    {
        public Guid TypeId
        {
            get { return new Guid("{2B7C24AE-65B6-41CA-A063-FC441FCBAADF}"); }
        }

        public string Label
        {
            get { return "Proxy"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }

        /// <summary>
        /// Without the full constructor or deserialization, fields keep these defaults: type 0,
        /// port 8090, empty host and credentials.
        /// </summary>
        public int ProxyType = 0;
        
        public string ProxyHost = String.Empty;
        public int ProxyPort = 8090;
        public string ProxyUserName = String.Empty;
        public string ProxyPassword = String.Empty;

        public ProxySettings()
        {

        }

        public ProxySettings(int proxyType, string host, int port, string userName, string password)
        {
            ProxyType = proxyType;
            ProxyHost = host;
            ProxyPort = port;
            ProxyUserName = userName;
            ProxyPassword = password;
        }

        #region ISerializable 成員

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    // C# evaluates arguments left to right, so the reads match Serialize's write
                    // order; the password goes through the ReadPassword/WritePassword pair, not
                    // plain strings.
                    return new ProxySettings(reader.ReadInt32(), reader.ReadString(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword());
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(ProxyType);
            writer.Write(ProxyHost);
            writer.Write(ProxyPort);
            writer.Write(ProxyUserName);
            // Must stay last to match the last argument read in Deserialize.
            writer.WritePassword(ProxyPassword);
        }

        #endregion
    }
}
