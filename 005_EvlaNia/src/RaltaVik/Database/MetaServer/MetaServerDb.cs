/*
 * Describes the MetaServer connection type, whose form asks only for a database and a table. Both
 * the database list and Connect depend on whether a server address is given. With an address,
 * calls go to that remote MetaServer. Without one, the list is empty and Connect asks the
 * MetaServerDbManager instance for a connector by database name.
 */
using System;
using RaltaVik.Database.Json;

namespace RaltaVik.Database.MetaServer
{
    class MetaServerDb : IDbType, IObjectTypeId
    {
        public string StringId => "MetaServer";

        public Guid ObjectTypeId => new Guid("{8FF2AB02-8CE9-428A-B97C-65187C4B4EC8}");

        public override string ToString()
        {
            return StringId;
        }

        public string ServerLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public string DatabaseLabel
        {
            get
            {
                return "Database";
            }
        }

        public string DatabaseToolTip
        {
            get
            {
                return string.Empty;
            }
        }

        public string UserNameLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public string PasswordLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public string ExtraLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public string TableLabel
        {
            get
            {
                return "Table";
            }
        }

        public string[] GetDatabaseNames(string serverUrl, bool noSingletons)
        {
            // Fails with MetaServerNotFoundException if nothing answers at the address; any other
            // service failure is rethrown unchanged.
            if (!string.IsNullOrEmpty(serverUrl))
                return Server.DatabaseNames(serverUrl);
            // An empty array rather than null, so callers can enumerate the result without a null
            // check.
            return new string[0];
        }

        public IDbConnector Connect(string logDirectory, string serverUrl, EvlaNia.Dialogs.LicenseProxySettings proxy, string databaseName, string userName, string password, string extra, int timeout)
        {
            if (!string.IsNullOrEmpty(serverUrl))
                return new MetaServerConnector(logDirectory, serverUrl, databaseName, userName, password, timeout);
            // Only databaseName is used on this path; the log directory, credentials and timeout
            // are not passed.
            return EvlaNia.MetaServer.MetaServerDbManager.Instance.MetaServerConnector(databaseName);
        }
    }
}
