/*
 * Reads and writes a SQL Server database through SqlClient for the IDbConnector and IProcConnector
 * interfaces: it discovers tables, columns and procedures, looks up records, inserts or updates
 * records with an optional image file, and calls stored procedures. The constructor opens the
 * connection and loads the server's data types into the categories that later filter a table's
 * columns, and each table's column list is cached in m_Tables until disconnect. On the first Find
 * or UpdateDb, DetectFormat probes the server with queries that match no rows to choose the
 * bracket, qualify, terminator, case and row-limit syntax. The resulting SqlFormat is handed to
 * the DataSource object, which builds the SQL text. Values travel as strings, since FromDbValue
 * turns reader values into display text and ToDbValue turns text into SQL literals, and writes go
 * through a retry wrapper that tries to reopen a closed connection.
 */
using RaltaVik.Extensions;
using EvlaNia.DebugInfo;
using Common = RaltaVik;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;


namespace RaltaVik.Database.Sql
{
    /// <summary>
    /// Holds one SqlConnection per instance, and every query and schema call runs on it, so the
    /// methods assume it is open; only Open replaces it. Most public calls need the constructor to
    /// have finished, because the constructor fills the data type arrays that those calls filter
    /// by.
    /// </summary>
    public class SqlConnector : IDbConnector, IProcConnector
    {
        /// <summary>
        /// Written under the Database name in the given directory; it records every schema call,
        /// probe and command together with its reply.
        /// </summary>
        private readonly Log m_Log;
        private readonly DataSource m_DataSource;
        /// <summary>
        /// Replaced by Open and set to null by Disconnect; all commands and GetSchema calls use
        /// whichever instance is current.
        /// </summary>
        private SqlConnection m_Connection;
        /// <summary>
        /// Built once in the constructor, with the password quoted when needed; Open reuses it for
        /// every new connection.
        /// </summary>
        private readonly string m_ConnectionString;
        /// <summary>
        /// Applied as CommandTimeout to every query and command, and logged with each Find and
        /// write.
        /// </summary>
        private readonly int m_TimeoutSeconds;
        /// <summary>
        /// Caches each table's full column list, keyed by table.ToString(). Every access happens
        /// under a lock on this dictionary. Disconnect clears it and VerifyFields drops a stale
        /// entry.
        /// </summary>
        private readonly IDictionary<string, TableFields> m_Tables = new Dictionary<string, TableFields>();

        /// <summary>
        /// LoadDataTypes fills all four arrays from the server's DataTypes schema. All holds every
        /// recognised type. Query holds the string, boolean and numeric types. Data holds the types
        /// a mapping can write: those same types except counter, plus Guid and DateTime. Image
        /// holds the byte array types.
        /// </summary>
        private DataType[] m_AllFieldTypes;
        private DataType[] m_QueryFieldTypes;
        private DataType[] m_DataFieldTypes;
        private DataType[] m_ImageFieldTypes;
        /// <summary>
        /// DetectFormat chooses this on the first Find or UpdateDb, and it is kept for the life of
        /// the connector, so the table and fields used at that moment decide the syntax of every
        /// later statement.
        /// </summary>
        private Common.Database.SqlFormats.SqlFormat m_SqlFormat;

        /// <summary>
        /// Only the constructor sets this to true, after Open succeeds. Disconnect sets it to
        /// false, and Disconnect does nothing while it is false.
        /// </summary>
        public bool Connected { get; private set; }

