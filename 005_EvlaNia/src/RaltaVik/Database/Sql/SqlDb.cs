/*
 * Describes the client-side SQL Server database type. It supplies a fixed type id and display
 * name, plus the labels for the server, database, user, password, extra and table fields, and it
 * opens connections by building a SqlConnector from the values entered.
 */
using System;
using System.Data.SqlClient;
using RaltaVik.Database.MetaServer;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;

namespace RaltaVik.Database.Sql
{
    internal class SqlDb : IDbType, IObjectTypeId
    {
        public Guid ObjectTypeId
        {
            // A new Guid is built on each read, but the value never changes, and it differs from
            // the server-side type's id.
            get { return new Guid("{1EEB51C7-6493-4FF8-8C48-EEBCF919812D}"); }
        }

        public string StringId { get { return "SQL Server (client-side)"; } }

        /// <summary>
        /// Shows StringId, so lists that display this object show its readable name.
        /// </summary>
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
            // The proxy settings are not passed on to the connector.
            return new SqlConnector(logDirectory, serverUrl, databaseName, userName, password, extra, timeout);
        }
    }
}
