/*
 * Holds database connection settings and converts them to and from a versioned text format.
 * DatabaseConnectionSettings has only the connection fields. DatabaseSettings adds the target
 * table, filter, lookup field, number formatting, fuzzy-search options, handling of multiple
 * matches and a field mapping. Each Serialize writes a version number followed by the fields in a
 * fixed order. Deserialize reads that number and picks the layout for it, returning a new object
 * in which fields absent from older layouts keep their defaults. Older records are also upgraded
 * as they are read: Azure connection details are moved into a saved Azure resource, and MetaServer
 * database and table names are normalized.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using RaltaVik.Database.Azure;
using RaltaVik.Database.Odbc;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia;
using EvlaNia.AzureLib;
using EvlaNia.Dialogs;
using RaltaVik.Database.MetaServer;
using System.IO;
using RaltaVik.Exceptions;

namespace RaltaVik.Database
{
    /// <summary>
    /// Connection-only settings. Deserialize builds and returns a new instance rather than filling
    /// this one.
    /// </summary>
    public class DatabaseConnectionSettings : ISerializable
    {
        public Guid TypeId => new Guid(@"{8EB4BBCC-7B56-4B88-ABAF-9C0E0459387C}");

        public string Label => @"Database Connection Settings";

        public string Category => @"Settings";

        /// <summary>
        /// The default type comes from a new OdbcDb created for every settings object, so the
        /// default connection type is ODBC.
        /// </summary>
        public Guid DbTypeId = new OdbcDb().ObjectTypeId;
        public string ServerUrl = string.Empty;
        public LicenseProxySettings Proxy = new LicenseProxySettings();
        public string DbName = string.Empty;
        public Guid DbNameByFieldId = Guid.Empty;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string Extra = string.Empty;
        /// <summary>
        /// A record that does not set the timeout gets 30 seconds.
        /// </summary>
        public int TimeoutSeconds = 30;
        public bool Log;

        public DatabaseConnectionSettings() { }

        /// <summary>
        /// Copies only the connection fields. Table, filter, lookup, fuzzy and mapping data from
        /// the DatabaseSettings are not carried over.
        /// </summary>
        public DatabaseConnectionSettings(DatabaseSettings settings)
        {
            DbTypeId = settings.DbTypeId;
            ServerUrl = settings.ServerUrl;
            Proxy = settings.Proxy;
            DbName = settings.DbName;
            DbNameByFieldId = settings.DbNameByFieldId;
            UserName = settings.UserName;
            Password = settings.Password;
            Extra = settings.Extra;
            TimeoutSeconds = settings.TimeoutSeconds;
            Log = settings.Log;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            // Versions 0 to 2 share the Azure migration below. Only 0 and 2 have layouts, so 1 or
            // any negative value reaches the default case and throws.
            if (version <= 2)
            {
                DatabaseConnectionSettings result;
                switch (version)
                {
                    case 0:
                        // Version 0 has no Proxy field, so the new object keeps a default
                        // LicenseProxySettings.
                        result = new DatabaseConnectionSettings
                        {
                            DbTypeId = reader.ReadGuid(),
                            ServerUrl = reader.ReadString(),
                            DbName = reader.ReadString(),
                            DbNameByFieldId = reader.ReadGuid(),
                            UserName = reader.ReadString(),
                            Password = reader.ReadPassword(),
                            Extra = reader.ReadString(),
                            TimeoutSeconds = reader.ReadInt32(),
                            Log = reader.ReadBoolean(),
                        };
                        break;

                    // Version 2 inserts Proxy between ServerUrl and DbName; the rest matches
                    // version 0.
                    case 2:
                        result = new DatabaseConnectionSettings
                        {
                            DbTypeId = reader.ReadGuid(),
                            ServerUrl = reader.ReadString(),
                            Proxy = reader.Read<LicenseProxySettings>(),
                            DbName = reader.ReadString(),
                            DbNameByFieldId = reader.ReadGuid(),
                            UserName = reader.ReadString(),
                            Password = reader.ReadPassword(),
                            Extra = reader.ReadString(),
                            TimeoutSeconds = reader.ReadInt32(),
                            Log = reader.ReadBoolean(),
                        };
                        break;

                    default:
                        throw new DeserializeException(GetType(), version);
                }

                // Old Azure connections stored their credentials inline. Here those credentials
                // are saved as an Azure resource, and only a reference to it is kept.
                if (result.DbTypeId == new AzureDb().ObjectTypeId)
                {
                    // The password, URL, proxy, user name, extra text, log flag and database name
                    // go to AzureResourceSettings.Save. The Guid it returns identifies the saved
                    // resource.
                    Guid id = AzureResourceSettings.Save(
                        AzureResourceSettings.AzureResourceType.DocumentIntelligence,
                        result.Password,
                        result.ServerUrl,
                        result.Proxy,
                        result.UserName,
                        result.Extra,
                        "",
                        6,
                        result.Log,
                        result.DbName);

                    // The rebuilt object keeps only the type, Extra, and the resource Guid as
                    // ServerUrl. Every other field takes its default: an empty password and name,
                    // a 30 second timeout and Log false.
                    result = new DatabaseConnectionSettings
                    {
                        DbTypeId = result.DbTypeId,
                        ServerUrl = id.ToString(),
                        Extra = result.Extra
                    };
                }

                return result;
            }

            // Version 3 is the current layout, in exactly the order Serialize writes it. It gets
            // no Azure migration, so these records are returned as stored.
            if (version == 3)
            {
                return new DatabaseConnectionSettings
                {
                    DbTypeId = reader.ReadGuid(),
                    ServerUrl = reader.ReadString(),
                    Proxy = reader.Read<LicenseProxySettings>(),
                    DbName = reader.ReadString(),
                    DbNameByFieldId = reader.ReadGuid(),
                    UserName = reader.ReadString(),
                    Password = reader.ReadPassword(),
                    Extra = reader.ReadString(),
                    TimeoutSeconds = reader.ReadInt32(),
                    Log = reader.ReadBoolean(),
                };
            }

            // Any version above 3 cannot be read and throws.
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Writes version 3 first. Any change to the field order below needs a new version
            // number and a matching case in Deserialize.
            writer.Write(3);
            writer.Write(DbTypeId);
            writer.Write(ServerUrl);
            writer.Write(Proxy);
            writer.Write(DbName);
            writer.Write(DbNameByFieldId);

            writer.Write(UserName);
            // Written with WritePassword so that Deserialize's ReadPassword can read it back.
            writer.WritePassword(Password);
            writer.Write(Extra);

            writer.Write(TimeoutSeconds);
            writer.Write(Log);
        }

        /// <summary>
        /// Anything that is not a DatabaseConnectionSettings, including null, gives false through
        /// the as-cast. String fields are compared ignoring case under the current culture, while
        /// Guids, the timeout and Log must match exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            var settings = obj as DatabaseConnectionSettings;

            return settings != null &&
                settings.DbTypeId == DbTypeId &&
                string.Compare(settings.ServerUrl, ServerUrl, StringComparison.CurrentCultureIgnoreCase) == 0 &&
                string.Compare(settings.DbName, DbName, StringComparison.CurrentCultureIgnoreCase) == 0 &&
                settings.DbNameByFieldId == DbNameByFieldId &&
                string.Compare(settings.UserName, UserName, StringComparison.CurrentCultureIgnoreCase) == 0 &&
                string.Compare(settings.Password, Password, StringComparison.CurrentCultureIgnoreCase) == 0 &&
                string.Compare(settings.Extra, Extra, StringComparison.CurrentCultureIgnoreCase) == 0 &&
                settings.TimeoutSeconds == TimeoutSeconds &&
                settings.Log == Log;
        }
    }

    /// <summary>
    /// Full database settings for one connection and table. ObjectTypeId reports the chosen
    /// database type.
    /// </summary>
    public class DatabaseSettings : ISerializable, IObjectTypeId
    {
        /// <summary>
        /// Follows DbTypeId, so assigning a new database type also changes the reported object
        /// type.
        /// </summary>
        public Guid ObjectTypeId => DbTypeId;

        public Guid TypeId => new Guid(@"{56E5DCD5-AA01-4720-A007-E09C7956AE55}");

        public string Label => @"Database Settings";

        public string Category => @"Settings";

        public Guid DbTypeId = new OdbcDb().ObjectTypeId;
        public string ServerUrl = string.Empty;
        public LicenseProxySettings Proxy = new LicenseProxySettings();
        public string DbName = string.Empty;
        public Guid DbNameByFieldId = Guid.Empty;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string Extra = string.Empty;
        public int TimeoutSeconds = 30;
        /// <summary>
        /// Records of any version overwrite this through reader.Read; UpgradeMetaServerTableName
        /// may replace it afterwards.
        /// </summary>
        public DbTableName Table = new DbTableName();
        /// <summary>
        /// Present in every layout from version 0 onward.
        /// </summary>
        public bool Connected;
        public bool Log;
        public FilterTableSettings FilterTable = new FilterTableSettings();
        public string LookupField = string.Empty;
        public bool HideDecimals;
        public bool FuzzySearch;
        public bool ExactSearchFirst;  // fuzzy search-related item 
        /// <summary>
        /// Read from records of version 10 onward; older records keep 95.
        /// </summary>
        public int MinFuzzy = 95;
        public bool NormalizeFuzzy; // fuzzy search-related item 
        /// <summary>
        /// SelectWords, MinWords and MaxWords arrive only with version 11. Older records keep 0, 1
        /// and 5.
        /// </summary>
        public int SelectWords; // fuzzy search-related item 
        public int MinWords = 1; // fuzzy search-related item 
        public int MaxWords = 5; // fuzzy search-related item 
        /// <summary>
        /// Taken from the current culture when the object is created, for example 2 under en-US.
        /// Records older than version 8 therefore get the digit count of the culture that reads
        /// them.
        /// </summary>
        public int DigitsAfterDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
        /// <summary>
        /// Records older than version 5 keep KeepFirst. Versions 5 and 6 can only produce KeepFirst
        /// or Skip.
        /// </summary>
        public Matches MultipleMatches = Matches.KeepFirst;
        /// <summary>
        /// Versions 0 and 1 carry no mapping, so they keep this empty dictionary.
        /// </summary>
        public IDictionary<Guid, string> FieldMapping = new Dictionary<Guid, string>();

        /// <summary>
        /// True only when the type is MetaServer and FuzzySearch is set. A new MetaServerDb is
        /// created on each evaluation to get its type id.
        /// </summary>
        internal bool ApplyFuzzySearch => DbTypeId == new RaltaVik.Database.MetaServer.MetaServerDb().ObjectTypeId && FuzzySearch;

        /// <summary>
        /// Stored as an int from version 7 onward, so existing member values must not be
        /// renumbered.
        /// </summary>
        public enum Matches : int
        {
            Skip = 0,
            KeepFirst = 1,
            KeepAll = 2,
            KeepDifferent = 3
        }

        public DatabaseSettings() { }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Each case lists the fields of one stored layout, in the order they were written.
            // Reading fewer or more values would shift every later field.
            int version = reader.ReadInt32();
            switch (version)
            {
                // Versions 0 to 2 have no ServerUrl or Extra, and their passwords are read as
                // plain strings. Their MetaServer names are normalized on the way out.
                case 0:
                    return UpgradeMetaServerTableName(new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        DbName = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString()
                    });

                // Version 1 adds DbNameByFieldId after DbName.
                case 1:
                    return UpgradeMetaServerTableName(new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString()
                    });

                // Version 2 adds the FieldMapping dictionary at the end.
                case 2:
                    return UpgradeMetaServerTableName(new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    });

                // Same layout as version 2 but without the MetaServer normalization, so names are
                // taken as stored.
                case 3:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // From version 4 the password is read with ReadPassword instead of ReadString.
                case 4:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // Version 5 adds ServerUrl and Extra. It reads into locals because an optional
                // value may sit between LookupField and the mapping.
                case 5:
                    Guid dbTypeId = reader.ReadGuid();
                    string serverUrl = reader.ReadString();
                    string dbName = reader.ReadString();
                    Guid dbNameByFieldId = reader.ReadGuid();
                    bool connected = reader.ReadBoolean();
                    string userName = reader.ReadString();
                    string password = reader.ReadPassword();
                    string extra = reader.ReadString();
                    int timeoutSeconds = reader.ReadInt32();
                    bool log = reader.ReadBoolean();
                    DbTableName table = reader.Read<DbTableName>();
                    FilterTableSettings filterTable = reader.Read<FilterTableSettings>();
                    string lookupField = reader.ReadString();
                    // If the optional value is absent this stays false, so the result gets Skip
                    // rather than the KeepFirst default.
                    bool multipleMatches = false;

                    // Version 10.97 has a bug that adds an extra 'False' value to all database objects.
                    // We check for this condition to preserve all existing customer projects.
                    long currentPosition = reader.Position;
                    // A string that equals "true" or "false" in any case is taken as the optional
                    // value; for example "False" gives Skip and "TRUE" gives KeepFirst. Any other
                    // string belongs to the mapping, so the saved position is restored and the
                    // mapping is read from there.
                    string dummyValue = reader.ReadString();
                    if (string.Compare(@"true", dummyValue, StringComparison.InvariantCultureIgnoreCase) != 0 &&
                        string.Compare(@"false", dummyValue, StringComparison.InvariantCultureIgnoreCase) != 0)
                    {
                        // There is no extra value present, so reset the reader position.
                        reader.Position = currentPosition;
                    }
                    else
                    {
                        // Parsed with the invariant culture, which matches the culture-independent
                        // comparison above.
                        multipleMatches = Convert.ToBoolean(dummyValue, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // Read from the restored position when no optional value was present, or
                    // straight after it otherwise.
                    IDictionary<Guid, string> fieldMapping = reader.ReadDictionaryGuidString();

                    return new DatabaseSettings
                    {
                        DbTypeId = dbTypeId,
                        ServerUrl = serverUrl,
                        DbName = dbName,
                        DbNameByFieldId = dbNameByFieldId,
                        Connected = connected,
                        UserName = userName,
                        Password = password,
                        Extra = extra,
                        TimeoutSeconds = timeoutSeconds,
                        Log = log,
                        Table = table,
                        FilterTable = filterTable,
                        LookupField = lookupField,
                        MultipleMatches = multipleMatches ? Matches.KeepFirst : Matches.Skip,
                        FieldMapping = fieldMapping
                    };

                // Version 6 always stores the matches flag as a bool: true maps to KeepFirst,
                // false to Skip.
                case 6:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        ServerUrl = reader.ReadString(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Extra = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        MultipleMatches = reader.ReadBoolean() ? Matches.KeepFirst : Matches.Skip,
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // From version 7 the matches value is a raw int cast to Matches with no range
                // check, so an unknown number becomes an unnamed enum value.
                case 7:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        ServerUrl = reader.ReadString(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Extra = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        MultipleMatches = (Matches)reader.ReadInt32(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // Version 8 inserts HideDecimals and DigitsAfterDecimal before MultipleMatches.
                case 8:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        ServerUrl = reader.ReadString(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Extra = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        HideDecimals = reader.ReadBoolean(),
                        DigitsAfterDecimal = reader.ReadInt32(),
                        MultipleMatches = (Matches)reader.ReadInt32(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // Version 9 adds Proxy right after ServerUrl.
                case 9:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        ServerUrl = reader.ReadString(),
                        Proxy = reader.Read<LicenseProxySettings>(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Extra = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        HideDecimals = reader.ReadBoolean(),
                        DigitsAfterDecimal = reader.ReadInt32(),
                        MultipleMatches = (Matches)reader.ReadInt32(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // Version 10 adds FuzzySearch, MinFuzzy and NormalizeFuzzy after
                // DigitsAfterDecimal.
                case 10:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        ServerUrl = reader.ReadString(),
                        Proxy = reader.Read<LicenseProxySettings>(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Extra = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        HideDecimals = reader.ReadBoolean(),
                        DigitsAfterDecimal = reader.ReadInt32(),
                        FuzzySearch = reader.ReadBoolean(),
                        MinFuzzy = reader.ReadInt32(),
                        NormalizeFuzzy = reader.ReadBoolean(),
                        MultipleMatches = (Matches)reader.ReadInt32(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // Version 11 is the current layout and must mirror Serialize. It places
                // ExactSearchFirst between FuzzySearch and MinFuzzy, and SelectWords, MinWords and
                // MaxWords after NormalizeFuzzy.
                case 11:
                    return new DatabaseSettings
                    {
                        DbTypeId = reader.ReadGuid(),
                        ServerUrl = reader.ReadString(),
                        Proxy = reader.Read<LicenseProxySettings>(),
                        DbName = reader.ReadString(),
                        DbNameByFieldId = reader.ReadGuid(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Extra = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Table = reader.Read<DbTableName>(),
                        FilterTable = reader.Read<FilterTableSettings>(),
                        LookupField = reader.ReadString(),
                        HideDecimals = reader.ReadBoolean(),
                        DigitsAfterDecimal = reader.ReadInt32(),
                        FuzzySearch = reader.ReadBoolean(),
                        ExactSearchFirst = reader.ReadBoolean(),
                        MinFuzzy = reader.ReadInt32(),
                        NormalizeFuzzy = reader.ReadBoolean(),
                        SelectWords = reader.ReadInt32(),
                        MinWords = reader.ReadInt32(),
                        MaxWords = reader.ReadInt32(),
                        MultipleMatches = (Matches)reader.ReadInt32(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };

                // Negative versions and versions above 11 throw.
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Changes the given instance and returns it; only versions 0 to 2 pass through here. Types
        /// other than MetaServer come back untouched.
        /// </summary>
        private static DatabaseSettings UpgradeMetaServerTableName(DatabaseSettings settings)
        {
            if (settings.DbTypeId == new MetaServerDb().ObjectTypeId)
            {
                // Keeps only the file name without directory or extension, for example
                // C:\data\books.mdb becomes books.
                settings.DbName = Path.GetFileNameWithoutExtension(settings.DbName);
                // Both name parts become the fixed "MetaServer Table", and the schema of the
                // stored table is kept.
                settings.Table = new DbTableName("MetaServer Table", "MetaServer Table", settings.Table.Schema);
            }

            return settings;
        }

        public void Serialize(TextSerializer writer)
        {
            // Writes version 11 first, and the fields below follow the order of case 11 exactly. A
            // change here needs a new version and a new read case.
            writer.Write(11);
            writer.Write(DbTypeId);
            writer.Write(ServerUrl);
            writer.Write(Proxy);
            writer.Write(DbName);
            writer.Write(DbNameByFieldId);
            writer.Write(Connected);
            writer.Write(UserName);
            writer.WritePassword(Password);
            writer.Write(Extra);
            writer.Write(TimeoutSeconds);
            writer.Write(Log);
            writer.Write(Table);
            writer.Write(FilterTable);
            writer.Write(LookupField);
            writer.Write(HideDecimals);
            writer.Write(DigitsAfterDecimal);
            writer.Write(FuzzySearch);
            writer.Write(ExactSearchFirst);  // fuzzy search-related item 
            writer.Write(MinFuzzy);
            writer.Write(NormalizeFuzzy); // fuzzy search-related item 
            writer.Write(SelectWords); // fuzzy search-related item 
            writer.Write(MinWords); // fuzzy search-related item 
            writer.Write(MaxWords); // fuzzy search-related item 
            // Matches is stored as its int value, which case 7 onward reads back with a cast.
            writer.Write((int)MultipleMatches);
            writer.Write(FieldMapping);
        }
    }
}
