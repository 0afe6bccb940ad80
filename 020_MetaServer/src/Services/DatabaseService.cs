/*
 * Exposes database operations to remote callers by forwarding them to three places.
 * MetaServerDbManager handles named MetaServer databases and sticky values, JsonDatabase handles
 * field names behind a URL, and MetaServerSqlManager handles SQL connections identified by the
 * Guid that SqlOpen returns. Listing and sticky-value methods log failures and return an empty
 * result, Find and UpdateDb log and rethrow with the database name, and the Sql methods catch
 * nothing. Field descriptions cross the boundary as RemoteDbField and are converted to and from
 * DbField.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MetaServer.Environment;
using RaltaVik;
using RaltaVik.Database;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;

namespace MetaServer.Services
{
	public class DatabaseService : IDatabaseService
	{
		#region Implementation of IDatabaseService

		/// <summary>
		/// Source label passed to every LogException entry from this class.
		/// </summary>
		private const string Label = "Database Service";

		public string[] GetDatabaseNames()
		{
			try
			{
				return MetaServerDbManager.Instance.GetDatabaseNames();
			}
			catch(Exception exception)
			{
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "GetDatabaseNames", exception, null);
			}
			// Reached only after a logged failure, so callers cannot tell a failure apart from a
			// list that is really empty.
			return Array.Empty<string>();
		}

		public string[] GetFieldNames(string databaseName)
		{
			try
			{
				return MetaServerDbManager.Instance.GetFieldNames(databaseName);
			}
			catch(Exception exception)
			{
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "GetFieldNames", exception, null);
			}
			return Array.Empty<string>();
		}

		public string[] GetJsonFieldNames(string databaseUrl, int timeoutSeconds)
		{
			try
			{
				return JsonDatabase.GetJsonFieldNames(databaseUrl, timeoutSeconds);
			}
			catch(Exception exception)
			{
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "GetJsonFieldNames", exception, null);
			}
			return Array.Empty<string>();
		}

		public string[] GetImageFileNames()
		{
			try
			{
				// Returns bare file names from the top level of the Images folder, filtering by
				// extension case-insensitively: Logo.PNG is kept and scan.pdf is dropped.
				var imageDirectory = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer"), "Images");
				// Called before enumerating, since Directory.EnumerateFiles throws
				// DirectoryNotFoundException for a missing folder.
				Utilities.CreateDirectory(imageDirectory);
				var validExtensions = new [] { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff" };
				return Directory.EnumerateFiles(imageDirectory, "*.*").Where(fileName => validExtensions.Contains(Path.GetExtension(fileName), StringComparer.OrdinalIgnoreCase)).Select(Path.GetFileName).ToArray();
			}
			catch(Exception exception)
			{
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "GetImageFileNames", exception, null);
			}
			return Array.Empty<string>();
		}

		public string[][] Find(string databaseName, bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues, string recordFieldName, string recordFieldValue, DbSearchSettings searchSettings, int count, string[] fieldNames)
		{
			try
			{
				// count is cast to FindCount as is, with no range check.
				return MetaServerDbManager.Instance.Find(databaseName, filter, filterFieldNames, filterTypes, filterValues, recordFieldName, recordFieldValue, searchSettings, (FindCount)count, fieldNames);
			}
			catch(Exception exception)
			{
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "Find", exception, null);
				// Unlike the listing methods, failures here reach the caller, wrapped with the
				// database name and carrying the original as the inner exception.
				throw new Exception("Find in MetaServer database " + databaseName + " failed: " + exception.Message, exception);
			}
		}

		public void UpdateDb(string databaseName, string recordFieldName, string recordFieldValue, Dictionary<string, string> mappedValues)
		{
			try
			{
				MetaServerDbManager.Instance.UpdateDb(databaseName, recordFieldName, recordFieldValue, mappedValues);
			}
			catch(Exception exception)
			{
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "UpdateDb", exception, null);
				throw new Exception("Update in MetaServer database " + databaseName + " failed: " + exception.Message, exception);
			}
		}

		public string GetValue(string key)
		{
			try
			{
				// A failure is logged under the manager's method name and yields an empty string,
				// the same result as a value that is empty.
				return MetaServerDbManager.Instance.GetStickyValue(key);
			}
			catch(Exception exception)
			{
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "GetStickyValue", exception, null);
			}
			return string.Empty;
		}

		public void SetValue(string key, string value)
		{
			try
			{
				MetaServerDbManager.Instance.SetStickyValue(key, value);
			}
			catch(Exception exception)
			{
				// A failed write is only logged; the caller gets no signal.
				LogException.WriteException(@"MetaServer", MetaServer.ServerValues(false), Label, "SetStickyValue", exception, null);
			}
		}

		public Guid SqlOpen(DatabaseConnectionSettings connectionSettings, bool resetConnection, out DbTableName[] tables, out string[] procedureNames)
		{
			// The returned Guid identifies the connection in the later Sql calls; nothing is
			// caught here, so failures reach the caller.
			return MetaServerSqlManager.Instance.Open(connectionSettings, resetConnection, out tables, out procedureNames);
		}

		public RemoteDbField[] SqlGetQueryFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table)
		{
			// GetTableFields fills the query, map and image field lists in one call, and each of
			// these three methods keeps just one list, so a client that needs all three triggers
			// three lookups.
			MetaServerSqlManager.Instance.GetTableFields(connectionGuid, table, out var queryFields, out _, out _);
			return queryFields.Select(ToRemoteDbField).ToArray();
		}

		public RemoteDbField[] SqlGetMapFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table)
		{
			MetaServerSqlManager.Instance.GetTableFields(connectionGuid, table, out _, out var mapFields, out _);
			return mapFields.Select(ToRemoteDbField).ToArray();
		}

		public RemoteDbField[] SqlGetImageFields(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table)
		{
			MetaServerSqlManager.Instance.GetTableFields(connectionGuid, table, out _, out _, out var imageFields);
			return imageFields.Select(ToRemoteDbField).ToArray();
		}

		public string[][] SqlFind(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, DbTableName table, bool filter, RemoteDbField[] filterFields, int[] filterTypes, string[] filterValues, RemoteDbField recordField, string recordFieldValue, DbSearchSettings searchSettings, int count, RemoteDbField[] fields)
		{
			// filterFields and recordField may be null and are passed on as null, but fields is
			// required. Only the result lines are returned.
			var queryResult = MetaServerSqlManager.Instance.SqlFind(connectionGuid, table, filter, filterFields?.Select(ToDbField).ToArray(), filterTypes, filterValues, recordField == null ? null : ToDbField(recordField), recordFieldValue, searchSettings, (FindCount)count, fields.Select(ToDbField).ToArray());
			return queryResult.Lines;
		}

		public ProcedureParameter[] SqlGetProcedureParams(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName)
		{
			return MetaServerSqlManager.Instance.SqlGetProcedureParams(connectionGuid, procedureName);
		}

		public int SqlExecute(Guid connectionGuid, DatabaseConnectionSettings connectionSettings, string procedureName, string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues)
		{
			return MetaServerSqlManager.Instance.SqlExecute(connectionGuid, procedureName, inputValues, out outputValues, out recordNames, out recordValues);
		}

		#endregion

		/// <summary>
		/// Type.GetType resolves the name back to a type and returns null when it cannot, as for a
		/// name without assembly qualification that is outside the core library and the calling
		/// assembly.
		/// </summary>
		private static DbField ToDbField(RemoteDbField field)
		{
			return new DbField
			{
				Id = field.Id,
				Name = field.Name,
				SystemType = Type.GetType(field.SystemType),
				DbType = field.DbType,
				Size = field.Size,
				Blob = field.Blob,
				TableId = field.TableId
			};
		}

		/// <summary>
		/// SystemType travels as Type.ToString, the full name without the assembly (for example
		/// System.Int32), which Type.GetType resolves again. A null SystemType throws here.
		/// </summary>
		private static RemoteDbField ToRemoteDbField(DbField field)
		{
			return new RemoteDbField
			{
				Id = field.Id,
				Name = field.Name,
				SystemType = field.SystemType.ToString(),
				DbType = field.DbType,
				Size = field.Size,
				Blob = field.Blob,
				TableId = field.TableId
			};
		}
	}
}
