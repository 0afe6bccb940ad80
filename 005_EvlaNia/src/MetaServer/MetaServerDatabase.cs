/*
 * Serves a delimited text file as a single-table database behind IDbConnector, with the file's
 * first line as the field header. Construction, and every locked read that sees a new last write
 * time, rereads only the header and empties the cached rows. The rows are parsed on the next
 * search, and each field's sorted index is built when it is first used for a key lookup. Searches,
 * header queries and the two instance writers lock on the file name string. After writing, each
 * writer reloads or restamps so the cache matches the file.
 */
using RaltaVik;
using RaltaVik.Database;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;

namespace EvlaNia.MetaServer
{
    public class MetaServerDatabase : IDbConnector
    {
        /// <summary>
        /// Row cap that Find picks for two of the four count values.
        /// </summary>
        internal const int MaxiRecords = 1001;
        internal readonly string DatabaseFileName;
        /// <summary>
        /// Last write time seen at the latest load or key/value write; any mismatch with the file
        /// makes the next locked read reload the header.
        /// </summary>
        private DateTime m_TimeStamp;
        /// <summary>
        /// Filled by the header parser and reused when new lines are written, so appended rows
        /// match the file's own delimiter.
        /// </summary>
        internal char Delimiter;
        /// <summary>
        /// Passed to the row parser on full loads; once FindAll sets it, nothing clears it.
        /// </summary>
        private bool m_KeepBlank;
        /// <summary>
        /// Characters that force quoting on write: the quote, the current delimiter, CR and LF.
        /// </summary>
        private char[] m_RequiresQuotes;
        /// <summary>
        /// True only while m_Lines holds every parsed row; header-only loads leave it false so Find
        /// parses rows on demand.
        /// </summary>
        private bool m_Loaded;
        private string[] m_FieldNames = new string[0];
        private DbField[] m_Fields = new DbField[0];
        private string[][] m_Lines = new string[0][];
        /// <summary>
        /// One slot per field, each null until Sort fills it with [value, row index] pairs in
        /// sorted order; every load resets all slots to null.
        /// </summary>
        private object[][] m_SortedKeys = new object[0][];

        public MetaServerDatabase(string databaseFileName)
        {
            this.DatabaseFileName = databaseFileName;
            // Only the header is read here; rows wait for the first search.
            this.Load(true);
        }

        internal string[] GetFieldNames()
        {
            // The returned array is the cached one itself, replaced rather than edited by the next
            // reload.
            lock (this.DatabaseFileName)
            {
                this.ReloadIfOutdated();
                return this.m_FieldNames;
            }
        }

