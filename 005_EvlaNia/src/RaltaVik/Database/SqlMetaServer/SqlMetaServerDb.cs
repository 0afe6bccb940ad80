/*
 * Describes the server-side SQL Server database type, whose connections go through the meta server
 * layer. Apart from its id and name, it matches the client-side type. Connect reads the server
 * field as newline-separated parts. The first part is the SQL server, the second is an optional
 * meta server URL, and having exactly three parts asks for the connection to be reset.
 */
using System;
using System.Data.SqlClient;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Sql;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;

namespace RaltaVik.Database.SqlMetaServer
{
    internal class SqlMetaServerDb : IDbType, IObjectTypeId
    {
        public Guid ObjectTypeId
        {
            get { return new Guid("{0E8AF3F2-3056-4823-A167-87F4CB06B971}"); }
        }

        public string StringId { get { return "SQL Server (server-side)"; } }

        public override string ToString()
        {
            return StringId;
        }

        public string ServerLabel { get { return "Server"; } }
        public string DatabaseLabel { get { return "Database"; } }
        public string DatabaseToolTip { get { return ""; } }
        public string UserNameLabel { get { return "User name"; } }
        public string PasswordLabel { get { return "Password"; } }
        public string ExtraLabel { get { return "Extra"; } }
        public string TableLabel { get { return "Table"; } }

        public string[] GetDatabaseNames(string serverUrl, bool noSingletons)
        {
            return null;
        }

        public IDbConnector Connect(string logDirectory, string serverUrl, LicenseProxySettings proxy, string databaseName, string userName, string password, string extra, int timeout)
        {
            // For example, "sql1" goes to the in-process manager, "sql1\nmeta1" goes remote
            // without a reset, and "sql1\nmeta1\nx" goes remote with a reset. The text of the
            // third part is never read, and four or more parts go remote without a reset.
            string[] urlSplit = serverUrl.Split('\n');
            if (1 == urlSplit.Length)
                return new SqlMetaServerConnector(logDirectory, "", urlSplit[0], databaseName, userName, password, extra, timeout);
            return new SqlMetaServerConnector(logDirectory, urlSplit[1], urlSplit[0], databaseName, userName, password, extra, timeout, 3 == urlSplit.Length);
        }
    }
}
