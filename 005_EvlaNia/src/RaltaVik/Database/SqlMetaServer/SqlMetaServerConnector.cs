/*
 * Gives read access and stored-procedure calls on a SQL Server database through one of two routes.
 * If no meta server URL is given, each call goes to the in-process MetaServerSqlManager.Instance;
 * otherwise each call goes to the matching Server.Sql* method at that URL. The constructor must
 * succeed first: it opens the connection, stores the returned connection Guid, and caches the
 * table and procedure names once. Every later query passes that Guid, and remote calls also pass
 * the stored settings. Writes are rejected.
 */
using System;
using System.Data.SqlClient;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Sql;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using Server = RaltaVik.Database.MetaServer.Server;
using System.Linq;

namespace RaltaVik.Database.SqlMetaServer
{
    internal class SqlMetaServerConnector : IDbConnector, IProcConnector
    {
        private readonly Log m_Log;
        /// <summary>
        /// Null or empty selects the in-process manager in every method below.
        /// </summary>
        private readonly string m_MetaServerUrl;
        /// <summary>
        /// Returned by the open call, and it identifies this connection in every later query.
        /// </summary>
        private readonly Guid m_ConnectionGuid;
        private readonly DatabaseConnectionSettings m_ConnectionSettings = new DatabaseConnectionSettings();
        /// <summary>
        /// Filled once through the open call's out parameter, and GetTables hands back this same
        /// array.
        /// </summary>
        private readonly DbTableName[] m_Tables = Array.Empty<DbTableName>();
        private readonly string[] m_ProcedureNames = Array.Empty<string>();

        public bool Connected { get; private set; }

        public SqlMetaServerConnector(string logDirectory, string metaServerUrl, string serverUrl, string databaseName, string userName, string password, string extra, int timeoutSeconds, bool resetConnection = false)
        {
            // The check runs before any connection attempt, so an empty name never reaches the
            // manager or server.
            if (string.IsNullOrEmpty(databaseName))
                throw new Exception("No database selected.");

            m_MetaServerUrl = metaServerUrl;

            // Tags the settings with the server-side type's id, and logging is turned on only when
            // a log directory is given.
            m_ConnectionSettings = new DatabaseConnectionSettings {DbTypeId = new SqlMetaServerDb().ObjectTypeId, ServerUrl = serverUrl, DbName = databaseName, UserName = userName, Password = password, Extra = extra, TimeoutSeconds = timeoutSeconds, Log = !string.IsNullOrEmpty(logDirectory)};

            Guid result = string.IsNullOrEmpty(m_MetaServerUrl)
                ? MetaServerSqlManager.Instance.Open(m_ConnectionSettings, resetConnection, out m_Tables, out m_ProcedureNames)
                : Server.SqlOpen(m_MetaServerUrl, m_ConnectionSettings, resetConnection, out m_Tables, out m_ProcedureNames);
            // Guid.Empty from either route means the open failed, so no half-built connector is
            // returned.
            if (Guid.Empty == result)
                throw new Exception("Unable to connect to " + databaseName);

            m_ConnectionGuid = result;

            Connected = true;
        }

        /// <summary>
        /// This only clears the flag; neither the manager nor the server is told, and the stored
        /// Guid stays.
        /// </summary>
        public void Disconnect()
        {
            if (Connected)
            {
                Connected = false;
            }
        }

        /// <summary>
        /// The export argument is ignored, and the list stays as it was at connect time.
        /// </summary>
        public DbTableName[] GetTables(bool export)
        {
            return m_Tables;
        }

        public DbField[] GetQueryFields(DbTableName table)
        {
            // On the local route, one manager call fills the query, map and image field lists, and
            // only the query list is kept. The other two getters repeat the same call.
            if (string.IsNullOrEmpty(m_MetaServerUrl))
            {
                DbField[] queryFields, mapFields, imageFields;
                MetaServerSqlManager.Instance.GetTableFields(m_ConnectionGuid, table, out queryFields, out mapFields, out imageFields);
                return queryFields;
            }
            return Server.SqlGetQueryFields(m_MetaServerUrl, m_ConnectionGuid, m_ConnectionSettings, table);
        }

        public DbField[] GetMapFields(DbTableName table)
        {
            if (string.IsNullOrEmpty(m_MetaServerUrl))
            {
                DbField[] queryFields, mapFields, imageFields;
                MetaServerSqlManager.Instance.GetTableFields(m_ConnectionGuid, table, out queryFields, out mapFields, out imageFields);
                return mapFields;
            }
            return Server.SqlGetMapFields(m_MetaServerUrl, m_ConnectionGuid, m_ConnectionSettings, table);
        }

        public DbField[] GetImageFields(DbTableName table)
        {
            if (string.IsNullOrEmpty(m_MetaServerUrl))
            {
                DbField[] queryFields, mapFields, imageFields;
                MetaServerSqlManager.Instance.GetTableFields(m_ConnectionGuid, table, out queryFields, out mapFields, out imageFields);
                return imageFields;
            }
            // On the remote route there is no image field call, so an empty list is returned.
            return Array.Empty<DbField>();
        }

        public void VerifyFields(DbTableName table, string[] fields)
        {
        }

        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            // Runs Find with no filter (empty filter types, null filter fields and values), no
            // record key, FindCount.All and the caller's decimal settings. For example,
            // hideDecimals true with 2 digits goes in as those two search settings.
            return Find(table, false, null, Array.Empty<int>(), null, null, null, new DbSearchSettings {HideDecimals = hideDecimals, DigitsAfterDecimal = digitsAfterDecimal}, FindCount.All, fields);
        }

        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            return string.IsNullOrEmpty(m_MetaServerUrl) ? MetaServerSqlManager.Instance.SqlFind(m_ConnectionGuid, table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, count, fields) : Server.SqlFind(m_MetaServerUrl, m_ConnectionGuid, m_ConnectionSettings, table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, count, fields);
        }

        /// <summary>
        /// Records are only read through the meta server's SQL connections; none is written back.
        /// </summary>
        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, System.Collections.Generic.Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
        {
            throw new NotSupportedException();
        }

        public string[] GetProcedureNames()
        {
            return m_ProcedureNames;
        }

        public ProcedureParameter[] GetProcedureParams(string procedureName)
        {
            return string.IsNullOrEmpty(m_MetaServerUrl) ? MetaServerSqlManager.Instance.SqlGetProcedureParams(m_ConnectionGuid, procedureName) : Server.SqlGetProcedureParams(m_MetaServerUrl, m_ConnectionGuid, m_ConnectionSettings, procedureName);
        }

        /// <summary>
        /// The int result and the three out arrays come straight from whichever route is used.
        /// </summary>
        public int Execute(string procedureName, string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues)
        {
            return string.IsNullOrEmpty(m_MetaServerUrl) ? MetaServerSqlManager.Instance.SqlExecute(m_ConnectionGuid, procedureName, inputValues, out outputValues, out recordNames, out recordValues) : Server.SqlExecute(m_MetaServerUrl, m_ConnectionGuid, m_ConnectionSettings, procedureName, inputValues, out outputValues, out recordNames, out recordValues);
        }
    }
}
