/*
 * Keeps a process-wide registry of SQL metadata connections, each keyed by a Guid that callers get
 * from Open and pass to the other methods. Open reuses an entry whose connection settings are
 * equal. Otherwise it builds a new SqlConnector, reads its tables and procedure names, and
 * registers it only if that read succeeds. The field, find and procedure calls look up the entry
 * by Guid, and Stop empties the registry and disconnects each connector. Every method that touches
 * the registry locks the dictionary, so calls on different connections also wait for one another.
 */
using System;
using System.Collections.Generic;
using RaltaVik.Database;
using RaltaVik.Database.Sql;
using RaltaVik.Exceptions;
using RaltaVik.Database.SqlMetaServer;
using EvlaNia.DebugInfo;

namespace EvlaNia.MetaServer
{
    public class MetaServerSqlManager : IManager
    {
        /// <summary>
        /// Set by the constructor; the Instance getter throws until a manager has been constructed
        /// or assigned.
        /// </summary>
        private static MetaServerSqlManager m_Instance;
        public string Label => "MetaServer Sql Manager";

        private readonly object m_InstanceLock = new object();

        public static MetaServerSqlManager Instance
        {
            get => m_Instance ?? throw new NotYetInstantiatedException("MetaServer database manager");
            set => m_Instance = value;
        }

        /// <summary>
        /// Registry of open connections, and also the lock object for every method that reads or
        /// changes it.
        /// </summary>
        private readonly IDictionary<Guid, SqlMetaServerDatabase> m_Databases = new Dictionary<Guid, SqlMetaServerDatabase>();
        /// <summary>
        /// Only Open checks this flag; the other methods work on whatever entries are still
        /// registered.
        /// </summary>
        private bool m_Started;

        public MetaServerSqlManager()
        {
            // Kontrola jestli už new MetaServerSqlManager neběží
            lock (m_InstanceLock)
            {
                // A second construction throws while an instance is registered.
                if (m_Instance != null)
                {
                    throw new Exception("Trying to create a second instance of the MetaServer sql manager.");
                }
                m_Instance = this;
            }
        }

        public void Start()
        {
            m_Started = true;
        }

        public void Stop()
        {
            m_Started = false;

            lock (m_Databases)
            {
                // The values are copied first so the dictionary can be cleared before the
                // connectors are disconnected; any Guid handed out earlier then fails lookup.
                var dbs = new List<SqlMetaServerDatabase>(m_Databases.Values);

                m_Databases.Clear();

                foreach (var db in dbs)
                {
                    db.SqlConnector.Disconnect();
                }
            }
        }

        /// <summary>
        /// Returns the Guid of a new or reused connection with its tables and procedure names. For
        /// example, two calls with equal settings return the same Guid, and the second call
        /// reconnects only when resetConnection is true.
        /// </summary>
        public Guid Open(DatabaseConnectionSettings connectionSettings, bool resetConnection, out DbTableName[] tables, out string[] procedureNames)
        {
            if (!m_Started)
            {
                throw new Exception("MetaServerSqlManager is not started.");
            }

            lock (m_Databases)
            {
                // Existuje prohlížeč s požadovanými nastaveními
                foreach (var database in m_Databases)
                {
                    // Matching relies on DatabaseConnectionSettings.Equals, and the first equal
                    // entry wins.
                    if (database.Value.ConnectionSettings.Equals(connectionSettings))
                    {
                        if (resetConnection)
                        {
                            database.Value.Reconnect();
                        }

                        // The lists stored on the existing entry are returned rather than read
                        // again here.
                        tables = database.Value.Tables;
                        procedureNames = database.Value.ProcedureNames;

                        return database.Key;
                    }
                }

                var guid = Guid.NewGuid();
                var sqlDatabase = new SqlMetaServerDatabase(connectionSettings, new SqlConnector(Log.DirectoryName(connectionSettings.Log, "MetaServer"), connectionSettings.ServerUrl, connectionSettings.DbName, connectionSettings.UserName, connectionSettings.Password, connectionSettings.Extra, connectionSettings.TimeoutSeconds));

                // pokus se připojit
                try
                {
                    // Both lists are read before registration, so a failing server leaves no entry
                    // behind and the exception reaches the caller after it is logged.
                    tables = sqlDatabase.Tables = sqlDatabase.SqlConnector.GetTables(false);
                    procedureNames = sqlDatabase.ProcedureNames = sqlDatabase.SqlConnector.GetProcedureNames();
                }
                catch (Exception e)
                {
                    LogException.WriteException("MetaServer", new List<string[]>(), "SQLManager", "Disconnect", e);
                    throw;
                }

                m_Databases.Add(guid, sqlDatabase);

                return guid;
            }
        }

        public void GetTableFields(Guid connectionGuid, DbTableName table, out DbField[] queryFields, out DbField[] mapFields, out DbField[] imageFields)
        {
            lock (m_Databases)
            {
                // An unknown Guid makes the dictionary indexer throw KeyNotFoundException.
                m_Databases[connectionGuid].TableFields(table, out queryFields, out mapFields, out imageFields);
            }
        }

        public DbRecords SqlFind(Guid connectionGuid, DbTableName table,
            bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues,
            DbField recordField, string recordFieldValue,
            DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            lock (m_Databases)
            {
                var database = m_Databases[connectionGuid];

                try
                {
                    // Errors from the query are logged and rethrown unchanged.
                    return database.SqlConnector.Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, count, fields);
                }
                catch (Exception e)
                {
                    LogException.WriteException("MetaServer", new List<string[]>(), "SQLManager", "Find", e);
                    throw;
                }
            }
        }

        public ProcedureParameter[] SqlGetProcedureParams(Guid connectionGuid, string procedureName)
        {
            lock (m_Databases)
            {
                return m_Databases[connectionGuid].SqlConnector.GetProcedureParams(procedureName);
            }
        }

        public int SqlExecute(Guid connectionGuid, string procedureName, string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues)
        {
            lock (m_Databases)
            {
                // Returns the connector's integer result and fills the output arrays from the
                // procedure call.
                return m_Databases[connectionGuid].SqlConnector.Execute(procedureName, inputValues, out outputValues, out recordNames, out recordValues);
            }
        }
    }
}
