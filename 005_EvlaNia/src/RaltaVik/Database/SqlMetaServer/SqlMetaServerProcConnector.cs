/*
 * Offers only the stored-procedure side of the meta server SQL connection: listing procedures,
 * reading their parameters and running them. Like the full connector, the constructor opens the
 * connection through either the in-process manager or the remote server, chosen by whether a meta
 * server URL is given. It keeps the returned Guid and the procedure names for later calls. The
 * table names returned by the open call are thrown away.
 */
using System;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Sql;
using RaltaVik.Database.SqlMetaServer;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using Server = RaltaVik.Database.MetaServer.Server;

namespace RaltaVik.Database.SqlMetaServer
{
    public class SqlMetaServerProcConnector : IProcConnector
    {
        private readonly Log m_Log;
        private readonly string m_MetaServerUrl;
        private readonly Guid m_ConnectionGuid;
        /// <summary>
        /// Sent with every remote call alongside the connection Guid, and the settings carry the
        /// server-side type's id.
        /// </summary>
        private readonly DatabaseConnectionSettings m_ConnectionSettings = new DatabaseConnectionSettings();
        private readonly string[] m_ProcedureNames = Array.Empty<string>();

        public bool Connected { get; private set; }

        /// <summary>
        /// An empty database name throws before any connection attempt, and resetConnection is
        /// passed on to the open call.
        /// </summary>
        public SqlMetaServerProcConnector(string logDirectory, string metaServerUrl, string serverUrl, string databaseName, string userName, string password, string extra, int timeoutSeconds, bool resetConnection = false)
        {
            if (string.IsNullOrEmpty(databaseName))
                throw new Exception("No database selected.");

            m_MetaServerUrl = metaServerUrl;

            m_ConnectionSettings = new DatabaseConnectionSettings {DbTypeId = new SqlMetaServerDb().ObjectTypeId, ServerUrl = serverUrl, DbName = databaseName, UserName = userName, Password = password, Extra = extra, TimeoutSeconds = timeoutSeconds, Log = !string.IsNullOrEmpty(logDirectory)};

            // The open calls need a table list out parameter, but this class never uses it
            // afterwards.
            DbTableName[] tables;
            Guid result = string.IsNullOrEmpty(m_MetaServerUrl)
                ? MetaServerSqlManager.Instance.Open(m_ConnectionSettings, resetConnection, out tables, out m_ProcedureNames)
                : Server.SqlOpen(m_MetaServerUrl, m_ConnectionSettings, resetConnection, out tables, out m_ProcedureNames);
            // An empty Guid means the open failed, so the constructor throws instead of leaving an
            // unusable object.
            if (Guid.Empty == result)
                throw new Exception("Unable to connect to " + databaseName);

            m_ConnectionGuid = result;

            Connected = true;
        }

        /// <summary>
        /// Only the flag changes; the session behind the Guid is not closed here.
        /// </summary>
        public void Disconnect()
        {
            if (Connected)
            {
                Connected = false;
            }
        }

        public string[] GetProcedureNames()
        {
            return m_ProcedureNames;
        }

        public ProcedureParameter[] GetProcedureParams(string procedureName)
        {
            // Uses the same route choice as the constructor, so the Guid always goes back to the
            // side that issued it.
            return string.IsNullOrEmpty(m_MetaServerUrl) ? MetaServerSqlManager.Instance.SqlGetProcedureParams(m_ConnectionGuid, procedureName) : Server.SqlGetProcedureParams(m_MetaServerUrl, m_ConnectionGuid, m_ConnectionSettings, procedureName);
        }

        public int Execute(string procedureName, string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues)
        {
            // Output, record name and record value arrays are filled by the manager or the server,
            // and the int comes back unchanged.
            return string.IsNullOrEmpty(m_MetaServerUrl) ? MetaServerSqlManager.Instance.SqlExecute(m_ConnectionGuid, procedureName, inputValues, out outputValues, out recordNames, out recordValues) : Server.SqlExecute(m_MetaServerUrl, m_ConnectionGuid, m_ConnectionSettings, procedureName, inputValues, out outputValues, out recordNames, out recordValues);
        }
    }
}