        /// <summary>
        /// Returns, for each matching row, the cells named by fieldNames in that order. With a
        /// record field it walks that field's sorted index and matches by substring or prefix;
        /// without one it scans rows in file order. An unknown field name throws from FieldIndex.
        /// </summary>
        internal string[][] Find(bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues, string recordFieldName, string recordFieldValue, bool contains, FindCount count, string[] fieldNames, bool hideDecimals, int digitsAfterDecimals)
        {
            List<string[]> all = new List<string[]>();
            lock (this.DatabaseFileName)
            {
                this.ReloadIfOutdated();
                // An empty record field name means no key lookup, only the optional filters.
                int recordFieldIndex = string.IsNullOrEmpty(recordFieldName) ? -1 : this.FieldIndex(recordFieldName);
                int[] fieldIndexes = fieldNames.Select<string, int>(new Func<string, int>(this.FieldIndex)).ToArray<int>();
                if (fieldIndexes.Length != 0)
                {
                    // Indexed by the integer value of count: 0 and 2 cap at MaxiRecords, 1 at two
                    // rows, 3 at int.MaxValue. Any other value throws IndexOutOfRangeException.
                    int maxRecords = new int[4]
                    {
            MaxiRecords,
            2,
            MaxiRecords,
            int.MaxValue
                    }[(int)count];
                    int found = 0;
                    // A header-only load left the rows unparsed, so they are read now under the
                    // same lock.
                    if (!this.m_Loaded)
                        this.Load(false);
                    int[] filterFieldIndexes = new int[0];
                    // Always three slots. When filtering, filterValues needs at least three
                    // entries, and a slot left empty imposes no condition.
                    string[] filterValuesLower = new string[3]
                    {
            string.Empty,
            string.Empty,
            string.Empty
                    };
                    if (filter)
                    {
                        filterFieldIndexes = filterFieldNames.Select<string, int>(new Func<string, int>(this.FieldIndex)).ToArray<int>();
                        for (int index = 0; index < filterValuesLower.Length; ++index)
                            filterValuesLower[index] = filterValues[index].ToLower();
                    }
                    if (-1 == recordFieldIndex)
                    {
                        foreach (string[] mLine in this.m_Lines)
                        {
                            if (!filter || !this.Filtered(filterFieldIndexes, filterTypes, filterValuesLower, mLine))
                            {
                                all.Add(fieldIndexes.Select<int, string>(fieldIndex => mLine[fieldIndex]).ToArray<string>());
                                if (++found >= maxRecords)
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Lowered once, so both sides of the comparisons below are lowercase.
                        recordFieldValue = recordFieldValue.ToLower();
                        // Built on first use for this field and kept until the next load.
                        if (this.m_SortedKeys[recordFieldIndex] == null)
                            this.Sort(recordFieldIndex);
                        foreach (object[] mSortedKey in this.m_SortedKeys[recordFieldIndex])
                        {
                            string[] mLine = this.m_Lines[(int)mSortedKey[1]];
                            string lower = mLine[recordFieldIndex].ToLower();
                            bool matches = false;
                            // Example with rows in the order aa, ab, abc, b and search "ab": aa
                            // neither matches nor sorts after, so the walk goes on; ab and abc
                            // match (abc only if count is not Exact); b is shorter than two
                            // characters and compares above "ab", so the walk stops. Contains
                            // searches never stop early.
                            if (contains)
                                matches = -1 < lower.IndexOf(recordFieldValue, StringComparison.CurrentCultureIgnoreCase);
                            else if (lower.Length >= recordFieldValue.Length && string.Compare(lower.Substring(0, recordFieldValue.Length), recordFieldValue, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort) == 0)
                                matches = count != FindCount.Exact || lower.Length == recordFieldValue.Length;
                            else if (0 < string.Compare(lower, recordFieldValue, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort))
                                break;
                            if (matches && (!filter || !this.Filtered(filterFieldIndexes, filterTypes, filterValuesLower, mLine)))
                            {
                                all.Add(fieldIndexes.Select<int, string>(fieldIndex => mLine[fieldIndex]).ToArray<string>());
                                if (++found >= maxRecords)
                                    break;
                            }
                        }
                    }
                }
                // Results are reordered by the record field. That field must be among fieldNames,
                // or FieldIndex throws here.
                if (-1 != recordFieldIndex)
                {
                    int sortFieldIndex = this.FieldIndex(fieldNames, recordFieldName);
                    all = all.OrderBy<string[], string>(line => line[sortFieldIndex], new DbValueComparer()).ToList<string[]>();
                }
            }
            return all.ToArray();
        }

        /// <summary>
        /// Returns true when the row must be dropped. Type 0 keeps only cells equal to the value,
        /// type 2 drops equal cells and type 1 keeps only cells starting with it, all after
        /// lowercasing the cell. Other type values impose nothing. Example: type 1 with "ab" keeps
        /// "Abc" and drops "xab".
        /// </summary>
        private bool Filtered(
          int[] filterFieldIndexes,
          int[] filterTypes,
          string[] filterValuesLower,
          string[] line)
        {
            bool dropped = false;
            for (int index = 0; index < filterValuesLower.Length; ++index)
            {
                if (!string.IsNullOrEmpty(filterValuesLower[index]))
                {
                    if (filterTypes[index] == 0)
                    {
                        if (!(line[filterFieldIndexes[index]].ToLower() != filterValuesLower[index]))
                            continue;
                        dropped = true;
                        break;
                    }
                    if (2 == filterTypes[index])
                    {
                        if (!(line[filterFieldIndexes[index]].ToLower() == filterValuesLower[index]))
                            continue;
                        dropped = true;
                        break;
                    }
                    if (1 == filterTypes[index] && !line[filterFieldIndexes[index]].ToLower().StartsWith(filterValuesLower[index]))
                    {
                        dropped = true;
                        break;
                    }
                }
            }
            return dropped;
        }

        /// <summary>
        /// Appends one row keyed by recordFieldValue unless the file already holds that key,
        /// compared ignoring case and nonspacing marks. Existing rows are never changed.
        /// </summary>
        internal void UpdateDb(
          string recordFieldName,
          string recordFieldValue,
          IDictionary<string, string> mappedValues)
        {
            lock (this.DatabaseFileName)
            {
                int lookupFieldIndex = this.FieldIndex(recordFieldName);
                char Delimiter;
                string[] FieldNames;
                // The duplicate check reads the file itself, not the cache, so rows written since
                // the last load count too.
                using (StreamReader streamReader = CsvParser.ParseHeadAndTail(DatabaseFileName, out Delimiter, out _, out _, out FieldNames, '"'))
                {
                    if (CsvParser.Parse(streamReader, Delimiter, '"', -1, false).Any<IList<string>>(line => string.Compare(line[lookupFieldIndex], recordFieldValue, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort) == 0))
                        return;
                }
                List<string> fileLines = File.ReadAllLines(this.DatabaseFileName).ToList<string>();
                // Keyed by field index. SortedList.Add throws if a mapped name resolves to the
                // lookup field or two names resolve to the same field.
                SortedList<int, string> valuesByIndex = new SortedList<int, string>()
        {
          {
            lookupFieldIndex,
            recordFieldValue
          }
        };
                foreach (KeyValuePair<string, string> mappedValue in mappedValues)
                    valuesByIndex.Add(this.FieldIndex(mappedValue.Key), mappedValue.Value);
                List<string> values = new List<string>();
                for (int index = 0; index < this.m_FieldNames.Length; ++index)
                {
                    string value;
                    // Fields with no value get null here, which Quote turns into an empty cell, so
                    // the new line has one cell per header field.
                    valuesByIndex.TryGetValue(index, out value);
                    values.Add(this.Quote(value));
                }
                fileLines.Add(string.Join(this.Delimiter.ToString(), values));
                File.WriteAllLines(this.DatabaseFileName, fileLines, Encoding.UTF8);
                // The header-only reload drops the cached rows and restamps, so the next search
                // parses the file again, new row included.
                this.Load(true);
            }
        }

        /// <summary>
        /// Returns the Value cell of the row whose Key cell equals key in full, or an empty string
        /// when none does. It throws if the header lacks Key or Value.
        /// </summary>
        internal string FindDbRecord(string key)
        {
            string[][] records = this.Find(false, null, null, null, "Key", key, false, FindCount.Exact, new string[2]
            {
         "Key",
        "Value"
            }, false, 2);
            if (records != null && records.Length != 0)
                return records[0][1];
            return "";
        }

        /// <summary>
        /// Matches on the first column and writes the second, both in the cached rows and in the
        /// file.
        /// </summary>
        internal void UpdateDbRecord(string key, string value)
        {
            lock (this.DatabaseFileName)
            {
                string[] existing = this.m_Lines.FirstOrDefault<string[]>(line => string.Compare(line[0], key, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort) == 0);
                if (existing != null)
                {
                    // Edits the cached row in place; the first column's sorted index still holds
                    // the same key, so it stays valid.
                    existing[1] = value;
                }
                else
                {
                    // The new row goes at the end, then the first column's index is rebuilt so
                    // later lookups see the key.
                    Array.Resize<string[]>(ref this.m_Lines, this.m_Lines.Length + 1);
                    this.m_Lines[this.m_Lines.Length - 1] = new string[2]
                    {
            key,
            value
                    };
                    this.Sort(0);
                }
                // Lines in the file hold the quoted form, so the prefix is built from it. Example:
                // key a,b with a comma delimiter gives the prefix "a,b", with its quotes; every
                // line starting with that, ignoring case, is removed, and the new pair is appended
                // last.
                key = this.Quote(key);
                string keyLower = key.ToLower();
                string keyPrefix = keyLower + this.Delimiter.ToString();
                List<string> list = File.ReadAllLines(this.DatabaseFileName, Encoding.UTF8).Where<string>(line => !line.ToLower().StartsWith(keyPrefix)).ToList<string>();
                list.Add(string.Join(this.Delimiter.ToString(), new List<string>()
        {
          key,
          this.Quote(value)
        }));
                File.WriteAllLines(this.DatabaseFileName, list, Encoding.UTF8);
                // Taking the new write time stops ReloadIfOutdated from discarding the cache that
                // was just updated.
                this.m_TimeStamp = new FileInfo(this.DatabaseFileName).LastWriteTime;
            }
        }

        /// <summary>
        /// Pairs each row's cell with its row index and sorts the pairs with DbValueComparer. Find
        /// reads the row index back from slot 1 of each pair.
        /// </summary>
        private void Sort(int lookupFieldIndex)
        {
            object[][] keys = new object[this.m_Lines.Length][];
            for (int index = 0; index < this.m_Lines.Length; ++index)
                keys[index] = new object[2]
                {
          this.m_Lines[index][lookupFieldIndex],
          index
                };
            this.m_SortedKeys[lookupFieldIndex] = keys.OrderBy<object[], string>(line => (string)line[0], new DbValueComparer()).ToArray<object[]>();
        }

        private string Quote(string value) => MetaServerDatabase.Quote(value, this.m_RequiresQuotes);

        /// <summary>
        /// Null and empty give an empty cell. Otherwise, a value containing a listed character is
        /// wrapped in quotes with inner quotes doubled: say "hi" becomes "say ""hi""" in the file.
        /// </summary>
        private static string Quote(string value, char[] requiresQuotes)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (-1 != value.IndexOfAny(requiresQuotes))
                    return "\"" + value.Replace("\"", "\"\"") + "\"";
                return value;
            }
            return string.Empty;
        }

