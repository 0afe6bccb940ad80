/*
 * Stores the connection settings for an FTP server (address, security mode, allowed TLS versions,
 * port, credentials, key file and proxy) as a versioned MiroNor record. Deserialize accepts four
 * layouts and gives fixed values to fields a layout lacks. Serialize always writes layout 3, so
 * its write order must match the version 3 branch.
 */
using EvlaNia.Actions.ExportToFolder;
using MiroNor;
using RaltaVik.Exceptions;
using Rebex.Net;

namespace EvlaNia.Document
{
    public class FtpServer : MiroNor.ISerializable
    {
        public int Security = 0;

        public System.Guid TypeId
        {
            get { return new System.Guid("{D4D0E832-AA7D-4420-818E-80A3190BE986}"); }
        }

        public string Label
        {
            get { return "FTP Server"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }


        public string UnusedName = string.Empty;
        public string Url = string.Empty;
        public TlsVersion SslAllowedVersions = TlsVersion.TLS12;
        public int Port = 21;
        public string UserName = string.Empty;
        public bool UsePassword = true;
        public string Password = string.Empty;
        public string KeyFileName = string.Empty;
        public ProxySettings Proxy = new ProxySettings();

        public FtpServer()
        {
        }

        /// <summary>
        /// The trailing unused flag only lets version 0 data, which carries an extra boolean, be
        /// read through this constructor; its value is not stored.
        /// </summary>
        public FtpServer(string name, string url, int security, TlsVersion sslAllowedVersions, int port, string userName, bool usePassword, string password, string keyFileName, ProxySettings proxy, bool unused = false) {
            this.UnusedName = name;
            this.Url = url;
            this.Security = security;
            this.SslAllowedVersions = sslAllowedVersions;
            this.Port = port;
            this.UserName = userName;
            this.UsePassword = usePassword;
            this.Password = password;
            this.KeyFileName = keyFileName;
            this.Proxy = proxy;
}

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // Versions 0 to 2 carry no TLS setting, so they allow TLS 1.0, 1.1 and 1.2
                // together. Versions 0 and 1 also have no password switch or key file, so
                // UsePassword is true and KeyFileName is empty.
                case 0: return new FtpServer(reader.ReadString(), reader.ReadString(), reader.ReadInt32(), TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12, reader.ReadInt32(), reader.ReadString(), true, reader.ReadPassword(), string.Empty, reader.Read<ProxySettings>(), reader.ReadBoolean());
                case 1: return new FtpServer(reader.ReadString(), reader.ReadString(), reader.ReadInt32(), TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12, reader.ReadInt32(), reader.ReadString(), true, reader.ReadPassword(), string.Empty, reader.Read<ProxySettings>());
                // Version 2 adds the password switch and key file but still has no TLS setting.
                case 2: return new FtpServer(reader.ReadString(), reader.ReadString(), reader.ReadInt32(), TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12, reader.ReadInt32(), reader.ReadString(), reader.ReadBoolean(), reader.ReadPassword(), reader.ReadString(), reader.Read<ProxySettings>(), false);
                // Version 3 stores the allowed TLS versions as the integer value of the flags.
                case 3: return new FtpServer(reader.ReadString(), reader.ReadString(), reader.ReadInt32(), (TlsVersion)reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadBoolean(), reader.ReadPassword(), reader.ReadString(), reader.Read<ProxySettings>(), false);
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(3);
            // The name slot is written as an empty string, so UnusedName comes back empty after a
            // save and reload.
            writer.Write(string.Empty);
            writer.Write(this.Url);
            writer.Write(this.Security);
            writer.Write((int)this.SslAllowedVersions);
            writer.Write(this.Port);
            writer.Write(this.UserName);
            writer.Write(this.UsePassword);
            // Written with WritePassword, which Deserialize pairs with ReadPassword in the same
            // position.
            writer.WritePassword(this.Password);
            writer.Write(this.KeyFileName);
            // The cast makes the compiler choose the ISerializable overload of Write for the
            // proxy.
            writer.Write((MiroNor.ISerializable)this.Proxy);
        }
    }
}
