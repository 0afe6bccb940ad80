/*
 * Keeps a SQLite copy of a CSV file and serves lookups and updates against its single data table,
 * with the CSV treated as the source of truth. Before reading, ReloadFromCsvIfOutdated compares
 * the CSV's last-write time with a timestamp stored in the "sys" table. When they differ,
 * ConvertCsv rebuilds a .sqlite file beside the CSV. Writes go through the static UpdateDb, which
 * rewrites the CSV first, then stamps the CSV's new time into sys so no rebuild follows, then
 * applies the same change as an UPDATE with an INSERT fallback. Instance methods serialize on a
 * lock over the DatabaseFileName string and cache column lists in m_Fields and m_StickyFields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using RaltaVik.Database;
using DataSource = RaltaVik.Database.MetaServer.DataSource;
using RaltaVik.Database.SqlFormats;
using System.Data;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
using Mono.Data.Sqlite;
using RaltaVik.Extensions;
using RaltaVik;
using EvlaNia.DebugInfo;

namespace EvlaNia.MetaServer
{
  /// <summary>
  /// IDbConnector over one SQLite file whose data table is always MetaServerTable, whatever table
  /// argument callers pass to the instance Find.
  /// </summary>
  public class SqliteDatabase : IDbConnector
  {
    /// <summary>
    /// Null means disconnected: Connected reports this, and the instance GetFields and
    /// ReloadFromCsvIfOutdated reconnect on demand.
    /// </summary>
    private SQLiteConnection m_Connection;

    /// <summary>
    /// The table name contains a space, so every SQL statement built in this class wraps it in
    /// quotes.
    /// </summary>
    private const string MetaServerTableName = "MetaServer Table";
    /// <summary>
    /// The sys table holds info/value pairs; the RecordKey row stores the CSV timestamp that the
    /// last rebuild or write was based on.
    /// </summary>
    private const string SystemTableName = "sys";
    private const string ColumnKey = "info";
    private const string ColumnValue = "value";
    private const string RecordKey = "csv_load";

    private static readonly DataSource DataSource = new DataSource();
    /// <summary>
    /// Schema rows are turned into DbField objects through this text type, which has the maximum
    /// int length.
    /// </summary>
    private static readonly DataType TextFieldType = new DataType("text", 2147483647L, typeof (string), "nvarchar(max)");
    private static readonly DbTableName MetaServerTable = new DbTableName(MetaServerTableName, MetaServerTableName, string.Empty);
    private static readonly DbTableName SystemTable = new DbTableName(SystemTableName, SystemTableName, string.Empty);
    /// <summary>
    /// One SQL dialect setting, shared by every SELECT, UPDATE and INSERT string that DataSource
    /// generates here.
    /// </summary>
    private static readonly SqlFormat SqlFormat = new SqlFormat(BracketFormat.Square, CaseFormat.Upper, QualifyFormat.OrderByTable, TerminatorFormat.None, CountFormat.Limit);

    /// <summary>
    /// Lazily filled, name-sorted column list of the data table; it is cleared whenever a CSV
    /// reload or forced conversion rebuilds the file, because the columns may have changed.
    /// </summary>
    private DbField[] m_Fields = null;
    /// <summary>
    /// Separate cache for FindDbRecord and UpdateDbRecord, which use position 0 as the key column
    /// and position 1 as the value column. Nothing in this class clears it after a rebuild.
    /// </summary>
    private DbField[] m_StickyFields = null;

    public string DatabaseFileName { get; }

    public string CsvFileName { get; }

    public bool Connected
    {
      get
      {
        return m_Connection != null;
      }
    }

    /// <summary>
    /// The CSV name comes from swapping the extension, so "meta.sqlite" pairs with "meta.csv". The
    /// connection is opened at once, so a missing file or a failed extension load throws from the
    /// constructor.
    /// </summary>
    public SqliteDatabase(string databaseFileName)
    {
      DatabaseFileName = databaseFileName;
      CsvFileName = Path.ChangeExtension(databaseFileName, ".csv");
      Connect();
    }

    public void Connect()
    {
      // Every instance operation locks on this same string object. Monitor locks are reentrant, so
      // locked methods can call Connect or other locked methods on the same thread.
      lock (DatabaseFileName)
      {
        if (m_Connection == null)
        {
          m_Connection = Open(DatabaseFileName);
        }
      }
    }

    public void Disconnect()
    {
      lock (DatabaseFileName)
      {
        if (m_Connection != null)
        {
          m_Connection.Dispose();
          m_Connection = null;
        }
      }
    }

    /// <summary>
    /// Opening also loads the fuzzy.dll SQLite extension. On any failure the connection is disposed
    /// before rethrowing, so a half-opened connection is never returned.
    /// </summary>
    public static SQLiteConnection Open(string databaseFileName)
    {
      var connection = new SQLiteConnection($"Data Source={databaseFileName};Version=3;");
      try
      {
        connection.Open();
        connection.LoadExtension("fuzzy.dll");
        return connection;
      }
      catch
      {
        connection.Dispose();
        throw;
      }
    }

    /// <summary>
    /// Fills m_Fields once. If the connection was dropped by Disconnect, it logs a warning and
    /// reconnects before reading the schema.
    /// </summary>
    private DbField[] GetFields(DbTableName table)
    {
      if (m_Fields == null)
      {
        lock (DatabaseFileName)
        {
          if (m_Connection == null)
          {
            LogException.WriteWarning("MetaServer", new(), "SqliteDatabase", "Database has been reopened: " + DatabaseFileName);
            Connect();
          }
          m_Fields = GetFields(m_Connection, table);
        }
      }

      return m_Fields;
    }

    /// <summary>
    /// Takes no lock itself; callers that need serialization already hold the DatabaseFileName
    /// lock. A true result means the file was rebuilt, so the cached columns are dropped.
    /// </summary>
    public bool ReloadFromCsvIfOutdated(string csvFileName)
    {
      if (m_Connection == null)
      {
        Connect();
      }

      var ret = ReloadFromCsvIfOutdated(csvFileName, m_Connection);

      if (ret)
      {
        m_Fields = null;
      }
      return ret;
    }

    /// <summary>
    /// Returns true only when the CSV exists, its timestamp differs from the one stored in sys, and
    /// the file is available for conversion. In all other cases it returns false and the current
    /// SQLite data stays in use.
    /// </summary>
    public static bool ReloadFromCsvIfOutdated(string csvFileName, SQLiteConnection connection)
    {
      try
      {
        if (File.Exists(csvFileName))
        {
          // Both sides use the "yyyy-MM-dd HH:mm:ss" format, so plain string equality detects a
          // change at one-second resolution.
          var csvFileTimeStamp = new FileInfo(csvFileName).LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
          // Reads the value column of sys with no filter and uses the first row. If sys is
          // missing, the private Find swallows the error for SystemTable and returns no rows, so
          // the stored stamp becomes "" and a rebuild is triggered.
          var records = Find(connection, SystemTable, false, null, Array.Empty<int>(), null, null, null, new DbSearchSettings() { HideDecimals = false, DigitsAfterDecimal = 2 }, FindCount.All, new DbField[] { new DbField(ColumnValue, typeof(string), "text", 2147483647L, false) });
          var sqlFileTimeStamp = (records.Lines.Length > 0 && records.Lines[0].Length > 0) ? records.Lines[0][0] : "";
          if (csvFileTimeStamp != sqlFileTimeStamp)
          {
            if (Utilities.IsFileAvailable(csvFileName, 0))
            {
              try
              {
                // The connection is closed so that ConvertCsv can replace the file underneath it;
                // errors from closing are ignored. The same connection object is then reopened and
                // the extension reloaded. ConvertCsv logs its own failures instead of throwing, so
                // true is returned even when the conversion did not succeed.
                connection.Close();
              }
              catch
              {
              }
              ConvertCsv(csvFileName);
              connection.Open();
              connection.LoadExtension("fuzzy.dll");
              return true;
            }
          }
        }
      }
      catch (Exception e)
      {
        // Any failure, including from reopening, is wrapped with the CSV's base name and rethrown.
        throw new Exception($"An error occurred while checking for changes to the CSV file: {Path.GetFileNameWithoutExtension(csvFileName)}", e);
      }

      return false;
    }

    /// <summary>
    /// The export flag has no effect; only the one data table is exposed.
    /// </summary>
    public DbTableName[] GetTables(bool export)
    {
      return new DbTableName[] { MetaServerTable };
    }

    /// <summary>
    /// The names come back sorted, because the static GetFields orders the columns by name.
    /// </summary>
    public string[] GetFieldNames()
    {
      lock (DatabaseFileName)
      {
        ReloadFromCsvIfOutdated(CsvFileName);
        return GetQueryFields(MetaServerTable).Select(field => field.Name).ToArray();
      }
    }

    /// <summary>
    /// Resolves each name to a cached DbField; First throws InvalidOperationException for an
    /// unknown name. The name LookupFuzzyConfidence maps to that synthetic field, and
    /// LookupFuzzyLookupValue maps to the record field, so that column returns the matched record
    /// value.
    /// </summary>
    public string[][] Find(bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues, string recordFieldName, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, string[] fieldNames)
    {
      lock (DatabaseFileName)
      {
        ReloadFromCsvIfOutdated(CsvFileName);
        var table = MetaServerTable;

        if (m_Fields == null)
        {
          m_Fields = GetFields(table);
        }

        DbField[] filterFields = null;
        if (filter)
        {
          List<DbField> fields = new();
          foreach (var fieldName in filterFieldNames) { fields.Add(m_Fields.First(field => field.Name == fieldName)); }
          filterFields = fields.ToArray();
        }
        var recordField = string.IsNullOrEmpty(recordFieldName) ? null : m_Fields.First(field => field.Name == recordFieldName);
        List<DbField> queryFields = new();
        foreach (var fieldName in fieldNames) queryFields.Add(DbConnection.LookupFuzzyConfidence.Id == fieldName ? DbConnection.LookupFuzzyConfidence : (DbConnection.LookupFuzzyLookupValue.Id == fieldName) ? recordField : m_Fields.First(field => field.Name == fieldName));
        return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, count, queryFields.ToArray()).Lines;
      }
    }

    /// <summary>
    /// Inserts only when no row has this key yet; an existing record is left unchanged. The empty
    /// field list makes the private Find query just the record field.
    /// </summary>
    public void UpdateDb(string recordFieldName, string recordFieldValue, Dictionary<string, string> mappedValues)
    {
      lock (DatabaseFileName)
      {
        var table = MetaServerTable;
        if (m_Fields == null)
        {
          m_Fields = GetFields(m_Connection, table);
        }

        // First throws if recordFieldName is not a column of the table.
        var recordField = m_Fields.First(field => field.Name == recordFieldName);
        var records = Find(table, false, null, Array.Empty<int>(), null, recordField, recordFieldValue, new DbSearchSettings() { HideDecimals = false, DigitsAfterDecimal = 2 }, FindCount.Exact, Array.Empty<DbField>());

        if (records.Lines.Length == 0)
        {
          UpdateDb(CsvFileName, m_Connection, table, recordField, recordFieldValue, mappedValues, null, null, Array.Empty<string>());
        }
      }
    }

    /// <summary>
    /// Looks the key up in the alphabetically first column and returns the second column of the
    /// first match, or "" when there is none.
    /// </summary>
    public string FindDbRecord(string key)
    {
      lock (DatabaseFileName)
      {
        var table = MetaServerTable;
        if (m_StickyFields == null)
        {
          m_StickyFields = GetFields(m_Connection, table);
        }

        var records = Find(table, false, null, null, null, m_StickyFields[0], key, new DbSearchSettings() { HideDecimals = false, DigitsAfterDecimal = 2 }, FindCount.Exact, m_StickyFields);
        return records.Lines.Length == 0 ? "" : records.Lines[0][1];
      }
    }

    /// <summary>
    /// Upserts a single value: the key goes into the alphabetically first column and the value into
    /// the second, through the same CSV-then-SQLite path as UpdateDb.
    /// </summary>
    public void UpdateDbRecord(string key, string value)
    {
      lock (DatabaseFileName)
      {
        var table = MetaServerTable;
        if (m_StickyFields == null)
        {
          m_StickyFields = GetQueryFields(table);
        }

        UpdateDb(CsvFileName, m_Connection, table, m_StickyFields[0], key, new Dictionary<string, string>() { { m_StickyFields[1].Name, value } }, null, null, Array.Empty<string>());
      }
    }

    public void VerifyFields(DbTableName table, string[] fields)
    {
    }

    public DbField[] GetQueryFields(DbTableName table)
    {
      return GetFields(table);
    }

    public DbField[] GetMapFields(DbTableName table)
    {
      return GetFields(table);
    }

    /// <summary>
    /// ConvertCsv creates only TEXT columns, so no image columns are reported.
    /// </summary>
    public DbField[] GetImageFields(DbTableName table)
    {
      return Array.Empty<DbField>();
    }

    /// <summary>
    /// Reads the column schema for table.Id. Rows that DataSource.Field rejects (null or an
    /// exception) are skipped, and a later duplicate name, compared case-insensitively, is dropped.
    /// The final sort by name is what positional uses such as m_StickyFields[0] rely on.
    /// </summary>
    private static DbField[] GetFields(SQLiteConnection connection, DbTableName table)
    {
      List<DbField> list = new();

      using (var schemas = connection.GetSchema("Columns", new string[] { null, null, table.Id, null }))
      {
        foreach (DataRow row in schemas.Rows)
        {
          try
          {
            var field = DataSource.Field(TextFieldType, row);
            if (field != null && !list.Any(fld => string.Compare(fld.Name, field.Name, StringComparison.OrdinalIgnoreCase) == 0))
            {
              list.Add(field);
            }
          }
          catch
          {
          }
        }
      }

      return list.OrderBy(field => field.Name).ToArray();
    }

    /// <summary>
    /// Unfiltered query of every row with the given decimal display settings.
    /// </summary>
    public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
    {
      return Find(table, false, null, Array.Empty<int>(), null, null, null, new DbSearchSettings() { HideDecimals = hideDecimals, DigitsAfterDecimal = digitsAfterDecimal }, FindCount.All, fields);
    }

    /// <summary>
    /// Reloads from the CSV first, then always queries MetaServerTable; the table argument is not
    /// used.
    /// </summary>
    public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
    {
      lock (DatabaseFileName)
      {
        ReloadFromCsvIfOutdated(CsvFileName);
        return Find(m_Connection, MetaServerTable, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, count, fields);
      }
    }

    /// <summary>
    /// Runs one SELECT and post-processes the rows. A non-fuzzy search is sorted by its first
    /// column, while a fuzzy search keeps the order the SQL returned. Exceptions are swallowed only
    /// for SystemTable, where they produce an empty result; for other tables they propagate.
    /// </summary>
    private static DbRecords Find(SQLiteConnection connection, DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
    {
      // With no requested columns, only the record field is returned, which is enough for
      // existence checks.
      fields = 0 != fields.Length ? fields : new DbField[] { recordField };
      string[][] results = null;

      try
      {
        // Both fuzzy pseudo-columns are sent to the SQL builder as the confidence field. The
        // returned rows still use the original list, so the lookup-value column is converted with
        // the record field's type.
        DbField[] fieldParams = fields.Select(field => (DbConnection.LookupFuzzyConfidence.Id == field.Name || DbConnection.LookupFuzzyLookupValue.Id == field.Name) ? DbConnection.LookupFuzzyConfidence : field).ToArray();
        // A Multiple request is run as Maxi and trimmed to two rows below, which is enough for a
        // caller to tell a unique hit from an ambiguous one.
        string command = DataSource.FindString(SqlFormat, table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, searchSettings, FindCount.Multiple == count ? FindCount.Maxi : count, fieldParams);

        results = SqlRequest(connection, command, fields, recordField, searchSettings);

        if (results.Length != 0)
        {
          if (searchSettings == null || DbSearchMethod.Fuzzy != searchSettings.SearchMethod)
          {
            if (results[0].Length != 0)
            {
              results = results.OrderBy(value => value[0]).ToArray();
            }
          }
        }

        if (FindCount.Multiple == count && 2 < results.Length)
        {
          results = results.Take(2).ToArray();
        }
      }
      catch (Exception e) when (SystemTable == table)
      {
        e.Message.ToString();
        results = Array.Empty<string[]>();
      }

      return new DbRecords(fields, results);
    }

    /// <summary>
    /// Reads inside a transaction and converts each cell to text with FromDbValue, by column
    /// position. A cell that cannot be cast, such as DBNull in a DateTime or Guid column, becomes
    /// an empty string instead of failing the row.
    /// </summary>
    private static string[][] SqlRequest(SQLiteConnection connection, string findCommand, DbField[] fields, DbField lookupField, DbSearchSettings searchSettings)
    {
      List<string[]> results = new();

      using (var transaction = connection.BeginTransaction())
      {
        using (var command = new SQLiteCommand(findCommand, connection))
        {
          command.CommandTimeout = 30;

          using (var reader = command.ExecuteReader())
          {
            while (reader.Read())
            {
              var result = new string[fields.Length];
              for (int i = 0; i < result.Length; i++)
              {
                try
                {
                  // Decimals are hidden only for the lookup (record) column, and only when the
                  // settings ask for it; every other column keeps DigitsAfterDecimal.
                  result[i] = FromDbValue(fields[i], reader[i], (lookupField != null && lookupField.Equals(fields[i]) && searchSettings.HideDecimals), searchSettings.DigitsAfterDecimal);
                }
                catch (InvalidCastException)
                {
                  result[i] = String.Empty;
                }
              }

              results.Add(result);
            }

            reader.Close();
          }
        }

        transaction.Commit();
      }

      return results.ToArray();
    }

    public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
    {
      lock (DatabaseFileName)
      {
        UpdateDb(CsvFileName, m_Connection, table, recordField, recordFieldValue, mappedValues, imageField, imageFileName, dateFormat);
      }
    }

    /// <summary>
    /// Saves mapped output to the specified table.
    /// </summary>
    /// <param name="connection"></param>
    /// <param name="table"></param>
    /// <param name="recordField"></param>
    /// <param name="recordFieldValue"></param>
    /// <param name="mappedValues"></param>
    private static void UpdateDb(string csvFileName, SQLiteConnection connection, DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
    {
      // Order matters. The reload first makes SQLite match the current CSV. The CSV is rewritten
      // next, and its new timestamp is stamped into sys so the next check sees no change and skips
      // a full rebuild. Only then is the same edit applied to SQLite. Stamping before the CSV
      // write would record the old time and force a rebuild on the next read.
      ReloadFromCsvIfOutdated(csvFileName, connection);
      UpdateCsv(csvFileName, recordField.Name, recordFieldValue, mappedValues);
      UpdateTimeStampInSqlite(csvFileName, connection);

      DbField[] fields = GetFields(connection, table);
      List<DbField> fieldParams = new();
      List<string> valueParams = new();

      fieldParams.Add(recordField);
      valueParams.Add(ToDbValue(recordField, dateFormat, recordField.Name, recordFieldValue));
      // A "counter" key column is treated as auto-assigned: it is left out of the INSERT, and the
      // UPDATE is attempted only when a key value was given.
      var counterField = string.Compare(fieldParams[0].DbType, "counter", StringComparison.CurrentCultureIgnoreCase) == 0;

      foreach (var kvp in mappedValues)
      {
        var match = false;
        // Mapped keys are matched to columns culture-aware and ignoring case and accents, and only
        // the first match is used. An unknown key throws before any SQL is run.
        foreach (var field in fields.Where(field => string.Compare(field.Id, kvp.Key, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort) == 0))
        {
          match = true;
          fieldParams.Add(field);
          valueParams.Add(ToDbValue(field, dateFormat, kvp.Key, kvp.Value));
          break;
        }

        if (!match)
        {
          throw new Exception($"Field {kvp.Key} not found in table {table.Name}.");
        }
      }

      var rowsAffected = 0;
      // The UPDATE runs only when there is something to set and the key column has an id. If it
      // touches zero rows, for example because the key does not exist yet, an INSERT is tried
      // instead.
      if (0 < mappedValues.Count() && !String.IsNullOrEmpty(fieldParams[0].Id) && (!counterField || !String.IsNullOrEmpty(recordFieldValue)))
      {
        string updateCommand = DataSource.UpdateString(SqlFormat, table, fieldParams.ToList(), valueParams.ToList(), imageField);
        rowsAffected = ExecuteCommand(connection, "Update", updateCommand, imageField, imageFileName);
      }

      if (0 == rowsAffected)
      {
        if (counterField)
        {
          fieldParams.RemoveAt(0);
          valueParams.RemoveAt(0);
        }

        string insertCommand = DataSource.InsertString(SqlFormat, table, fieldParams.ToList(), valueParams.ToList(), imageField);
        rowsAffected = ExecuteCommand(connection, "Insert", insertCommand, imageField, imageFileName);

        // Zero rows from the INSERT as well means the record could not be created, which is
        // reported as an exception.
        if (0 == rowsAffected)
        {
          throw new Exception($"Cannot create record with key {recordField.Name}, {recordFieldValue} in table {table.Name}.");
        }
      }
    }

    /// <summary>
    /// Rewrites the whole CSV. It builds one template row indexed by column, holding the key and
    /// the mapped values. Every row whose key matches, compared ignoring case and accents, is
    /// replaced, with blank template cells taking the row's existing values. If no row matched, the
    /// template is appended. For example, with header a,b,c, key b="x" and {c:"9"}, the row 1,X,3
    /// becomes 1,x,9.
    /// </summary>
    private static void UpdateCsv(string csvFileName, string recordFieldName, string recordFieldValue, IDictionary<string, string> mappedValues)
    {
      char separator;
      string[] fieldNames;
      int index = -1;
      bool replaced = false;
      List<List<string>> newLines = new();
      SortedList<int, string> newFields = new();

      using (var reader = CsvParser.ParseHeadAndTail(csvFileName, out separator, out var head, out var cr, out fieldNames, '\"'))
      {
        if (!string.IsNullOrEmpty(recordFieldName))
        {
          index = FieldIndex(csvFileName, fieldNames, recordFieldName);
          // SortedList.Add throws ArgumentException on a duplicate index, for example when
          // mappedValues also contains the key column or two names resolve to the same column.
          newFields.Add(index, recordFieldValue);
        }

        List<string> newLine = new();
        foreach (var newField in mappedValues)
        {
          newFields.Add(FieldIndex(csvFileName, fieldNames, newField.Key), newField.Value);
        }

        for (var i = 0; i < fieldNames.Length; ++i)
        {
          string fieldValue;
          newFields.TryGetValue(i, out fieldValue);
          newLine.Add(fieldValue);
        }

        foreach (var line in CsvParser.Parse(reader, separator, '\"', -1, false))
        {
          if ((-1 != index) && (index < line.Count) && string.Compare(line[index], recordFieldValue, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort) == 0)
          {
            replaced = true;

            for (var i = 0; i < line.Count; i++)
            {
              // A null or empty new value means "keep the existing cell", so a mapping cannot
              // blank out a field on an existing row.
              if (newLine[i] == null || (0 == newLine[i].Length))
              {
                newLine[i] = line[i];
              }
            }

            newLines.Add(newLine);
          }
          else
          {
            newLines.Add(line.ToList());
          }
        }

        if (!replaced)
        {
          newLines.Add(newLine);
        }
      }

      // The header is written back from the parsed names, and every cell is quoted through
      // CsvDatabase.Quote with the file's own separator.
      var delimiter = separator.ToString();
      List<string> newCsvLines = new List<string>();

      newCsvLines.Add(string.Join(delimiter, fieldNames.Select(fieldName => CsvDatabase.Quote(fieldName, separator)).ToList()));
      foreach (var newLine in newLines)
      {
        newCsvLines.Add(string.Join(delimiter, newLine.Select(lineValue => CsvDatabase.Quote(lineValue, separator)).ToList()));
      }

      // The new content goes to a .tmp file first and is then moved over the CSV, so the CSV is
      // replaced in one step rather than written in place.
      var tempFile = Path.ChangeExtension(csvFileName, ".tmp");
      File.WriteAllLines(tempFile, newCsvLines);
      Utilities.MoveFile(tempFile, csvFileName, true);
    }

    /// <summary>
    /// Returns the first column whose name matches with the same culture-aware, case- and
    /// accent-insensitive comparison; a missing name throws with the CSV's name.
    /// </summary>
    private static int FieldIndex(string csvFileName, string[] fieldNames, string fieldName)
    {
      for (var i = 0; i < fieldNames.Length; i++)
      {
        if (string.Compare(fieldNames[i], fieldName, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort) == 0)
        {
          return i;
        }
      }
      throw new Exception($"Database {csvFileName}: Field not found: {fieldName}");
    }

    /// <summary>
    /// Stores the CSV's current last-write time in the RecordKey row, using the same format that
    /// ReloadFromCsvIfOutdated compares against. If that row is missing, the UPDATE changes nothing
    /// and raises no error.
    /// </summary>
    private static void UpdateTimeStampInSqlite(string csvFileName, SQLiteConnection connection)
    {
      var csvFileTimeStamp = new FileInfo(csvFileName).LastWriteTime;
      var commandString = $"UPDATE '{SystemTableName}' SET '{ColumnValue}'=@param1 WHERE info='{RecordKey}';";

      using (var command = new SQLiteCommand(commandString, connection))
      {
        command.Parameters.Add(new SQLiteParameter("@param1") { DbType = DbType.String, Value = csvFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss") });
        command.ExecuteNonQuery();
      }
    }

    private static int ExecuteCommand(SQLiteConnection connection, string label, string commandString, DbField imageField, string imageFileName)
    {
      using (var command = new SQLiteCommand(commandString, connection))
      {
        command.CommandTimeout = 30;
        int affectedRows;
        if (imageField == null)
        {
          affectedRows = command.ExecuteNonQuery();
        }
        else
        {
          using (var imageStream = new FileStream(imageFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
          {
            var buffer = new byte[imageStream.Length];
            imageStream.Read(buffer, 0, buffer.Length);
            command.Parameters.AddWithValue("@value", buffer);
            affectedRows = command.ExecuteNonQuery();
          }
        }

        return affectedRows;
      }
    }

    /// <summary>
    /// Turns a raw reader value into display text according to the field's .NET type. A DBNull
    /// string becomes "". Dates use the current culture's short date format, with "HH:mm:ss"
    /// appended when alsoTime is set, and booleans become "TRUE" or "FALSE". Any unlisted type
    /// throws.
    /// </summary>
    public static string FromDbValue(DbField field, object objectTypeValue, bool hideDecimals, int digitsAfterDecimal, bool alsoTime = false)
    {
      switch (field.SystemType)
      {
        case var @string when typeof(string) == @string:
          return (DBNull.Value != objectTypeValue) ? (string)objectTypeValue : "";

        case var guid when typeof(Guid) == guid:
          return ((Guid)objectTypeValue).ToString();

        case var dateTime when typeof(DateTime) == dateTime:
          {
            var date = (DateTime)objectTypeValue;
            return !alsoTime ? date.ToShortDateString() : date.ToShortDateString() + " " + date.ToString("HH:mm:ss");
          }
        case var boolean when typeof(bool) == boolean:
          return Convert.ToBoolean(objectTypeValue) ? "TRUE" : "FALSE";

        case var singleDoubleOrDecimal when typeof(Single) == singleDoubleOrDecimal || typeof(Double) == singleDoubleOrDecimal || typeof(Decimal) == singleDoubleOrDecimal:
          {
            // A value of -1 means no formatting: the number's own ToString is returned.
            if (-1 == digitsAfterDecimal)
            {
              return objectTypeValue.ToString();
            }
            var value = Convert.ToDecimal(objectTypeValue, CultureInfo.InvariantCulture);
            var format = "0";
            var culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            // With 2 digits the format is "0" + ".000000000".Substring(0, 3) = "0.00", so 3.14159
            // becomes "3.14". With hideDecimals the format is "0", giving "3". More than 9 digits
            // makes Substring throw. The decimal mark follows the current culture.
            var digits = hideDecimals ? 0 : digitsAfterDecimal;
            culture.NumberFormat.CurrencyGroupSeparator = "";

            if (0 < digits)
            {
              format += ".000000000".Substring(0, digits + 1);
            }

            return value.ToString(format, culture);
          }
        case var @byte when typeof(Byte) == @byte:
        case var @short when typeof(Int16) == @short:
        case var @int when typeof(Int32) == @int:
        case var @long when typeof(Int64) == @long:
        case var @ushort when typeof(UInt16) == @ushort:
        case var @uint when typeof(UInt32) == @uint:
        case var @ulong when typeof(UInt64) == @ulong:
          return Convert.ToString(objectTypeValue);

        default:
          throw new Exception(string.Format("SQL Formatter does not handle field type {0}", field.SystemType));
      }
    }

    /// <summary>
    /// Lets a blank numeric cell convert to 0 instead of throwing a FormatException.
    /// </summary>
    private static string Zero(string value)
    {
      return !string.IsNullOrEmpty(value) ? value : "0";
    }

    /// <summary>
    /// Produces a SQL literal rather than a parameter. Strings, Guids and any unlisted type are
    /// quoted through Escape. Dates become a quoted "yyyy-MM-ddTHH:mm:ss", or an unquoted NULL when
    /// blank. Booleans become 1 for "1", "true" or "yes" in any case, and 0 otherwise. Numbers are
    /// parsed in the current culture and written in the invariant culture, so "1,5" under a
    /// comma-decimal culture becomes 1.5. Any conversion error is rethrown with the value and field
    /// name.
    /// </summary>
    public static string ToDbValue(DbField dbField, string[] dateFormat, string field, string value)
    {
      bool quoted = false;
      bool unicode = false;

      try
      {
        switch (dbField.SystemType.ToString())
        {
          case "System.String":
          case "System.Guid":
          default:
            quoted = true;
            // See the definition of the db field to determine if this is regular or unicode string
            unicode = new[] { "varchar2", "nvarchar", "ntext" }.Contains(dbField.DbType.ToLower());
            break;

          case "System.DateTime":
            if (string.IsNullOrEmpty(value))
            {
              value = "NULL";
            }
            else
            {
              value = value.ToDate(dateFormat).ToString("yyyy-MM-ddTHH:mm:ss");
              quoted = true;
            }
            break;

          case "System.Boolean":
            value = ((String.Compare("1", value, StringComparison.OrdinalIgnoreCase) == 0) || (String.Compare("true", value, StringComparison.OrdinalIgnoreCase) == 0) || (String.Compare("yes", value, StringComparison.OrdinalIgnoreCase) == 0)) ? 1.ToString() : 0.ToString();
            break;

          case "System.Decimal":
            value = Convert.ToDecimal(Zero(value)).ToString(CultureInfo.InvariantCulture);
            break;

          case "System.Single":
            value = Convert.ToDouble(Zero(value)).ToString(CultureInfo.InvariantCulture);
            break;

          case "System.Double":
            value = Convert.ToDouble(Zero(value)).ToString(CultureInfo.InvariantCulture);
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

          case "System.UInt16":
            value = Convert.ToUInt16(Zero(value)).ToString(CultureInfo.InvariantCulture);
            break;

          case "System.UInt32":
            value = Convert.ToUInt32(Zero(value)).ToString(CultureInfo.InvariantCulture);
            break;

          case "System.UInt64":
            value = Convert.ToUInt64(Zero(value)).ToString(CultureInfo.InvariantCulture);
            break;
        }
      }
      catch (Exception e)
      {
        throw new Exception($"Unable to format value {value} of field {field}: {e.Message}");
      }

      // The N prefix is added only for the unicode DbTypes detected above, giving for example
      // N'abc'.
      return !quoted ? value : (unicode ? "N" : "") + Escape(value);
    }

    /// <summary>
    /// Doubles each single quote inside single quotes, so O'Neil becomes 'O''Neil'.
    /// </summary>
    private static string Escape(string value)
    {
      return "'" + value.Replace("'", "''") + "'";
    }

    /// <summary>
    /// Convert CSV files to SQLite tables.
    /// </summary>
    public static void ConvertCsv(string csvFileName, bool cleanSticky = false)
    {
      // Builds the database in a .tmp file beside the CSV: a sys table, a data table with every
      // column as TEXT, all rows, and the timestamp row. The finished file is then moved over the
      // .sqlite file. On any failure, the temp file is deleted, the CSV is renamed to .csv.corrupt
      // and the error is logged, not rethrown. With the CSV renamed, later File.Exists checks
      // fail, so no new rebuild is tried until a new CSV appears.
      var sqlFile = Path.ChangeExtension(csvFileName, ".tmp");
      string command = string.Empty;
      string[] fieldNames = Array.Empty<string>();

      try
      {
        Utilities.DeleteFile(sqlFile);
        SQLiteConnection.CreateFile(sqlFile);

        string file;
        using (var connection = new SQLiteConnection($"Data Source={sqlFile};Version=3;"))
        {
          connection.Open();

          command = $"CREATE TABLE '{SystemTableName}' ('{ColumnKey}' TEXT, '{ColumnValue}' TEXT);";
          using (var cmd = new SQLiteCommand(command, connection))
          {
            cmd.ExecuteNonQuery();
            command = string.Empty;
          }

          using (var reader = CsvParser.ParseHeadAndTail(csvFileName, out var separator, out var head, out var cr, out fieldNames, '\"'))
          {
            for (var i = 0; i < fieldNames.Length; i++)
            {
              // An empty header name aborts the conversion and takes the .csv.corrupt path.
              if (string.IsNullOrEmpty(fieldNames[i]))
              {
                throw new Exception($"Field #{i + 1}: missing field name.");
              }
            }

            var tableName = MetaServerTableName;

            List<string> valueParams = new();
            List<string> fieldTypes = new();
            for (var i = 0; i < fieldNames.Length; i++)
            {
              // Column names are quoted with embedded quotes doubled. The array is overwritten in
              // place, so the "Fields" detail in an error log shows the quoted names.
              var safeFieldName = $"'{fieldNames[i].Replace("'", "''")}'";
              fieldNames[i] = safeFieldName;
              valueParams.Add($"@param{i + 1}");
              fieldTypes.Add($"{safeFieldName} TEXT");
            }

            command = $"CREATE TABLE '{tableName}' ({string.Join(", ", fieldTypes)});";
            using (var cmd = new SQLiteCommand(command, connection))
            {
              cmd.ExecuteNonQuery();
              command = string.Empty;
            }

            // All inserts and the timestamp row commit together, so a finished file always carries
            // the stamp matching its data.
            using (var transaction = connection.BeginTransaction())
            {
              command = $"INSERT INTO '{tableName}' ({string.Join(", ", fieldNames)}) VALUES ({string.Join(", ", valueParams)});";
              using (var cmd = new SQLiteCommand(command, connection))
              {
                foreach (var valueParam in valueParams)
                {
                  cmd.Parameters.Add(new SQLiteParameter(valueParam) { DbType = DbType.String });
                }

                // The header's column count is passed to the parser. Rows with fewer cells get ""
                // for the missing parameters, and blank cells are stored as "" rather than NULL.
                foreach (var line in CsvParser.Parse(reader, separator, '\"', fieldNames.Length, false))
                {
                  // With cleanSticky, only rows are kept that have exactly two cells and a first
                  // cell of at least 76 characters with '|' at indexes 36 and 73; every other row
                  // is skipped.
                  if ((cleanSticky) && !((2 == line.Count) && (76 <= line[0].Length) && ('|' == line[0][36]) && ('|' == line[0][73])))
                  {
                    continue;
                  }

                  for (var i = 0; i < cmd.Parameters.Count; i++)
                  {
                    cmd.Parameters[i].Value = ((i < line.Count) && (!string.IsNullOrEmpty(line[i]))) ? line[i] : "";
                  }
                  cmd.ExecuteNonQuery();
                }

                command = string.Empty;
              }

              // Associate CSV file lastModified timestamp to be able to detect future modifications of the CSV file.
              var csvFileTimeStamp = new FileInfo(csvFileName).LastWriteTime;
              command = $"INSERT INTO '{SystemTableName}' ('{ColumnKey}','{ColumnValue}') VALUES (@param1,@param2);";

              using (var cmd = new SQLiteCommand(command, connection))
              {
                cmd.Parameters.Add(new SQLiteParameter("@param1") { DbType = DbType.String, Value = RecordKey });
                cmd.Parameters.Add(new SQLiteParameter("@param2") { DbType = DbType.String, Value = csvFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss") });
                cmd.ExecuteNonQuery();
                command = string.Empty;
              }

              transaction.Commit();
            }
          }
        }

        // The target is the CSV's path with a .sqlite extension; the existing file there is
        // replaced.
        file = Path.ChangeExtension(csvFileName, ".sqlite");
        Utilities.MoveFile(sqlFile, file, true);
      }
      catch (Exception e)
      {
        Utilities.DeleteFile(sqlFile);
        var corruptCsv = Path.ChangeExtension(csvFileName, ".csv.corrupt");
        Utilities.MoveFile(csvFileName, corruptCsv, true);
        List<ValueTuple<string, string>> details = new()
        {
          new("Database", Path.GetFileNameWithoutExtension(csvFileName)),
          new("Fields", string.Join(", ", fieldNames)),
        };
        if (!string.IsNullOrEmpty(command))
        {
          details.Add(new("Command", command));
        }
        // The exception is only logged. ReloadFromCsvIfOutdated then reopens the connection on
        // whatever .sqlite file is present.
        LogException.WriteException("MetaServer", null, "SqliteDatabase", "ConvertCsv", e, details);
      }
    }

    /// <summary>
    /// Forces a rebuild under the instance lock, whatever the timestamps say. It drops the
    /// connection, converts, reopens DatabaseFileName and clears m_Fields; m_StickyFields is kept.
    /// </summary>
    public void ConvertCsvLock(string csvFileName)
    {
      lock (DatabaseFileName)
      {
        if (m_Connection != null)
        {
          m_Connection.Dispose();
          m_Connection = null;
        }

        ConvertCsv(csvFileName);
        m_Connection = Open(DatabaseFileName);
        m_Fields = null;
      }
    }
  }
}
