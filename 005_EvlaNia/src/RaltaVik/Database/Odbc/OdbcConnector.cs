/*
 * Connects to one ODBC data source by DSN, reads the driver's type catalogue, works out the
 * server's SQL dialect, and then reads records as string arrays and writes them back as SQL
 * literals. The constructor opens the connection, retrying briefly, and sorts the driver's
 * DataTypes rows into three type lists that later column lookups filter against. The first Find or
 * UpdateDb call probes the dialect with trial SELECT statements that match no rows, and caches the
 * result in m_SqlFormat for every later statement builder. Reads convert each cell through
 * FromDbValue into display text. Writes convert values through ToDbValue and try an UPDATE before
 * falling back to an INSERT, with a retry wrapper that reopens a closed connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using RaltaVik.Database.SqlFormats;
using RaltaVik.Extensions;
using EvlaNia.DebugInfo;

namespace RaltaVik.Database.Odbc
{
    /// <summary>
    /// Owns a single OdbcConnection, opened in the constructor and closed by Disconnect; all
    /// queries, schema reads and writes go through it.
    /// </summary>
    public class OdbcConnector : IDbConnector
    {
        #region Private Record

        private readonly Log m_Log;
        private readonly DataSource m_DataSource;
        private readonly OdbcConnection m_Connection;
        private readonly int m_TimeoutSeconds;

        /// <summary>
        /// Numeric, string and boolean types that columns may have to be offered as search fields.
        /// Filled by LoadDataTypes, which the constructor calls last, so these arrays are null only
        /// while construction is still under way.
        /// </summary>
        private DataType[] m_QueryFieldTypes;
        /// <summary>
        /// Types a mapped value may be written to: the query types except those named "counter",
        /// plus Guid and DateTime types.
        /// </summary>
        private DataType[] m_DataFieldTypes;
        /// <summary>
        /// Types whose .NET type is a byte array. DetectFormat skips columns of these types when it
        /// picks a probe column.
        /// </summary>
        private DataType[] m_ImageFieldTypes;

        /// <summary>
        /// Null until the first Find or UpdateDb call. It is then detected once against that call's
        /// table and reused for every statement on this connector.
        /// </summary>
        private SqlFormat m_SqlFormat;
        #endregion

        #region Public Record
        public bool Connected { get; private set; }
        #endregion

        /// <summary>
        /// Works out the dialect in three stages, keeping the first candidate the server accepts at
        /// each stage: bracket, qualification and terminator style; then the upper-case function;
        /// then the row-limit syntax. It is a Func taking the connector explicitly so that
        /// DetectSqlFormat can hand it, with an argument array, to Utilities.DoRetry.
        /// </summary>
        private readonly Func<OdbcConnector, DbTableName, DbField[], SqlFormat> DetectFormat = (connector, table, fields) =>
        {
            // The probe column is the first field that is neither an image type nor a text/ntext
            // column. First throws InvalidOperationException when no field qualifies, for example
            // when every column is a blob.
            var fieldForTest = fields.First(field => connector.m_ImageFieldTypes.All(fieldType => fieldType.SystemType != field.SystemType) && field.DbType != "text" && field.DbType != "ntext");

            var bracketFormat = BracketFormat.None;
            var qualifyFormat = QualifyFormat.Default;
            var terminatorFormat = TerminatorFormat.None;
            var caseFormat = CaseFormat.NotApplicable;
            // These starting values matter only for countFormat. The other stages either assign a
            // value or throw, but the count stage may end without a match and keep Limit.
            var countFormat = CountFormat.Limit;

            // Each entry is [bracket, qualify, terminator, template]. In the template, {0} is the
            // table id, {1} the probe column, {2} the WHERE condition, {3} text after SELECT, {4}
            // text after ORDER BY, {5} extra WHERE text and {6} the schema.
            var sqlCommands = new List<string[]>();
            // Schema-qualified forms are tried only when the table has a schema, and come before
            // the unqualified forms of the same bracket style.
            if (!string.IsNullOrEmpty(table.Schema))
            {
                sqlCommands.Add(new[]{ BracketFormat.Square.ToString(), QualifyFormat.OrderBySchema.ToString(), TerminatorFormat.None.ToString(),
				"SELECT{3} [{1}] FROM [{6}].[{0}] WHERE ({2}{5}) ORDER BY [{6}].[{0}].[{1}]{4}"});
            }
            sqlCommands.Add(new[]{ BracketFormat.Square.ToString(), QualifyFormat.OrderByTable.ToString(), TerminatorFormat.None.ToString(),
			"SELECT{3} [{1}] FROM [{0}] WHERE ({2}{5}) ORDER BY [{0}].[{1}]{4}"});
            sqlCommands.Add(new[]{ BracketFormat.Square.ToString(), QualifyFormat.Default.ToString(), TerminatorFormat.None.ToString(),
			"SELECT{3} [{1}] FROM [{0}] WHERE ({2}{5}) ORDER BY [{1}]{4}"});
            if (!string.IsNullOrEmpty(table.Schema))
            {
                sqlCommands.Add(new[]{ BracketFormat.None.ToString(), QualifyFormat.OrderBySchema.ToString(), TerminatorFormat.None.ToString(),
				"SELECT{3} {1} FROM {6}.{0} WHERE ({2}{5}) ORDER BY {6}.{0}.{1}{4}"});
            }
            sqlCommands.Add(new[]{ BracketFormat.None.ToString(), QualifyFormat.OrderByTable.ToString(), TerminatorFormat.None.ToString(),
			"SELECT{3} {1} FROM {0} WHERE ({2}{5}) ORDER BY {0}.{1}{4}"});
            sqlCommands.Add(new[]{ BracketFormat.None.ToString(), QualifyFormat.Default.ToString(), TerminatorFormat.None.ToString(),
			"SELECT{3} {1} FROM {0} WHERE ({2}{5}) ORDER BY {1}{4}"});
            // The count is captured first so the appended semicolon variants are not copied again.
            // With a schema, 6 base templates become 12; without one, 4 become 8. Every
            // unterminated form is tried before any terminated one.
            var uN = sqlCommands.Count;
            for (var uIndex = 0; uIndex < uN; uIndex++)
            {
                sqlCommands.Add(new[]
                {
                    sqlCommands[uIndex][0], sqlCommands[uIndex][1], TerminatorFormat.Semicolon.ToString(),
                    sqlCommands[uIndex][3] + ";"
                });
            }

            var uS = 0;
            for (; uS < sqlCommands.Count; uS++)
            {
                // The condition 1=0 makes the probe return no rows, so only whether the server
                // accepts the syntax decides the outcome. The limit slots are left empty here.
                var command = string.Format(sqlCommands[uS][3], table.Id, fieldForTest, "1=0", "", "", "", table.Schema);
                if (!connector.IsSqlRequestValid(command, fields))
                    continue;

                bracketFormat = (BracketFormat)Enum.Parse(typeof(BracketFormat), sqlCommands[uS][0]);
                qualifyFormat = (QualifyFormat)Enum.Parse(typeof(QualifyFormat), sqlCommands[uS][1]);
                terminatorFormat = (TerminatorFormat)Enum.Parse(typeof(TerminatorFormat), sqlCommands[uS][2]);
                break;
            }
            // uS reaches the list length only when every template was rejected and the loop never
            // hit break.
            if (uS >= sqlCommands.Count)
                throw new EvlaNia.Common.Exceptions.RetryException("Unable to identify the syntax required by this database.");

            // Both conditions are always false, because '1' upper-cased is still not '0'. The
            // probe therefore tests only whether the function name exists.
            var sqlCaseCommands = new[]
            {
                new[]{ CaseFormat.Upper.ToString(), "UPPER('1')='0'" },
                new[]{ CaseFormat.UCase.ToString(), "UCASE('1')='0'" }
            };

            var sIndex = 0;
            for (; sIndex < sqlCaseCommands.Length; sIndex++)
            {
                // Reuses the template that won the first stage and puts the case condition into
                // the {2} slot.
                var command = string.Format(sqlCommands[uS][3], table.Id, fieldForTest, sqlCaseCommands[sIndex][1], "", "", "", table.Schema);
                if (!connector.IsSqlRequestValid(command, fields))
                    continue;

                caseFormat = (CaseFormat)Enum.Parse(typeof(CaseFormat), sqlCaseCommands[sIndex][0]);
                break;
            }
            if (sIndex >= sqlCaseCommands.Length)
                throw new EvlaNia.Common.Exceptions.RetryException("Unable to identify the case syntax required by this database.");

            // Each entry is [format, text after SELECT, text after ORDER BY, extra WHERE text].
            // Fetch adds nothing, so its probe is exactly the case-stage statement that already
            // passed. When Limit, RowNum and Top are all rejected, Fetch is therefore normally
            // chosen. Limit survives only if even that probe fails.
            var sqlCountCommands = new[]
            {
                new[]{ CountFormat.Limit.ToString(), "", " LIMIT 1", "" },
                new[]{ CountFormat.RowNum.ToString(), "", "", " AND (ROWNUM <= 1)" },
                new[]{ CountFormat.Top.ToString(), " TOP 1", "", "" },
                new[]{ CountFormat.Fetch.ToString(), "", "", "" },
            };

            for (var cIndex = 0; cIndex < sqlCountCommands.Length; cIndex++)
            {
                // For example, the Top candidate with the square-bracket, table-qualified template
                // yields SELECT TOP 1 [col] FROM [tbl] WHERE (UPPER('1')='0') ORDER BY
                // [tbl].[col].
                var command = string.Format(sqlCommands[uS][3], table.Id, fieldForTest, sqlCaseCommands[sIndex][1],
                    sqlCountCommands[cIndex][1], sqlCountCommands[cIndex][2], sqlCountCommands[cIndex][3], table.Schema);
                if (!connector.IsSqlRequestValid(command, fields))
                    continue;

                countFormat = (CountFormat)Enum.Parse(typeof(CountFormat), sqlCountCommands[cIndex][0]);
                break;
            }

            connector.m_Log.Write("Sql Format", string.Join("\r\n", new[]
            {
				"Bracket: " + bracketFormat,
				"Case: " + caseFormat,
				"Qualify: " + qualifyFormat,
				"Terminator: " + terminatorFormat,
				"Count: " + countFormat,
			}));

            return new SqlFormat(bracketFormat, caseFormat, qualifyFormat, terminatorFormat, countFormat);
        };

        // Mono's System.Data carries no ODBC schema metadata for GetSchema: the stand-in supplies it.
        static OdbcConnector()
        {
            // By C# rules this runs once, before the first instance is built, so the GetSchema
            // calls made during construction come after the registration.
            OdbcMetaData.OdbcSchema.Register();
        }

        /// <summary>
        /// The order matters. The log must exist before any Write. An unknown DSN fails in
        /// GetDataSource before any connection attempt. Connected turns true only after the state
        /// check. LoadDataTypes needs both the open connection and the log.
        /// </summary>
        public OdbcConnector(string logDirectory, string databaseName, string userName, string password, int timeoutSeconds)
        {
            // Connected is false on a new object, so this call returns at once.
            Disconnect();

            if (string.IsNullOrEmpty(databaseName))
                throw new Exception("No data source selected.");

            m_Log = new Log(logDirectory, "Database");
            m_Log.Write("Connect", "Type: ODBC\r\nDB: " + databaseName + "\r\nUser: " + userName);

            m_DataSource = GetDataSource(databaseName);
            m_Log.Write("Driver", m_DataSource.DriverName);

            // The connection string is built by concatenating the DSN, user name and password into
            // DSN, UID and PWD keywords.
            m_Connection = new OdbcConnection("DSN=" + databaseName + ";UID=" + userName + ";PWD=" + password);
            m_TimeoutSeconds = timeoutSeconds;
            Open();
            if (ConnectionState.Open != m_Connection.State)
                throw new Exception("Unable to connect to " + databaseName);

            Connected = true;
            LoadDataTypes();
        }

        /// <summary>
        /// Only an InvalidOperationException from the first Open triggers retries; any other
        /// exception type propagates at once. There are at most five attempts, four of them after a
        /// 500 ms pause each, so about two seconds of waiting in all. Failures in the retries are
        /// swallowed. After the last one, the first exception is rethrown with its original stack.
        /// </summary>
        private void Open()
        {
            try
            {
                m_Connection.Open();
            }
            catch (InvalidOperationException)
            {
                for (var uTry = 1; uTry < 5; uTry++)
                {
                    Thread.Sleep(500);
                    try
                    {
                        m_Connection.Open();
                        return;
                    }
                    catch
                    {
                        // ignored
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Lists the data sources without limiting the list to system ones. Returns the first one
        /// whose name matches the DSN ignoring case, and throws when none does.
        /// </summary>
        private static DataSource GetDataSource(string dsn)
        {
            const bool systemOnly = false;
            var dataSources = OdbcWrapper.GetDataSources(systemOnly);

            foreach (var dataSource in dataSources.Where(dataSource => string.Compare(dataSource.Name, dsn, StringComparison.OrdinalIgnoreCase) == 0))
                return dataSource;

            throw new Exception("Data source not found: " + dsn);
        }

        #region Implementation of IDbConnector

        /// <summary>
        /// The guard makes repeated calls harmless, and makes the constructor's early call a no-op.
        /// </summary>
        public void Disconnect()
        {
            if (!Connected)
                return;

            m_Connection.Close();
            Connected = false;
        }

        /// <summary>
        /// Classifies each row of the driver's DataTypes schema by its .NET type into the query,
        /// data and image lists. A row that fails is logged and left out of every list. Calling
        /// this again replaces all three arrays.
        /// </summary>
        public void LoadDataTypes()
        {
            var queryFieldTypes = new List<DataType>();
            var dataFieldTypes = new List<DataType>();
            var imageFieldTypes = new List<DataType>();

            m_Log.Write("GetSchema DataTypes", "DataTypes");
            var debugReply = new List<string>();
            using (var dataTable = m_Connection.GetSchema("DataTypes"))
            {
                debugReply.Add("Count: " + dataTable.Rows.Count);

                var uField = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    var TypeName = string.Empty;
                    var DataType = string.Empty;
                    long ColumnSize = 0;
                    var systemType = string.Empty;
                    try
                    {
                        TypeName = row["TypeName"] as string;

                        Type type;
                        // The varchar row is forced to string, and a failing read of its DataType
                        // column is tolerated. Every other row resolves its type with
                        // Type.GetType. When that returns null, type.ToString() below throws, and
                        // the row is logged by the catch and skipped.
                        if ("varchar" == TypeName)
                        {
                            type = typeof(string);
                            try
                            {
                                DataType = row["DataType"] as string;
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                        else
                        {
                            DataType = row["DataType"] as string;
                            type = System.Type.GetType(DataType);
                        }

                        try
                        {
                            // The cast throws when ColumnSize is DBNull or not a long. The size
                            // then stays 0.
                            ColumnSize = (long)row["ColumnSize"];
                        }
                        catch
                        {
                            // ignored
                        }

                        systemType = type.ToString();
                        var dataItem = new DataType(TypeName, ColumnSize, type, DataType);
                        // The suffix records the category in the debug log: @ image, - Guid (data
                        // only), ^ query type, * DateTime (data only), ? unclassified and unused.
                        switch (systemType)
                        {
                            case "System.Byte[]":
                                imageFieldTypes.Add(dataItem);
                                systemType = systemType + "@";
                                break;

                            case "System.Guid":
                                dataFieldTypes.Add(dataItem);
                                systemType = systemType + "-";
                                break;

                            case "System.Byte":
                            case "System.Int16":
                            case "System.UInt16":
                            case "System.Int32":
                            case "System.UInt32":
                            case "System.Int64":
                            case "System.UInt64":
                            case "System.Single":
                            case "System.Double":
                            case "System.String":
                            case "System.Boolean":
                            case "System.Decimal":
                                queryFieldTypes.Add(dataItem);
                                // A type named "counter" in any case can be queried but is never a
                                // write target. For example, a COUNTER row of System.Int32 lands
                                // in the query list only.
                                if (string.Compare(TypeName, "counter", StringComparison.CurrentCultureIgnoreCase) != 0)
                                    dataFieldTypes.Add(dataItem);
                                systemType = systemType + "^";
                                break;

                            case "System.DateTime":
                                dataFieldTypes.Add(dataItem);
                                systemType = systemType + "*";
                                break;

                            default:
                                systemType = systemType + "?";
                                break;
                        }

                        debugReply.Add("DB type: " + TypeName + "\tDB .Net type: " + DataType + "\tSize: " + ColumnSize + "\t.Net type: " + systemType);
                    }
                    catch (Exception Ex)
                    {
                        // uField + 1 gives the 1-based position of the failing row in the schema
                        // reply.
                        m_Log.Write("GetSchema DataTypes Error " + (uField + 1), string.Join("\r\n", new[]{
                            "DB type: " + TypeName,
                            "DB .Net type: " + DataType,
                            "Size: " + ColumnSize,
                            ".Net type: " + systemType,
                            "Exception: " + Ex.Message,
                            "Stack trace: " + Ex.StackTrace,
                        }));
                    }

                    uField++;
                }
            }
            m_Log.Write("GetSchema DataTypes Reply", debugReply);
            m_Log.Write("GetSchema DataTypes Query Fields", queryFieldTypes.Select(fieldType => fieldType.Name));
            m_Log.Write("GetSchema DataTypes Data Fields", dataFieldTypes.Select(fieldType => fieldType.Name));
            m_Log.Write("GetSchema DataTypes Image Fields", imageFieldTypes.Select(fieldType => fieldType.Name));

            m_QueryFieldTypes = queryFieldTypes.ToArray();
            m_DataFieldTypes = dataFieldTypes.ToArray();
            m_ImageFieldTypes = imageFieldTypes.ToArray();
        }

        /// <summary>
        /// Merges the Tables and Views schema collections into one list sorted by Name. Rows for
        /// which DataSource.TableName returns null are still logged but not added. Duplicates are
        /// dropped by List.Contains, which uses DbTableName's equality.
        /// </summary>
        public DbTableName[] GetTables(bool export)
        {
            var tables = new List<DbTableName>();

            foreach (var tableName in new[] { OdbcMetaDataCollectionNames.Tables, OdbcMetaDataCollectionNames.Views })
            {
                m_Log.Write("GetSchema " + tableName, tableName);
                var debugReply = new List<string>();
                using (var dataTable = m_Connection.GetSchema(tableName))
                {
                    debugReply.Add(dataTable.Rows.Count.ToString());
                    foreach (DataRow row in dataTable.Rows)
                    {
                        var table = DataSource.TableName(row);
                        if (table != null && !tables.Contains(table))
                            tables.Add(table);
                        // A null TABLE_SCHEM is logged as empty text.
                        debugReply.Add("Table: " + (row["TABLE_NAME"] as string) + "\tType: " + (row["TABLE_TYPE"] as string) + "\tSchema: " + (row["TABLE_SCHEM"] as string ?? string.Empty));
                    }
                }
                m_Log.Write("GetSchema " + tableName + " Reply", debugReply);
            }

            return tables.OrderBy(table => table.Name).ToArray();
        }

        public void VerifyFields(DbTableName table, string[] fields)
        { }

        /// <summary>
        /// Query, map and image lookups differ only in which LoadDataTypes list filters the
        /// columns.
        /// </summary>
        public DbField[] GetQueryFields(DbTableName table)
        {
            return GetFields("Query Fields", m_QueryFieldTypes, table);
        }

        public DbField[] GetMapFields(DbTableName table)
        {
            return GetFields("Data Fields", m_DataFieldTypes, table);
        }

        public DbField[] GetImageFields(DbTableName table)
        {
            return GetFields("Image Fields", m_ImageFieldTypes, table);
        }

        /// <summary>
        /// A table with an empty Name returns an empty array without querying the server. Otherwise
        /// the Columns schema is restricted by schema, or null when there is none, and by table id.
        /// DataSource.Field decides whether a row's type is allowed. Names are de-duplicated
        /// ignoring case, keeping the first, and the result is sorted by name.
        /// </summary>
        private DbField[] GetFields(string label, DataType[] allowedFieldTypes, DbTableName table)
        {
            var fields = new List<DbField>();
            if (!string.IsNullOrEmpty(table.Name))
            {
                m_Log.Write("GetSchema Columns " + label, table.Id);
                var debugReply = new List<string>();
                using (var dataTable = m_Connection.GetSchema(OdbcMetaDataCollectionNames.Columns, new[]{
					null, string.IsNullOrEmpty(table.Schema) ? null : table.Schema, table.Id, null
				}))
                {
                    debugReply.Add(dataTable.Rows.Count.ToString());
                    foreach (DataRow row in dataTable.Rows)
                    {
                        var columnName = string.Empty;
                        var typeName = string.Empty;

                        try
                        {
                            // Column and type names are read only for the debug log, and each read
                            // tolerates a missing column.
                            try
                            {
                                columnName = row["COLUMN_NAME"] as string;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                typeName = row["TYPE_NAME"] as string;
                            }
                            catch
                            {
                                // ignored
                            }
                            debugReply.Add("Field: " + columnName + "\tType: " + typeName);

                            var field = DataSource.Field(allowedFieldTypes, row);
                            if (field == null)
                                continue;

                            if (!fields.Any(fld => string.Compare(fld.Name, field.Name, StringComparison.OrdinalIgnoreCase) == 0))
                                fields.Add(field);
                        }
                        catch (Exception Ex)
                        {
                            // A failing row is logged and skipped, and the remaining columns are
                            // still processed.
                            m_Log.Write("GetSchema Columns " + label + " Error", Ex);
                            continue;
                        }
                    }
                }
                m_Log.Write("GetSchema Columns " + label + " Reply", debugReply);
            }

            return fields.OrderBy(field => field.Name).ToArray();
        }

        /// <summary>
        /// A plain listing: no filter, no record field or value, and FindCount.All.
        /// </summary>
        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            return Find(table, false, null, new int[0], null, null, null, new DbSearchSettings{ HideDecimals = hideDecimals, DigitsAfterDecimal = digitsAfterDecimal}, FindCount.All, fields);
        }

        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            // When no columns are requested, the record field becomes the single selected column.
            fields = fields.Length == 0 ? new[] { recordField }: fields;
            // Detection happens outside the try below, so a detection failure propagates to the
            // caller instead of producing an empty result.
            if (m_SqlFormat == null)
                m_SqlFormat = DetectSqlFormat(table, fields);

            string[][] records = null;
            try
            {
                var commandString = m_DataSource.FindString(m_SqlFormat, table, filter, filterFields, filterTypes, 
                    filterValues, recordField, recordFieldValue, searchSettings, count, fields);
                m_Log.Write("Find", commandString + "\r\nTimeout: " + m_TimeoutSeconds);
                records = SqlRequest(commandString, fields, recordField, searchSettings);
                m_Log.Write(string.Format("Found {0}", records.Length), records, 50);
            }
            catch (Exception Ex)
            {
                // Any failure while building or running the query is logged as Find_Error and
                // yields zero records instead of an exception.
                records = new string[0][];
                m_Log.Write("Find_Error", Ex);
            }

            // Sorts on the first column, using the record field's type, or string order when there
            // is no record field. Types not listed here, such as Byte, keep the server's row
            // order.
            switch (recordField == null ? "System.String" : recordField.SystemType.ToString())
            {
                case "System.String":
                case "System.Boolean":
                case "System.Guid":
                case "System.DateTime":
                    Array.Sort(records, (value1, value2) => string.Compare(value1[0], value2[0], StringComparison.CurrentCultureIgnoreCase));
                    break;

                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    var cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                    // Cells are parsed back with the current culture because FromDbValue formats
                    // rounded numbers in that culture. Empty cells count as 0. Numeric order puts
                    // "9" before "10", which a string compare would reverse.
                    Array.Sort(records, (value1, value2) => decimal.Compare(string.IsNullOrEmpty(value1[0]) ? 0 : Convert.ToDecimal(value1[0], cultureInfo), string.IsNullOrEmpty(value2[0]) ? 0 : Convert.ToDecimal(value2[0], cultureInfo)));
                    break;
            }

            return new DbRecords(fields, records);
        }

        private SqlFormat DetectSqlFormat(DbTableName table, DbField[] fields)
        {
            // Runs DetectFormat through Utilities.DoRetry with this connector, the table and the
            // fields as its arguments.
            return Utilities.DoRetry<SqlFormat>(500, 2, 4, DetectFormat, new object[] { this, table, fields });
        }

        /// <summary>
        /// Runs the statement, discards any rows, and reports only whether it raised. Each probe is
        /// logged with its outcome, its text and the error message.
        /// </summary>
        private bool IsSqlRequestValid(string command, DbField[] fields)
        {
            var message = string.Empty;
            var isValid = false;
            try
            {
                SqlRequest(command, fields);
                isValid = true;
            }
            catch (Exception Ex)
            {
                message = Ex.Message;
            }
            m_Log.Write("Sql Request - " + (isValid ? "Valid" : "Invalid"), string.Join("\r\n", new[]{
                isValid ? "Valid" : "Invalid", command, message
            }));

            return isValid;
        }

        /// <summary>
        /// Column i is read by ordinal and converted according to fields[i], so the SELECT must
        /// list its columns in the same order as fields. The default settings pass
        /// DigitsAfterDecimal = -1, which makes FromDbValue return floating-point text unchanged.
        /// </summary>
        private string[][] SqlRequest(string findCommand, DbField[] fields, DbField lookupField = null, DbSearchSettings searchSettings = null)
        {
            if (searchSettings == null)
                searchSettings = new DbSearchSettings { HideDecimals = false, DigitsAfterDecimal = -1 };

            var records = new List<string[]>();
            using (var command = new OdbcCommand(findCommand, m_Connection)
            {
                CommandTimeout = m_TimeoutSeconds,
            })
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var record = new string[fields.Length];

                        for (var uIndex = 0; uIndex < record.Length; uIndex++)
                        {
                            try
                            {
                                // Hiding decimals applies only to the lookup field's own column.
                                // Every other column keeps its decimals.
                                record[uIndex] = FromDbValue(
                                    fields[uIndex],
                                    reader.GetString(uIndex),
                                    lookupField != null &&
                                    lookupField.Equals(fields[uIndex]) &&
                                    searchSettings.HideDecimals,
                                    searchSettings.DigitsAfterDecimal);
                            }
                            catch (InvalidCastException)
                            {
                                // A cell whose read or conversion raises InvalidCastException
                                // becomes empty text. Other exceptions abort the whole request.
                                record[uIndex] = string.Empty;
                            }
                        }

                        records.Add(record);
                    }
                    reader.Close();
                }
            }

            return records.ToArray();
        }

        /// <summary>
        /// Position 0 of values and stringsValue always holds the record field. It is followed by
        /// one entry per mapped value, in the dictionary's order. The update is tried first, and an
        /// insert follows when no row changed. An insert that also changes no row throws.
        /// </summary>
        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
        {
            // Only data-type columns are candidates, so a mapped key naming a counter or image
            // column is not found and throws below.
            var fields = GetMapFields(table);
            if (m_SqlFormat == null)
                m_SqlFormat = DetectSqlFormat(table, fields);
            var values = new List<DbField>();
            var stringsValue = new List<string>();

            values.Add(recordField);
            stringsValue.Add(ToDbValue(recordField, dateFormat, recordField.Name, recordFieldValue));

            var isCounter = string.Compare(values[0].DbType, "counter", StringComparison.CurrentCultureIgnoreCase) == 0;

            foreach (var kvp in mappedValues)
            {
                var isFound = false;
                // The key must equal the field Id exactly and case-sensitively. The break keeps
                // only the first match.
                foreach (var field in fields.Where(field => field.Id == kvp.Key))
                {
                    isFound = true;
                    values.Add(field);
                    stringsValue.Add(ToDbValue(field, dateFormat, kvp.Key, kvp.Value));
                    break;
                }
                if (!isFound)
                    throw new Exception("Field " + kvp.Key + " not found in table " + table.Name + ".");
            }

            var numberOfDocs = 0;
            // With a counter key and an empty value, no update runs. The insert then leaves out
            // the key, so the database assigns it. With a non-counter key whose update changes no
            // row, the insert includes the key. With no mapped values at all, no update runs and
            // an insert is attempted.
            if (0 < mappedValues.Count && !string.IsNullOrEmpty(values[0].Id))
            {
                if (!isCounter || !string.IsNullOrEmpty(recordFieldValue)) {
                    var commandString = m_DataSource.UpdateString(m_SqlFormat, table, values.ToList(), stringsValue.ToList(), imageField);
                    numberOfDocs = ExecuteCommand("Update", commandString, imageField, imageFileName);
                }
            }

            if (numberOfDocs == 0)
            {
                if (isCounter)
                {
                    values.RemoveAt(0);
                    stringsValue.RemoveAt(0);
                }

                var commandString = m_DataSource.InsertString(m_SqlFormat, table, values.ToList(), stringsValue.ToList(), imageField);
                numberOfDocs = ExecuteCommand("Insert", commandString, imageField, imageFileName);
                if (numberOfDocs == 0)
                    throw new Exception("Cannot create record with key " + recordField.Name + ", " + recordFieldValue + " in table " + table.Name + ".");
            }
        }

        /// <summary>
        /// Passes RetryCommand and its arguments, this connector included, to Utilities.DoRetry.
        /// </summary>
        private int ExecuteCommand(string label, string commandString, DbField imageField, string imageFileName)
        {
            return Utilities.DoRetry<int>(500, 2, 4, RetryCommand, new object[] { this, label, commandString, imageField, imageFileName });
        }

        /// <summary>
        /// When the connection is found closed, it is closed again and reopened, ignoring errors,
        /// and the failure is rethrown as a RetryException wrapping the original. Any other failure
        /// is wrapped in a plain Exception carrying the command text and database name.
        /// </summary>
        private static readonly Func<OdbcConnector, string, string, DbField, string, int> RetryCommand = (connector, label, commandString, imageField, imageFileName) =>
        {
            try
            {
                return connector.ExecCommand(label, commandString, imageField, imageFileName);
            }
            catch (Exception Ex)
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
                        // ignored
                    }

                    throw new EvlaNia.Common.Exceptions.RetryException(Ex);
                }

                throw new Exception("Failed to execute command " + commandString + " on db " + connector.m_Connection.Database, Ex);
            }
        };


        /// <summary>
        /// Returns the number of rows affected, which UpdateDb uses to decide whether an insert is
        /// needed. With an image field, the whole file is read into memory and bound as the
        /// command's one parameter.
        /// </summary>
        private int ExecCommand(string label, string commandString, DbField imageField, string imageFileName)
        {
            m_Log.Write(label, commandString + "\r\nTimeout: " + m_TimeoutSeconds);
            using (var command = new OdbcCommand(commandString, m_Connection)
            {
                CommandTimeout = m_TimeoutSeconds,
            })
            {
                int rowsAdded;
                if (imageField == null)
                    rowsAdded = command.ExecuteNonQuery();
                else
                {
                    using (var fileStream = new FileStream(imageFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var image = new byte[fileStream.Length];
                        fileStream.Read(image, 0, image.Length);

                        command.Parameters.AddWithValue("@value", image);
                        rowsAdded = command.ExecuteNonQuery();
                    }
                }
                m_Log.Write(label + " Reply", "Documents modified: " + rowsAdded);
                return rowsAdded;
            }
        }

        /// <summary>
        /// Turns server text into display text according to the field's .NET type. Unlisted types
        /// throw; SqlRequest does not catch that, so Find returns zero records.
        /// </summary>
        private string FromDbValue(DbField field, string strValue, bool hideDecimals, int digitsAfterDecimal, bool alsoTime = false)
        {
            switch (field.SystemType.ToString())
            {
                case "System.String":
                case "System.Guid":
                    return strValue;

                case "System.DateTime":
                    // The only caller leaves alsoTime false, so only the first ten characters are
                    // parsed as yyyy-MM-dd and any time part is dropped. The date is shown in the
                    // current culture's short date form. Text shorter than ten characters makes
                    // Substring throw.
                    var format = alsoTime
                        ? "yyyy-MM-dd HH:mm:ss"
                        : "yyyy-MM-dd";
                    var date = DateTime.ParseExact(strValue.Substring(0, format.Length), format, null);
                    return alsoTime
                        ? date.ToShortDateString() + " " + date.ToString("HH:mm:ss")
                        : date.ToShortDateString();

                case "System.Boolean":
                    // Only the exact text "1" reads as TRUE.
                    return strValue == "1"
                        ? "TRUE"
                        : "FALSE";

                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    if (-1 == digitsAfterDecimal) return strValue;

                    // Parsed with the invariant culture, so the server text must use '.' as its
                    // decimal point.
                    var value = Convert.ToDecimal(strValue, CultureInfo.InvariantCulture);
                    var format2 = "0";
                    var cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                    // For example, digitsAfterDecimal 2 with hideDecimals false builds "0.00", so
                    // 3.14159 becomes 3.14 written with the current culture's decimal separator.
                    // The mask holds nine digits, so more than 9 makes Substring throw.
                    var digitsAfter = hideDecimals ? 0 : digitsAfterDecimal;
                    cultureInfo.NumberFormat.CurrencyGroupSeparator = "";
                    if (0 < digitsAfter)
                        format2 += ".000000000".Substring(0, digitsAfter + 1);
                    return value.ToString(format2, cultureInfo);

                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    return strValue;
            }

            throw new Exception(string.Format("ODBC Formatter does not handle field type {0}", field.SystemType));
        }

        /// <summary>
        /// Produces SQL literal text. Strings, Guids, dates and unrecognised types are quoted and
        /// escaped. Numbers use the invariant culture, booleans become 1 or 0, and an empty date
        /// becomes bare NULL.
        /// </summary>
        private string ToDbValue(DbField dbField, string[] dateFormat, string field, string value)
        {
#region Dictionary
            var isString = false;
            var addUnicodePrefix = false;
            try
            {
                switch (dbField.SystemType.ToString())
                {
                    case "System.String":
                    case "System.Guid":
                    // The default branch shares the string handling, so any type not listed below
                    // is written as quoted text.
                    default:
                        isString = true;
                        // An N prefix marks a Unicode literal for varchar2, nvarchar and ntext
                        // columns, with the type name compared in lower case.
                        addUnicodePrefix = new[] {
                            "varchar2", "nvarchar", "ntext"
                        }.Contains(dbField.DbType.ToLower());
                        break;

                    case "System.DateTime":
                        // isString stays false here, so NULL goes out unquoted.
                        if (string.IsNullOrEmpty(value))
                            value = "NULL";
                        else
                        {
                            // Parsed with the caller's dateFormat patterns through the ToDate
                            // extension, then written quoted in a fixed year-month-day 24-hour
                            // form.
                            var date = value.ToDate(dateFormat);
                            value = date.ToString("yyyy-MM-dd HH:mm:ss");
                            isString = true;
                        }
                        break;

                    case "System.Boolean":
                        // "1", "true" or "yes", ignoring case, become 1. Anything else, including
                        // empty text, becomes 0.
                        value = string.Compare("1", value, StringComparison.OrdinalIgnoreCase) == 0 ||
                                string.Compare("true", value, StringComparison.OrdinalIgnoreCase) == 0 ||
                                string.Compare("yes", value, StringComparison.OrdinalIgnoreCase) == 0
                            ? 1.ToString()
                            : 0.ToString();
                        break;

                    case "System.Single":
                    case "System.Double":
                        // Input is parsed with the current culture and written invariant, so under
                        // a comma-decimal culture "1,5" becomes 1.5. Zero turns empty input into
                        // 0.
                        value = Convert.ToDouble(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.Decimal":
                        value = Convert.ToDecimal(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.UInt16":
                        // Out-of-range or non-numeric text throws, and the catch below reports it
                        // with the field name.
                        value = Convert.ToUInt16(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.UInt32":
                        value = Convert.ToUInt32(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.UInt64":
                        value = Convert.ToUInt64(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.Byte":
                        value = Convert.ToByte(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.Int16":
                        value = Convert.ToInt16(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.Int32":
                        value = Convert.ToInt32(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;

                    case "System.Int64":
                        value = Convert.ToInt64(Zero(value)).ToString(CultureInfo.InvariantCulture);
                        break;
                }
            }
#endregion
            catch (Exception Ex)
            {
                // Rethrown with the value and field name in the message; the original exception is
                // not attached.
                throw new Exception("Unable to format value " + value + " of field " + field + ": " + Ex.Message);
            }

			if (!isString)
				return value;

			return (addUnicodePrefix ? "N" : string.Empty) + Escape(value);
		}

        private static string Zero(string value)
        {         
            return string.IsNullOrEmpty(value) ? "0" : value;
        }

        /// <summary>
        /// Doubles single quotes, so it's becomes 'it''s'. For MySQL drivers, backslashes are
        /// doubled first, so a\b becomes 'a\\b'. That order keeps the quote doubling from being
        /// affected by the backslash pass.
        /// </summary>
        private string Escape(string value)
        {
            if (m_DataSource.DriverName.Contains("MySQL"))
                value = value.Replace("\\", "\\\\");
            return "'" + value.Replace("'", "''") + "'";
        }

        #endregion
    }
}
