/*
 * Holds outgoing mail server settings (server type, address, security mode, port, credentials,
 * timeout, authentication method and an internet-check flag) and persists them as a versioned
 * MiroNor record. Deserialize maps five stored layouts onto one constructor and supplies fixed
 * values for fields a layout lacks. Serialize always writes layout 4, so any change to its write
 * order must be matched by the version 4 branch.
 */
using MiroNor;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
    // SMTP Server record has changed many times. We always add new version of SMTP Server class here, but only one of them covers all future variants.
    public class SmtpServer : MiroNor.ISerializable
    {
        /// <summary>
        /// The defaults are server type 0, port 25, a 30 second timeout, authentication method 0
        /// and the internet check switched on.
        /// </summary>
        public int ServerType = 0;
        public string Url = string.Empty;
        public int Security = 0;
        public int Port = 25;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public int TimeoutSeconds = 30;
        public int Authentication = 0;
        public bool CheckInternet = true;

        /// <summary>The values of ServerType, in the order of the setup screen's server type list.</summary>
        public static class ServerTypeIndex { public const int Gmail = 0, Office365 = 1, Smtp = 2; }

        /// <summary>The values of Authentication, as the server's login indexes them (Auto picks one).</summary>
        public static class AuthenticationMethod { public const int Auto = 0, PlainText = 2; }

        public System.Guid TypeId
        {
            get { return new System.Guid("{AF03EDD8-964D-4109-9CFF-7A9AB27AB7D8}"); }
        }

        public string Label
        {
            get { return "SMTP Server"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }


        public SmtpServer()
        {
        }

        public SmtpServer(int serverType, string url, int security, int port, string userName, string password, int timeoutSeconds, int authentication, bool checkInternet)
        {
            this.ServerType = serverType;
            this.Url = url;
            this.Security = security;
            this.Port = port;
            this.UserName = userName;
            this.Password = password;
            this.TimeoutSeconds = timeoutSeconds;
            this.Authentication = authentication;
            this.CheckInternet = checkInternet;
        }
        
        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                case 0:
                    {
                        // Versions 0 to 3 begin with a string that is read only to move the reader
                        // past it and is then ignored.
                        string unused = reader.ReadString();
                        // Layouts before 4 have no server type, so it is set to 0. Versions 0 and
                        // 1 also lack the authentication value, which is set to 0. Versions 0 to 2
                        // lack the internet-check flag, which is set to true.
                        SmtpServer server = new SmtpServer(0, reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword(), reader.ReadInt32(), 0, true);
                        // Version 0 ends with an extra boolean that is read and discarded so the
                        // reader moves past the whole record.
                        reader.ReadBoolean();
                        return server;
                    }

                case 1:
                    {
                        string unused = reader.ReadString();
                        return new SmtpServer(0, reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword(), reader.ReadInt32(), 0, true);
                    }
                case 2:
                    {
                        string unused = reader.ReadString();
                        return new SmtpServer(0, reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword(), reader.ReadInt32(), reader.ReadInt32(), true);
                    }
                case 3:
                    {
                        string unused = reader.ReadString();
                        return new SmtpServer(0, reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadBoolean());
                    }
                // Version 4 replaces the leading ignored string with the server type integer.
                case 4: return new SmtpServer(reader.ReadInt32(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadBoolean());
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(4);
            writer.Write(this.ServerType);
            writer.Write(this.Url);
            writer.Write(this.Security);
            writer.Write(this.Port);
            writer.Write(this.UserName);
            // Written with WritePassword to pair with ReadPassword in every Deserialize branch.
            writer.WritePassword(this.Password);
            writer.Write(this.TimeoutSeconds);
            writer.Write(this.Authentication);
            writer.Write(this.CheckInternet);
        }
    }
}