        /// <summary>
        /// The target path comes from the manager for the given database name.
        /// </summary>
        internal static void ImportDb(string sourceFileName, string databaseName) => Utilities.CopyFile(sourceFileName, MetaServerDbManager.Instance.GetDatabaseFileName(databaseName), true);

        /// <summary>
        /// Writes a new UTF-8 file, replacing any file at that path: a comma-delimited header, then
        /// one line per record, with each value quoted when it contains a quote, comma, CR or LF.
        /// </summary>
        internal static void CreateDb(string databaseFileName, string[] fields, DbRecords records = null)
        {
            string delimiter = ','.ToString();
            char[] requiresQuotes = new char[4] { '"', ',', '\r', '\n' };
            List<string> lines = new List<string>()
      {
        string.Join(delimiter, fields.Select<string, string>(value => MetaServerDatabase.Quote(value, requiresQuotes)))
      };
            if (records != null)
            {
                foreach (string[] line in records.Lines)
                    lines.Add(string.Join(delimiter, line.Select<string, string>(value => MetaServerDatabase.Quote(value, requiresQuotes))));
            }
            File.WriteAllLines(databaseFileName, lines, Encoding.UTF8);
        }

        private void ReloadIfOutdated()
        {
            // Any difference, earlier or later, counts as outdated.
            if (this.m_TimeStamp.Equals(new FileInfo(this.DatabaseFileName).LastWriteTime))
                return;
            this.Load(true);
        }

