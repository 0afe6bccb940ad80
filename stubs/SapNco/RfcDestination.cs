// Stand-in for SAP .NET Connector 3 (SAP.Middleware.Connector): destinations, logon and the exceptions.
// The SAP system the destinations reach is SapSystem (SapSystem.cs).
using System;
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public class RfcBaseException : Exception
    {
        public RfcBaseException(string message) : base(message) { }
    }

    public class RfcCommunicationException : RfcBaseException
    {
        public RfcCommunicationException(string message) : base(message) { }
    }

    public class RfcLogonException : RfcBaseException
    {
        public RfcLogonException(string message) : base(message) { }
    }

    public class RfcInvalidParameterException : RfcBaseException
    {
        public RfcInvalidParameterException(string message) : base(message) { }
    }

    /// <summary>An ABAP exception raised by a function module (Key is its name).</summary>
    public class RfcAbapException : RfcBaseException
    {
        public RfcAbapException(string key, string message) : base(key + ": " + message) { Key = key; }
        public string Key { get; }
    }

    /// <summary>Logon parameters (ASHOST, SYSNR, CLIENT, USER, PASSWD, LANG, GWHOST, GWSERV, MSHOST, MSSERV, NAME).</summary>
    public class RfcConfigParameters : Dictionary<string, string>
    {
        public new string this[string key]
        {
            get { string v; return TryGetValue(key, out v) ? v : null; }
            set { base[key] = value; }
        }
    }

    public static class RfcDestinationManager
    {
        static readonly Dictionary<string, RfcDestination> destinations = new Dictionary<string, RfcDestination>();

        public static RfcDestination GetDestination(string name)
        {
            lock (destinations)
            {
                RfcDestination d;
                if (name != null && destinations.TryGetValue(name, out d)) return d;
            }
            throw new RfcInvalidParameterException("destination " + name + " does not exist");
        }

        /// <summary>Registers the destination under its NAME; a known name returns the destination already kept.</summary>
        public static RfcDestination GetDestination(RfcConfigParameters parameters)
        {
            string name = parameters["NAME"];
            if (string.IsNullOrEmpty(name)) throw new RfcInvalidParameterException("parameter NAME is missing");
            lock (destinations)
            {
                RfcDestination d;
                if (!destinations.TryGetValue(name, out d))
                    destinations[name] = d = new RfcDestination(parameters);
                return d;
            }
        }
    }

    public class RfcDestination
    {
        readonly RfcConfigParameters p;

        internal RfcDestination(RfcConfigParameters parameters)
        {
            p = new RfcConfigParameters();
            foreach (var kv in parameters) p.Add(kv.Key, kv.Value);
            Repository = new RfcRepository(this);
        }

        public string Name => p["NAME"];
        public string AppServerHost => p["ASHOST"];
        public string SystemNumber => p["SYSNR"];
        public string User => p["USER"];
        public string Client => p["CLIENT"];
        public string Language => p["LANG"];
        public string GatewayHost => p["GWHOST"];
        public string GatewayService => p["GWSERV"];
        public string MessageServerHost => p["MSHOST"];
        public string MessageServerService => p["MSSERV"];
        public RfcRepository Repository { get; }

        /// <summary>Reaches the system and logs on.</summary>
        public void Ping()
        {
            Logon();
        }

        internal SapSystem Logon()
        {
            SapSystem system = SapSystem.Reach(AppServerHost, SystemNumber);
            system.Logon(Client, User, p["PASSWD"]);
            return system;
        }

        /// <summary>Work not yet committed (BAPI_TRANSACTION_COMMIT), per destination.</summary>
        internal readonly List<Action> PendingWork = new List<Action>();
    }
}
