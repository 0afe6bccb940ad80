/*
 * Declares a WCF service contract for database work: listing database, field and image file names,
 * searching and updating named databases, storing string values by key, and a set of Sql
 * operations that open a connection and then read fields, find records and run procedures. Each
 * method marked OperationContract becomes a separate service operation, so every argument and
 * result crosses the wire and must be serializable. SqlOpen returns a Guid that the later Sql
 * operations take as their first argument, next to the same connection settings.
 */
using System.Collections.Generic;
using System.ServiceModel;
using RaltaVik.Database;
using System;
using MetaServer.Managers;
using MetaServer.Environment;
using EvlaNia.MetaServer;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder;
using MiroNor;
using static EvlaNia.Activation.LicenseInfo;
using Rebex.Net;
using static RaltaVik.Database.DbField;
using MetaServer.Actions.Actions.Exceptions;
using EvlaNia.Document;
using System.Runtime.Remoting.Contexts;
using System.ServiceModel.Description;

namespace MetaServer.Services
{
    [ServiceContract]
    public interface IDatabaseService
    {
        [OperationContract]
        string[]                                                    GetDatabaseNames();

        [OperationContract]
        string[]                                                    GetFieldNames(string databaseName);

        /// <summary>
        /// Takes a database URL and a timeout in seconds instead of the database name that
        /// GetFieldNames takes.
        /// </summary>
        [OperationContract]
        string[]                                                    GetJsonFieldNames(string databaseUrl, int timeoutSeconds);

        [OperationContract]
        string[]                                                    GetImageFileNames();

        /// <summary>
        /// The filter switch and its three arrays travel with a single record field name and value,
        /// the search settings, a count and the field names, on every call whether filter is set or
        /// not.
        /// </summary>
        [OperationContract]
        string[][]                                                  Find(string databaseName, bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues, string recordFieldName, string recordFieldValue, DbSearchSettings searchSettings, int count, string[] fieldNames);

        /// <summary>
        /// The mapped values dictionary is serialized as key/value pairs along with the record
        /// field name and value.
        /// </summary>
        [OperationContract]
        void                                                        UpdateDb(string databaseName, string recordFieldName, string recordFieldValue, Dictionary<string, string> mappedValues);

        [OperationContract]
        string                                                      GetValue(string key);

        [OperationContract]
        void                                                        SetValue(string key, string value);

        /// <summary>
        /// The two out values come back in the same reply as the Guid, so one call yields the
        /// connection Guid, the table names and the procedure names.
        /// </summary>
        [OperationContract]
        Guid                                                        SqlOpen(DatabaseConnectionSettings connectionSettings, bool resetConnection, out DbTableName[] tables, out string[] procedureNames);

        /// <summary>
        /// Like every later Sql operation it takes both the Guid from SqlOpen and the connection
        /// settings, so a caller keeps both after opening.
        /// </summary>
        [OperationContract]
        RemoteDbField[]                                             SqlGetQueryFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table);

        [OperationContract]
        RemoteDbField[]                                             SqlGetMapFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table);

        [OperationContract]
        RemoteDbField[]                                             SqlGetImageFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table);

        [OperationContract]
        string[][]                                                  SqlFind(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table, bool filter, RemoteDbField[] filterFields, int[] filterTypes, string[] filterValues, RemoteDbField recordField, string recordFieldValue, DbSearchSettings searchSettings, int count, RemoteDbField[] fields);

        [OperationContract]
        ProcedureParameter[]                                        SqlGetProcedureParams(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName);

        /// <summary>
        /// Besides the int result, the reply carries output values and record names with their
        /// values as jagged string arrays.
        /// </summary>
        [OperationContract]
        int                                                         SqlExecute(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName, string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues);
    }
}