        /// <summary>
        /// Finds by trial the SQL syntax this server accepts, in three stages: first the statement
        /// shape (brackets, qualification, semicolon), then the upper-case function, then the
        /// row-limit form. Each stage runs SELECT statements through IsSqlRequestValid and keeps
        /// the first one that does not throw, and later stages build on the shape found first. A
        /// RetryException is thrown when no shape or no case function works. It is a field rather
        /// than a method so that DetectSqlFormat can pass it to Utilities.DoRetry.
        /// </summary>
        private readonly Func<SqlConnector, DbTableName, DbField[], Common.Database.SqlFormats.SqlFormat> DetectFormat =
          (SqlConnector connector, DbTableName table, DbField[] fields) =>
          {
              // The probe column must not be a byte array type, text or ntext, because SQL Server
              // rejects those types in ORDER BY. First throws InvalidOperationException when no
              // field qualifies.
              DbField field = fields.First(field => connector.m_ImageFieldTypes.All(fieldType => fieldType.SystemType != field.SystemType) && field.DbType != "text" && field.DbType != "ntext");
              // These defaults stay in the log and the result for any stage that finds nothing;
              // only the count stage can end without a match, which leaves Limit.
              Common.Database.SqlFormats.BracketFormat bracket = Common.Database.SqlFormats.BracketFormat.None;
              Common.Database.SqlFormats.QualifyFormat qualify = Common.Database.SqlFormats.QualifyFormat.Default;
              Common.Database.SqlFormats.TerminatorFormat terminator = Common.Database.SqlFormats.TerminatorFormat.None;
              Common.Database.SqlFormats.CaseFormat caseFormat = Common.Database.SqlFormats.CaseFormat.NotApplicable;
              Common.Database.SqlFormats.CountFormat count = Common.Database.SqlFormats.CountFormat.Limit;
              // Each entry is {bracket, qualify, terminator, template}. The template slots are:
              // {0} table Id, {1} probe field, {2} condition, {3} text after SELECT, {4} text
              // after ORDER BY, {5} extra condition, {6} schema.
              List<string[]> queryFormats = new List<string[]>();
              // Schema-qualified shapes are tried only when the table has a schema, and always
              // before the shorter shapes of the same bracket style.
              if (!string.IsNullOrEmpty(table.Schema))
              {
                  queryFormats.Add(new string[] { Common.Database.SqlFormats.BracketFormat.Square.ToString(), Common.Database.SqlFormats.QualifyFormat.OrderBySchema.ToString(), Common.Database.SqlFormats.TerminatorFormat.None.ToString(), @"SELECT{3} [{1}] FROM [{6}].[{0}] WHERE ({2}{5}) ORDER BY [{6}].[{0}].[{1}]{4}" });
              }

              queryFormats.Add(new string[] { Common.Database.SqlFormats.BracketFormat.Square.ToString(), Common.Database.SqlFormats.QualifyFormat.OrderByTable.ToString(), Common.Database.SqlFormats.TerminatorFormat.None.ToString(), @"SELECT{3} [{1}] FROM [{0}] WHERE ({2}{5}) ORDER BY [{0}].[{1}]{4}" });
              queryFormats.Add(new string[] { Common.Database.SqlFormats.BracketFormat.Square.ToString(), Common.Database.SqlFormats.QualifyFormat.Default.ToString(), Common.Database.SqlFormats.TerminatorFormat.None.ToString(), @"SELECT{3} [{1}] FROM [{0}] WHERE ({2}{5}) ORDER BY [{1}]{4}" });
              if (!string.IsNullOrEmpty(table.Schema))
              {
                  queryFormats.Add(new string[] { Common.Database.SqlFormats.BracketFormat.None.ToString(), Common.Database.SqlFormats.QualifyFormat.OrderBySchema.ToString(), Common.Database.SqlFormats.TerminatorFormat.None.ToString(), @"SELECT{3} {1} FROM {6}.{0} WHERE ({2}{5}) ORDER BY {6}.{0}.{1}{4}" });
              }

              queryFormats.Add(new string[] { Common.Database.SqlFormats.BracketFormat.None.ToString(), Common.Database.SqlFormats.QualifyFormat.OrderByTable.ToString(), Common.Database.SqlFormats.TerminatorFormat.None.ToString(), @"SELECT{3} {1} FROM {0} WHERE ({2}{5}) ORDER BY {0}.{1}{4}" });
              queryFormats.Add(new string[] { Common.Database.SqlFormats.BracketFormat.None.ToString(), Common.Database.SqlFormats.QualifyFormat.Default.ToString(), Common.Database.SqlFormats.TerminatorFormat.None.ToString(), @"SELECT{3} {1} FROM {0} WHERE ({2}{5}) ORDER BY {1}{4}" });
              // Every shape gets a copy ending in a semicolon, appended after all the plain
              // shapes, so the server is judged to need a terminator only when no plain shape
              // passes. That gives 12 shapes with a schema and 8 without one.
              int queries = queryFormats.Count;
              for (int queryIndex = 0; queryIndex < queries; queryIndex++)
              {
                  queryFormats.Add(new string[] { queryFormats[queryIndex][0], queryFormats[queryIndex][1], Common.Database.SqlFormats.TerminatorFormat.Semicolon.ToString(), queryFormats[queryIndex][3] + ";" });
              }

              // Collects the command and message of each failed shape, for the exception text if
              // every shape fails.
              List<string> errors = new List<string>();
              string command = null;
              int queryFormatIndex = 0;
              // queryFormatIndex is declared outside the loop so that after the break it still
              // points at the winning shape, which the later stages reuse.
              for (; queryFormatIndex < queryFormats.Count; queryFormatIndex++)
              {
                  // The condition 1=0 matches no rows, so the probe only tests whether the syntax
                  // parses and the names resolve. Example for table Id Orders without a schema, if
                  // the field formats as Name: SELECT [Name] FROM [Orders] WHERE (1=0) ORDER BY
                  // [Orders].[Name].
                  command = string.Format(queryFormats[queryFormatIndex][3], table.Id, field, "1=0", "", "", "", table.Schema);
                  if (connector.IsSqlRequestValid(command, fields, errors))
                  {
                      bracket = (Common.Database.SqlFormats.BracketFormat)Enum.Parse(typeof(Common.Database.SqlFormats.BracketFormat), queryFormats[queryFormatIndex][0]);
                      qualify = (Common.Database.SqlFormats.QualifyFormat)Enum.Parse(typeof(Common.Database.SqlFormats.QualifyFormat), queryFormats[queryFormatIndex][1]);
                      terminator = (Common.Database.SqlFormats.TerminatorFormat)Enum.Parse(typeof(Common.Database.SqlFormats.TerminatorFormat), queryFormats[queryFormatIndex][2]);
                      break;
                  }
              }

              // The loop runs out without a break only when every shape failed.
              if (queryFormatIndex >= queryFormats.Count)
              {
                  throw new EvlaNia.Common.Exceptions.RetryException("Unable to identify the syntax required by this database." +
                    string.Join(" ", errors));
              }

              // Both conditions compare '1' with '0' and so are never true; a probe passes when
              // the server knows the function name.
              string[][] prefixPostfixFormats = new string[][]
              {
           new string[] { Common.Database.SqlFormats.CaseFormat.Upper.ToString(), @"UPPER('1')='0'" },
           new string[] { Common.Database.SqlFormats.CaseFormat.UCase.ToString(), @"UCASE('1')='0'" }
              };
              int casePostfixFormatIndex = 0;
              for (; casePostfixFormatIndex < prefixPostfixFormats.Length; casePostfixFormatIndex++)
              {
                  command = string.Format(queryFormats[queryFormatIndex][3], table.Id, field, prefixPostfixFormats[casePostfixFormatIndex][1], "", "", "", table.Schema);
                  // No error list is passed here, so failed case and count probes are logged but
                  // never reach an exception message.
                  if (connector.IsSqlRequestValid(command, fields))
                  {
                      caseFormat = (Common.Database.SqlFormats.CaseFormat)Enum.Parse(typeof(Common.Database.SqlFormats.CaseFormat), prefixPostfixFormats[casePostfixFormatIndex][0]);
                      break;
                  }
              }

              if (casePostfixFormatIndex >= prefixPostfixFormats.Length)
              {
                  throw new EvlaNia.Common.Exceptions.RetryException("Unable to identify the case syntax required by this database.");
              }

              // Each entry is {count format, text after SELECT, text after ORDER BY, extra WHERE
              // term}, filling slots {3}, {4} and {5}. Example with TOP on the shape above: SELECT
              // TOP 1 [Name] FROM [Orders] WHERE (UPPER('1')='0') ORDER BY [Orders].[Name]. LIMIT
              // lands before the semicolon of a terminated shape. The Fetch entry adds nothing, so
              // its command is the same as the one that passed the case stage.
              string[][] countFormats = new string[][]
              {
           new string[] { Common.Database.SqlFormats.CountFormat.Limit.ToString(), @"", @" LIMIT 1", @"" },
           new string[] { Common.Database.SqlFormats.CountFormat.RowNum.ToString(), @"", @"", @" AND (ROWNUM <= 1)" },
           new string[] { Common.Database.SqlFormats.CountFormat.Top.ToString(), @" TOP 1", @"", @"" },
           new string[] { Common.Database.SqlFormats.CountFormat.Fetch.ToString(), @"", @"", @"" }
              };
              int countFormatIndex = 0;
              for (; countFormatIndex < countFormats.Length; countFormatIndex++)
              {
                  command = string.Format(queryFormats[queryFormatIndex][3], table.Id, field, prefixPostfixFormats[casePostfixFormatIndex][1], countFormats[countFormatIndex][1], countFormats[countFormatIndex][2], countFormats[countFormatIndex][3], table.Schema);
                  if (connector.IsSqlRequestValid(command, fields))
                  {
                      count = (Common.Database.SqlFormats.CountFormat)Enum.Parse(typeof(Common.Database.SqlFormats.CountFormat), countFormats[countFormatIndex][0]);
                      break;
                  }
              }

              // The chosen settings are logged one per line before being returned.
              connector.m_Log.Write("Sql Format", string.Join(@"
", new string[] { @"Bracket: " + bracket.ToString(), @"Case: " + caseFormat.ToString(), @"Qualify: " + qualify.ToString(), @"Terminator: " + terminator.ToString(), @"Count: " + count.ToString() }));

              return new Common.Database.SqlFormats.SqlFormat(bracket, caseFormat, qualify, terminator, count);
          };

        /// <summary>
        /// Logs the connection details except the password, builds the connection string, opens the
        /// connection and loads the data types. Throws when the database name is empty or when the
        /// connection is not open after Open. An InvalidOperationException from Open that lasts
        /// through its retries also escapes from here.
        /// </summary>
        public SqlConnector(string logDirectory, string serverUrl, string databaseName, string userName, string password, string extra, int timeoutSeconds)
        {
            // Connected is still false at this point, so this call does nothing.
            Disconnect();
            if (string.IsNullOrEmpty(databaseName))
            {
                throw new Exception(@"No database selected.");
            }

            m_Log = new Log(logDirectory, @"Database");
            m_Log.Write(@"Connect", @"Type: SQL
Server: " + serverUrl +
              @"
DB: " + databaseName +
              @"
User: " + userName +
              @"
Extra: " + extra);
            m_DataSource = GetDataSource(databaseName);
            // Connection string values that contain ; or quotes must be quoted. A password with
            // both ; and a double quote is wrapped in single quotes, with its single quotes
            // doubled. A password with any of ; ' " is wrapped in double quotes, with its double
            // quotes doubled. Example: a;b becomes "a;b" and it's becomes "it's".
            if (password.Contains(';') && password.Contains('"'))
            {
                password = @"'" + password.Replace(@"'", @"''") + @"'";
            }
            else if (-1 != password.IndexOfAny(new char[] { ';', '\'', '"' }))
            {
                password = @"""" + password.Replace(@"""", @"""""") + @"""";
            }

            // extra is appended unchanged after the last semicolon, so it can carry further
            // key=value pairs.
            m_ConnectionString = @"Server=" + serverUrl + ";Database=" + databaseName + ";User Id=" + userName + ";Password=" + password + ";" + extra;
            m_TimeoutSeconds = timeoutSeconds;

            // LoadDataTypes needs the open connection, and every later field lookup needs the
            // arrays it fills, so this order is fixed.
            Open();
            if (ConnectionState.Open != m_Connection.State)
            {
                throw new Exception(@"Unable to connect to " + databaseName);
            }

            Connected = true;
            LoadDataTypes();
        }

        /// <summary>
        /// Reopens through Open, which disconnects first; that clears the table cache only while
        /// Connected is true.
        /// </summary>
        internal void Reconnect()
        {
            m_Log.Write(@"Reconnect", @"");
            Open();
        }

        /// <summary>
        /// Replaces the connection with a new one built from m_ConnectionString. On
        /// InvalidOperationException it logs the error, then retries the open on the same object
        /// four more times with 500 ms pauses, about two seconds in all. If every retry fails, the
        /// first exception is rethrown. Exceptions of other types propagate at once.
        /// </summary>
        private void Open()
        {
            try
            {
                Disconnect();
                m_Connection = new SqlConnection(m_ConnectionString);
                m_Connection.Open();
            }
            catch (InvalidOperationException exception)
            {
                LogException.WriteException(@"MetaServer", [], @"SQLConnector", @"Open", exception, null);
                for (int retry = 1; retry < 5; retry++)
                {
                    Thread.Sleep(500);
                    try
                    {
                        m_Connection.Open();
                        return;
                    }
                    catch
                    {
                    }
                }
                throw exception;
            }
        }

        /// <summary>
        /// Returns a new DataSource, which builds the find, update and insert statements from a
        /// SqlFormat.
        /// </summary>
        private static DataSource GetDataSource(string dsn)
        {
            return new DataSource();
        }

        /// <summary>
        /// Acts only while Connected. It clears the field cache and closes the connection, logging
        /// a close error rather than rethrowing it. It then drops the connection and resets
        /// Connected.
        /// </summary>
        public void Disconnect()
        {
            if (Connected)
            {
                m_Log.Write("Disconnect", "");
                // Locked like every other access to m_Tables.
                lock (m_Tables)
                {
                    m_Tables.Clear();
                }

                try
                {
                    m_Connection.Close();
                }
                catch (Exception exception)
                {
                    LogException.WriteException(@"MetaServer", [], @"SQLConnector", @"Disconnect", exception, null);
                }

                m_Connection = null;
                Connected = false;
            }
        }

        /// <summary>
        /// Sorts every row of the DataTypes schema into the four type arrays by its .NET type. A
        /// row can fail, for example when Type.GetType returns null for an unknown DataType name
        /// and ToString then throws. Such a row is logged with its row number and left out of all
        /// arrays, and the remaining rows are still processed. The fields are assigned only at the
        /// end.
        /// </summary>
        private void LoadDataTypes()
        {
            List<DataType> allFieldTypes = [];
            List<DataType> queryFieldTypes = [];
            List<DataType> dataFieldTypes = [];
            List<DataType> imageFieldTypes = [];
            m_Log.Write(@"GetSchema DataTypes", @"DataTypes");
            List<string> reply = [];
            using (DataTable schemaDataTypes = m_Connection.GetSchema(@"DataTypes"))
            {
                reply.Add(@"Count: " + schemaDataTypes.Rows.Count);
                int row = 0;
                foreach (DataRow dataRow in schemaDataTypes.Rows)
                {
                    string dbType = string.Empty;
                    string dbNetType = string.Empty;
                    long size = 0;
                    string netType = string.Empty;
                    try
                    {
                        dbType = dataRow["TypeName"] as string;
                        Type systemType;
                        // varchar is mapped straight to string; its DataType column is read only
                        // for the log, and a failure there is ignored.
                        if ("varchar" == dbType)
                        {
                            systemType = typeof(string);
                            try
                            {
                                dbNetType = dataRow["DataType"] as string;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            dbNetType = dataRow["DataType"] as string;
                            systemType = Type.GetType(dbNetType);
                        }

                        // A missing or non-long ColumnSize leaves the size at 0 instead of failing
                        // the row.
                        try
                        {
                            size = (long)dataRow["ColumnSize"];
                        }
                        catch
                        {
                        }

                        netType = systemType.ToString();
                        DataType dataType = new DataType(dbType, size, systemType, dbNetType);
                        // The suffix added to netType in each case only marks the category in the
                        // log: ^ query, @ image, - and * data only, ? ignored.
                        switch (netType)
                        {
                            case "System.String":
                            case "System.Boolean":
                            case "System.Byte":
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.UInt16":
                            case "System.UInt32":
                            case "System.UInt64":
                            case "System.Single":
                            case "System.Double":
                            case "System.Decimal":
                                allFieldTypes.Add(dataType);
                                queryFieldTypes.Add(dataType);
                                // A type named counter, in any case, can be queried but is left
                                // out of the data types, so GetMapFields never offers it as a
                                // mapping target.
                                if (0 != string.Compare(dbType, @"counter", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    dataFieldTypes.Add(dataType);
                                }

                                netType += "^";
                                break;
                            // Byte array types are image types only; they are neither queried nor
                            // mapped.
                            case "System.Byte[]":
                                allFieldTypes.Add(dataType);
                                imageFieldTypes.Add(dataType);
                                netType += "@";
                                break;
                            // Guid and DateTime can be mapped but are not query types.
                            case "System.Guid":
                                allFieldTypes.Add(dataType);
                                dataFieldTypes.Add(dataType);
                                netType += "-";
                                break;
                            case "System.DateTime":
                                allFieldTypes.Add(dataType);
                                dataFieldTypes.Add(dataType);
                                netType += "*";
                                break;
                            // Any other .NET type is logged but placed in no array, so
                            // GetQueryFields, GetMapFields and GetImageFields never return columns
                            // of that type.
                            default:
                                netType += "?";
                                break;
                        }

                        reply.Add(@"DB type: " + dbType + "	DB .Net type: " + dbNetType + "	Size: " + size + "	.Net type: " + netType);
                    }
                    catch (Exception exception)
                    {
                        m_Log.Write(@"GetSchema DataTypes Error " + (row + 1), string.Join(@"
", new string[] { @"DB type: " + dbType, @"DB .Net type: " + dbNetType, @"Size: " + size, @".Net type: " + netType, @"Exception: " + exception.Message, @"Stack trace: " + exception.StackTrace }));
                    }

                    row++;
                }
            }

            m_Log.Write(@"GetSchema DataTypes Reply", reply);
            m_Log.Write(@"GetSchema DataTypes Query Fields", queryFieldTypes.Select(fieldType => fieldType.Name));
            m_Log.Write(@"GetSchema DataTypes Data Fields", dataFieldTypes.Select(fieldType => fieldType.Name));
            m_Log.Write(@"GetSchema DataTypes Image Fields", imageFieldTypes.Select(fieldType => fieldType.Name));
            m_AllFieldTypes = allFieldTypes.ToArray();
            m_QueryFieldTypes = queryFieldTypes.ToArray();
            m_DataFieldTypes = dataFieldTypes.ToArray();
            m_ImageFieldTypes = imageFieldTypes.ToArray();
        }

        /// <summary>
        /// Lists tables, then views, converting each row with DataSource.TableName. Rows it maps to
        /// null are skipped, and a name seen twice is kept once, using DbTableName equality. The
        /// result is sorted by Name. Every schema row is logged with its name and schema, even when
        /// it was skipped.
        /// </summary>
        public DbTableName[] GetTables(bool export)
        {
            List<DbTableName> tables = [];
            string[] types = new string[] { @"Tables", @"Views" };
            foreach (string type in types)
            {
                m_Log.Write(@"GetSchema " + type, type);
                List<string> reply = [];
                using (DataTable schemaTables = m_Connection.GetSchema(type))
                {
                    reply.Add(schemaTables.Rows.Count.ToString());
                    foreach (DataRow tableRow in schemaTables.Rows)
                    {
                        DbTableName table = DataSource.TableName(tableRow);
                        if (table is not null && !tables.Contains(table))
                        {
                            tables.Add(table);
                        }

                        reply.Add(@"Table: " + (tableRow["TABLE_NAME"] as string) + @"	Schema: " + (tableRow["TABLE_SCHEMA"] as string ?? string.Empty));
                    }
                }

                m_Log.Write(@"GetSchema " + type + " Reply", reply);
            }

            return tables.OrderBy(table => table.Name).ToArray();
        }

        /// <summary>
        /// The two overloads in each pair differ only in where the columns come from: the
        /// one-argument form reads them through the cache, and the other filters a list the caller
        /// already holds. Query fields have the string, boolean and numeric types.
        /// </summary>
        public DbField[] GetQueryFields(DbTableName table)
        {
            return GetFields(m_QueryFieldTypes, table);
        }

        public DbField[] GetQueryFields(DbField[] tableFields, DbTableName table)
        {
            return GetFields(tableFields, m_QueryFieldTypes, table);
        }

        /// <summary>
        /// Map fields have the writable types: string, boolean, numeric other than counter, Guid
        /// and DateTime.
        /// </summary>
        public DbField[] GetMapFields(DbTableName table)
        {
            return GetFields(m_DataFieldTypes, table);
        }

        public DbField[] GetMapFields(DbField[] tableFields, DbTableName table)
        {
            return GetFields(tableFields, m_DataFieldTypes, table);
        }

        /// <summary>
        /// Image fields have the byte array types; UpdateDb writes the image file into such a
        /// field.
        /// </summary>
        public DbField[] GetImageFields(DbTableName table)
        {
            return GetFields(m_ImageFieldTypes, table);
        }

        public DbField[] GetImageFields(DbField[] tableFields, DbTableName table)
        {
            return GetFields(tableFields, m_ImageFieldTypes, table);
        }

        /// <summary>
        /// Drops the cached columns of table when any non-empty name in fields is missing from
        /// them, so the next lookup rereads the schema. Names are compared case-sensitively here.
        /// Empty names, and tables that are not cached, change nothing.
        /// </summary>
        public void VerifyFields(DbTableName table, string[] fields)
        {
            lock (m_Tables)
            {
                if (m_Tables.TryGetValue(table.ToString(), out TableFields tableFields) && fields.Any(field => !string.IsNullOrEmpty(field) && tableFields.Fields.All(tableField => field != tableField.Name)))
                {
                    m_Tables.Remove(table.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the cached column list of table, filtered to fieldTypes, reading the columns
        /// from the server on a miss; a hit refreshes the entry's Date. The whole step, schema read
        /// included, runs under the m_Tables lock, so concurrent lookups wait for each other.
        /// </summary>
        private DbField[] GetFields(DataType[] fieldTypes, DbTableName table)
        {
            lock (m_Tables)
            {
                // Once ten entries are cached, the entry with the earliest Date is chosen before
                // the lookup, and Remove is called with its table's Name. The search starts from a
                // new TableFields, whose Date an entry must beat to be chosen.
                if (10 <= m_Tables.Count)
                {
                    TableFields leastRecentlyUsed = new TableFields();
                    foreach (TableFields tableFields in m_Tables.Values)
                    {
                        if (tableFields.Date < leastRecentlyUsed.Date)
                        {
                            leastRecentlyUsed = tableFields;
                        }
                    }

                    m_Tables.Remove(leastRecentlyUsed.Table.Name);
                }

                if (m_Tables.TryGetValue(table.ToString(), out TableFields tablefields))
                {
                    tablefields.Date = DateTime.Now;
                }
                else
                {
                    // Every column is cached, not just the requested types, so the three kinds of
                    // lookup share one schema read.
                    tablefields = new TableFields(table, GetAllFields(@"All Fields", table));
                    m_Tables.Add(table.ToString(), tablefields);
                }

                return GetFields(tablefields.Fields, fieldTypes, table);
            }
        }

        /// <summary>
        /// Reads the columns of table from the Columns schema, restricted by schema and table Id,
        /// with null catalog and column restrictions. An empty table Name returns an empty array
        /// without any query. DataSource.Field builds each field against all known types. A null
        /// result is skipped, and when a name is already present, ignoring case, the first
        /// occurrence is kept. Failures are logged per row and skipped, and the result is sorted by
        /// Name.
        /// </summary>
        internal DbField[] GetAllFields(string label, DbTableName table)
        {
            List<DbField> fieldList = [];
            if (!string.IsNullOrEmpty(table.Name))
            {
                m_Log.Write(@"GetSchema Columns " + label, table.ToString());
                List<string> reply = [];
                using (DataTable tableSchemaColumns = m_Connection.GetSchema(@"Columns", new string[] { null, table.Schema, table.Id, null }))
                {
                    reply.Add(tableSchemaColumns.Rows.Count.ToString());
                    foreach (DataRow dataRow in tableSchemaColumns.Rows)
                    {
                        string columnName = string.Empty;
                        string columnType = string.Empty;
                        try
                        {
                            // Name and type are read separately only for the log line, and each
                            // falls back to empty on failure.
                            try
                            {
                                columnName = dataRow["COLUMN_NAME"] as string;
                            }
                            catch
                            {
                            }

                            try
                            {
                                columnType = dataRow["DATA_TYPE"] as string;
                            }
                            catch
                            {
                            }

                            reply.Add(@"Field: " + columnName + @"	Type: " + columnType);
                            DbField field = DataSource.Field(m_AllFieldTypes, dataRow);
                            if (field is not null &&
                              !fieldList.Any(fld => string.Compare(fld.Name, field.Name, StringComparison.OrdinalIgnoreCase) == 0))
                            {
                                fieldList.Add(field);
                            }
                        }
                        catch (Exception exception)
                        {
                            m_Log.Write(@"GetSchema Columns " + label + @" Error", exception);
                        }
                    }
                }

                m_Log.Write(@"GetSchema Columns " + label + @" Reply", reply);
            }

            return fieldList.OrderBy(field => field.Name).ToArray();
        }

        /// <summary>
        /// Keeps a field when its DbType equals, exactly, the Name of one of the allowed types. An
        /// empty table Name gives an empty array.
        /// </summary>
        private static DbField[] GetFields(DbField[] tableFields, DataType[] allowedFieldTypes, DbTableName table)
        {
            return string.IsNullOrEmpty(table.Name) ? [] : tableFields.Where(field => allowedFieldTypes.Any(fieldType => fieldType.Name == field.DbType)).ToArray();
        }

        /// <summary>
        /// Reads every row of table for fields, with no filter and no lookup field, formatting
        /// numbers as the two settings say.
        /// </summary>
        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            return Find(table, false, null, [], null, null, null, new DbSearchSettings
            {
                HideDecimals = hideDecimals,
                DigitsAfterDecimal = digitsAfterDecimal
            }, FindCount.All, fields);
        }

        /// <summary>
        /// Builds the select text through the data source with the detected format, runs it and
        /// returns the rows sorted in memory; if fields is empty, only the lookup field is read. A
        /// failure while building or running the query is logged and yields an empty set of rows
        /// instead of an exception. Format detection runs before the try, though, so its failure
        /// does propagate.
        /// </summary>
        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            fields = 0 == fields.Length ? [recordField] : fields;
            // Detection runs only once per connector, using this table and these fields; later
            // calls reuse the result.
            m_SqlFormat ??= DetectSqlFormat(table, fields);
            string[][] values = [];
            try
            {
                string findString = m_DataSource.FindString(m_SqlFormat, table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, count, fields);
                m_Log.Write(@"Find", findString + @"
Timeout: " + m_TimeoutSeconds);
                values = SqlRequest(findString, fields, recordField, searchSettings);
                m_Log.Write(string.Format("Found {0}", values.Length), values, 50);
            }
            catch (Exception exception)
            {
                m_Log.Write(@"Find_Error", exception);
            }

            // The rows are sorted here by their first column, using the type of the lookup field.
            // Without a lookup field the sort is by text, ignoring case. Other types are left in
            // query order.
            string fieldType = recordField is null ? "System.String" : recordField.SystemType.ToString();
            switch (fieldType)
            {
                case "System.String":
                case "System.Boolean":
                case "System.Guid":
                case "System.DateTime":
                    Array.Sort(values, (string[] value1, string[] value2) => string.Compare(value1[0], value2[0], StringComparison.CurrentCultureIgnoreCase));
                    break;
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    // FromDbValue produced these texts in the current culture, so they are parsed
                    // back with it. Empty values count as zero: for "10", "" and "9" the order is
                    // "", "9", "10".
                    CultureInfo numberFormat = new(CultureInfo.CurrentCulture.Name);
                    Array.Sort(values, (string[] value1, string[] value2) => decimal.Compare(string.IsNullOrEmpty(value1[0]) ? decimal.Zero : Convert.ToDecimal(value1[0], numberFormat), string.IsNullOrEmpty(value2[0]) ? decimal.Zero : Convert.ToDecimal(value2[0], numberFormat)));
                    break;
            }

            return new DbRecords(fields, values);
        }

        /// <summary>
        /// Runs DetectFormat through Utilities.DoRetry, passing this connector, table and fields.
        /// </summary>
        private Common.Database.SqlFormats.SqlFormat DetectSqlFormat(DbTableName table, DbField[] fields)
        {
            return Utilities.DoRetry<Common.Database.SqlFormats.SqlFormat>(500, 2, 4, DetectFormat, this, table, fields);
        }

        /// <summary>
        /// Runs command and reports whether it completed without an exception; the rows are
        /// discarded. On failure, the command and the message go into errors when a list is given.
        /// Each outcome is logged.
        /// </summary>
        private bool IsSqlRequestValid(string command, DbField[] fields, List<string> errors = null)
        {
            string error = string.Empty;
            bool valid = false;
            try
            {
                _ = SqlRequest(command, fields);
                valid = true;
            }
            catch (Exception exception)
            {
                error = exception.Message;
                if (errors is not null)
                {
                    errors.Add(@"Command: " + command);
                    errors.Add(@"Error: " + exception.Message);
                }
            }

            m_Log.Write(@"Sql Request - " + (valid ? @"Valid" : @"Invalid"), string.Join(@"
", new string[] { valid ? @"Valid" : @"Invalid", command, error }));

            return valid;
        }

        /// <summary>
        /// Executes findCommand and returns its rows as text, one array per row with one entry per
        /// field, reading the reader's columns by position, so the SELECT must list its columns in
        /// the order of fields. Without search settings, numbers keep their raw text (-1 digits)
        /// and no decimals are hidden.
        /// </summary>
        private string[][] SqlRequest(string findCommand, DbField[] fields, DbField lookupField = null, DbSearchSettings searchSettings = null)
        {
            searchSettings ??= new DbSearchSettings
            {
                HideDecimals = false,
                DigitsAfterDecimal = -1
            };
            List<string[]> values = [];
            using (SqlCommand command = new(findCommand, m_Connection))
            {
                command.CommandTimeout = m_TimeoutSeconds;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] value = new string[fields.Length];
                        for (int field = 0; field < value.Length; field++)
                        {
                            try
                            {
                                // Decimals are hidden only in the lookup field's column, while the
                                // digit count applies to every numeric column.
                                value[field] = FromDbValue(fields[field], reader[field], lookupField is not null && lookupField.Equals(fields[field]) && searchSettings.HideDecimals, searchSettings.DigitsAfterDecimal);
                            }
                            catch (InvalidCastException)
                            {
                                // An InvalidCastException, such as a DBNull in a Guid or DateTime
                                // column, yields an empty string instead of failing the row.
                                value[field] = string.Empty;
                            }
                        }

                        values.Add(value);
                    }

                    reader.Close();
                }
            }

            return values.ToArray();
        }

        /// <summary>
        /// Updates the row whose key field equals recordFieldValue with the mapped values, or
        /// inserts a new row when no row was updated. mappedValues maps map field Ids to text, and
        /// ToDbValue converts each value. An image field and file, when given, are written with the
        /// statement. Throws when a mapped Id is not a map field of the table, or when the insert
        /// affects no row.
        /// </summary>
        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
        {
            DbField[] mapFields = GetMapFields(table);
            m_SqlFormat ??= DetectSqlFormat(table, mapFields);

            List<DbField> fields = [];
            List<string> values = [];
            fields.Add(recordField);
            values.Add(ToDbValue(recordField, dateFormat, recordField.Name, recordFieldValue));
            // The database generates a counter key, so this flag decides whether an update can be
            // tried and whether the key is left out of the insert.
            bool isRecordKeyCounter = 0 == string.Compare(fields[0].DbType, @"counter", StringComparison.CurrentCultureIgnoreCase);
            foreach (KeyValuePair<string, string> kvp in mappedValues)
            {
                bool fieldFound = false;
                // Only the first map field with a matching Id is used.
                foreach (DbField mapField in mapFields.Where(field => field.Id == kvp.Key))
                {
                    fieldFound = true;
                    fields.Add(mapField);
                    values.Add(ToDbValue(mapField, dateFormat, kvp.Key, kvp.Value));
                    break;
                }

                if (!fieldFound)
                {
                    throw new Exception(@"Field " + kvp.Key + @" not found in table " + table.Name + @".");
                }
            }

            int count = 0;
            // An update is tried only when there is something to set, the key field has an Id, and
            // a counter key has a value. Example: a counter key with an empty value skips the
            // update and goes straight to an insert.
            if (0 < mappedValues.Count && !string.IsNullOrEmpty(fields[0].Id) && (!isRecordKeyCounter || !string.IsNullOrEmpty(recordFieldValue)))
            {
                string updateString = m_DataSource.UpdateString(m_SqlFormat, table, [.. fields], [.. values], imageField);
                count = ExecuteCommand(@"Update", updateString, imageField, imageFileName);
            }

            // Zero rows means either that no row had the key or that the update was skipped.
            if (0 == count)
            {
                // The counter key and its value, always at index 0, are removed so the insert lets
                // the database assign the key.
                if (isRecordKeyCounter)
                {
                    fields.RemoveAt(0);
                    values.RemoveAt(0);
                }

                string insertString = m_DataSource.InsertString(m_SqlFormat, table, [.. fields], [.. values], imageField);
                count = ExecuteCommand(@"Insert", insertString, imageField, imageFileName);
                if (0 == count)
                {
                    throw new Exception(@"Cannot create record with key " + recordField.Name + @", " + recordFieldValue + @" in table " + table.Name + @".");
                }
            }
        }

        /// <summary>
        /// Runs one command for DoRetry. If it fails while the connection is closed, it tries to
        /// reopen the connection, ignoring any error, and throws a RetryException wrapping the
        /// original error. With the connection in any other state, it throws a plain Exception that
        /// names the command and the database.
        /// </summary>
        private static readonly Func<SqlConnector, string, string, DbField, string, int> RetryCommand =
          (SqlConnector connector, string label, string commandString, DbField imageField, string imageFileName) =>
          {
              try
              {
                  return connector.ExecCommand(label, commandString, imageField, imageFileName);
              }
              catch (Exception exception)
              {
                  if (ConnectionState.Closed == connector.m_Connection.State)
                  {
                      try
                      {
                          connector.m_Connection.Close();
                          connector.Open();
                      }
                      catch
                      {
                      }

                      throw new EvlaNia.Common.Exceptions.RetryException(exception);
                  }
                  else
                  {
                      throw new Exception(@"Failed to execute command " + commandString + @" on db " + connector.m_Connection.Database, exception);
                  }
              }
          };

        /// <summary>
        /// Runs the write through Utilities.DoRetry with RetryCommand and returns the number of
        /// affected rows.
        /// </summary>
        private int ExecuteCommand(string label, string commandString, DbField imageField, string imageFileName)
        {
            return Utilities.DoRetry<int>(500, 2, 4, RetryCommand, this, label, commandString, imageField, imageFileName);
        }

        private int ExecCommand(string label, string commandString, DbField imageField, string imageFileName)
        {
            m_Log.Write(label, commandString + @"
Timeout: " + m_TimeoutSeconds);
            using (SqlCommand command = new(commandString, m_Connection))
            {
                command.CommandTimeout = m_TimeoutSeconds;
                int count;
                if (imageField is null)
                {
                    count = command.ExecuteNonQuery();
                }
                else
                {
                    using (FileStream stream = new(imageFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        byte[] buffer = new byte[stream.Length];
                        stream.Read(buffer, 0, buffer.Length);
                        _ = command.Parameters.AddWithValue(@"@value", buffer);
                        count = command.ExecuteNonQuery();
                    }
                }

                m_Log.Write(label + @" Reply", @"Documents modified: " + count);
                return count;
            }
        }

        /// <summary>
        /// Returns the names from the Procedures schema whose routine type is PROCEDURE, so
        /// functions are skipped, sorted with the default string comparer.
        /// </summary>
        public string[] GetProcedureNames()
        {
            List<string> procNames = [];
            using (DataTable procNameTable = m_Connection.GetSchema(@"Procedures"))
            {
                foreach (DataRow procNameRow in procNameTable.Rows)
                {
                    if (@"PROCEDURE" == (string)procNameRow[@"ROUTINE_TYPE"])
                    {
                        procNames.Add((string)procNameRow[@"ROUTINE_NAME"]);
                    }
                }
            }

            procNames.Sort();

            return procNames.ToArray();
        }

        /// <summary>
        /// Maps the DATA_TYPE text of a procedure parameter to its SqlDbType; each " null" key maps
        /// to the same type as its base name. Key positions matter: GetProcedureParams stores a
        /// key's index, and IntToSqlDbType lists the types in the same order, which relies on Keys
        /// listing in insertion order. Example: int is the twelfth key, index 11, and
        /// IntToSqlDbType[11] is Int. A new type must be added at the same position in both.
        /// </summary>
        private static readonly Dictionary<string, SqlDbType> StringToSqlDbType = new()
        {
            { @"binary", SqlDbType.Binary },
            { @"bit", SqlDbType.Bit },
            { @"bit null", SqlDbType.Bit },
            { @"char", SqlDbType.Char },
            { @"datetime", SqlDbType.DateTime },
            { @"datetime null", SqlDbType.DateTime },
            { @"decimal", SqlDbType.Decimal },
            { @"decimal null", SqlDbType.Decimal },
            { @"float", SqlDbType.Float },
            { @"float null", SqlDbType.Float },
            { @"image", SqlDbType.Image },
            { @"int", SqlDbType.Int },
            { @"int null", SqlDbType.Int },
            { @"money", SqlDbType.Money },
            { @"nchar", SqlDbType.NChar },
            { @"ntext", SqlDbType.NText },
            { @"numeric", SqlDbType.Decimal },
            { @"numeric null", SqlDbType.Decimal },
            { @"nvarchar", SqlDbType.NVarChar },
            { @"real", SqlDbType.Real },
            { @"smalldatetime", SqlDbType.SmallDateTime },
            { @"smallint", SqlDbType.SmallInt },
            { @"smallmoney", SqlDbType.SmallMoney },
            { @"smallmoney null", SqlDbType.SmallMoney },
            { @"text", SqlDbType.Text },
            { @"tinyint", SqlDbType.TinyInt },
            { @"uniqueidentifier", SqlDbType.UniqueIdentifier },
            { @"varbinary", SqlDbType.VarBinary },
            { @"varchar", SqlDbType.VarChar },
            { @"bigint", SqlDbType.BigInt },
            { @"date", SqlDbType.Date },
            { @"datetime2", SqlDbType.DateTime2 }
        };

        /// <summary>
        /// Aligned by index with the keys of StringToSqlDbType.
        /// </summary>
        internal static readonly SqlDbType[] IntToSqlDbType =
        [
            SqlDbType.Binary,           // 0
      SqlDbType.Bit,              // 1
			SqlDbType.Bit,              // 2
			SqlDbType.Char,             // 3
			SqlDbType.DateTime,         // 4
			SqlDbType.DateTime,         // 5
			SqlDbType.Decimal,          // 6
			SqlDbType.Decimal,          // 7
			SqlDbType.Float,            // 8
			SqlDbType.Float,            // 9
			SqlDbType.Image,            // 10
			SqlDbType.Int,              // 11
			SqlDbType.Int,              // 12
			SqlDbType.Money,            // 13
			SqlDbType.NChar,            // 14
			SqlDbType.NText,            // 15
			SqlDbType.Decimal,          // 16
			SqlDbType.Decimal,          // 17
			SqlDbType.NVarChar,         // 18
			SqlDbType.Real,             // 19
			SqlDbType.SmallDateTime,    // 20
			SqlDbType.SmallInt,         // 21
			SqlDbType.SmallMoney,       // 22
			SqlDbType.SmallMoney,       // 23
			SqlDbType.Text,             // 24
			SqlDbType.TinyInt,          // 25
			SqlDbType.UniqueIdentifier, // 26
			SqlDbType.VarBinary,        // 27
			SqlDbType.VarChar,          // 28
			SqlDbType.BigInt,           // 29
			SqlDbType.Date,             // 30
			SqlDbType.DateTime2,        // 31
		];

        /// <summary>
        /// Gives the .NET type of a SqlDbType. Its name is stored as a parameter's SystemType and
        /// matched by name in ConvertToValue, which handles only scalar types; a Binary parameter,
        /// for example, maps to System.Byte[] and fails there.
        /// </summary>
        private static readonly Dictionary<SqlDbType, Type> ToSystemType = new() {
            { SqlDbType.BigInt, typeof(long) },
      { SqlDbType.Binary, typeof(byte[]) },
      { SqlDbType.Bit, typeof(bool) },
      { SqlDbType.Char, typeof(string) },
      { SqlDbType.Date, typeof(System.DateTime) },
      { SqlDbType.DateTime, typeof(System.DateTime) },
      { SqlDbType.DateTime2, typeof(System.DateTime) },
      { SqlDbType.DateTimeOffset, typeof(System.DateTimeOffset) },
      { SqlDbType.Decimal, typeof(decimal) },
      { SqlDbType.Float, typeof(double) },
      { SqlDbType.Image, typeof(byte[]) },
      { SqlDbType.Int, typeof(int) },
      { SqlDbType.Money, typeof(decimal) },
      { SqlDbType.NChar, typeof(string) },
      { SqlDbType.NText, typeof(string) },
      { SqlDbType.NVarChar, typeof(string) },
      { SqlDbType.Real, typeof(float) },
      { SqlDbType.SmallDateTime, typeof(System.DateTime) },
      { SqlDbType.SmallInt, typeof(short) },
      { SqlDbType.SmallMoney, typeof(decimal) },
      { SqlDbType.Structured, typeof(object) },
      { SqlDbType.Text, typeof(string) },
      { SqlDbType.Time, typeof(System.TimeSpan) },
      { SqlDbType.Timestamp, typeof(byte[]) },
      { SqlDbType.TinyInt, typeof(byte) },
      { SqlDbType.Udt, typeof(object) },
      { SqlDbType.UniqueIdentifier, typeof(System.Guid) },
      { SqlDbType.VarBinary, typeof(byte[]) },
      { SqlDbType.VarChar, typeof(string) },
      { SqlDbType.Variant, typeof(object) },
      { SqlDbType.Xml, typeof(SqlXml) }
        };

        /// <summary>
        /// Reads the parameters of all procedures and keeps those whose name matches, ignoring
        /// case. A parameter whose type is not in the table, or whose column does not cast, is
        /// skipped without notice. A non-integer maximum length becomes -1, meaning no size. The
        /// type is stored as its index in IntToSqlDbType.
        /// </summary>
        public ProcedureParameter[] GetProcedureParams(string procedureName)
        {
            List<ProcedureParameter> parameters = [];
            using (DataTable paramTable = m_Connection.GetSchema(@"ProcedureParameters"))
            {
                foreach (DataRow paramRow in paramTable.Rows)
                {
                    string paramTypeAsString = string.Empty;
                    // The name comparison uses the current culture.
                    if (0 == string.Compare(procedureName, (string)paramRow[@"SPECIFIC_NAME"], StringComparison.CurrentCultureIgnoreCase))
                    {
                        try
                        {
                            paramTypeAsString = (string)paramRow[@"DATA_TYPE"];
                            SqlDbType paramSqlDbType = StringToSqlDbType[paramTypeAsString];
                            object length = paramRow[@"CHARACTER_MAXIMUM_LENGTH"];
                            if (length is not int)
                            {
                                length = -1;
                            }

                            parameters.Add(new ProcedureParameter(
                              (string)paramRow[@"SPECIFIC_NAME"],
                              (string)paramRow[@"PARAMETER_NAME"],
                              (string)paramRow[@"PARAMETER_MODE"],
                              (int)paramRow[@"ORDINAL_POSITION"],
                              StringToSqlDbType.Keys.ToList().IndexOf(paramTypeAsString),
                              ToSystemType[paramSqlDbType].ToString(),
                              (int)length));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // Sorted by ORDINAL_POSITION, so parameters come out in their declared order.
            return parameters.OrderBy(param => param.Position).ToArray();
        }

        /// <summary>
        /// Calls a stored procedure. inputValues holds {name, value} pairs, and each pair is bound
        /// only when a parameter of the procedure has exactly that name; other names are ignored.
        /// recordValues gets the rows of the first result set as text, and recordNames gets the
        /// column names from the first row, or stays empty when there are no rows. Output and
        /// input-output parameters come back as {name, value}, and the procedure's return value is
        /// the result.
        /// </summary>
        public int Execute(string procedureName, string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues)
        {
            SqlCommand command = new(procedureName, m_Connection)
            {
                CommandType = CommandType.StoredProcedure
            };
            // The return-value parameter is added first and read back at the end.
            _ = command.Parameters.Add(new SqlParameter
            {
                ParameterName = @"Returned",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.ReturnValue
            });
            ProcedureParameter[] procedureParameters = GetProcedureParams(procedureName);
            foreach (string[] inputValue in inputValues)
            {
                foreach (ProcedureParameter procedureParameter in procedureParameters)
                {
                    if (procedureParameter.Name == inputValue[0])
                    {
                        // Mode IN gives Input, OUT gives Output, and any other text gives
                        // InputOutput. ConvertToValue parses the value from the parameter's .NET
                        // type name.
                        SqlParameter parameter = new(procedureParameter.Name, procedureParameter.SqlDbType)
                        {
                            Direction = "IN" == procedureParameter.Mode ? ParameterDirection.Input : "OUT" == procedureParameter.Mode ? ParameterDirection.Output : ParameterDirection.InputOutput,
                            Value = ConvertToValue(inputValue[1], procedureParameter.SystemType)
                        };
                        // A size of -1 means no size was known, so the default size is kept.
                        if (-1 < procedureParameter.StringSize)
                        {
                            parameter.Size = procedureParameter.StringSize;
                        }

                        _ = command.Parameters.Add(parameter);
                        break;
                    }
                }
            }

            recordNames = [];
            List<string[]> recordValueList = [];
            // Only the first result set is read.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    List<string> record = [];
                    List<string> recordValue = [];
                    for (int field = 0; field < reader.FieldCount; field++)
                    {
                        record.Add(reader.GetName(field));
                        recordValue.Add(reader[field].ToString());
                    }

                    if (0 == recordNames.Length)
                    {
                        recordNames = [.. record];
                    }

                    recordValueList.Add(recordValue.ToArray());
                }

                reader.Close();
            }

            recordValues = recordValueList.ToArray();

            // Output values are read after the reader is closed, because SqlClient fills output
            // parameters only then.
            outputValues = command.Parameters.Cast<SqlParameter>().Where(parameter => ParameterDirection.Output == parameter.Direction || ParameterDirection.InputOutput == parameter.Direction).Select(parameter => new string[] { parameter.ParameterName, Convert.ToString(parameter.Value) }).ToArray();

            return Convert.ToInt32(command.Parameters.Cast<SqlParameter>().First(parameter => ParameterDirection.ReturnValue == parameter.Direction).Value);
        }

        /// <summary>
        /// Parses text into the .NET type named by systemType using the invariant culture, so
        /// decimals use a point: "1.5" as System.Decimal gives 1.5m. Any type not listed, such as a
        /// byte array, throws.
        /// </summary>
        private static object ConvertToValue(string stringValue, string systemType)
        {
            switch (systemType)
            {
                case "System.String":
                    return stringValue;
                case "System.Guid":
                    return new Guid(stringValue);
                case "System.DateTime":
                    return Convert.ToDateTime(stringValue, DateTimeFormatInfo.InvariantInfo);
                case "System.Boolean":
                    return Convert.ToBoolean(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.Single":
                    return Convert.ToSingle(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.Double":
                    return Convert.ToDouble(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.Decimal":
                    return Convert.ToDecimal(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.Byte":
                    return Convert.ToByte(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.Int16":
                    return Convert.ToInt16(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.Int32":
                    return Convert.ToInt32(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.Int64":
                    return Convert.ToInt64(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.UInt16":
                    return Convert.ToUInt16(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.UInt32":
                    return Convert.ToUInt32(stringValue, NumberFormatInfo.InvariantInfo);
                case "System.UInt64":
                    return Convert.ToUInt64(stringValue, NumberFormatInfo.InvariantInfo);
                default:
                    throw new Exception(@"Unexpected parameter type: " + systemType);
            }
        }

        /// <summary>
        /// Turns one reader value into display text according to the field's .NET type. DBNull
        /// gives an empty string for strings and integers. For Guid, DateTime and Boolean, DBNull
        /// raises InvalidCastException, which SqlRequest turns into an empty string. Unknown types
        /// throw.
        /// </summary>
        public static string FromDbValue(DbField field, object objectTypeValue, bool hideDecimals, int digitsAfterDecimal, bool alsoTime = false)
        {
            string systemType = field.SystemType.ToString();
            switch (systemType)
            {
                case "System.String":
                    return (DBNull.Value != objectTypeValue) ? (string)objectTypeValue : "";
                case "System.Guid":
                    return ((Guid)objectTypeValue).ToString();
                case "System.DateTime":
                    {
                        DateTime dateTime = (DateTime)objectTypeValue;
                        // Dates use the current culture's short date format, and alsoTime adds a
                        // 24-hour time.
                        return alsoTime ? dateTime.ToShortDateString() + " " + dateTime.ToString("HH:mm:ss") : dateTime.ToShortDateString();
                    }
                case "System.Boolean":
                    return !Convert.ToBoolean(objectTypeValue) ? "FALSE" : "TRUE";
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    // -1 keeps the value's own ToString text. Any other count rounds the value to
                    // digitsAfterDecimal places, or to none when hideDecimals is set. Example: 2
                    // digits gives the format 0.00, built from the first three characters of
                    // .000000000, and 1234.567 becomes 1234.57 in a culture that uses a point;
                    // with hideDecimals it becomes 1235. More than nine digits makes Substring
                    // throw.
                    if (-1 == digitsAfterDecimal)
                    {
                        return objectTypeValue.ToString();
                    }
                    else
                    {
                        decimal value = Convert.ToDecimal(objectTypeValue, NumberFormatInfo.InvariantInfo);
                        string digitsFormat = "0";
                        CultureInfo numberFormat = new(CultureInfo.CurrentCulture.Name);
                        int digits = hideDecimals ? 0 : digitsAfterDecimal;
                        numberFormat.NumberFormat.CurrencyGroupSeparator = "";
                        if (0 < digits)
                        {
                            digitsFormat += ".000000000".Substring(0, digits + 1);
                        }

                        return value.ToString(digitsFormat, numberFormat);
                    }
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    return Convert.ToString(objectTypeValue);
                default:
                    throw new Exception(string.Format(@"SQL Formatter does not handle field type {0}", field.SystemType));
            }
        }

        /// <summary>
        /// Turns text into a SQL literal for the field's .NET type, for use in update and insert
        /// statements. Numbers are parsed in the current culture, with empty text counting as 0,
        /// and written in invariant form. Booleans become 1 or 0, and dates become quoted ISO text
        /// or NULL. Other types are quoted with their quotes doubled, and varchar2, nvarchar and
        /// ntext get an N prefix. A conversion failure is rethrown with the value and field named.
        /// </summary>
        public static string ToDbValue(DbField dbField, string[] dateFormat, string field, string value)
        {
            bool quoteIt = false;
            bool nType = false;
            try
            {
                string systemType = dbField.SystemType.ToString();
                switch (systemType)
                {
                    case "System.Boolean":
                        // Only 1, true or yes, ignoring case, give 1; anything else, empty text
                        // included, gives 0.
                        value = (StringComparer.OrdinalIgnoreCase.Compare(@"1", value) == 0 || StringComparer.OrdinalIgnoreCase.Compare(@"true", value) == 0 || StringComparer.OrdinalIgnoreCase.Compare(@"yes", value) == 0 ? 1 : 0).ToString();
                        break;
                    case "System.Decimal":
                        // Example in a culture with a comma separator: 1,5 becomes 1.5.
                        value = Convert.ToDecimal(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.Single":
                    case "System.Double":
                        value = Convert.ToDouble(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.UInt16":
                        value = Convert.ToUInt16(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.UInt32":
                        value = Convert.ToUInt32(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.UInt64":
                        value = Convert.ToUInt64(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.Int16":
                        value = Convert.ToInt16(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.Int32":
                        value = Convert.ToInt32(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.Int64":
                        value = Convert.ToInt64(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.Byte":
                        value = Convert.ToByte(Zero(value)).ToString(NumberFormatInfo.InvariantInfo);
                        break;
                    case "System.DateTime":
                        // An empty date becomes the unquoted keyword NULL. Any other date is
                        // parsed with the given formats and written quoted in the sortable
                        // yyyy-MM-ddTHH:mm:ss form.
                        if (string.IsNullOrEmpty(value))
                        {
                            value = "NULL";
                        }
                        else
                        {
                            value = RaltaVik.Extensions.StringExtension.ToDate(value, dateFormat).ToString("yyyy-MM-ddTHH:mm:ss");
                            quoteIt = true;
                        }

                        break;
                    default:
                        quoteIt = true;
                        // Guid and string values end up here, and the N prefix marks Unicode text.
                        // Example: it's in an nvarchar field becomes N'it''s'.
                        nType = new string[] { "varchar2", "nvarchar", "ntext" }.Contains(dbField.DbType.ToLower());
                        break;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(@"Unable to format value " + value + @" of field " + field, exception);
            }

            return quoteIt ? (nType ? @"N" : string.Empty) + Escape(value) : value;
        }

        /// <summary>
        /// Treats empty text as zero so the numeric conversions above do not fail on it.
        /// </summary>
        private static string Zero(string value)
        {
            return string.IsNullOrEmpty(value) ? @"0" : value;
        }

        /// <summary>
        /// Wraps the text in single quotes and doubles any single quote inside it.
        /// </summary>
        private static string Escape(string value)
        {
            return @"'" + value.Replace(@"'", @"''") + @"'";
        }
    }
}