        /// <summary>
        /// Always clears the cached rows first, so a header-only load leaves m_Loaded false and the
        /// rows empty.
        /// </summary>
        private void Load(bool headerOnly)
        {
            this.m_Loaded = false;
            this.m_Lines = new string[0][];
            using (StreamReader streamReader = CsvParser.ParseHeadAndTail(this.DatabaseFileName, out this.Delimiter, out _, out _, out this.m_FieldNames, '"'))
            {
                // Rebuilt on each load because the delimiter can differ from one load to the next.
                this.m_RequiresQuotes = new char[4]
                {
          '"',
          this.Delimiter,
          '\r',
          '\n'
                };
                this.m_Fields = this.m_FieldNames.Select<string, DbField>(fieldName => new DbField(fieldName)).ToArray<DbField>();
                // A new array of null slots, one per field, so every sorted index is rebuilt on
                // demand.
                this.m_SortedKeys = new object[this.m_Fields.Length][];
                this.m_TimeStamp = new FileInfo(this.DatabaseFileName).LastWriteTime;
                if (headerOnly)
                    return;
                // The parser receives the header's field count and the keep-blank flag. Each row
                // becomes a string array indexed like m_FieldNames.
                this.m_Lines = CsvParser.Parse(streamReader, this.Delimiter, '"', this.m_Fields.Length, this.m_KeepBlank).Cast<List<string>>().Select<List<string>, string[]>(line => line.ToArray()).ToArray<string[]>();
                this.m_Loaded = true;
            }
        }

