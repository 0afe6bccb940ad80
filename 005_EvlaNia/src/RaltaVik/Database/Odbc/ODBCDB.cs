/*
 * Describes ODBC as a selectable database type. It supplies fixed labels for the connection form
 * (with an empty server label), a constant type Guid and a sorted list of ODBC data source names.
 * Connect opens an OdbcConnector with the data source name, credentials and timeout.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using EvlaNia.Dialogs;

namespace RaltaVik.Database.Odbc
{
    class OdbcDb : IDbType, IObjectTypeId
    {
        public string StringId => "ODBC";

        public Guid ObjectTypeId => new Guid("{B36A2B6D-0321-49B9-A27C-CD2FA33290EC}");

        public override string ToString() => StringId;

        public string ServerLabel => string.Empty;

        public string DatabaseLabel => "Data source";

        public string DatabaseToolTip => "System data source name";

        public string UserNameLabel => "User name";

        public string PasswordLabel => "Password";

        public string ExtraLabel => string.Empty;

        public string TableLabel => "Table";

        public string[] GetDatabaseNames(string serverUrl, bool noSingletons)
        {
            // Names come from OdbcWrapper, which keeps entries with the same name but different
            // drivers, so a name can appear twice in the sorted list.
            string[] dataSources = OdbcWrapper.GetDataSources(noSingletons).Select(dataSource => dataSource.Name).ToArray();
            Array.Sort(dataSources);
            return dataSources.ToArray();
        }

        public IDbConnector Connect(string logDirectory, string serverUrl, LicenseProxySettings proxy,
            string databaseName, string userName, string password, string extra, int timeout)
        {
            return new OdbcConnector(logDirectory, databaseName, userName, password, timeout);
        }
    }
}
