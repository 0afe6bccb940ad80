/*
 * Connects to a MetaServer by storing its URL and database name and forwarding every lookup and
 * update to the static Server class, writing schema requests to a "Database" log. It reports a
 * single fixed table and no image fields. Query and map field lists both come from the same
 * Server.GetFieldNames call. Find replaces null arguments with defaults before sending field Ids,
 * and wraps the returned string arrays in DbRecords.
 */
using EvlaNia.DebugInfo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaltaVik.Database.MetaServer
{
    public class MetaServerConnector : IDbConnector
    {
        #region Public

        public bool Connected { get; private set; }

        public MetaServerConnector(string logDirectory, string serverUrl, string databaseName, string userName, string password,
            int timeoutSeconds)
        {
            Disconnect();

            // An empty or null database name throws before the log is created.
            if (string.IsNullOrEmpty(databaseName))
            {
                throw new Exception("No database selected.");
            }

            m_Log = new Log(logDirectory, "Database");
            // The log entry records the database and user name only.
            m_Log.Write("Connect", "Type: MetaServer\r\nDB: " + databaseName + "\r\nUser: " + userName);

            m_ServerUrl = serverUrl;
            m_DatabaseName = databaseName;

            Connected = true;
        }

        public void Disconnect()
        {
            if (Connected)
            {
                Connected = false;
            }
        }

        public DbTableName[] GetTables(bool export)
        {
            m_Log.Write("GetSchema Tables", "Tables");

            // Every call returns the same placeholder table, with equal name and id and an empty
            // schema. The field methods use the table argument only for logging.
            DbTableName table1 = new DbTableName("MetaServer Table", "MetaServer Table", "");
            m_Log.Write("GetSchema Tables Reply", "Table: " + table1.Name);

            return new DbTableName[] { table1 };
        }

        public void VerifyFields(DbTableName table, string[] fields)
        {
        }

        public DbField[] GetQueryFields(DbTableName table)
        {
            return GetFields("Query Fields", table);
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
        /// label changes only the log text; every call asks the server for the same field names.
        /// </summary>
        DbField[] GetFields(string label, DbTableName table)
        {
            m_Log.Write("GetSchema Columns " + label, "Table: " + table.Id);

            var fieldNames = Server.GetFieldNames(m_ServerUrl, m_DatabaseName);

            m_Log.Write("GetSchema Columns " + label + " Reply", fieldNames.Select(fieldName => "Field: " + fieldName).ToArray());

            // Fields are built from names alone with the single-argument DbField constructor.
            return fieldNames.Select(fieldName => new DbField(fieldName)).ToArray();
        }

        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            // Lists all records: no filter, an empty filter type array, FindCount.All, and search
            // settings carrying only the decimal display options.
            return Find(table, false, null, new int[0], null, null, null, new DbSearchSettings { HideDecimals = hideDecimals, DigitsAfterDecimal = digitsAfterDecimal }, FindCount.All, fields);
        }

        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            // A null record field becomes a field with an empty name. That field then also serves
            // as the default filter field and the default output field.
            if (null == recordField)
            {
                recordField = new DbField(string.Empty);
            }
            if (null == filterFields)
            {
                filterFields = new DbField[] { recordField };
            }
            if (null == fields)
            {
                fields = new DbField[] { recordField };
            }

            // Filter and output fields are sent by Id, and the record field by Name.
            string[][] recordDocuments = Server.Find(m_ServerUrl, m_DatabaseName, filter, filterFields.Select(field => field.Id).ToArray(), filterTypes, filterValues, recordField.Name, recordFieldValue, searchSettings, count, fields.Select(field => field.Id).ToArray());

            return new DbRecords(fields, recordDocuments);
        }

        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, System.Collections.Generic.Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
        {
            // Only the record key, its value and the mapped values are sent to the server.
            Server.UpdateDb(m_ServerUrl, m_DatabaseName, recordField.Name, recordFieldValue, mappedValues);
        }

        #endregion

        #region Private

        readonly Log m_Log;

        readonly string m_ServerUrl;
        
        readonly string m_DatabaseName;
        #endregion
    }
}
