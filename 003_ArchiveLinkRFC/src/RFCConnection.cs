/*
 * Wraps an SAP .NET Connector destination together with the logon settings it was built from,
 * stored as a ConfigObject under section rfc-config. GetDestination is the factory: it names the
 * destination after a hash of the logon data, reuses a destination already registered under that
 * name, and otherwise registers a new one. The RFC wrapper classes in this namespace reach SAP
 * only through Repository and Invoke. LogonCheck pings once and remembers a logon failure so later
 * checks rethrow it.
 */
using System;
using ArchiveLinkCommon;
using SAP.Middleware.Connector;

namespace ArchiveLinkRFC
{
    public class RFCConnection : ConfigObject
    {
        public static string sectionName = "rfc-config";
        /// <summary>
        /// Set by the first failed LogonCheck and never cleared, so that failure is rethrown on
        /// every later check.
        /// </summary>
        private RfcLogonException logonException = null;
        private readonly RfcDestination sapRFC;

        /// <summary>
        /// Leaves sapRFC unset, so Repository, Invoke and LogonCheck need an instance from the
        /// other constructor.
        /// </summary>
        public RFCConnection() : base() { }

        public RFCConnection(RfcDestination rfc, string Pwd)
        {
            this.sapRFC = rfc;
            this.Name = sapRFC.Name;
            this.AppServer = rfc.AppServerHost;
            // An empty system number becomes 0; e.g. "00" parses to 0, and a non-numeric value
            // throws FormatException.
            this.System = String.IsNullOrEmpty(rfc.SystemNumber) ? 0 : Int32.Parse(rfc.SystemNumber);
            this.User = rfc.User;
            this.Password = Pwd;
            this.Client = rfc.Client;
            this.Language = rfc.Language;
            this.GatewayHost = rfc.GatewayHost;
            this.GatewayService = rfc.GatewayService;
        }

        override public string Name { get; set; }
        public String AppServer { get; set; }
        public int System { get; set; }
        public String User { get; set; }
        [System.ComponentModel.Browsable(false)]
        public String Password { get; set; }
        public String Client { get; set; }
        public String Language { get; set; }
        public String GatewayHost { get; set; }
        public String GatewayService { get; set; }

        internal RfcRepository Repository
        {
            get
            {
                return sapRFC.Repository;
            }
        }

        public override string SectionName
        {
            get
            {
                return sectionName;
            }
        }

        /// <summary>
        /// Checks only that client, user, application server and password are non-empty; system
        /// number, language and gateway are not checked.
        /// </summary>
        public void Validate()
        {
            if (string.IsNullOrEmpty(Client)) throw new ArgumentException("SAP Client should not be empty!");
            if (string.IsNullOrEmpty(User)) throw new ArgumentException("SAP User should not be empty!");
            if (string.IsNullOrEmpty(AppServer)) throw new ArgumentException("SAP Application Server should not be empty!");
            if (string.IsNullOrEmpty(Password)) throw new ArgumentException("Password for SAP User should not be empty!");
        }

        public static RFCConnection GetDestination(string Client, string UserName, string Password, string Destination, int SystemNo, String GatewayHost, String GatewayService, String Language)
        {

            // The destination name is the hex of a SHA-256 hash of the UTF-8 bytes of host, system number, client,
            // user and password, so equal credentials reuse the same registered destination.
            string repoName = BitConverter.ToString(global::System.Security.Cryptography.SHA256.Create().ComputeHash(global::System.Text.Encoding.UTF8.GetBytes(
                Destination + SystemNo.ToString() + Client + UserName + Password)));

            try
            {
                var existingDest = RfcDestinationManager.GetDestination(repoName);
                if (existingDest != null)
                {
                    // A destination already registered under the hash is reused; a failed lookup
                    // is swallowed and a new one is configured below.
                    return new RFCConnection(existingDest, Password);
                }
            }
            catch (Exception) { }

            RfcConfigParameters inits = new RfcConfigParameters();
            inits.Add("ASHOST", Destination);
            inits.Add("SYSNR", SystemNo.ToString());
            inits.Add("USER", UserName);
            inits.Add("PASSWD", Password);
            inits.Add("CLIENT", Client);
            inits.Add("GWHOST", GatewayHost);
            inits.Add("GWSERV", GatewayService);
            inits.Add("LANG", Language);
            // NAME is set to the hash so a later call with the same logon data finds this
            // destination in the lookup above.
            inits.Add("NAME", repoName);

            return new RFCConnection(RfcDestinationManager.GetDestination(inits), inits["PASSWD"]);
        }

        public void LogonCheck()
        {
            // A remembered logon failure is thrown again without pinging SAP.
            if (logonException != null) throw logonException;
            try
            {
                this.sapRFC.Ping();
            }
            catch (RfcLogonException le)
            {
                // Only logon errors are cached; other ping failures propagate without being
                // remembered.
                this.logonException = le;
                throw le;
            }
        }

        internal void Invoke(IRfcFunction func)
        {
            func.Invoke(sapRFC);
        }

    }
}
