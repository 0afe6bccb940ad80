/*
 * Describes the JSON connection type, whose form asks only for a url and a table, and chooses how
 * the connection is made. With no server address, Connect hands the url and timeout to
 * MetaServerDbManager. With an address, it builds a JsonConnector that asks that server for the
 * fields. No database list is offered.
 */
using System;
using RaltaVik.Database.Azure;
using EvlaNia.MetaServer;
using EvlaNia;
using EvlaNia.Dialogs;

namespace RaltaVik.Database.Json
{
    class JsonDb : IDbType, IObjectTypeId
    {
        public string StringId => "JSON";

        public Guid ObjectTypeId => new Guid("{AD62CCAF-B336-4995-944E-CA5716DDE26D}");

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
                return "Url";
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

        /// <summary>
        /// Returns null, not an empty array as MetaServerDb does when no server is given.
        /// </summary>
        public string[] GetDatabaseNames(string serverUrl, bool noSingletons)
        {
            return null;
        }

        /// <summary>
        /// An empty or null serverUrl takes the manager path, where logDirectory, proxy and the
        /// credential arguments are not passed.
        /// </summary>
        public IDbConnector Connect(string logDirectory, string serverUrl, EvlaNia.Dialogs.LicenseProxySettings proxy, string databaseName, string userName, string password, string extra, int timeoutSeconds)
        {
            if (string.IsNullOrEmpty(serverUrl))
                return MetaServerDbManager.JsonConnector(databaseName, timeoutSeconds);
            return new JsonConnector(logDirectory, serverUrl, databaseName, userName, password, timeoutSeconds);
        }
    }
}
