using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace EvlaNia.DatabaseService
{
    /// <summary>
    /// Client side of the server's MetaServer.Services.IDatabaseService: lookup tables, sticky
    /// values and SQL access through the server.
    /// </summary>
    [ServiceContract(ConfigurationName = "DatabaseService.IDatabaseService")]
    public interface IDatabaseService
    {
        [OperationContract]
        string[] GetDatabaseNames();

        [OperationContract]
        string[] GetFieldNames(string databaseName);

        [OperationContract]
        string[] GetJsonFieldNames(string databaseUrl, int timeoutSeconds);

        [OperationContract]
        string[] GetImageFileNames();

        [OperationContract]
        string[][] Find(string databaseName, bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues, string recordFieldName, string recordFieldValue, DbSearchSettings searchSettings, int count, string[] fieldNames);

        [OperationContract]
        void UpdateDb(string databaseName, string recordFieldName, string recordFieldValue, Dictionary<string, string> mappedValues);

        [OperationContract]
        string GetValue(string key);

        [OperationContract]
        void SetValue(string key, string value);

        [OperationContract]
        Guid SqlOpen(out DbTableName[] tables, out string[] procedureNames, DatabaseConnectionSettings connectionSettings, bool resetConnection);

        [OperationContract]
        RemoteDbField[] SqlGetQueryFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table);

        [OperationContract]
        RemoteDbField[] SqlGetMapFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table);

        [OperationContract]
        RemoteDbField[] SqlGetImageFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table);

        [OperationContract]
        string[][] SqlFind(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table, bool filter, RemoteDbField[] filterFields, int[] filterTypes, string[] filterValues, RemoteDbField recordField, string recordFieldValue, DbSearchSettings searchSettings, int count, RemoteDbField[] fields);

        [OperationContract]
        ProcedureParameter[] SqlGetProcedureParams(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName);

        [OperationContract]
        int SqlExecute(out string[][] outputValues, out string[] recordNames, out string[][] recordValues, Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName, string[][] inputValues);
    }
}
