/*
 * Presents a JSON source, read through a MetaServer, as one fixed table whose mappable fields are
 * the names the server reports. The constructor does all the work: it checks the url, logs it,
 * asks the server for field names, refuses a source with none and only then sets Connected. Later
 * calls reuse the cached names, searches return no rows and updates throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaltaVik.Database.Json
{
    public class JsonConnector : IDbConnector
    {
        public bool Connected { get; private set; } = false;

        private readonly EvlaNia.DebugInfo.Log m_Log;
        private readonly string m_ServerUrl;
        /// <summary>
        /// Holds the JSON url, which callers pass in the databaseName argument.
        /// </summary>
        private readonly string m_DatabaseUrl;
        private readonly int m_TimeoutSeconds;
        /// <summary>
        /// Filled once in the constructor; every later field list is built from this array without
        /// another server call.
        /// </summary>
        private readonly string[] m_FieldNames;

        public JsonConnector(string logDirectory, string serverUrl, string databaseName, string userName, string password, int timeoutSeconds)
        {
            Disconnect();
            // This check runs before m_Log exists, so a missing url is thrown without any log
            // entry.
            if (string.IsNullOrEmpty(databaseName))
                throw new System.Exception("Missing json url.");
            m_Log = new EvlaNia.DebugInfo.Log(logDirectory, "Database");
            m_Log.Write("Connect", "Type: Json\r\nUrl: " + databaseName);
            m_ServerUrl = serverUrl;
            m_DatabaseUrl =  databaseName;
            m_TimeoutSeconds = timeoutSeconds;
            // A blocking service call to the MetaServer at serverUrl; if nothing answers there it
            // fails with MetaServerNotFoundException.
            m_FieldNames = MetaServer.Server.GetJsonFieldNames(m_ServerUrl, m_DatabaseUrl, m_TimeoutSeconds);
            m_Log.Write("GetFields Reply", m_FieldNames.Select(fieldName => "Field: " + fieldName).ToArray());
            // An empty reply counts as a failed load, so no connector without fields is ever
            // handed back.
            if (m_FieldNames.Length == 0)
                throw new System.Exception("Unable to load to " + m_DatabaseUrl);
            Connected = true;
        }

        public void Disconnect()
        {
            if (Connected)
                Connected = false;
        }

        public DbTableName[] GetTables(bool export)
        {
            m_Log.Write("GetSchema Tables", "Tables");
            var table = new DbTableName("JSON Table", "JSON Table", "");
            m_Log.Write("GetSchema Tables Reply", "Table: " + table.Name);
            return new[] { table };
        }

        public void VerifyFields(DbTableName table, string[] fields)
        {
        }

        public DbField[] GetQueryFields(DbTableName table)
        {
            return new DbField[0];
        }

        public DbField[] GetMapFields(DbTableName table)
        {
            return GetFields("Data Fields", table);
        }

        public DbField[] GetImageFields(DbTableName table)
        {
            return new DbField[0];
        }

        /// <summary>
        /// label and table are ignored; each cached name becomes one DbField, in the order the
        /// server returned them.
        /// </summary>
        private DbField[] GetFields(string label, DbTableName table)
        {
            return m_FieldNames.Select(fieldName => new DbField(fieldName)).ToArray();
        }

        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            return Find(table, false, null, new int[0], null, null, null, new DbSearchSettings(), FindCount.All, fields);
        }

        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            // Whatever the filter, this yields the requested fields with zero rows.
            return new DbRecords(fields, new string[0][]);
        }

        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
        {
            throw new NotSupportedException();
        }
    }
}
