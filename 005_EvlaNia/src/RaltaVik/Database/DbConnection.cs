/*
 * Wraps one database connection whose type is picked by a type id, and runs lookups through the
 * connector that Connect creates. The constructor only stores the parameters. Connect resolves the
 * type, either from the three built-in types and plug-in assemblies or from a fallback list, and
 * opens an IDbConnector with them. Words, FuzzyValue and Values resolve field names with GetField,
 * build the column list and query through FindAll or Find, which stamp LastTimeUsed. DbManager
 * pools instances by comparing them with SameConnection and checking LastTimeUsed, so Connect must
 * be called before any lookup method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Text;

namespace RaltaVik.Database
{
    public class DbConnection
    {
        #region public vars

        /// <summary>
        /// Pseudo field rather than a table column: GetField returns it by Id or Name before
        /// searching the table's fields, so callers can list it among map names. In the exact
        /// search its column is filled with "100".
        /// </summary>
        public static DbField LookupFuzzyConfidence = new DbField("Jar0WinklerValue", "{ Lookup Fuzzy Confidence Level }", typeof(float), "", -1, false);
        /// <summary>
        /// Pseudo field resolved by GetField like the confidence field. DbConnectionSettings.Find
        /// swaps it for the first requested field before querying.
        /// </summary>
        public static DbField LookupFuzzyLookupValue = new DbField("Jar0WinklerLookupValue", "{ Matching Words as Printed }", typeof(float), "", -1, false);

        #endregion public vars

        #region private vars

        /// <summary>
        /// Resolved to an IDbType only inside Connect, through GetDbType.
        /// </summary>
        private readonly Guid m_TypeId;
        private readonly string m_LogDirectory;

        /// <summary>
        /// These parameters are fixed at construction and compared in SameConnection. The server
        /// URL and proxy arrive only with Connect.
        /// </summary>
        private readonly string m_DatabaseName;
        private readonly string m_UserName;
        private readonly string m_Password;
        private readonly string m_Extra;
        private readonly int m_TimeoutSeconds;

		#endregion private vars

		#region public properties

		public IDbConnector DbConnector { get; private set; }

		/// <summary>
		/// Set by the constructor, FindAll and Find. DbManager closes a pooled connection whose
		/// value is more than one hour old instead of reusing it.
		/// </summary>
		public DateTime LastTimeUsed { get; set; }

		/// <summary>
		/// False until Connect has produced a connector, then follows the connector's own state.
		/// </summary>
		public bool Connected { get { return null != DbConnector && DbConnector.Connected; } }
		

		#endregion public properties

		#region helpers

		/// <summary>
		/// Stays empty until Connect, so SameConnection on an unconnected instance matches only an
		/// empty server URL.
		/// </summary>
		private string m_ServerUrl = string.Empty;
		private LicenseProxySettings m_Proxy = new LicenseProxySettings();

        public DbConnection(Guid typeId, string databaseName, string userName, string password, string extra, int timeoutSeconds, string logDirectory) {
            LastTimeUsed = DateTime.Now;

            m_TypeId = typeId;
            m_DatabaseName = databaseName;
            m_UserName = userName;
            m_Password = password;
            m_Extra = extra;
            m_TimeoutSeconds = timeoutSeconds;
            m_LogDirectory = logDirectory;
        }

        /// <summary>
        /// Every call resolves the type afresh through GetDbType, which scans the plug-in folder
        /// again, and replaces DbConnector with the new connector.
        /// </summary>
        public void Connect(string serverUrl, LicenseProxySettings proxy) {
            m_ServerUrl = serverUrl;
            m_Proxy = proxy;

            DbConnector = GetDbType(m_TypeId).Connect(m_LogDirectory, m_ServerUrl, m_Proxy,
                m_DatabaseName, m_UserName, m_Password, m_Extra, m_TimeoutSeconds);
        }

        /// <summary>
        /// Does nothing before Connect. The connector object is kept, so Connected then reports
        /// whatever the disconnected connector says.
        /// </summary>
        public void Close() {
            if (null != DbConnector) {
                DbConnector.Disconnect();
            }
        }

        /// <summary>
        /// Two connections match only when type, log folder, server, database, user, password,
        /// extra and timeout all agree. Strings are compared ignoring case, except the password,
        /// which must match exactly, and the timeout must be equal.
        /// </summary>
        public bool SameConnection(string newServerUrl, DbConnection newConnection) {
            // The new URL is passed separately because the candidate connection has not been
            // connected yet, so its own m_ServerUrl is still empty.
            return m_TypeId.Equals(newConnection.m_TypeId) &&
                0 == string.Compare(m_LogDirectory, newConnection.m_LogDirectory, StringComparison.CurrentCultureIgnoreCase) &&
                0 == string.Compare(m_ServerUrl, newServerUrl, StringComparison.CurrentCultureIgnoreCase) &&
                0 == string.Compare(m_DatabaseName, newConnection.m_DatabaseName, StringComparison.CurrentCultureIgnoreCase) &&
                0 == string.Compare(m_UserName, newConnection.m_UserName, StringComparison.CurrentCultureIgnoreCase) &&
                0 == string.Compare(m_Password, newConnection.m_Password, StringComparison.Ordinal) &&
                0 == string.Compare(m_Extra, newConnection.m_Extra, StringComparison.CurrentCultureIgnoreCase) &&
                m_TimeoutSeconds == newConnection.m_TimeoutSeconds;
        }

        /// <summary>
        /// Searches the loaded types first and the fallback list second, returning the first type
        /// whose ObjectTypeId matches. It throws when neither has the id.
        /// </summary>
        private static IDbType GetDbType(Guid dbTypeId) {
            foreach (IDbType dbType in LoadDbTypes().Where(dbType => dbType.ObjectTypeId.Equals(dbTypeId))) {
                return dbType;
            }

            // Consulted only when no loaded type carries the id.
            foreach (IDbType dbType in new IDbType[]{
                new Azure.AzureDb(),
                new DocuWare.DocuWareDb(),
                new Json.JsonDb(),
                new SqlMetaServer.SqlMetaServerDb(),
            }) {
                if (dbType.ObjectTypeId.Equals(dbTypeId)) {
                    return dbType;
                }
            }

            throw new Exception(string.Format("Database type not found: {0}", dbTypeId));
        }

        /// <summary>
        /// Starts with three built-in types, then adds every public class that implements an
        /// interface named IDbType from each "CB_DB_*.dll" file in the application's startup
        /// folder. The result is sorted by StringId.
        /// </summary>
        public static IDbType[] LoadDbTypes()  {
            List<IDbType> list = new List<IDbType>{
                new MetaServer.MetaServerDb(),
                new Odbc.OdbcDb(),
                new Sql.SqlDb(),
            };
            foreach (string path in Directory.EnumerateFiles(Application.StartupPath, "CB_DB_*.dll")) {
                // The whole AddRange sits inside the try, so a file that fails to load, or any
                // type in it that fails, drops every type from that file without reporting it.
                try {
                    Assembly assembly = Assembly.LoadFile(path);

                    list.AddRange(
                        from type in assembly.GetTypes()
                        where type.IsClass && type.IsVisible && null != type.GetInterface("IDbType")
                        select (IDbType) assembly.CreateInstance(type.FullName)
                        into connector
                        where null != connector
                        select connector);
                } catch {
                }
            }

            return list.OrderBy(connector => connector.StringId).ToArray();
        }

        /// <summary>
        /// Returns the distinct non-empty values of one column of the table.
        /// </summary>
        public string[] Words(DbTableName table, string field, bool hideDecimals, int digitsAfterDecimal) {
            DbConnector.VerifyFields(table, new List<string>{field}.ToArray());

            DbField[] tableQueryFields = DbConnector.GetQueryFields(table);
            DbField lookupField = GetField(table, tableQueryFields, field);

            // Only one field is requested, so each record has a single cell at index 0. Empty
            // cells are dropped and duplicates are removed by exact string comparison.
            string[] lines = FindAll(table, new DbField[]{lookupField}, hideDecimals, digitsAfterDecimal).Lines
                .Where(line => !string.IsNullOrEmpty(line[0]))
                .Select(line => line[0])
                .Distinct()
                .ToArray()
                ;

            // Cuts each value at its first '.', so "12.50" becomes "12". This runs after Distinct,
            // so "12.5" and "12.75" both end up as "12" in the result.
            if (hideDecimals) {
                for (int i = 0; i < lines.Length; i++) {
                    lines[i] = lines[i].Split('.')[0];
                }
            }

            return lines;
        }

        /// <summary>
        /// Finds the record best matching some word run in the block. The column order is the
        /// lookup field first, then one column per map name. An exact pass can run before the fuzzy
        /// pass.
        /// </summary>
        internal Block FuzzyValue(DbTableName table, string field, bool exactSearchFirst,
            bool selectWords, int minWords, int maxWords, Block value, string[] mapNames,
            DbSearchSettings searchSettings, string[] rejectWords) {
            DbConnector.VerifyFields(table, new List<string>(mapNames){field}.ToArray());

            DbField[] tableQueryFields = DbConnector.GetQueryFields(table);
            DbField lookupField = GetField(table, tableQueryFields, field);

            DbField[] tableMappedFields = DbConnector.GetMapFields(table);
            // Map names are resolved against the table's map fields, while the lookup field comes
            // from its query fields.
            DbField[] mappedFields = mapNames.Select(mapName => GetField(table, tableMappedFields, mapName)).ToArray();

            // After this, column 0 is the lookup field and column i+1 is mapNames[i].
            mappedFields = new DbField[]{lookupField}.Concat(mappedFields).ToArray();

            Block fuzzyBlock = new Block();

            // Transliterate is forced on for the exact pass and afterwards set to false, whatever
            // value the caller gave it.
            if (exactSearchFirst) {
                searchSettings.Transliterate = true;
                fuzzyBlock = Find(table, lookupField, mappedFields, selectWords, minWords, maxWords, value,
                                  true, searchSettings, rejectWords);
                searchSettings.Transliterate = false;
            }

            // The fuzzy pass runs when the exact pass was skipped or returned no lines.
            if (0 == fuzzyBlock.LineCount) {
                fuzzyBlock = Find(table, lookupField, mappedFields, selectWords, minWords, maxWords, value, 
                                  false, searchSettings, rejectWords);
            }

            return fuzzyBlock;
        }

        /// <summary>
        /// Tries every contiguous run of words in every word group of every line. The exact mode
        /// returns the first run that hits a record. The fuzzy mode keeps the record with the
        /// highest score in column 1.
        /// </summary>
        private Block Find(DbTableName table, DbField lookupField, DbField[] mappedFields, bool selectWords,
            int minWords, int maxWords, Block value, bool exactSearch, DbSearchSettings searchSettings, string[] rejectWords) {
            // Reject words are lowercased once. A word group whose lowercased text contains any of
            // them is skipped entirely.
            List<string> lwRejectWords = rejectWords.Select(rejectWord => rejectWord.ToLower()).ToList();

            Block closestFuzzyBlock = new Block();
            float closestFrac = 0;

            // Candidate runs of six characters or fewer are never queried.
            const int minLength = 6;

            DbField[] fields = mappedFields;

            // For the exact query, any confidence column is replaced by the lookup field so the
            // connector is only asked for real columns. Those positions are then overwritten with
            // "100".
            if (exactSearch) {
                List<DbField> mapFields = new List<DbField>();
                foreach (DbField dbField in mappedFields) {
                    mapFields.Add(DbConnection.LookupFuzzyConfidence.Id == dbField.Id ? mappedFields[0] : dbField);
                }
                fields = mapFields.ToArray();
            }

            // The exact search matches by StartsWith and keeps the caller's Transliterate setting.
            DbSearchSettings lookupSettings = new DbSearchSettings{ SearchMethod = DbSearchMethod.StartsWith, Transliterate = searchSettings.Transliterate };

            foreach (Line line in value.Lines) {
                foreach (WordGroup wordGroup in line.WordGroups) {
                    string test = wordGroup.Text();

                    if (searchSettings.NormalizeFuzzy) {
                        // Each run of characters other than letters and the digits 0-9 becomes one
                        // space, so "A-12/b" becomes "A 12 b".
                        test = Regex.Replace(test, "[^\\p{L}0-9]+"," ");
                    }

                    if (lwRejectWords.Any(rejectWord => test.ToLower().Contains(rejectWord))) continue;

                    string[] values = test.Split(' ');

                    // Enumerates every contiguous run: three words give six candidates.
                    for (int startWord = 0; startWord < values.Length; startWord++) {
                        for (int endWord = startWord; endWord < values.Length; endWord++) {
                            if (selectWords) {
                                int countWords = endWord - startWord + 1;
                                // With selectWords set, only runs of minWords to maxWords words
                                // are tried.
                                if (countWords < minWords || maxWords < countWords) continue;
                            }

                            // Take then Skip picks the words from startWord to endWord. For
                            // ["a","b","c"] with startWord 1 and endWord 2, this gives "b c".
                            string lookupValue = string.Join(" ", values.Take(endWord + 1).Skip(startWord));

                            if (minLength >= lookupValue.Length) continue;

                            if (exactSearch) {
                                // "Exact" search uses "starts with": compare first to 
                                // last char only.
                                DbRecords dbRecords = Find(table, false, new DbField[0], new int[0], new string[0], 
                                    lookupField, lookupValue, lookupSettings, FindCount.Exact, fields);

                                if (0 == dbRecords.Lines.Length) continue;

                                for (int i = 0; i < mappedFields.Length; i++) {
                                    if (DbConnection.LookupFuzzyConfidence.Id == mappedFields[i].Id) {
                                        dbRecords.Lines[0][i] = "100";
                                    }
                                }

                                // The third column is overwritten with the matched text.
                                dbRecords.Lines[0][2] = lookupValue;

                                // The first hit ends the whole search, carrying the source info of
                                // its word group.
                                return new Block(dbRecords.Lines[0], wordGroup.SourceInfo);
                            } else {
                                DbRecords dbRecords = Find(table, false, new DbField[0], new int[0], new string[0], 
                                    lookupField, lookupValue, searchSettings, FindCount.Multiple, mappedFields);

                                // Column 1 is read as the score. Only a strictly greater score
                                // replaces the best, and closestFrac starts at 0, so ties keep the
                                // earlier run and a score of 0 is never chosen.
                                float frac = Convert.ToSingle(dbRecords.Lines[0][1]);
                                if (closestFrac < frac) {
                                    closestFrac = frac;
                                    // When the best score so far is below MinFuzzy, column 0 gets
                                    // the matched text in place of the record's value, but the
                                    // block is still kept.
                                    if (searchSettings.MinFuzzy > frac) {
                                        dbRecords.Lines[0][0] = lookupValue;
                                    }
                                    dbRecords.Lines[0][2] = lookupValue;

                                    closestFuzzyBlock = new Block(dbRecords.Lines[0], wordGroup.SourceInfo);
                                }
                            }
                        }
                    }
                }
            }

            // Stays an empty Block when no run scored above zero.
            return closestFuzzyBlock;
        }
		
        /// <summary>
        /// Looks up records whose lookup field matches the value and shapes multiple hits according
        /// to multipleMatches. Columns are the lookup field, then one per map name.
        /// </summary>
        public string[][] Values(DbManager db, DbTableName table, string field, string value,
            bool wholeWord, string[] mapNames, DbSearchSettings searchSettings, DatabaseSettings.Matches multipleMatches) {
            DbConnector.VerifyFields(table, new List<string>(mapNames){field}.ToArray());

            DbField[] tableQueryFields = DbConnector.GetQueryFields(table);
            DbField lookupField = GetField(table, tableQueryFields, field);

            DbField[] tableMappedFields = DbConnector.GetMapFields(table);
            DbField[] mappedFields = mapNames.Select(mapName => GetField(table, tableMappedFields, mapName)).ToArray();

            mappedFields = new DbField[]{lookupField}.Concat(mappedFields).ToArray();

            // KeepFirst requests a single record (FindCount.Exact); the other options request all
            // matches.
            DbRecords dbRecords = Find(table, false, new DbField[0], new int[0], new string[0], lookupField, value,
                searchSettings, DatabaseSettings.Matches.KeepFirst == multipleMatches ? FindCount.Exact : FindCount.Multiple,
                mappedFields);

            string[][] lines = dbRecords.Lines;

            // Zero or one line is returned as the connector gave it.
            if (1 < lines.Length) {
                switch (multipleMatches) {
                    case DatabaseSettings.Matches.Skip:
                        // Skip yields a single row, mapNames.Length + 1 cells wide: all empty
                        // strings for the "MetaServer" module, otherwise all "{ Multiple hits }".
                        if (db.ModuleId == "MetaServer")
                        { 
                            lines = new[] {Enumerable.Repeat(string.Empty, mapNames.Length + 1).ToArray()};
                            break;
                        }

                        lines = new[] { Enumerable.Repeat("{ Multiple hits }", mapNames.Length + 1).ToArray() };
                        break;

                    case DatabaseSettings.Matches.KeepFirst:
                        lines = new[] { dbRecords.Lines[0] };
                        break;

                    // Keeps the first row for each distinct value in column 1, the first mapped
                    // field, then sorts by it. Rows with "x", "y", "x" leave the first two.
                    case DatabaseSettings.Matches.KeepDifferent:
                        List<string> hits = new List<string>();
                        List<string[]> realHits = new List<string[]>();
                        foreach (string[] line in lines) {
                            if (!hits.Contains(line[1])) {
                                hits.Add(line[1]);
                                realHits.Add(line);
                            }
                        }
                        lines = realHits.OrderBy(line => line[1]).ToArray();
                        break;

                    case DatabaseSettings.Matches.KeepAll:
                        // Sorts all rows by column 1 using default string ordering.
                        lines = lines.OrderBy(line => line[1]).ToArray();
                        break;
                }
            }

            return lines;
        }

        /// <summary>
        /// The pseudo fields match by exact Id or Name. Table fields match by Id, ignoring case. An
        /// unknown id throws.
        /// </summary>
        public static DbField GetField(DbTableName table, DbField[] fields, string fieldId) {
            foreach (DbField dbField in new[]{LookupFuzzyConfidence, LookupFuzzyLookupValue}) {
                if (dbField.Id == fieldId || dbField.Name == fieldId) {
                    return dbField;
                }
            }

            string fieldIdLower = fieldId.ToLower();
            foreach (DbField dbField in fields.Where(field => field.Id.ToLower() == fieldIdLower)) {
                return dbField;
            }

            throw new Exception(string.Format("Field {0} not found in table {1}", fieldId, table));
        }

        /// <summary>
        /// Passes straight to the connector and does not update LastTimeUsed.
        /// </summary>
        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue,
            Dictionary<string, string> mappedValues, DbField imageField,  string imageFileName, string[] dateFormat) {
            DbConnector.UpdateDb(table, recordField, recordFieldValue, mappedValues, imageField, imageFileName, dateFormat);
        }

        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal) {
            LastTimeUsed = DateTime.Now;
            // DbConnector must be set by Connect beforehand.
            return DbConnector.FindAll(table, fields, hideDecimals, digitsAfterDecimal);
        }

        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues,
            DbField recordFields, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields) {
            LastTimeUsed = DateTime.Now;

            return DbConnector.Find(table, filter, filterFields, filterTypes, filterValues, recordFields, recordFieldValue, searchSettings, count, fields);
        }

		#endregion helpers
	}
}
