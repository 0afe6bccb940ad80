using System;

namespace EvlaNia.DatabaseService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DatabaseServiceClient : System.ServiceModel.ClientBase<IDatabaseService>, IDatabaseService
    {
        
        public DatabaseServiceClient() : 
                base()
        {
        }
        
        public DatabaseServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public DatabaseServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DatabaseServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DatabaseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public string[] GetDatabaseNames()
        {
            return base.Channel.GetDatabaseNames();
        }
        
        public string[] GetFieldNames(string databaseName)
        {
            return base.Channel.GetFieldNames(databaseName);
        }

        public string[] GetJsonFieldNames(string databaseUrl, int timeoutSeconds)
        {
            return base.Channel.GetJsonFieldNames(databaseUrl, timeoutSeconds);
        }
        
        public string[] GetImageFileNames()
        {
            return base.Channel.GetImageFileNames();
        }
        
        public string[][] Find(string databaseName, bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues, string recordFieldName, string recordFieldValue, DbSearchSettings searchSettings, int count, string[] fieldNames)
        {
            return base.Channel.Find(databaseName, filter, filterFieldNames, filterTypes, filterValues, recordFieldName, recordFieldValue, searchSettings, count, fieldNames);
        }
        
        public void UpdateDb(string databaseName, string recordFieldName, string recordFieldValue, System.Collections.Generic.Dictionary<string, string> mappedValues)
        {
            base.Channel.UpdateDb(databaseName, recordFieldName, recordFieldValue, mappedValues);
        }
        
        public string GetValue(string key)
        {
            return base.Channel.GetValue(key);
        }
        
        public void SetValue(string key, string value)
        {
            base.Channel.SetValue(key, value);
        }

        public System.Guid SqlOpen(out EvlaNia.DatabaseService.DbTableName[] tables, out string[] procedureNames, EvlaNia.DatabaseService.DatabaseConnectionSettings connectionSettings, bool resetConnection)
        {
            return base.Channel.SqlOpen(out tables, out procedureNames, connectionSettings, resetConnection);
        }
        
        public EvlaNia.DatabaseService.RemoteDbField[] SqlGetQueryFields(System.Guid connectionGuid, EvlaNia.DatabaseService.DatabaseConnectionSettings connectionSettings, EvlaNia.DatabaseService.DbTableName table)
        {
            return base.Channel.SqlGetQueryFields(connectionGuid, connectionSettings, table);
        }
        
        public EvlaNia.DatabaseService.RemoteDbField[] SqlGetMapFields(System.Guid connectionGuid, EvlaNia.DatabaseService.DatabaseConnectionSettings connectionSettings, EvlaNia.DatabaseService.DbTableName table)
        {
            return base.Channel.SqlGetMapFields(connectionGuid, connectionSettings, table);
        }
        
        public EvlaNia.DatabaseService.RemoteDbField[] SqlGetImageFields(System.Guid connectionGuid, EvlaNia.DatabaseService.DatabaseConnectionSettings connectionSettings, EvlaNia.DatabaseService.DbTableName table)
        {
            return base.Channel.SqlGetImageFields(connectionGuid, connectionSettings, table);
        }
        
        public string[][] SqlFind(System.Guid connectionGuid, EvlaNia.DatabaseService.DatabaseConnectionSettings connectionSettings, EvlaNia.DatabaseService.DbTableName table, bool filter, EvlaNia.DatabaseService.RemoteDbField[] filterFields, int[] filterTypes, string[] filterValues, EvlaNia.DatabaseService.RemoteDbField recordField, string recordFieldValue, EvlaNia.DatabaseService.DbSearchSettings searchSettings, int count, EvlaNia.DatabaseService.RemoteDbField[] fields)
        {
            return base.Channel.SqlFind(connectionGuid, connectionSettings, table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, count, fields);
        }
        
        public EvlaNia.DatabaseService.ProcedureParameter[] SqlGetProcedureParams(System.Guid connectionGuid, EvlaNia.DatabaseService.DatabaseConnectionSettings connectionSettings, string procedureName)
        {
            return base.Channel.SqlGetProcedureParams(connectionGuid, connectionSettings, procedureName);
        }
        
        public int SqlExecute(out string[][] outputValues, out string[] recordNames, out string[][] recordValues, System.Guid connectionGuid, EvlaNia.DatabaseService.DatabaseConnectionSettings connectionSettings, string procedureName, string[][] inputValues)
        {
            return base.Channel.SqlExecute(out outputValues, out recordNames, out recordValues, connectionGuid, connectionSettings, procedureName, inputValues);
        }
    }
}