        private int FieldIndex(string fieldName) => this.FieldIndex(this.m_FieldNames, fieldName);

        /// <summary>
        /// Names match ignoring case and nonspacing marks, so "NAME" finds "name". A miss throws a
        /// plain Exception naming the file and the field.
        /// </summary>
        private int FieldIndex(string[] fieldNames, string fieldName)
        {
            for (int index = 0; index < fieldNames.Length; ++index)
            {
                if (string.Compare(fieldNames[index], fieldName, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.StringSort) == 0)
                    return index;
            }
            throw new Exception("Database " + this.DatabaseFileName + ": Field not found: " + fieldName);
        }

        /// <summary>
        /// The connector has no connection state of its own, so it always reports connected.
        /// </summary>
        public bool Connected => true;

        public void Disconnect()
        {
        }

        public DbTableName[] GetTables(bool export) => GetTables();

        /// <summary>
        /// Throws for a field name the file's header does not have; empty names pass.
        /// </summary>
        public void VerifyFields(DbTableName table, string[] fields)
        {
            lock (this.DatabaseFileName)
            {
                this.ReloadIfOutdated();
                foreach (string field in fields.Where(field => !string.IsNullOrEmpty(field)))
                    this.FieldIndex(field);
            }
        }

        /// <summary>
        /// Only DbSearchMethod.Contains gives a substring search; every other method does a prefix
        /// search.
        /// </summary>
        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            return this.Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordFieldValue, DbSearchMethod.Contains == searchSettings.SearchMethod, count, fields, searchSettings.HideDecimals, searchSettings.DigitsAfterDecimal);
        }

        public DbTableName[] GetTables() => new DbTableName[1]
        {
      new DbTableName("MetaServer Table", "MetaServer Table", "")
        };

        public DbField[] GetQueryFields(DbTableName table)
        {
            lock (this.DatabaseFileName)
            {
                this.ReloadIfOutdated();
                return this.m_Fields;
            }
        }

        public DbField[] GetMapFields(DbTableName table)
        {
            lock (this.DatabaseFileName)
            {
                this.ReloadIfOutdated();
                return this.m_Fields;
            }
        }

        public DbField[] GetImageFields(DbTableName table) => new DbField[0];

        public DbRecords FindAll(DbTableName table, DbField[] fields)
        {
            // This flag persists, so after this call every later load keeps blank lines. Rows
            // cached without blank lines are reloaded.
            if (!this.m_KeepBlank)
                this.m_Loaded = false;
            this.m_KeepBlank = true;
            // No record field is given, so rows come back in file order.
            return this.Find(table, false, null, new int[0], null, null, null, false, FindCount.All, fields, false, 2);
        }

        public DbRecords FindAll(
          DbTableName table,
          DbField[] fields,
          bool hideDecimals,
          int digitsAfterDecimals)
        {
            // Unlike the overload above, this one leaves m_KeepBlank as it is.
            return this.Find(table, false, null, new int[0], null, null, null, false, FindCount.All, fields, hideDecimals, digitsAfterDecimals);
        }

        public DbRecords Find(
          DbTableName table,
          bool filter,
          DbField[] filterFields,
          int[] filterTypes,
          string[] filterValues,
          DbField recordField,
          string recordFieldValue,
          bool contains,
          FindCount count,
          DbField[] fields,
          bool hideDecimals,
          int digitsAfterDecimals)
        {
            // A record field with an empty name makes the internal Find skip the key lookup; the
            // same field also stands in for missing filter and output fields.
            if (recordField == null)
                recordField = new DbField(string.Empty);
            if (filterFields == null)
                filterFields = new DbField[1] { recordField };
            if (fields == null)
                fields = new DbField[1] { recordField };
            string[][] lines = this.Find(filter, filterFields.Select<DbField, string>(field => field.Name).ToArray<string>(), filterTypes, filterValues, recordField.Name, recordFieldValue, contains, count, fields.Select<DbField, string>(field => field.Name).ToArray<string>(), hideDecimals, digitsAfterDecimals);
            return new DbRecords(fields, lines);
        }

        public void UpdateDb(
          DbTableName table,
          DbField recordField,
          string recordFieldValue,
          Dictionary<string, string> mappedValues,
          DbField imageField,
          string imageFileName,
          string[] dateFormat)
        {
        }
    }
}
