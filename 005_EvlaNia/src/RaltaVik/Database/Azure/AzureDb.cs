/*
 * Describes the Azure AI Document Intelligence connection type for the connection form and builds
 * an AzureConnector from it. The database, user name and password fields are captioned endpoint,
 * API version and key. The server, tool tip and extra captions are empty, the type id is constant
 * and no database list is offered.
 */
using System;

namespace RaltaVik.Database.Azure
{
    class AzureDb : IDbType, IObjectTypeId
    {
        public string StringId => "Azure AI Document Intelligence";

        /// <summary>
        /// A new Guid is parsed from the same literal on every read, so the value never changes
        /// even though the instance does.
        /// </summary>
        public Guid ObjectTypeId => new Guid("{0A619DEF-CCDB-481A-A223-4C59EA26B3C4}");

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
                return "EndPoint";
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
                return "Api version";
            }
        }

        public string PasswordLabel
        {
            get
            {
                return "Key";
            }
        }

        public string ExtraLabel
        {
            get
            {
                return "";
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
        /// Returns null rather than an empty array, so callers get no list of database names for
        /// this type.
        /// </summary>
        public string[] GetDatabaseNames(string serverUrl, bool noSingletons)
        {
            return null;
        }

        public IDbConnector Connect(string logDirectory, string serverUrl, EvlaNia.Dialogs.LicenseProxySettings proxy, string databaseName, string userName, string password, string extra, int timeoutSeconds)
        {
            // Arguments are reordered to suit the connector: the endpoint (serverUrl), the key
            // (password), then the API version (databaseName) as the callers pass them.
            return new AzureConnector(logDirectory, serverUrl, proxy, password, userName, databaseName, extra, timeoutSeconds);
        }
    }
}
