/*
 * Describes the DocuWare connection type for the connection form and opens a DocuWareConnector
 * that writes its own log. Captions exist only for address, user name, password and cabinet. The
 * type id is constant and GetDatabaseNames returns null.
 */
using System;
using EvlaNia.Actions.ExportToDocuWare;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;

namespace RaltaVik.Database.DocuWare
{
    class DocuWareDb : IDbType, IObjectTypeId
    {
        public string StringId => "DocuWare";

        public Guid ObjectTypeId => new Guid("{9D954EC6-A685-4ECF-BD18-85BD862D76B4}");

        public override string ToString()
        {
            return StringId;
        }

        public string ServerLabel
        {
            get
            {
                return "Address";
            }
        }

        public string DatabaseLabel
        {
            get
            {
                return string.Empty;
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
                return "User name";
            }
        }

        public string PasswordLabel
        {
            get
            {
                return "Password";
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
                return "Cabinet";
            }
        }

        public string[] GetDatabaseNames(string serverUrl, bool noSingletons)
        {
            return null;
        }

        /// <summary>
        /// Only serverUrl, userName, password and extra reach the connector; databaseName, proxy
        /// and timeout are not passed on.
        /// </summary>
        public IDbConnector Connect(string logDirectory, string serverUrl, EvlaNia.Dialogs.LicenseProxySettings proxy, string databaseName, string userName, string password, string extra, int timeout)
        {
            var connector = new DocuWareConnector();
            // The log is created in logDirectory under the name "DocuWare", apart from the
            // "Database" log that the JSON connector writes.
            Log log = new Log(logDirectory, "DocuWare");
            // A null or empty address is passed as a null Uri; a non-empty string that is not an
            // absolute URI makes the Uri constructor throw UriFormatException before Open runs.
            connector.Open(log, string.IsNullOrEmpty(serverUrl) ? null : new Uri(serverUrl), userName, password, extra);

            return connector;
        }
    }
}
