/*
 * Manages one process-wide set of named SQLite databases, each built from a CSV file of the same
 * base name in a single directory. The constructor registers the singleton, makes sure the
 * directory and the sticky-values CSV exist, converts or refreshes every CSV into its SQLite file,
 * and then opens the sticky database. Open databases are cached by base name and created on first
 * use by GetDatabase. Most lookups, queries and updates hold a lock on that cache, which
 * serializes them with reloads and deletions.
 */
using System;
using System.Collections.Generic;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.MetaServer
{
    public class MetaServerDbManager : IManager
    {
        /// <summary>
        /// Guards the check-and-set of the static instance in the constructor.
        /// </summary>
        private readonly object m_InstanceLock = new object();
        private const string StickyDbName = "MS_StickyValues";
        private static MetaServerDbManager m_Instance;
        public readonly string DatabasesDirectory;
        private readonly IDictionary<string, SqliteDatabase> m_Databases = new Dictionary<string, SqliteDatabase>();
        private bool m_Started;
        private readonly SqliteDatabase m_StickyDb;

        #region Interface IManager

        public string Label => "MetaServer Db Manager";

        #endregion

        /// <summary>
        /// Reading before any constructor has run throws. Setting null lets a later constructor run
        /// again without hitting the second-instance error.
        /// </summary>
        public static MetaServerDbManager Instance
        {
            get
            {
                if (m_Instance == null)
                    throw new NotYetInstantiatedException("MetaServer database manager");
                return m_Instance;
            }
            set => m_Instance = value;
        }

        /// <summary>
        /// With fast set, the instance is registered but no files are touched, and
        /// DatabasesDirectory and m_StickyDb stay null.
        /// </summary>
        public MetaServerDbManager(string databasesDirectory, bool fast = false)
        {
            lock (m_InstanceLock)
            {
                if (m_Instance != null)
                    throw new Exception("Trying to create a second instance of the MetaServer database manager.");
                m_Instance = this;
            }

            if (fast)
            {
                return;
            }

            DatabasesDirectory = databasesDirectory;
            Utilities.CreateDirectory(DatabasesDirectory);

            // The sticky CSV gets a Key and Value header before ReloadCsvs runs, so it is
            // converted like any other database.
            string stickyValuesCsv = Path.Combine(DatabasesDirectory, StickyDbName + ".csv");
            if (!File.Exists(stickyValuesCsv))
                CsvDatabase.CreateDb(stickyValuesCsv, new[] { "Key", "Value" }, null);

            ReloadCsvs();
            // This must come after ReloadCsvs so that the sticky SQLite file already exists when
            // it is opened.
            m_StickyDb = GetDatabase(StickyDbName);
        }

        public void Start()
        {
            m_Started = true;
        }

        public void Stop()
        {
            m_Started = false;
            lock (m_Databases)
            {
                foreach (SqliteDatabase db in m_Databases.Values)
                {
                    db.Disconnect();
                }
                m_Databases.Clear();
            }
        }

        public string[] GetDatabaseNames()
        {
            // Before Start or after Stop this returns an empty array without reading the disk.
            if (!m_Started)
                return new string[] { };

            // Refreshing first gives any newly added CSV its SQLite file before its name is
            // listed.
            ReloadCsvs();
            return Directory.GetFiles(DatabasesDirectory, "*.csv").Select(Path.GetFileNameWithoutExtension).ToArray();
        }

        /// <summary>
        /// Each CSV takes one of three paths. A cached database reloads itself while its file-name
        /// string is locked. An existing, non-empty SQLite file is checked through a short-lived
        /// connection. Anything else is fully converted, with true passed only for the sticky
        /// database.
        /// </summary>
        private void ReloadCsvs()
        {
            lock (m_Databases)
            {
                foreach (string csv in Directory.GetFiles(DatabasesDirectory, "*.csv"))
                {
                    string sqlite = Path.ChangeExtension(csv, ".sqlite");
                    var dbName = Path.GetFileNameWithoutExtension(csv);
                    if (m_Databases.TryGetValue(dbName, out SqliteDatabase db))
                        lock (db.DatabaseFileName)
                            db.ReloadFromCsvIfOutdated(csv);
                    else
                    {
                        // A zero-length SQLite file is treated as missing and rebuilt from the
                        // CSV.
                        if (File.Exists(sqlite) && new FileInfo(sqlite).Length > 0)
                            using (SQLiteConnection connection = SqliteDatabase.Open(sqlite))
                                SqliteDatabase.ReloadFromCsvIfOutdated(csv, connection);
                        else
                            SqliteDatabase.ConvertCsv(csv, StickyDbName == Path.GetFileNameWithoutExtension(csv));
                    }
                }
            }
        }

        /// <summary>
        /// Converts unconditionally. A cached database does the conversion through its own object,
        /// while an uncached one is converted straight from the file.
        /// </summary>
        public void ReloadCsv(string databaseName)
        {
            lock (m_Databases)
            {
                string csv = Path.Combine(DatabasesDirectory, $"{databaseName}.csv");
                if (m_Databases.TryGetValue(databaseName, out SqliteDatabase db))
                    db.ConvertCsvLock(csv);
                else
                    SqliteDatabase.ConvertCsv(csv, false);
            }
        }

        public string GetDatabaseFileName(string databaseName)
        {
            return Path.Combine(DatabasesDirectory, $"{databaseName}.sqlite");
        }

        public string[] GetFieldNames(string databaseName)
        {
            return MetaServerConnector(databaseName).GetFieldNames();
        }

        public SqliteDatabase MetaServerConnector(string databaseName)
        {
            lock (m_Databases)
            {
                return GetDatabase(databaseName);
            }
        }

        /// <summary>
        /// Apart from the constructor, every caller holds the m_Databases lock. For example, if
        /// "Parts" is not cached and Parts.sqlite is missing, ReloadCsv first builds it from
        /// Parts.csv, and the result is then opened and cached.
        /// </summary>
        private SqliteDatabase GetDatabase(string databaseName)
        {
            if (!m_Databases.TryGetValue(databaseName, out SqliteDatabase db))
            {
                if (!File.Exists(GetDatabaseFileName(databaseName)))
                    ReloadCsv(databaseName);
                db = new SqliteDatabase(GetDatabaseFileName(databaseName));
                m_Databases.Add(databaseName, db);
            }
            return db;
        }

        public void DeleteDatabase(string databaseName)
        {
            lock (m_Databases)
            {
                if (m_Databases.TryGetValue(databaseName, out SqliteDatabase db))
                {
                    // Disconnect first, since the SQLite db doesn't allow to delete files which have active SQLConnection objects
                    m_Databases.Remove(databaseName);
                    db.Disconnect();
                }

                // Both files are deleted whether or not the database was cached.
                foreach (string ext in new[] { ".csv", ".sqlite" })
                    Utilities.DeleteFile(Path.Combine(DatabasesDirectory, databaseName + ext));
            }
        }

        /// <summary>
        /// Static, uncached and unlocked: each call returns a new JSON database.
        /// </summary>
        public static JsonDatabase JsonConnector(string databaseUrl, int timeoutSeconds)
        {
            return new JsonDatabase(databaseUrl, timeoutSeconds);
        }

        public string[][] Find(string databaseName, bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues, string recordFieldName, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, string[] fieldNames)
        {
            lock (m_Databases)
            {
                return GetDatabase(databaseName).Find(filter, filterFieldNames, filterTypes, filterValues, recordFieldName, recordFieldValue, searchSettings, count, fieldNames);
            }
        }

        public void UpdateDb(string databaseName, string recordFieldName, string recordFieldValue, Dictionary<string, string> mappedValues)
        {
            lock (m_Databases)
            {
                GetDatabase(databaseName).UpdateDb(recordFieldName, recordFieldValue, mappedValues);
            }
        }

        public void BackupDb(string databaseName, string databaseFileName)
        {
            lock (m_Databases)
            {
                // The branch is chosen by the target's extension, ignoring case. "backup.SQLITE"
                // copies the SQLite file, and any other extension does nothing.
                switch (Path.GetExtension(databaseFileName).ToLower())
                {
                    case ".csv":
                        // Make sure that the newest CSV in the filestore is uploaded.
                        string csv = Path.ChangeExtension(Instance.GetDatabaseFileName(databaseName), ".csv");
                        if (File.Exists(csv))
                            Utilities.CopyFile(csv, databaseFileName, true);
                        break;

                    case ".sqlite":
                        // Try to copy the sqlite database. We do not overwrite the CSV file in the filestore. The problem is that the CSV could
                        // have been changed since the SQLlite database was created on the filestore. To fix this the user would have to delete the
                        // filestore CSV.
                        string sqlite = Path.ChangeExtension(Instance.GetDatabaseFileName(databaseName), ".sqlite");
                        if (File.Exists(sqlite))
                            if (m_Databases.TryGetValue(databaseName, out SqliteDatabase db))
                            {
                                // The cached connection is closed during the copy and reopened
                                // afterwards, and its cache entry is kept.
                                db.Disconnect();
                                Utilities.CopyFile(sqlite, databaseFileName, true);
                                db.Connect();
                            }
                            else
                                Utilities.CopyFile(sqlite, databaseFileName, true);

                        break;
                }
            }
        }

        /// <summary>
        /// Sticky values are key/value pairs. They share the m_Databases lock with every other
        /// database.
        /// </summary>
        public string GetStickyValue(string key)
        {
            lock (m_Databases)
            {
                return m_StickyDb.FindDbRecord(key);
            }
        }

        public void SetStickyValue(string key, string value)
        {
            lock (m_Databases)
            {
                m_StickyDb.UpdateDbRecord(key, value);
            }
        }
    }
}
