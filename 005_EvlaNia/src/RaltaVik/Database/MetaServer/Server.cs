/*
 * Calls the MetaServer's DatabaseService over WCF, with one short-lived client per call. Every
 * method builds a DatabaseServiceClient, points it at serverUrl plus "DatabaseService/" and makes
 * a single call. It closes the client on success, aborts it on any failure, turns
 * EndpointNotFoundException into MetaServerNotFoundException and rethrows everything else. The Sql
 * methods share a session: SqlOpen returns a connection Guid, which later Sql calls send back
 * together with the full connection settings, and their other failures are also logged through
 * HandleException. Private converters translate tables, fields and procedure parameters between
 * the local types and the service types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace RaltaVik.Database.MetaServer
{
    public static class Server
    {
        /// <summary>
        /// No separator is inserted, so serverUrl must end in "/": "base/" yields
        /// "base/DatabaseService/", while "base" would yield "baseDatabaseService/".
        /// </summary>
        private static string DatabaseServiceUrl(string serverUrl)
        {
            return serverUrl + "DatabaseService/";
        }

        /// <summary>
        /// Writes the failure to the client log under "CallMetaServer" with the given label. Any
        /// exception from the logging itself is swallowed, so the caller's next throw still
        /// rethrows the original error.
        /// </summary>
        private static void HandleException(Exception exc, string label)
        {
            try
            {
                EvlaNia.DebugInfo.LogException.WriteException("Client", null, "CallMetaServer", label, exc);
            }
            catch { }
            // Other exception types return normally, and the caller's own throw decides what
            // leaves the method.
            if (exc is EndpointNotFoundException)
                throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
        }


        public static string[] ImageFileNames(string serverUrl)
        {
            // A fresh client per call means a faulted channel never carries over to later calls; a
            // WCF client cannot be reopened once it is closed or aborted.
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                // The address must be set before the first service call, because that call opens
                // the channel with whatever endpoint is configured at that moment.
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var result = databaseServiceClient.GetImageFileNames();
                // Close sits inside the try, so an error while closing also reaches Abort in the
                // catch, and the result is discarded in favour of the exception.
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                // Abort tears the channel down without the exceptions that Close can raise on a
                // faulted channel.
                databaseServiceClient.Abort();
                // Only a missing endpoint is wrapped, with the original kept as the inner
                // exception; faults and timeouts leave through throw, which keeps their stack
                // trace.
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// Lists the databases the MetaServer offers; MetaServerDb.GetDatabaseNames calls this when
        /// a server address is set.
        /// </summary>
        public static string[] DatabaseNames(string serverUrl)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var result = databaseServiceClient.GetDatabaseNames();
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// Asks the server for the field names of one named database, with the same client lifetime
        /// and error mapping as the other plain calls.
        /// </summary>
        public static string[] GetFieldNames(string serverUrl, string databaseName)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var result = databaseServiceClient.GetFieldNames(databaseName);
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// JsonConnector's constructor depends on this reply. timeoutSeconds is only sent as an
        /// argument to the service; the client's own call timeout is left as configured.
        /// </summary>
        public static string[] GetJsonFieldNames(string serverUrl, string databaseUrl, int timeoutSeconds)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var result = databaseServiceClient.GetJsonFieldNames(databaseUrl, timeoutSeconds);
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// Searches a named database on the server and returns the rows as string arrays. Fields
        /// travel as plain names rather than DbField objects.
        /// </summary>
        public static string[][] Find(string serverUrl, string databaseName, bool filter,
        string[] filterFields, int[] filterTypes, string[] filterValues,
        string recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, string[] fields)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                // SearchMethod is converted through its int value, so the local and service enums
                // must keep matching numbers. count also travels as an int, and the other search
                // settings are copied one by one.
                var result = databaseServiceClient.Find(databaseName, filter,
                    filterFields, filterTypes, filterValues,
                    recordField, recordFieldValue, new EvlaNia.DatabaseService.DbSearchSettings
                    {
                        SearchMethod = (EvlaNia.DatabaseService.DbSearchMethod)(int)searchSettings.SearchMethod,
                        HideDecimals = searchSettings.HideDecimals,
                        DigitsAfterDecimal = searchSettings.DigitsAfterDecimal,
                        ShowFuzzy = searchSettings.ShowFuzzy,
                        MinFuzzy = searchSettings.MinFuzzy,
                        Lines = searchSettings.Lines,
                        NormalizeFuzzy = searchSettings.NormalizeFuzzy,
                        Transliterate = searchSettings.Transliterate
                    }, (int)count, fields);
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// Sends mappedValues for the record identified by recordField and recordFieldValue.
        /// Nothing is returned, so a failure shows only as an exception.
        /// </summary>
        public static void UpdateDb(string serverUrl, string databaseName,
        string recordField, string recordFieldValue,
        Dictionary<string, string> mappedValues)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                databaseServiceClient.UpdateDb(databaseName,
                    recordField, recordFieldValue, mappedValues);
                databaseServiceClient.Close();
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// Reads the value stored under key through the service's GetValue.
        /// </summary>
        public static string GetStickyValue(string serverUrl, string key)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var result = databaseServiceClient.GetValue(key);
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// Writes value under key through the service's SetValue; like UpdateDb, it reports failure
        /// only by throwing.
        /// </summary>
        public static void SetStickyValue(string serverUrl, string key, string value)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                databaseServiceClient.SetValue(key, value);
                databaseServiceClient.Close();
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                throw;
            }
        }

        /// <summary>
        /// Starts a server-side SQL session. The returned Guid identifies the connection for the
        /// later Sql calls, and the table list and procedure names come back as out values.
        /// resetConnection is forwarded unchanged.
        /// </summary>
        internal static Guid SqlOpen(string serverUrl, DatabaseConnectionSettings connectionSettings, bool resetConnection, out DbTableName[] tables, out string[] procedureNames)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                // The local settings, password included, are copied field by field into the
                // service's own type. A field added to either type has to be added to every such
                // copy in this class.
                var result = databaseServiceClient.SqlOpen(out EvlaNia.DatabaseService.DbTableName[] remoteTables, out procedureNames,
                    new EvlaNia.DatabaseService.DatabaseConnectionSettings
                    {
                        DbTypeId = connectionSettings.DbTypeId,
                        ServerUrl = connectionSettings.ServerUrl,
                        DbName = connectionSettings.DbName,
                        DbNameByFieldId = connectionSettings.DbNameByFieldId,
                        UserName = connectionSettings.UserName,
                        Password = connectionSettings.Password,
                        Extra = connectionSettings.Extra,
                        TimeoutSeconds = connectionSettings.TimeoutSeconds,
                        Log = connectionSettings.Log,
                    }, resetConnection);
                databaseServiceClient.Close();
                // Tables are converted only after Close, so the caller receives local DbTableName
                // objects; procedureNames is already filled directly by the service.
                tables = remoteTables.Select(ToDbTableName).ToArray();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                // Reached only for failures other than a missing endpoint: they are logged under
                // "SqlOpen" and then the original exception is rethrown.
                HandleException(exc, "SqlOpen");
                throw;
            }
        }

        /// <summary>
        /// Sends both the connection Guid from SqlOpen and the full settings, with the table
        /// reduced to its id, name and schema. The reply's fields are converted to DbField before
        /// Close.
        /// </summary>
        internal static DbField[] SqlGetQueryFields(string serverUrl, Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var result = databaseServiceClient.SqlGetQueryFields(connectionGuid,
                    new EvlaNia.DatabaseService.DatabaseConnectionSettings
                    {
                        DbTypeId = connectionSettings.DbTypeId,
                        ServerUrl = connectionSettings.ServerUrl,
                        DbName = connectionSettings.DbName,
                        DbNameByFieldId = connectionSettings.DbNameByFieldId,
                        UserName = connectionSettings.UserName,
                        Password = connectionSettings.Password,
                        Extra = connectionSettings.Extra,
                        TimeoutSeconds = connectionSettings.TimeoutSeconds,
                        Log = connectionSettings.Log,
                    },
                    new EvlaNia.DatabaseService.DbTableName { Id = table.Id, Name = table.Name, Schema = table.Schema })
                    .Select(ToDbField).ToArray();
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                HandleException(exc, "SqlGetQueryFields");
                throw;
            }
        }

        /// <summary>
        /// Follows SqlGetQueryFields step for step but asks for the mappable fields and logs
        /// failures under "SqlGetMapFields".
        /// </summary>
        internal static DbField[] SqlGetMapFields(string serverUrl, Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var result = databaseServiceClient.SqlGetMapFields(connectionGuid, 
                    new EvlaNia.DatabaseService.DatabaseConnectionSettings
                    {
                        DbTypeId = connectionSettings.DbTypeId,
                        ServerUrl = connectionSettings.ServerUrl,
                        DbName = connectionSettings.DbName,
                        DbNameByFieldId = connectionSettings.DbNameByFieldId,
                        UserName = connectionSettings.UserName,
                        Password = connectionSettings.Password,
                        Extra = connectionSettings.Extra,
                        TimeoutSeconds = connectionSettings.TimeoutSeconds,
                        Log = connectionSettings.Log
                    },
                    new EvlaNia.DatabaseService.DbTableName { Id = table.Id, Name = table.Name, Schema = table.Schema })
                    .Select(ToDbField).ToArray();
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                HandleException(exc, "SqlGetMapFields");
                throw;
            }
        }

        internal static DbRecords SqlFind(string serverUrl, Guid connectionGuid, DatabaseConnectionSettings connectionSettings,
        DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues,
        DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                // filterFields may be null and then travels as null, and a null recordField is
                // also sent as null. fields has no such check, so it must not be null.
                var result = databaseServiceClient.SqlFind(connectionGuid, 
                    new EvlaNia.DatabaseService.DatabaseConnectionSettings
                    {
                        DbTypeId = connectionSettings.DbTypeId,
                        ServerUrl = connectionSettings.ServerUrl,
                        DbName = connectionSettings.DbName,
                        DbNameByFieldId = connectionSettings.DbNameByFieldId,
                        UserName = connectionSettings.UserName,
                        Password = connectionSettings.Password,
                        Extra = connectionSettings.Extra,
                        TimeoutSeconds = connectionSettings.TimeoutSeconds,
                        Log = connectionSettings.Log
                    }, 
                    new EvlaNia.DatabaseService.DbTableName { Id = table.Id, Name = table.Name, Schema = table.Schema }, filter,
                    filterFields?.Select(ToRemoteDbField).ToArray(), filterTypes, filterValues,
                    recordField == null ? null : ToRemoteDbField(recordField), recordFieldValue,
                    new EvlaNia.DatabaseService.DbSearchSettings
                    {
                        SearchMethod = (EvlaNia.DatabaseService.DbSearchMethod)(int)searchSettings.SearchMethod,
                        HideDecimals = searchSettings.HideDecimals,
                        DigitsAfterDecimal = searchSettings.DigitsAfterDecimal,
                        ShowFuzzy = searchSettings.ShowFuzzy,
                        MinFuzzy = searchSettings.MinFuzzy,
                        Lines = searchSettings.Lines,
                        NormalizeFuzzy = searchSettings.NormalizeFuzzy,
                        Transliterate = searchSettings.Transliterate
                    }, (int)count,
                    fields.Select(ToRemoteDbField).ToArray());
                databaseServiceClient.Close();
                // The caller's own fields, not a server reply, are paired with the returned rows
                // to build the records.
                return new DbRecords(fields, result);
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                HandleException(exc, "SqlFind");
                throw;
            }
        }

        /// <summary>
        /// Fetches the parameter descriptions for procedureName on the open connection; each one is
        /// rebuilt as a local ProcedureParameter after Close.
        /// </summary>
        internal static ProcedureParameter[] SqlGetProcedureParams(string serverUrl, Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                var procedureParams = databaseServiceClient.SqlGetProcedureParams(connectionGuid, 
                    new EvlaNia.DatabaseService.DatabaseConnectionSettings
                    {
                        DbTypeId = connectionSettings.DbTypeId,
                        ServerUrl = connectionSettings.ServerUrl,
                        DbName = connectionSettings.DbName,
                        DbNameByFieldId = connectionSettings.DbNameByFieldId,
                        UserName = connectionSettings.UserName,
                        Password = connectionSettings.Password,
                        Extra = connectionSettings.Extra,
                        TimeoutSeconds = connectionSettings.TimeoutSeconds,
                        Log = connectionSettings.Log
                    }, procedureName);
                databaseServiceClient.Close();
                return procedureParams.Select(ToProcedureParameter).ToArray();
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                HandleException(exc, "SqlGetProcedureParams");
                throw;
            }
        }

        /// <summary>
        /// Runs procedureName with inputValues on the open connection. The service fills
        /// outputValues, recordNames and recordValues and returns an int. Failures are logged under
        /// "Execute", not under the method name.
        /// </summary>
        internal static int SqlExecute(string serverUrl, Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName,
        string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues)
        {
            var databaseServiceClient = new EvlaNia.DatabaseService.DatabaseServiceClient();
            try
            {
                databaseServiceClient.Endpoint.Address = new EndpointAddress(DatabaseServiceUrl(serverUrl));
                // The proxy takes the out arguments first, so its argument order differs from this
                // method's signature.
                var result = databaseServiceClient.SqlExecute(out outputValues, out recordNames, out recordValues, connectionGuid, 
                    new EvlaNia.DatabaseService.DatabaseConnectionSettings
                    {
                        DbTypeId = connectionSettings.DbTypeId,
                        ServerUrl = connectionSettings.ServerUrl,
                        DbName = connectionSettings.DbName,
                        DbNameByFieldId = connectionSettings.DbNameByFieldId,
                        UserName = connectionSettings.UserName,
                        Password = connectionSettings.Password,
                        Extra = connectionSettings.Extra,
                        TimeoutSeconds = connectionSettings.TimeoutSeconds,
                        Log = connectionSettings.Log,
                    }, procedureName, inputValues);
                databaseServiceClient.Close();
                return result;
            }
            catch (Exception exc)
            {
                databaseServiceClient.Abort();
                if (exc is EndpointNotFoundException)
                    throw new EvlaNia.MetaServer.MetaServerNotFoundException(exc);
                HandleException(exc, "Execute");
                throw;
            }
        }

        /// <summary>
        /// Copies the id, name and schema, the same three members the Sql methods send when
        /// converting in the other direction.
        /// </summary>
        private static DbTableName ToDbTableName(EvlaNia.DatabaseService.DbTableName table)
        {
            return new DbTableName
            {
                Id = table.Id,
                Name = table.Name,
                Schema = table.Schema
            };
        }

        /// <summary>
        /// Type.GetType resolves the type name sent by the server, so "System.String" becomes
        /// typeof(string). A name it cannot resolve leaves SystemType null instead of throwing.
        /// </summary>
        private static DbField ToDbField(EvlaNia.DatabaseService.RemoteDbField field)
        {
            return new DbField
            {
                Id=field.Id,
                Name=field.Name,
                SystemType = Type.GetType(field.SystemType),
                DbType=field.DbType,
                Size=field.Size,
                Blob=field.Blob,
                TableId=field.TableId,
            };
        }

        /// <summary>
        /// SystemType.ToString() gives the type's full name, such as "System.String", which
        /// ToDbField turns back into a Type. SystemType must not be null here.
        /// </summary>
        private static EvlaNia.DatabaseService.RemoteDbField ToRemoteDbField(DbField field)
        {
            return new EvlaNia.DatabaseService.RemoteDbField
            {
                Id = field.Id,
                Name = field.Name,
                SystemType = field.SystemType.ToString(),
                DbType = field.DbType,
                Size = field.Size,
                Blob = field.Blob,
                TableId = field.TableId,
            };
        }

        /// <summary>
        /// The service parameter's members are passed by position, so their order must match the
        /// ProcedureParameter constructor.
        /// </summary>
        private static ProcedureParameter ToProcedureParameter(EvlaNia.DatabaseService.ProcedureParameter procedureParam)
        {
            return new ProcedureParameter(procedureParam.ProcedureName, procedureParam.Name, procedureParam.Mode, procedureParam.Position, procedureParam.SqlDbType, procedureParam.SystemType, procedureParam.StringSize);
        }
    }
}
