/*
 * Describes a CSV column whose cell value is checked against a database lookup, with options for
 * matching, text-type and blacklist checks, and for mapping found record values to other fields.
 * Settings move through Serialize and Deserialize; readers for layout versions 0 to 3 are kept,
 * and the writer emits version 3. Error sends a cell to FuzzyValidError or ValidError. Those two
 * and Preprocess connect m_ConnectionSettings on first use, then reuse that connection and the
 * cached text type on later calls. Preprocess builds column values from a CSV line, looks the cell
 * up and copies the first hit's values into mappedValues.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Validate.Fields.Database;
using EvlaNia.Document;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.Properties;
using EvlaNia.Text;
using EvlaNia.TextType;
using EvlaNia.TextType.Format;

#endregion

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    public class CsvColumnDatabase : ICsvColumn, ISerializable
    {
        public bool AllowExtractText { get; set; }
        public int DefaultTool { get; set; }
        public ExtractTextSettings ExtractTextSettings { get; set; }
        public bool AlwaysCheck { get; set; }
        /// <summary>
        /// When true, several full-length hits make the value fail. When false, the first
        /// full-length hit is accepted, and Preprocess maps the first of several records.
        /// </summary>
        public bool CheckMultipleHits = true;
        /// <summary>
        /// When true, a value with no database hit fails with the no-matching-record error. When
        /// false, ValidError falls back to the text type and blacklist.
        /// </summary>
        public bool DbMatchRequired = true;
        public bool UpdateDb;
        public bool Required { get; set; }
        public bool CheckIfBlank { get; set; } = true;
        public bool CheckIfNotBlank { get; set; }
        /// <summary>
        /// Takes effect only through CheckIfNoMatch, which also needs DbMatchRequired to be false.
        /// </summary>
        public bool CheckFieldIfNoMatch;

        /// <summary>
        /// True only when a missing match is allowed but the field should still be flagged;
        /// ValidError then returns the must-be-validated message for a value that passes the text
        /// type.
        /// </summary>
        public bool CheckIfNoMatch
        {
            get { return !DbMatchRequired && CheckFieldIfNoMatch; }
        }

        public bool AlignRight { get; set; }
        public bool Uppercase { get; set; }

        /// <summary>
        /// Serialized settings per text type, keyed by type id; the entry for TextTypeId is
        /// deserialized into m_TextType when first needed.
        /// </summary>
        public IDictionary<Guid, byte[]> TextTypesSettings = new Dictionary<Guid, byte[]>();
        public Guid TextTypeId = new TextTypeMask().TypeId;
        public BlacklistSettings Blacklist = new BlacklistSettings();
        public FieldCursorInfo CursorInfo;
        public DatabaseSettings Db = new DatabaseSettings();
        public string[] LookupDescriptions = new string[] { };
        public bool HideDuplicates;
        public DbSearchSettings SearchSettings = new DbSearchSettings();
        public bool SearchAsYouType = true;
        public bool Preload;
        public bool Confirm;
        public IDictionary<Guid, string> FieldMapping = new Dictionary<Guid, string>();

        /// <summary>
        /// Write-only setters used by the version 0 and 1 readers, where search method, decimal
        /// hiding and digit count were stored as separate values; they forward into SearchSettings.
        /// </summary>
        private int m_SearchMethod { set { SearchSettings.SearchMethod = (DbSearchMethod)value; } }
        public bool m_HideDecimals { set { SearchSettings.HideDecimals = value; } }
        public int m_DigitsAfterDecimal { set { SearchSettings.DigitsAfterDecimal = value; } }

        /// <summary>
        /// Fuzzy search turns the multiple-hit check off whatever CheckMultipleHits holds.
        /// </summary>
        private bool ApplyCheckMultipleHits
        {
            get
            {
                return (DbSearchMethod.Fuzzy != SearchSettings.SearchMethod) && CheckMultipleHits;
            }
        }

        /// <summary>
        /// Fuzzy search makes a database match required even when DbMatchRequired is false.
        /// </summary>
        private bool ApplyDbMatchRequired
        {
            get
            {
                return (DbSearchMethod.Fuzzy == SearchSettings.SearchMethod) || DbMatchRequired;
            }
        }

        /// <summary>
        /// Fuzzy search disables database updates whatever UpdateDb holds.
        /// </summary>
        private bool ApplyUpdateDb
        {
            get
            {
                return (DbSearchMethod.Fuzzy != SearchSettings.SearchMethod) && UpdateDb;
            }
        }

        /// <summary>
        /// Connect is called while its Db is null; after that, Error and Preprocess reuse the same
        /// settings without connecting again.
        /// </summary>
        private readonly DbConnectionSettings m_ConnectionSettings = new DbConnectionSettings();
        /// <summary>
        /// Cached text-type validator, built lazily from TextTypesSettings and TextTypeId.
        /// </summary>
        private ITextType m_TextType;
        /// <summary>
        /// Set by the latest Error or Preprocess call and passed on to FilterValues.
        /// </summary>
        private ServerInfo m_ServerInfo;
        private string m_ValidIfMultipleHits;

        public Guid TypeId
        {
            get { return new Guid("{F7810295-FC75-43E4-878A-548CA60781F4}"); }
        }

        public string Label
        {
            get { return "Database"; }
        }

        public override string ToString()
        {
            return Name;
        }

        #region ICsvColumn Members

        public string Category
        {
            get { return "Validation Csv"; }
        }

        public string Name { get; set; }

        public Guid FieldId { get; set; }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        public string Settings()
        {
            var settings = new List<string>();
            return string.Join(", ", settings);
        }

        public FieldView View { get; set; } = FieldView.InputManualNavigation;

        public CsvColumnDatabase()
        {
            Enabled = true;
            Description = string.Empty;
            FieldId = Guid.NewGuid();
            ExtractTextSettings = new ExtractTextSettings();
        }

        /// <summary>
        /// Returns a new instance rather than filling this one. Versions 0 and 1 share one layout;
        /// version 2 reads SearchSettings as one object instead of three loose values; version 3
        /// adds CheckFieldIfNoMatch after CheckIfNotBlank. Any other version throws
        /// DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                case 1:
                    // Objects read here carry no CheckFieldIfNoMatch, so it keeps its default of
                    // false.
                    return new CsvColumnDatabase
                    {
                        Name = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        View = (FieldView)reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckMultipleHits = reader.ReadBoolean(),
                        DbMatchRequired = reader.ReadBoolean(),
                        UpdateDb = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        AlignRight = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                        Db = reader.Read<DatabaseSettings>(),
                        LookupDescriptions = reader.ReadArrayStrings(),
                        HideDuplicates = reader.ReadBoolean(),
                        m_SearchMethod = reader.ReadInt32(),
                        SearchAsYouType = reader.ReadBoolean(),
                        m_HideDecimals = reader.ReadBoolean(),
                        m_DigitsAfterDecimal = reader.ReadInt32(),
                        Preload = reader.ReadBoolean(),
                        Confirm = reader.ReadBoolean(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };
                // Same layout as before, except the search options come as one serialized
                // DbSearchSettings; CheckFieldIfNoMatch still stays false.
                case 2:
                    return new CsvColumnDatabase
                    {
                        Name = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        View = (FieldView)reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckMultipleHits = reader.ReadBoolean(),
                        DbMatchRequired = reader.ReadBoolean(),
                        UpdateDb = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        AlignRight = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                        Db = reader.Read<DatabaseSettings>(),
                        LookupDescriptions = reader.ReadArrayStrings(),
                        HideDuplicates = reader.ReadBoolean(),
                        SearchSettings = reader.Read<DbSearchSettings>(),
                        SearchAsYouType = reader.ReadBoolean(),
                        Preload = reader.ReadBoolean(),
                        Confirm = reader.ReadBoolean(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };
                // Current layout; its read order must match Serialize exactly.
                case 3:
                    return new CsvColumnDatabase
                    {
                        Name = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        View = (FieldView)reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckMultipleHits = reader.ReadBoolean(),
                        DbMatchRequired = reader.ReadBoolean(),
                        UpdateDb = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),
                        CheckFieldIfNoMatch = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        AlignRight = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                        Db = reader.Read<DatabaseSettings>(),
                        LookupDescriptions = reader.ReadArrayStrings(),
                        HideDuplicates = reader.ReadBoolean(),
                        SearchSettings = reader.Read<DbSearchSettings>(),
                        SearchAsYouType = reader.ReadBoolean(),
                        Preload = reader.ReadBoolean(),
                        Confirm = reader.ReadBoolean(),
                        FieldMapping = reader.ReadDictionaryGuidString()
                    };
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Must be the newest version that Deserialize reads; any change to the field order
            // needs a new version and a matching reader.
            writer.Write(3);

            writer.Write(Name);
            writer.Write(FieldId);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write((int)View);
            //Extract Text
            writer.Write(ExtractTextSettings);
            writer.Write(AllowExtractText);
            writer.Write(DefaultTool);
            writer.Write(AlwaysCheck);

            writer.Write(CheckMultipleHits);
            writer.Write(DbMatchRequired);
            writer.Write(UpdateDb);
            writer.Write(Required);
            writer.Write(CheckIfBlank);
            writer.Write(CheckIfNotBlank);
            writer.Write(CheckFieldIfNoMatch);
            writer.Write(Uppercase);
            writer.Write(AlignRight);
            writer.Write(TextTypesSettings);
            writer.Write(TextTypeId);
            writer.Write(Blacklist);
            writer.Write((int)CursorInfo);
            writer.Write(Db);
            writer.Write(LookupDescriptions);
            writer.Write(HideDuplicates);
            writer.Write(SearchSettings);
            writer.Write(SearchAsYouType);
            writer.Write(Preload);
            writer.Write(Confirm);
            writer.Write(FieldMapping);
        }

        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, string columnNumber,
                          Field[] fields,
                          Field[] columns)
        {
            // The dialog edits this instance directly; the result only tells whether the user
            // confirmed with OK.
            using (var dialog = new CsvColumnDatabaseSetupDialog(appSettings, this, serverInfo, columnNumber, fields, columns))
            {
                return (DialogResult.OK == dialog.ShowDialog(parent));
            }
        }

        public string Error(IDictionary<Guid, object> share, ServerInfo serverInfo,
                            IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues,
                            string value)
        {
            // Stored for the validation helpers, which pass it to FilterValues.
            m_ServerInfo = serverInfo;
            if ((0 == value.Length) && Required)
            {
                return Resources.Error_FieldMayNotBeBlank;
            }
            // Read-only views and blank values skip the database check and return an empty string.
            if ((FieldView.ReadOnly != View) && (0 < value.Length))
            {
                // The standalone fuzzy path is taken only when no server URL is set; otherwise
                // ValidError runs, and it has its own fuzzy branch.
                if (String.IsNullOrEmpty(m_ServerInfo.Url) && DbSearchMethod.Fuzzy == SearchSettings.SearchMethod)
                {
                    return FuzzyValidError(share, fieldValues, columnValues, value);
                }
                else
                {
                    return ValidError(share, fieldValues, columnValues, value);
                }
            }
            return string.Empty;
        }

        private string FuzzyValidError(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value)
        {
            // Connect only once; later calls reuse the connection kept in m_ConnectionSettings.
            if (null == m_ConnectionSettings.Db)
            {
                ValidateDatabase.Connect(m_ConnectionSettings, Db, FieldMapping, SearchSettings, LookupDescriptions, share,
                    (string)share.GetValue(Shared.ServerUrl, string.Empty), fieldValues);
            }
            // Filter values drawn from the other fields and columns narrow the search for this
            // value.
            DbRecords records =
                ValidateDatabase.FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, FieldId,
                                ValidateDatabase.FilterValues(m_ServerInfo, Db, fieldValues, columnValues), 
                                value, SearchSettings, ValidateDatabase.FindCount.Multiple);
            bool isMatch = false;
            // The second column of the first record is compared with MinFuzzy as its score. With
            // MinFuzzy 0.8, a score of 0.85 is a match and 0.75 is not; Convert.ToSingle parses
            // the text with the current culture.
            if (0 != records.Lines.Length)
            {
                isMatch = Convert.ToSingle(records.Lines[0][1]) >= SearchSettings.MinFuzzy;
            }
            if (!isMatch)
            {
                return Resources.Error_NoMatchingRecord;
            }
            // A fuzzy match alone is not enough: the value must also pass the text type and must
            // not be blacklisted.
            if (null == m_TextType)
            {
                m_TextType = (ITextType)TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, TextTypes.ForValidate());
            }
            string result = m_TextType.IsValid(fieldValues, value);
            // The blacklist is checked only when the text type found no fault, so a text-type
            // error takes precedence.
            if (string.IsNullOrEmpty(result) && Blacklist.IsListed(fieldValues, value, FieldId))
            {
                result = Resources.Error_InvalidValue;
            }
            return result;
        }

        private string ValidError(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value)
        {
            if (null == m_ConnectionSettings.Db)
            {
                ValidateDatabase.Connect(m_ConnectionSettings, Db, FieldMapping, SearchSettings, LookupDescriptions, share, 
                    (string)share.GetValue(Shared.ServerUrl, string.Empty), fieldValues);
            }
            DbRecords records =
                ValidateDatabase.FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, FieldId,
                                ValidateDatabase.FilterValues(m_ServerInfo, Db, fieldValues, columnValues), value, 
                                SearchSettings, ValidateDatabase.FindCount.Multiple);
            // match counts full-length hits and exact counts all hits; each stops at 2, which
            // means several.
            int match = 0;
            int exact = 0;
            string valueLower = value.ToLower();
            // Fuzzy search counts the first record as a single full hit when its score reaches
            // MinFuzzy.
            if (DbSearchMethod.Fuzzy == SearchSettings.SearchMethod)
            {
                if ((0 != records.Lines.Length) && 
                    (Convert.ToSingle(records.Lines[0][1]) >= SearchSettings.MinFuzzy))
                {
                    match = exact = 1;
                }
            }
            else 
            {
                // Case-insensitive: a Contains search accepts the value anywhere in the record's
                // first column, and the other methods need it at the start.
                foreach (string[] line in records.Lines)
                {
                    string dbValue = line[0].ToLower();
                    if ((DbSearchMethod.Contains == SearchSettings.SearchMethod)
                            ? (0 <= dbValue.IndexOf(valueLower))
                            : dbValue.StartsWith(valueLower)) 
                    {
                        // Every accepted line counts, so exact reaches 2 once two lines contain or
                        // start with the value.
                        exact = (1 <= exact) ? 2 : 1;
                        // After a contains or prefix test, equal length means the database value
                        // equals the value apart from case.
                        if (valueLower.Length == dbValue.Length)
                        {
                            // A second full-length hit makes the value ambiguous, so scanning
                            // stops.
                            if (1 == match)
                            {
                                match = 2;
                                break;
                            }
                            match = 1;
                            // With the multiple-hit check off, the first full-length hit settles
                            // the value at once.
                            if (!CheckMultipleHits)
                            {
                                return string.Empty;
                            }
                        }
                    }
                }
            }
            // Example with the multiple-hit check on: value "ab" under a prefix search over "abc"
            // and "ab" gives exact 2 and match 1, so the multiple-matches error is returned. With
            // only "ab" in the records, both counters are 1 and the result is empty.
            switch (match)
            {
                case 0: 
                    {
                        string textType = string.Empty;
                        // When no match is required, the value may stand on its own if the text
                        // type and blacklist accept it.
                        if (!DbMatchRequired)
                        {
                            if (null == m_TextType)
                            {
                                m_TextType =
                                    (ITextType)
                                    TextDeserializer.Deserialize(
                                        TextTypesSettings,
                                        TextTypeId, TextTypes.ForValidate());
                            }
                            textType = m_TextType.IsValid(fieldValues, value);
                            if (string.IsNullOrEmpty(textType) && (Blacklist.IsListed(fieldValues, value, FieldId)))
                            {
                                textType = Resources.Error_InvalidValue;
                            }
                            // A valid value passes unless CheckIfNoMatch asks for it to be
                            // flagged; the break leaves the switch, and an empty string is
                            // returned.
                            if (string.IsNullOrEmpty(textType))
                            {
                                if (!CheckIfNoMatch)
                                {
                                    break;
                                }
                                return " "+Resources.Error_MustBeValidated;
                            }
                        }
                        // Reached when a match is required or the value failed the text type or
                        // blacklist.
                        switch (exact)
                        {
                            // No hit at all gives the lookup error when a match is required,
                            // otherwise the text-type or blacklist error.
                            case 0: 
                                if (DbMatchRequired)
                                {
                                    return Resources.Error_NoMatchingRecord;
                                }
                                return textType;
                            // A single partial hit, such as "ab" against "abc".
                            case 1: 
                                return Resources.Error_ValueNotComplete;
                            default:
                                return Resources.Error_MultipleMatchesFound;
                        }
                    }
                case 1:
                    // One full-length hit, but other lines also matched partly.
                    if (1 < exact)
                    {
                        return Resources.Error_MultipleMatchesFound;
                    }
                    break;
                // Two full-length hits.
                default: 
                    return Resources.Error_MultipleMatchesFound;
            }
            return "";
        }

        /// <summary>
        /// Keeps the field's text in m_ValidIfMultipleHits.
        /// </summary>
        public void ValidIfMultipleHits(FieldValue fieldValue)
        {
            m_ValidIfMultipleHits = fieldValue.Value.Text(false);
        }

        public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo,
                               IDictionary<Guid, FieldValue> fieldValues,
                               ICsvColumn[] columns, CsvValue[] lineValues, IDictionary<Guid, FieldValue> mappedValues)
        {
            m_ServerInfo = serverInfo;
            // When FieldMapping is empty there is nothing to map, so no lookup is made.
            if (0 < FieldMapping.Count)
            {
                IDictionary<Guid, FieldValue> columnValues = new Dictionary<Guid, FieldValue>();
                // Values are matched to columns by position. Cells past the end of the line and
                // empty cells are left out, so a short line simply gives fewer values.
                for (int i = 0; i < columns.Length; i++)
                {
                    if ((i < lineValues.Length) && !string.IsNullOrEmpty(lineValues[i].Value))
                    {
                        columnValues.Add(columns[i].FieldId,
                                         new FieldValue(new Block(lineValues[i].Value, (TextSourceInfo)null)));
                    }
                }
                if (null == m_ConnectionSettings.Db)
                {
                    ValidateDatabase.Connect(m_ConnectionSettings, Db, FieldMapping, SearchSettings, LookupDescriptions, share, 
                        (string)share.GetValue(Shared.ServerUrl, string.Empty), fieldValues);
                }
                // text is null when this column's cell was empty or missing, and then no lookup is
                // made.
                FieldValue fieldValue = columnValues.GetValue(FieldId);
                string text = fieldValue?.Value.Text(" ", "", " ", true);
                TextSourceInfo textSourceInfo = fieldValue?.Value.SourceInfo(null);
                if (!string.IsNullOrEmpty(text))
                {
                    DbRecords records =
                        ValidateDatabase.FindMatchingRecords(m_ConnectionSettings, Db, columnValues, Blacklist, FieldId,
                                        ValidateDatabase.FilterValues(m_ServerInfo, Db, fieldValues, columnValues), 
                                        text, SearchSettings, ValidateDatabase.FindCount.Multiple);
                    // A single record is mapped; several are mapped only when the multiple-hit
                    // check is off, and then the first one is used. With no record, mappedValues
                    // is left untouched.
                    if ((1 == records.Lines.Length) || 
                        ((1 < records.Lines.Length) && !CheckMultipleHits))
                    {
                        // Mapped values start at this column index in the record. With offset 2
                        // and two mappings, the first key gets column 2 and the second gets column
                        // 3, in the dictionary's enumeration order.
                        int offset = m_ConnectionSettings.MappedValuesOffset;
                        foreach (var mapping in FieldMapping)
                        {
                            mappedValues.SetValue(mapping.Key, new FieldValue
                                {
                                    Value = new Block(records.Lines[0][offset++], textSourceInfo)
                                });
                        }
                    }
                }
            }
        }

        #endregion
    }
}
