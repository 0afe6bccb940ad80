/*
 * Validates one field's value against a lookup column of a database table, and can copy columns of
 * the chosen record into other fields. Connect lays out the record columns once per connection:
 * lookup, then confidence or a lookup copy, three filter columns, an optional confidence display
 * column, description columns, and finally the mapped columns from MappedValuesOffset. Every
 * search and mapping step indexes rows by that layout. CreateField connects, optionally preloads
 * the whole table and builds a FieldDatabase control that calls back into FindMatchingRecords or
 * FilterMatchingRecords. CheckValidity, Preprocess, MapFields and PostValidate then share
 * m_ConnectionSettings, Serialize and Deserialize persist the public settings in a versioned
 * order, and Close stores a sticky field's text, which CreateField reads back when the field next
 * starts blank.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.Properties;
using EvlaNia.Text;
using EvlaNia.TextType;
using EvlaNia.TextType.Format;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;

namespace EvlaNia.Actions.Validate.Fields.Database
{
    /// <summary>
    /// The public fields are configuration written by Serialize and read back by Deserialize. The
    /// private m_ fields are runtime state, filled by CreateField, Preprocess or CheckValidity and
    /// shared by the lookup and validation methods below.
    /// </summary>
    public class ValidateDatabase : IValidateField, ISerializable
    {
        public ImageSelection ImageSelection = new ImageSelection();
        public ScaleMode ZoomType = ScaleMode.FitHorizontal;
        public int FontSize = 12;
        public bool AlwaysCheck;
        public bool CheckMultipleHits = true;
        public bool DbMatchRequired = true;
        public bool UpdateDb;
        public bool CheckIfConfidence;
        public int Confidence = 90;
        public bool CheckIfBlank = true;
        public bool CheckIfNotBlank;
        /// <summary>
        /// Used only when DoubleEntry is set; it names the companion field that
        /// CheckDocumentValidity compares against and that HiddenFieldIds reports.
        /// </summary>
        public Guid DoubleEntryFieldId = Guid.Empty;
        public bool DoubleEntry;
        public bool Sticky;
        public bool Uppercase;
        public bool DuplicateField;
        public Guid DuplicateFieldFieldId = Guid.Empty;
        public DuplicateFieldSettings DuplicateFieldSettings = new DuplicateFieldSettings();
        /// <summary>
        /// Holds one serialized settings blob per text type id; TextTypeId picks the blob that is
        /// turned into m_TextType when validating without a database match.
        /// </summary>
        public IDictionary<Guid, byte[]> TextTypesSettings = new Dictionary<Guid, byte[]>();
        public Guid TextTypeId = new TextTypeMask().TypeId;
        public BlacklistSettings Blacklist = new BlacklistSettings();
        public FieldCursorInfo CursorInfo;
        public DatabaseSettings Db = new DatabaseSettings();
        /// <summary>
        /// Only read from the stream; Serialize writes Guid.Empty in this slot so the record layout
        /// keeps its position.
        /// </summary>
        private Guid m_DeprecatedDbNameByFieldId = Guid.Empty;
        /// <summary>
        /// Column names shown next to the lookup value; Connect places them after the three filter
        /// columns and before the mapped columns.
        /// </summary>
        public string[] LookupDescriptions = new string[0];
        public bool HideDuplicates;
        public DbSearchSettings SearchSettings = new DbSearchSettings();
        public bool SearchAsYouType = true;
        public bool Preload;
        public bool Confirm;
        /// <summary>
        /// Maps target field ids to database column names. Connect builds MappedFields by
        /// enumerating this dictionary, and Preprocess and MapFields enumerate it again to hand out
        /// columns from MappedValuesOffset on, so it must not change between Connect and those
        /// calls or values land in the wrong fields.
        /// </summary>
        public IDictionary<Guid, string> FieldMapping = new Dictionary<Guid, string>();

        /// <summary>
        /// Id of the field this validator checks and writes; the key used in every fieldValues
        /// lookup and in the sticky-value key.
        /// </summary>
        public Guid m_FieldId = Guid.Empty;
        private FieldDatabase m_Control;
        /// <summary>
        /// Filled by Connect; its Db stays null until then, which is the test Preprocess and
        /// CheckValidity use to decide whether to connect.
        /// </summary>
        private RaltaVik.Database.DbConnectionSettings m_ConnectionSettings = new RaltaVik.Database.DbConnectionSettings();

        private ServerInfo m_ServerInfo;
        private Guid m_WorkflowId;

        private IDictionary<Guid, FieldValue> m_FieldValues;
        /// <summary>
        /// Baseline copy of the value taken in CreateField and refreshed in CheckValidity;
        /// CheckValidity compares the current text against it to decide whether to run the lookup
        /// again.
        /// </summary>
        private FieldValue m_FieldValue;
        /// <summary>
        /// Value accepted through SetDocumentValid for double entry; field_ValueChanged clears it
        /// so an acceptance does not survive an edit.
        /// </summary>
        private FieldValue m_DocumentValidValue;
        /// <summary>
        /// Set to false while the value is pushed into the control from code, so events raised by
        /// that push do not mark the field as focused.
        /// </summary>
        private bool m_AllowHasBeenFocused = true;

        private ITextType m_TextType;
        private Validity m_Valid;
        private bool m_HasBeenFocused;
        /// <summary>
        /// Tells MapFields whether to ask for confirmation. CreateField clears it, each value edit
        /// sets it, and MapFields reads and clears it.
        /// </summary>
        private bool m_ConfirmRequired = true;
        /// <summary>
        /// Whole table loaded in CreateField when Preload is on and the view is editable; when
        /// present, validation filters these rows locally instead of querying.
        /// </summary>
        private DbRecords m_PreloadedRecords;
        /// <summary>
        /// Text the user already accepted despite multiple hits; CheckValidity turns a failing
        /// result for this same text (ignoring case) back into Valid.
        /// </summary>
        private string m_ValidIfMultipleHits;

        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;

#pragma warning disable 0067
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;
#pragma warning restore 0067

        /// <summary>
        /// Sets the property defaults that field initializers cannot cover; Deserialize overwrites
        /// them all when reading a stored field.
        /// </summary>
        public ValidateDatabase()
        {
            Enabled = true;
            Description = string.Empty;
            PageNumber = 1;
            DefaultTool = 0;
            ExtractTextSettings = new ExtractTextSettings();
        }

        public string FieldLabel { get; set; }

        public int PageNumber { get; set; }
        public bool AllowExtractText { get; set; }
        public int DefaultTool { get; set; }
        public ExtractTextSettings ExtractTextSettings { get; set; }

        /// <summary>
        /// Fuzzy search switches the multiple-hit check off, because a fuzzy search is judged only
        /// by the confidence of its top row.
        /// </summary>
        private bool ApplyCheckMultipleHits
        {
            get { return DbSearchMethod.Fuzzy != SearchSettings.SearchMethod && CheckMultipleHits; }
        }

        /// <summary>
        /// Fuzzy search always requires a database match, whatever DbMatchRequired says.
        /// </summary>
        private bool ApplyDbMatchRequired
        {
            get { return DbSearchMethod.Fuzzy == SearchSettings.SearchMethod || DbMatchRequired; }
        }

        /// <summary>
        /// Adding new records is never offered under fuzzy search; PostValidate also needs
        /// ApplyDbMatchRequired to be false, which fuzzy search never allows.
        /// </summary>
        private bool ApplyUpdateDb
        {
            get { return DbSearchMethod.Fuzzy != SearchSettings.SearchMethod && UpdateDb; }
        }

        public bool Required { get; set; }

        /// <summary>
        /// Write-only bridge used by Deserialize for versions 6 to 10, which stored only the search
        /// method as an int rather than the whole DbSearchSettings.
        /// </summary>
        private int m_SearchMethod
        {
            set { SearchSettings.SearchMethod = (DbSearchMethod) value; }
        }

        /// <summary>
        /// Versions 7 and 8 stored one flag; true means hide decimals with zero digits after the
        /// separator, and false leaves the search settings as they are.
        /// </summary>
        private bool m_DeprecatedHideDecimals
        {
            set
            {
                if (value)
                {
                    SearchSettings.HideDecimals = true;
                    SearchSettings.DigitsAfterDecimal = 0;
                }
            }
        }

        /// <summary>
        /// Versions 9 and 10 stored the hide flag and the digit count separately; from version 11
        /// both travel inside SearchSettings.
        /// </summary>
        public bool m_HideDecimals
        {
            set { SearchSettings.HideDecimals = value; }
        }

        public int m_DigitsAfterDecimal
        {
            set { SearchSettings.DigitsAfterDecimal = value; }
        }

        public Guid TypeId
        {
            // Builds the Guid from a fixed string on each call, so every instance reports the same
            // type id.
            get { return new Guid("{F480B135-A743-4C68-93D5-F7D0E976DCC7}"); }
        }

        public string Label
        {
            get { return "Database"; }
        }

        /// <summary>
        /// Output when displaying in a combobox
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public string Category
        {
            get { return "Validation"; }
        }

        public string Name { get; set; }

        public Guid[] FieldIds
        {
            // This validator owns exactly one field, so the array always has one entry.
            get { return new[] {m_FieldId}; }
        }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        public FieldView View { get; set; } = FieldView.InputManualNavigation;

        public string Settings(Field[] fields)
        {
            // Refreshes Name through Field.IdToLabel from the fields passed in, so calling
            // Settings also changes Name as a side effect.
            Name = Field.IdToLabel(fields, m_FieldId, Name);
            var text = new List<string>();

            return string.Join(", ", text);
        }

        public string ErrorText { get; private set; }

        /// <summary>
        /// Forgets the field binding; Name and FieldLabel are both reset to empty.
        /// </summary>
        public void ClearField()
        {
            m_FieldId = Guid.Empty;
            Name = FieldLabel = string.Empty;
        }

        /// <summary>
        /// Reads fields in exactly the order Serialize writes them, skipping the ones a given
        /// version lacks. Versions 1 to 11 are read by number; 999 is read like version 1. For
        /// example, a version 5 stream supplies DefaultTool, UpdateDb, DoubleEntry, its field id,
        /// Sticky, Blacklist and SearchAsYouType, while confidence, duplicate-field, search-method
        /// and decimal settings keep their defaults.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if ((version < 1 || version > 11) && 999 != version)
                throw new DeserializeException(GetType(), version);

            var legacy = 999 == version;
            var level = legacy ? 1 : version;

            // Returns a new instance filled from the stream; this instance is left unchanged.
            var field = new ValidateDatabase();
            field.Name = reader.ReadString();
            field.m_FieldId = reader.ReadGuid();
            field.FieldLabel = reader.ReadString();
            field.Enabled = reader.ReadBoolean();
            field.Description = reader.ReadString();
            field.ImageSelection = reader.Read<ImageSelection>();
            field.View = (FieldView) reader.ReadInt32();
            field.PageNumber = reader.ReadInt32();
            field.ZoomType = (ScaleMode) reader.ReadInt32();
            field.FontSize = reader.ReadInt32();
            field.ExtractTextSettings = reader.Read<ExtractTextSettings>();
            field.AllowExtractText = reader.ReadBoolean();
            if (3 <= level)
                field.DefaultTool = reader.ReadInt32();
            field.AlwaysCheck = reader.ReadBoolean();
            field.CheckMultipleHits = reader.ReadBoolean();
            field.DbMatchRequired = reader.ReadBoolean();
            // For the 999 layout the && stops before reading, so no boolean is consumed and
            // UpdateDb becomes false.
            field.UpdateDb = !legacy && reader.ReadBoolean();
            field.Required = reader.ReadBoolean();
            if (10 <= level)
            {
                field.CheckIfConfidence = reader.ReadBoolean();
                field.Confidence = reader.ReadInt32();
            }
            field.CheckIfBlank = reader.ReadBoolean();
            field.CheckIfNotBlank = reader.ReadBoolean();
            if (4 <= level)
                field.DoubleEntry = reader.ReadBoolean();
            if (5 <= level)
                field.DoubleEntryFieldId = reader.ReadGuid();
            if (4 <= level)
                field.Sticky = reader.ReadBoolean();
            field.Uppercase = reader.ReadBoolean();
            if (8 <= level)
            {
                field.DuplicateField = reader.ReadBoolean();
                field.DuplicateFieldFieldId = reader.ReadGuid();
                field.DuplicateFieldSettings = reader.Read<DuplicateFieldSettings>();
            }
            field.TextTypesSettings = reader.ReadDictionaryGuidArrayBytes();
            field.TextTypeId = reader.ReadGuid();
            if (5 <= level)
                field.Blacklist = reader.Read<BlacklistSettings>();
            field.CursorInfo = (FieldCursorInfo) reader.ReadInt32();
            field.Db = reader.Read<DatabaseSettings>();
            field.m_DeprecatedDbNameByFieldId = reader.ReadGuid();
            field.LookupDescriptions = reader.ReadArrayStrings();
            field.HideDuplicates = reader.ReadBoolean();
            // Version 11 stores the complete search settings; versions 6 to 10 only the method,
            // and older versions keep the default method.
            if (11 <= level)
                field.SearchSettings = reader.Read<DbSearchSettings>();
            else if (6 <= level)
                field.m_SearchMethod = reader.ReadInt32();
            if (2 <= level)
                field.SearchAsYouType = reader.ReadBoolean();
            // Before version 11 the decimal display settings followed SearchAsYouType as separate
            // values; from version 11 they are part of SearchSettings and nothing extra is read
            // here.
            if (11 > level)
            {
                if (9 <= level)
                {
                    field.m_HideDecimals = reader.ReadBoolean();
                    field.m_DigitsAfterDecimal = reader.ReadInt32();
                }
                else if (7 <= level)
                {
                    field.m_DeprecatedHideDecimals = reader.ReadBoolean();
                }
            }
            field.Preload = reader.ReadBoolean();
            field.Confirm = reader.ReadBoolean();
            field.FieldMapping = reader.ReadDictionaryGuidString();
            return field;
        }

        /// <summary>
        /// Always writes the version 11 layout, so the order here must match the full-level path of
        /// Deserialize field for field.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(11);
            writer.Write(Name);
            writer.Write(m_FieldId);
            writer.Write(FieldLabel);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write((ISerializable) ImageSelection);
            writer.Write((int) View);
            writer.Write(PageNumber);
            writer.Write((int) ZoomType);
            writer.Write(FontSize);
            writer.Write((ISerializable) ExtractTextSettings);
            writer.Write(AllowExtractText);
            writer.Write(DefaultTool);
            writer.Write(AlwaysCheck);
            writer.Write(CheckMultipleHits);
            writer.Write(DbMatchRequired);
            writer.Write(UpdateDb);
            writer.Write(Required);
            writer.Write(CheckIfConfidence);
            writer.Write(Confidence);
            writer.Write(CheckIfBlank);
            writer.Write(CheckIfNotBlank);
            writer.Write(DoubleEntry);
            writer.Write(DoubleEntryFieldId);
            writer.Write(Sticky);
            writer.Write(Uppercase);
            writer.Write(DuplicateField);
            writer.Write(DuplicateFieldFieldId);
            writer.Write((ISerializable) DuplicateFieldSettings);
            writer.Write((ICollection<KeyValuePair<Guid, byte[]>>) TextTypesSettings);
            writer.Write(TextTypeId);
            writer.Write((ISerializable) Blacklist);
            writer.Write((int) CursorInfo);
            writer.Write((ISerializable) Db);
            // Placeholder for the deprecated field-id slot that Deserialize still reads.
            writer.Write(Guid.Empty);
            writer.Write(LookupDescriptions);
            writer.Write(HideDuplicates);
            writer.Write((ISerializable) SearchSettings);
            writer.Write(SearchAsYouType);
            writer.Write(Preload);
            writer.Write(Confirm);
            writer.Write((ICollection<KeyValuePair<Guid, string>>) FieldMapping);
        }

        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields)
        {
            // Opens the setup dialog modally on this instance; the result is true only when the
            // dialog closes with OK.
            using (var form = new ValidateDatabaseSetupDialog(appSettings, this, fieldNumber, serverInfo, testFolder, passwords, fitTypes, pageSize, jpegQuality, fields, freeFields))
                return DialogResult.OK == form.ShowDialog(parent);
        }

        /// <summary>
        /// Connect runs first because the preload and the control's search callbacks both need
        /// m_ConnectionSettings. The server URL is taken from share with the indexer and a string
        /// cast, whereas Preprocess and CheckValidity use GetValue with an empty-string default.
        /// </summary>
        public Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues, Validity validity, IFieldData data, int tabIndex)
        {
            Connect(m_ConnectionSettings, Db, FieldMapping, SearchSettings, LookupDescriptions, share, (string) share[Shared.ServerUrl], fieldValues);
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            
            m_FieldValues = fieldValues;
            m_FieldValue = fieldValues.GetValue(m_FieldId).DeepCopy();
            m_DocumentValidValue = null;
            m_TextType = (ITextType) TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, TextTypes.ForValidate());
            m_Valid = validity;
            // A field that arrives already valid has its text remembered, so if a later check
            // reports multiple hits for that same text, CheckValidity keeps it valid.
            if (Validity.Valid == m_Valid)
                ValidIfMultipleHits(m_FieldValue);

            // Preloading is skipped for read-only views; with a null m_PreloadedRecords the
            // validation path queries the database per value instead.
            m_PreloadedRecords = Preload && FieldView.ReadOnly != View ? m_ConnectionSettings.Db.FindAll(Db.Table, m_ConnectionSettings.Fields, false, 0) : null;

            // A blank sticky field takes the last text Close stored under the key
            // workflow|field|user, writes it into fieldValues and validates it before the control
            // is built.
            if (Sticky && string.IsNullOrEmpty(m_FieldValue.Value.Text(true)))
            {
                var value = RaltaVik.Database.MetaServer.Server.GetStickyValue(m_ServerInfo.Url, string.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, EvlaNia.Environment.MsEnvironment.UserName));
                m_FieldValue = new FieldValue
                {
                    Value = new Block(value)
                };

                fieldValues.SetValue(m_FieldId, m_FieldValue);
                m_Valid = IsValid(fieldValues, SearchSettings, m_FieldValue);
            }

            // The control receives FindMatchingRecords and FilterMatchingRecords as callbacks, so
            // its searches use this instance's connection, filters and blacklist.
            m_Control = new FieldDatabase(tabIndex, appSettings, workflowId, FieldLabel, CursorInfo, FieldView.ReadOnly == View, hideIfNotFocused, Uppercase, m_FieldValue, m_Valid, fieldValues, Required, DbMatchRequired, DuplicateField, DuplicateFieldFieldId, DuplicateFieldSettings, m_TextType, FindMatchingRecords, FilterMatchingRecords, Db.LookupField, HideDuplicates, SearchSettings, SearchAsYouType, LookupDescriptions, m_PreloadedRecords);
            // A freshly built field has not been edited, so MapFields should not ask for
            // confirmation until ValueChanged sets this again.
            m_ConfirmRequired = false;
            m_Control.FocusChanged += field_FocusChanged;
            m_Control.ValueChanged += field_ValueChanged;
            return m_Control;
        }

        /// <summary>
        /// Needs the control from CreateField. Turning the flag on makes the control editable and
        /// revalidates; turning it off marks the field Valid without a lookup.
        /// </summary>
        public void SetAlwaysCheck(bool set, IDictionary<Guid, FieldValue> fieldValues)
        {
            AlwaysCheck = set;
            if (AlwaysCheck)
                m_Control.ReadOnly = false;
            if (set)
                m_Control.Valid = m_Valid = IsValid(fieldValues, SearchSettings);
            else
                m_Control.Valid = m_Valid = Validity.Valid;
        }

        /// <summary>
        /// Resolves the configured columns and builds connectionSettings.Fields, the column order
        /// of every record returned later. Example, non-fuzzy with descriptions Name and City and
        /// two mapped fields: 0 lookup, 1 lookup copy, 2 to 4 filters, 5 Name, 6 City, and
        /// MappedValuesOffset 7, so the mapped columns are 7 and 8.
        /// </summary>
        public static void Connect(RaltaVik.Database.DbConnectionSettings connectionSettings, DatabaseSettings db, IDictionary<Guid, string> fieldMapping, DbSearchSettings searchSettings, string[] lookupDescriptions, IDictionary<Guid, object> share, string serverUrl, IDictionary<Guid, FieldValue> fieldValues)
        {
            var dbManager = DbManager.GetDbManager(share);
            connectionSettings.Db = dbManager.Connect(serverUrl, db, fieldValues);
            // Gathers every column name the field will use (mapped, lookup and active filter
            // columns) and passes them to VerifyFields before any query is built.
            var fields = new List<string>(fieldMapping.Values) { db.LookupField };
            if (db.FilterTable.Filter)
                fields.AddRange(db.FilterTable.Fields);
            connectionSettings.Db.DbConnector.VerifyFields(db.Table, fields.ToArray());
            var queryFields = connectionSettings.Db.DbConnector.GetQueryFields(db.Table);
            var mapFields = connectionSettings.Db.DbConnector.GetMapFields(db.Table);

            connectionSettings.MappedValuesOffset = 0;
            // The lookup and filter columns are resolved against the query fields, and the mapped
            // and description columns against the map fields.
            connectionSettings.LookupField = DbConnection.GetField(db.Table, queryFields, db.LookupField);
            connectionSettings.MappedFields = fieldMapping.Select(kvp => DbConnection.GetField(db.Table, mapFields, kvp.Value)).ToArray();

            var fieldValue = new List<DbField> {connectionSettings.LookupField};
            // Column 1 carries the fuzzy confidence under fuzzy search and a second lookup copy
            // otherwise; IsValid and IsFuzzyValid read the confidence from this column.
            fieldValue.Add(DbSearchMethod.Fuzzy == searchSettings.SearchMethod ? DbConnection.LookupFuzzyConfidence : connectionSettings.LookupField);
            // Unused filter slots keep type -1 and the lookup column as a placeholder.
            // FilterMatchingRecords acts only on types 0 and 1, and FilterValues leaves
            // unconfigured slots empty.
            connectionSettings.FilterTypes = new[] {-1, -1, -1};
            connectionSettings.FilterFields = new[] {connectionSettings.LookupField, connectionSettings.LookupField, connectionSettings.LookupField};
            if (db.FilterTable.Filter)
            {
                // Configured filters with an empty field name are skipped and the rest keep their
                // own slot; with fields "", "B", "C", slots 1 and 2 get B and C.
                for (var n = 0; n < connectionSettings.FilterFields.Length && n < db.FilterTable.Fields.Length; n++)
                {
                    if (!string.IsNullOrEmpty(db.FilterTable.Fields[n]))
                    {
                        connectionSettings.FilterTypes[n] = db.FilterTable.Types[n];
                        connectionSettings.FilterFields[n] = DbConnection.GetField(db.Table, queryFields, db.FilterTable.Fields[n]);
                    }
                }
            }

            // Exactly three filter columns are always added, so filter n sits at record column n +
            // 2, as FilterMatchingRecords expects.
            for (var n = 0; n < 3; n++)
                fieldValue.Add(connectionSettings.FilterFields[n]);

            // With fuzzy display on, "Confidence" becomes the first description and the confidence
            // column is repeated at index 5. The Skip then drops that label so it is not resolved
            // as a table column; the example above becomes 5 Confidence, 6 Name, 7 City and offset
            // 8.
            var descriptions = new List<string>(lookupDescriptions);
            var has_shown_fuzzy = false;
            if (DbSearchMethod.Fuzzy == searchSettings.SearchMethod && searchSettings.ShowFuzzy)
            {   // Column for fuzzy
                descriptions.Insert(0, "Confidence");
                fieldValue.Add(fieldValue[1]);
                has_shown_fuzzy = true;
            }
            
            fieldValue.AddRange(descriptions.Skip(has_shown_fuzzy ? 1 : 0).Select(description => DbConnection.GetField(db.Table, mapFields, description)));

            // Everything appended from here on is a mapped column, so Preprocess and MapFields
            // start reading records at this index.
            connectionSettings.MappedValuesOffset = fieldValue.Count;
            fieldValue.AddRange(connectionSettings.MappedFields);
            connectionSettings.Fields = fieldValue.ToArray();
        }

        /// <summary>
        /// The filter values are evaluated again from m_FieldValues on every call, so filters
        /// follow the current values of other fields while the user types.
        /// </summary>
        private DbRecords FindMatchingRecords(IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value, DbSearchSettings searchSettings, FindCount count)
        {
            return FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, m_FieldId, FilterValues(m_ServerInfo, Db, m_FieldValues), value, searchSettings, count);
        }

        public delegate DbRecords FindRecords(IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value, DbSearchSettings searchSettings, FindCount count);

        /// <summary>
        /// The order matters: FindMatchingRecords compares the value with 0, so only Multiple, the
        /// first member, maps to an exact search.
        /// </summary>
        public enum FindCount
        {
            Multiple,
            Maxi
        }

        /// <summary>
        /// Searches only the preloaded rows; with no preload, m_PreloadedRecords is null and the
        /// records passed on are null.
        /// </summary>
        private DbRecords FilterMatchingRecords(IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value, DbSearchSettings searchSettings)
        {
            return FilterMatchingRecords(m_PreloadedRecords, fieldValues, Db.FilterTable.Types, FilterValues(m_ServerInfo, Db, m_FieldValues), value, searchSettings);
        }

        public delegate DbRecords FilterRecords(IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value, DbSearchSettings searchSettings);

        /// <summary>
        /// Builds a case-insensitive list from the blacklist field's text split on ';' plus the
        /// fixed blacklist values, then drops every record whose column 0 is on the list. Example:
        /// field text "A;b" and fixed value "C" remove rows "a" and "c", but keep "B2".
        /// </summary>
        private static DbRecords FilterBlacklist(IDictionary<Guid, FieldValue> fieldValues, BlacklistSettings blacklistSettings, Guid fieldId, DbRecords records)
        {
            if (!blacklistSettings.Enabled)
                return records;

            var blacklist = new List<string>();
            // When the blacklist source is this same field, its text is not used, so the value
            // being validated cannot blacklist itself.
            if (fieldId != blacklistSettings.FieldId)
            {
                foreach (var line in fieldValues.GetValue(blacklistSettings.FieldId).Value.Lines)
                {
                    foreach (var word in line.Text(string.Empty, " ", true).Split(';'))
                    {
                        if (!blacklist.Contains(word, StringComparer.CurrentCultureIgnoreCase))
                            blacklist.Add(word);
                    }
                }
            }

            foreach (var blacklisted_value in blacklistSettings.Values)
            {
                if (!blacklist.Contains(blacklisted_value, StringComparer.CurrentCultureIgnoreCase))
                    blacklist.Add(blacklisted_value);
            }

            return new DbRecords(records.Fields, records.Lines.Where(line => !blacklist.Contains(line[0], StringComparer.CurrentCultureIgnoreCase)).ToArray());
        }

        /// <summary>
        /// Shared by the control callback, Preprocess, PostValidate and both validity checks;
        /// filterValues must hold the three slot values that FilterValues produces.
        /// </summary>
        public static DbRecords FindMatchingRecords(RaltaVik.Database.DbConnectionSettings connectionSettings, DatabaseSettings db, IDictionary<Guid, FieldValue> fieldValues, BlacklistSettings blacklistSettings, Guid fieldId, string[] filterValues, string value, DbSearchSettings searchSettings, FindCount count)
        {
            // Only FindCount.Multiple (0) maps to the library's Exact; Maxi maps to Multiple. The
            // blacklist is applied after the search, so fewer rows than requested can come back.
            return FilterBlacklist(fieldValues, blacklistSettings, fieldId, connectionSettings.Find(db, filterValues, value, searchSettings, count == 0 ? RaltaVik.Database.FindCount.Exact : RaltaVik.Database.FindCount.Multiple));
        }

        /// <summary>
        /// Binds this instance's connection, blacklist, field name and id to the static filter.
        /// </summary>
        public DbRecords FilterMatchingRecords(DbRecords records, IDictionary<Guid, FieldValue> fieldValues, int[] filterTypes, string[] filterValues, string value, DbSearchSettings searchSettings)
        {
            return FilterMatchingRecords(m_ConnectionSettings, Blacklist, Name, m_FieldId, records, fieldValues, filterTypes, filterValues, value, searchSettings);
        }

        /// <summary>
        /// Filters rows held in memory. Every non-empty filter must pass (type 0 equality, type 1
        /// prefix, other types ignored), and column 0 must start with value as judged by Starts. An
        /// exception inside the loop, for example text that is not a number in a numeric lookup,
        /// leaves no rows and shows the message titled with fieldName. The survivors are sorted and
        /// blacklist-filtered.
        /// </summary>
        public static DbRecords FilterMatchingRecords(RaltaVik.Database.DbConnectionSettings connectionSettings, BlacklistSettings blacklistSettings, string fieldName, Guid fieldId, DbRecords records, IDictionary<Guid, FieldValue> fieldValues, int[] filterTypes, string[] filterValues, string value, DbSearchSettings searchSettings)
        {
            // value and the filter values are lowercased once here; Starts and the comparisons
            // below rely on receiving them already lowercased.
            value = value.ToLower();
            // filterValues and filterTypes are each indexed 0 to 2, so both must have at least
            // three entries.
            var filterValue = new[]{filterValues[0].ToLower(), string.Empty, string.Empty};
            for (var n = 1; n < filterValue.Length; n++)
                filterValue[n] = filterValues[n].ToLower();

            var matching = new List<string[]>();
            try
            {
                foreach (var line in records.Lines)
                {
                    var skip = false;
                    for (var n = 0; n < filterValue.Length; n++)
                    {
                        // An empty filter value disables that slot, which is how FilterValues
                        // marks unconfigured or failed filters.
                        if (string.IsNullOrEmpty(filterValue[n]))
                            continue;

                        // Filter n is checked against record column n + 2, because columns 0 and 1
                        // hold the lookup value and the confidence or lookup copy.
                        if (0 == filterTypes[n])
                        {   // Equality
                            if (line[n + 2].ToLower() == filterValue[n])
                                continue;

                            skip = true;
                            break;
                        }

                        if (1 == filterTypes[n])
                        {   // Prefix
                            if (!line[n + 2].ToLower().StartsWith(filterValue[n]))
                            {
                                skip = true;
                                break;
                            }
                        }
                    }

                    // An empty value keeps every row that passes the filters; IsValid uses this
                    // with preloaded records and then does its own matching.
                    if (!skip && (string.IsNullOrEmpty(value) || Starts(line[0], connectionSettings.LookupField, value)))
                        matching.Add(line);
                }
            }
            catch (Exception e)
            {
                matching = new List<string[]>();
                XtraMessageBox.Show(e.Message, fieldName);
            }

            var filtered = matching.ToArray();
            // Sorting follows the lookup column's type, so numeric lookups come back in numeric
            // order.
            Sort(filtered, new[] {connectionSettings.LookupField});
            return FilterBlacklist(fieldValues, blacklistSettings, fieldId, new DbRecords(records.Fields, filtered));
        }

        /// <summary>
        /// Sorts by column 0 using the type of the first field given, the lookup field. Numeric
        /// types compare as decimals, so "10" sorts after "9". Types not listed, such as Byte, are
        /// left unsorted.
        /// </summary>
        public static void Sort(string[][] values, DbField[] filterFields)
        {
            // With no field type given, the rows are compared as strings.
            var type = (filterFields == null || filterFields.Length == 0) ? typeof(string) : filterFields[0].SystemType;
            switch (type.ToString())
            {
                case "System.String":
                case "System.Guid":
                case "System.DateTime":
                case "System.Boolean":
                    Array.Sort(values, (value1, value2) => string.Compare(value1[0], value2[0], StringComparison.CurrentCultureIgnoreCase));
                    break;

                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    // Both sides are parsed with Convert.ToDecimal in the current culture, so a
                    // column 0 entry that is not a number makes the comparison throw.
                    Array.Sort(values, (value1, value2) => decimal.Compare(Convert.ToDecimal(value1[0]), Convert.ToDecimal(value2[0])));
                    break;
            }
        }

        /// <summary>
        /// Always returns three entries. A slot is evaluated only when both its field name and its
        /// expression are non-empty, and a slot whose evaluation throws stays empty, which turns
        /// that filter off downstream.
        /// </summary>
        public static string[] FilterValues(ServerInfo serverInfo, DatabaseSettings db, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues = null)
        {
            var filterValues = new[]{string.Empty, string.Empty, string.Empty};
            if (db.FilterTable.Filter)
            {
                for (var n = 0; n < filterValues.Length && n < db.FilterTable.Fields.Length; n++)
                {
                    if (0 < db.FilterTable.Fields[n].Length && 0 < db.FilterTable.Values[n].Length)
                    {
                        try
                        {
                            filterValues[n] = new EvaluateFilterValue(db.FilterTable.Values[n], EvaluateText.SyntaxType.Text).Evaluate(serverInfo, fieldValues, columnValues).Text(" ", "", " ", true);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            return filterValues;
        }

        /// <summary>
        /// Decides whether a record's lookup value starts with what was typed, compared by the
        /// column type; fieldValue arrives lowercased. Types not listed, such as DateTime or Guid,
        /// throw, and FilterMatchingRecords catches that.
        /// </summary>
        private static bool Starts(string value, DbField field, string fieldValue)
        {
            switch (field.SystemType.ToString())
            {
                case "System.String":
                    return value.ToLower().StartsWith(fieldValue);

                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    // Both sides are reparsed as decimals in the current culture, so a typed "07"
                    // becomes "7" and still matches "7.25".
                    var number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                    value = Convert.ToString(number);
                    // A typed lone sign acts as a range: "-" matches negative numbers and "+"
                    // matches zero and above.
                    if ("-" == fieldValue)
                        return (decimal.Zero > number);
                    if ("+" == fieldValue)
                        return (decimal.Zero <= number);
                    var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    // Parsing drops a trailing separator, so in a culture with "." typed "3."
                    // would become "3" and also match "35". The separator is put back, so "3."
                    // matches "3.50" but not "35".
                    var partial_decimal = -1 != fieldValue.IndexOf(separator);
                    fieldValue = Convert.ToString(Convert.ToDecimal(fieldValue, CultureInfo.CurrentCulture));
                    if (partial_decimal && -1 == fieldValue.IndexOf(separator))
                        fieldValue = fieldValue + separator;

                    return (value.StartsWith(fieldValue));

                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    // Integer columns are compared through Int64 text; for example typed "012"
                    // becomes "12" and matches 12, 120 and 1234. Typed text that is not an integer
                    // throws.
                    var number2 = Convert.ToInt64(value, CultureInfo.CurrentCulture);
                    value = Convert.ToString(number2);
                    if ("-" == fieldValue)
                        return (0L > number2);
                    if ("+" == fieldValue)
                        return (0L <= number2);
                    fieldValue = Convert.ToString(Convert.ToInt64(fieldValue, CultureInfo.CurrentCulture));
                    return (value.StartsWith(fieldValue));

                default:
                    throw new Exception(string.Format("Unable to filter on field type {0}", field.SystemType));
            }
        }

        /// <summary>
        /// Only leaving the control (Enter false) counts as having been focused; entering it does
        /// not.
        /// </summary>
        private void field_FocusChanged(object sender, EventArgs e)
        {
            var focusChangedEventArgs = e as FocusChangedEventArgs;
            if (focusChangedEventArgs != null && focusChangedEventArgs.Enter == false)
                HasBeenFocused = true;

            FocusChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Any edit marks the field focused, asks MapFields for confirmation and drops a
        /// double-entry acceptance. The multiple-hit acceptance is kept only while its text still
        /// equals m_FieldValue's text, ignoring case.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            HasBeenFocused = true;
            m_ConfirmRequired = true;
            if (string.Compare(m_ValidIfMultipleHits, m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) != 0)
                m_ValidIfMultipleHits = string.Empty;
            m_DocumentValidValue = null;

            ValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The setter blocks HasBeenFocused while the control takes the new value; the finally
        /// block restores it even if the setter throws.
        /// </summary>
        public FieldValue Value
        {
            get { return m_Control.Value; }
            set
            {
                try
                {
                    m_AllowHasBeenFocused = false;
                    m_Control.Value = value;
                }
                finally
                {
                    m_AllowHasBeenFocused = true;
                }
            }
        }

        /// <summary>
        /// One-way flag: setting false throws, and setting true is ignored while
        /// m_AllowHasBeenFocused is off. The first real focus turns a NotChecked field into Valid
        /// and clears its error text.
        /// </summary>
        public bool HasBeenFocused
        {
            get
            {
                return m_HasBeenFocused;
            }
            set
            {
                if (false == value)
                    throw new Exception("Unable to reset HasBeenFocused.");

                if (m_AllowHasBeenFocused)
                {
                    m_HasBeenFocused = true;
                    if (Validity.NotChecked == m_Valid)
                    {
                        m_Control.Valid = m_Valid = Validity.Valid;
                        ErrorText = string.Empty;
                    }
                }
            }
        }

        public void HaveAllBeenFocused()
        {
            HasBeenFocused = true;
        }

        public List<Guid> HiddenFieldIds
        {
            get
            {
                // Under double entry the companion field is the one reported as hidden.
                if (DoubleEntry)
                    return new List<Guid>(new[] {DoubleEntryFieldId});

                return new List<Guid>();
            }
        }

        /// <summary>
        /// Disposes the DbManager held in share; other users of the same share lose their
        /// connections with it.
        /// </summary>
        public void CloseFieldType(IDictionary<Guid, object> share)
        {
            if (share != null)
                DbManager.GetDbManager(share).Dispose();
        }

        /// <summary>
        /// For a sticky field the final text is stored under the same workflow|field|user key that
        /// CreateField reads. The control is then closed, disposed and dropped, so a second Close
        /// does nothing.
        /// </summary>
        public void Close()
        {
            if (null != m_Control)
            {
                if (Sticky)
                {
                    var text = m_Control.Value.Value.Text(true);
                    RaltaVik.Database.MetaServer.Server.SetStickyValue(m_ServerInfo.Url, string.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, EvlaNia.Environment.MsEnvironment.UserName), text);
                }

                m_Control.Close();
                m_Control.Dispose();
                m_Control = null;
            }
        }

        /// <summary>
        /// Runs before any control exists. When mappings are configured it connects if needed,
        /// looks up the current non-empty value, and copies the mapped columns of the first row
        /// into mappedValues. This happens on exactly one hit, or on several when the multiple-hit
        /// check is off. Example: offset 7 with mappings A to Name and B to City sets A from column
        /// 7 and B from column 8, keeping the field's source info.
        /// </summary>
        public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> mappedValues)
        {
            m_ServerInfo = serverInfo;
            if (0 < FieldMapping.Count)
            {
                if (null == m_ConnectionSettings.Db)
                    Connect(m_ConnectionSettings, Db, FieldMapping, SearchSettings, LookupDescriptions, share, (string)share.GetValue(Shared.ServerUrl, string.Empty), fieldValues);

                var fieldValue = fieldValues.GetValue(m_FieldId);
                var value = fieldValue.Value.Text(" ", "", " ", true);
                var sourceInfo = fieldValue.Value.SourceInfo(null);
                if (!string.IsNullOrEmpty(value))
                {
                    var records = FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, m_FieldId, FilterValues(m_ServerInfo, Db, fieldValues), value, SearchSettings, FindCount.Multiple);
                    if (1 == records.Lines.Length || (1 < records.Lines.Length && !ApplyCheckMultipleHits))
                    {
                        var lookupIndex = m_ConnectionSettings.MappedValuesOffset;
                        foreach (var kvp in FieldMapping)
                            mappedValues.SetValue(kvp.Key, new FieldValue { Value = new Block(records.Lines[0][lookupIndex++], sourceInfo) });
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when a match is not required and adding records is allowed. It relies on
        /// m_ConnectionSettings having been filled by an earlier Connect. A case-insensitive exact
        /// hit on column 0 passes; otherwise the user is asked with No as the default. No returns
        /// false, and Yes writes the value with the mapped fields' current text through UpdateDb.
        /// </summary>
        public bool PostValidate(IDictionary<Guid, FieldValue> fieldValues)
        {
            if (!ApplyDbMatchRequired && ApplyUpdateDb)
            {
                var value = fieldValues.GetValue(m_FieldId).Value.Text(false);
                if (!string.IsNullOrEmpty(value))
                {
                    m_ConnectionSettings.Db.DbConnector.VerifyFields(Db.Table, new List<string>(FieldMapping.Values) { m_ConnectionSettings.LookupField.Name}.ToArray());
                    // Filters are deliberately left empty so an existing record is found wherever
                    // it sits, not only within the current filter.
                    var records = FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, m_FieldId, new[]  { string.Empty, string.Empty, string.Empty }, value, SearchSettings, FindCount.Multiple);
                    if (records.Lines.Any(line => 0 == string.Compare(line[0], value, StringComparison.CurrentCultureIgnoreCase)))
                        return true;

                    if (DialogResult.Yes != XtraMessageBox.Show(m_Control, string.Format(Resources.Question_NewRecord, Db.DbName, m_ConnectionSettings.LookupField.Name, value), Resources.Message_NewValue, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
                        return false;

                    var valueValues = FieldMapping.ToDictionary(kvp => kvp.Value, kvp => fieldValues.GetValue(kvp.Key).Value.Text(false));
                    m_ConnectionSettings.Db.UpdateDb(Db.Table, m_ConnectionSettings.LookupField, value, valueValues, null, string.Empty, new string[0]);
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the control's selected record into the mapped fields from MappedValuesOffset. The
        /// return value is true only if Confirm is on and the value was edited since the last call,
        /// and the flag is cleared either way, so a second call returns false.
        /// </summary>
        public bool MapFields(IDictionary<Guid, FieldValue> mappedValues)
        {
            if (0 < FieldMapping.Count)
            {
                var sourceInfo = m_Control.SourceInfo;
                var selectRecord = m_Control.SelectedRecord;
                if (null != selectRecord && 0 < selectRecord.Length)
                {
                    var lookupIndex = m_ConnectionSettings.MappedValuesOffset;
                    foreach (var kvp in FieldMapping)
                        mappedValues.SetValue(kvp.Key, new FieldValue { Value = new Block(selectRecord[lookupIndex++], sourceInfo) });
                }
            }

            var confirmRequired = m_ConfirmRequired;
            m_ConfirmRequired = false;
            return Confirm && confirmRequired;
        }

        public IFieldData FieldData
        {
            get { return new FieldDataEmpty(); }
        }

        /// <summary>
        /// Without a control (batch use), the value is checked from scratch and a Valid result
        /// becomes NotChecked when AlwaysCheck applies to an editable view. With a control, the
        /// lookup runs only when a record is selected or the text differs from the baseline,
        /// ignoring case. Both paths then honour the remembered multiple-hit text.
        /// </summary>
        public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (null == m_ConnectionSettings.Db)
                Connect(m_ConnectionSettings, Db, FieldMapping, SearchSettings, LookupDescriptions, share, (string)share.GetValue(Shared.ServerUrl, string.Empty), fieldValues);

            var fieldValue = fieldValues.GetValue(m_FieldId);
            // ToUpper is called on the value stored in fieldValues before it is checked.
            if (Uppercase)
                fieldValue.ToUpper();

            if (null == m_Control)
            {
                // Only the batch path uses IsFuzzyValid, which can replace the value with the best
                // fuzzy match; the control path handles fuzzy inside IsValid without rewriting the
                // value.
                if (DbSearchMethod.Fuzzy == SearchSettings.SearchMethod)
                    m_Valid = IsFuzzyValid(fieldValues, SearchSettings, fieldValue);
                else
                    m_Valid = IsValid(fieldValues, SearchSettings);

                if (Validity.NotChecked != m_Valid && Validity.Valid != m_Valid && !string.IsNullOrEmpty(m_ValidIfMultipleHits) && string.Compare(m_ValidIfMultipleHits, fieldValues.GetValue(m_FieldId).Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                    m_Valid = Validity.Valid;

                if (Validity.Valid == m_Valid && FieldView.ReadOnly != View && AlwaysCheck)
                    m_Valid = Validity.NotChecked;
            }
            else
            {
                if (null != m_Control.SelectedRecord || 0 != string.Compare(fieldValue.Value.Text(false), m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                {
                    // The baseline is refreshed before validating, so the next call skips the
                    // lookup unless the text changes again or a record is selected.
                    m_FieldValue = fieldValue.DeepCopy();
                    m_Control.Valid = m_Valid = IsValid(fieldValues, SearchSettings, fieldValue);
                }

                if (Validity.NotChecked != m_Valid && Validity.Valid != m_Valid && !string.IsNullOrEmpty(m_ValidIfMultipleHits) && string.Compare(m_ValidIfMultipleHits, m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                    m_Control.Valid = m_Valid = Validity.Valid;
            }

            return m_Valid;
        }

        public void FocusInvalidCell()
        {
        }

        public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            return Validity.Valid;
        }

        public void DontHide()
        {
            m_Control.DontHide();
        }

        /// <summary>
        /// Ignored unless DoubleEntry is on; the stored value lets CheckDocumentValidity accept a
        /// mismatch the user confirmed.
        /// </summary>
        public void SetDocumentValid(FieldValue fieldValue)
        {
            if (DoubleEntry)
                m_DocumentValidValue = fieldValue;
        }

        /// <summary>
        /// Compares this field with its double-entry companion ignoring case. Equal values return
        /// the companion id only. A mismatch whose current value equals the accepted one returns an
        /// empty list, and any other mismatch returns both ids.
        /// </summary>
        public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (!DoubleEntry)
                return new List<Guid>();

            var doubleEntryValue = fieldValues.GetValue(DoubleEntryFieldId);
            var fieldValue = fieldValues.GetValue(m_FieldId);
            if (0 == string.Compare(doubleEntryValue.Value.Text(false), fieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                return new List<Guid>(new[] { DoubleEntryFieldId });

            if (m_DocumentValidValue != null)
            {
                var value = m_DocumentValidValue.Value.Text(false);
                if (0 == string.Compare(value, fieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                    return new List<Guid>();
            }

            return new List<Guid>(new[] {DoubleEntryFieldId, m_FieldId});
        }

        /// <summary>
        /// Remembers the current text as accepted despite multiple hits, then refreshes the control
        /// with HasBeenFocused blocked so the refresh does not count as a visit.
        /// </summary>
        public void ValidIfMultipleHits(FieldValue fieldValue)
        {
            m_ValidIfMultipleHits = fieldValue.Value.Text(false);
            if (null != m_Control)
            {
                try
                {
                    m_AllowHasBeenFocused = false;
                    m_Control.Changed();
                }
                finally
                {
                    m_AllowHasBeenFocused = true;
                }
            }
        }

        /// <summary>
        /// Disabled validators are always Valid. When the lookup finds no error on an editable
        /// field not yet focused, the review rules force NotChecked. Example: with
        /// CheckIfConfidence and Confidence 90, an OCR confidence of 85 needs checking. An error
        /// ending with the multiple-matches text yields MultipleHits, and any other error yields
        /// Invalid.
        /// </summary>
        private Validity IsFuzzyValid(IDictionary<Guid, FieldValue> fieldValues, DbSearchSettings searchSettings, FieldValue fieldValue)
        {
            if (!Enabled)
                return Validity.Valid;

            ErrorText = FuzzyError(fieldValues, fieldValue.Value, searchSettings);
            if (FieldView.ReadOnly != View && string.IsNullOrEmpty(ErrorText) && !m_HasBeenFocused)
            {
                if (AlwaysCheck || (CheckIfConfidence && Confidence >= fieldValue.ConfidenceLevel()) || (CheckIfBlank && 0 == fieldValue.Value.Text(" ", "", " ", true).Length) || (CheckIfNotBlank && 0 < fieldValue.Value.Text(" ", "", " ", true).Length))
                {
                    ErrorText = Resources.Error_MustBeValidated;
                    return Validity.NotChecked;
                }
            }

            if (!string.IsNullOrEmpty(ErrorText))
                return ErrorText.EndsWith(Resources.Error_MultipleMatchesFound) ? Validity.MultipleHits : Validity.Invalid;

            return Validity.Valid;
        }

        /// <summary>
        /// Multi-line and required-but-blank values fail before any lookup. Read-only views skip
        /// the database entirely, and a blank value that is not required still goes to the fuzzy
        /// lookup.
        /// </summary>
        private string FuzzyError(IDictionary<Guid, FieldValue> fieldValues, Block fieldValue, DbSearchSettings searchSettings)
        {
            if (1 < fieldValue.LineCount)
                return Resources.Error_ValueIsMultiLine;

            if (0 == fieldValue.Text(false).Length && Required)
                return Resources.Error_FieldMayNotBeBlank;

            var error = string.Empty;
            if (FieldView.ReadOnly != View)
            {
                var filterValues = FilterValues(m_ServerInfo, Db, fieldValues);
                var value = fieldValue.Text(false);
                error = IsFuzzyValid(fieldValues, filterValues, value, searchSettings);
            }

            return error;
        }

        /// <summary>
        /// The top row's column 1 confidence must reach MinFuzzy; for example, with MinFuzzy 80 a
        /// top row scored "85" passes. Unless AlwaysCheck is set, the field's stored value is then
        /// replaced by that row's lookup text, keeping its source info. The text type and blacklist
        /// checks still use the typed value.
        /// </summary>
        private string IsFuzzyValid(IDictionary<Guid, FieldValue> fieldValues, string[] filterValues, string value, DbSearchSettings searchSettings)
        {
            var records = FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, m_FieldId, filterValues, value, searchSettings, FindCount.Multiple);
            bool isValid = false;
            if (records.Lines.Length > 0)
            {
                // Column 1 holds the confidence only because Connect puts it there for fuzzy
                // searches; it is parsed as a float in the current culture.
                isValid = System.Convert.ToSingle(records.Lines[0][1]) >= searchSettings.MinFuzzy;
            }

            if (!isValid) {
                return Resources.Error_NoMatchingRecord;
            }

            if (!AlwaysCheck) {
                // Uses the dictionary indexer, so the field's id must already be a key in
                // fieldValues.
                fieldValues[m_FieldId].Value = new Block(new Line(records.Lines[0][0], fieldValues[m_FieldId].Value.SourceInfo(null)));
            }

            if (null == m_TextType)
                m_TextType = (ITextType)TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, TextTypes.ForValidate());
            var error = m_TextType.IsValid(fieldValues, value);
            if (string.IsNullOrEmpty(error) && Blacklist.IsListed(fieldValues, value, m_FieldId))
                error = Resources.Error_InvalidValue;

            return error;            
        }


        /// <summary>
        /// Same review rules as IsFuzzyValid, but the error comes from Error; when no value is
        /// passed, the field's current value is read from fieldValues.
        /// </summary>
        private Validity IsValid(IDictionary<Guid, FieldValue> fieldValues, DbSearchSettings searchSettings, FieldValue fieldValue = null)
        {
            if (!Enabled)
                return Validity.Valid;

            if (fieldValue == null)
                fieldValue = fieldValues.GetValue(m_FieldId);
            ErrorText = Error(fieldValues, fieldValue.Value, searchSettings);
            if (FieldView.ReadOnly != View && string.IsNullOrEmpty(ErrorText) && !m_HasBeenFocused)
            {
                if (AlwaysCheck || (CheckIfConfidence && Confidence >= fieldValue.ConfidenceLevel()) || (CheckIfBlank && 0 == fieldValue.Value.Text(" ", "", " ", true).Length) || (CheckIfNotBlank && 0 < fieldValue.Value.Text(" ", "", " ", true).Length))
                {
                    ErrorText = Resources.Error_MustBeValidated;
                    return Validity.NotChecked;
                }
            }

            if (!string.IsNullOrEmpty(ErrorText))
                return ErrorText.EndsWith(Resources.Error_MultipleMatchesFound) ? Validity.MultipleHits : Validity.Invalid;

            return Validity.Valid;
        }

        /// <summary>
        /// Checks the shape first: more than one line or a blank required value fails at once.
        /// Read-only views skip the lookup, and an empty first line returns no error.
        /// </summary>
        private string Error(IDictionary<Guid, FieldValue> fieldValues, Block fieldValue, DbSearchSettings searchSettings)
        {
            if (1 < fieldValue.LineCount)
                return Resources.Error_ValueIsMultiLine;

            if (0 == fieldValue.Text(false).Length && Required)
                return Resources.Error_FieldMayNotBeBlank;

            if (FieldView.ReadOnly != View)
            {
                var filterValues = FilterValues(m_ServerInfo, Db, fieldValues);
                // Only the first line is examined; values with more lines are already rejected
                // above.
                const int error_line_limit = 1;
                for (var line = 0; line < error_line_limit; line++)
                {
                    var value = (line >= fieldValue.LineCount) ? string.Empty : fieldValue.Lines[line].Text(false);
                    if (0 < value.Length)
                    {
                        var error = IsValid(fieldValues, filterValues, value, searchSettings);
                        if (!string.IsNullOrEmpty(error))
                            return (1 == error_line_limit) ? error : (error = Resources.Message_Line + string.Format(" {0}: {1}", 1 + line, error));
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Counts matches in the records, where all_matches stops at 2 and exact_matches is 0, 1 or
        /// 2; exact means the same text ignoring case. Example with prefix search and rows "Ann",
        /// "Anna" and "Bob": typing "ann" gives one exact hit plus another match, so the result is
        /// multiple matches, or success if the multiple-hit check is off. Typing "bo" gives one
        /// partial match and is reported as not complete.
        /// </summary>
        private string IsValid(IDictionary<Guid, FieldValue> fieldValues, string[] filterValues, string value, DbSearchSettings searchSettings)
        {
            // A record picked in the control is accepted without searching again.
            if (null != m_Control?.SelectedRecord)
                return string.Empty;

            // Preloaded rows are filtered with an empty value, so every row within the filters
            // returns and the loop below does the matching; otherwise the database search already
            // narrows by value.
            var records = (null != m_PreloadedRecords) ? FilterMatchingRecords(m_PreloadedRecords, fieldValues, Db.FilterTable.Types, filterValues, string.Empty, searchSettings) : FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, m_FieldId, filterValues, value, searchSettings, FindCount.Multiple);
            var exact_matches = 0;
            var all_matches = 0;
            var valueLower = value.ToLower();
            if (DbSearchMethod.Fuzzy == searchSettings.SearchMethod)
            {
                if (0 < records.Lines.Length && Convert.ToSingle(records.Lines[0][1]) >= searchSettings.MinFuzzy)
                    exact_matches = all_matches = 1;
            }
            else
            {
                foreach (var line in records.Lines)
                {
                    var lower = line[0].ToLower();
                    // The Contains method matches anywhere in the lookup text; every other method
                    // needs a prefix.
                    var contained = DbSearchMethod.Contains == searchSettings.SearchMethod ? 0 <= lower.IndexOf(valueLower) : lower.StartsWith(valueLower);
                    if (contained)
                    {
                        all_matches = (1 <= all_matches) ? 2 : 1;
                        // A prefix or substring of the same length as the lookup text can only be
                        // the whole text, so this marks an exact hit.
                        if (lower.Length == valueLower.Length)
                        {
                            if (1 == exact_matches)
                            {
                                exact_matches = 2;
                                // A second exact hit settles the result as multiple matches, so
                                // the scan stops.
                                break;
                            }

                            exact_matches = 1;
                            // With the multiple-hit check off, the first exact hit is enough and
                            // later rows are not examined.
                            if (!ApplyCheckMultipleHits)
                                return string.Empty;
                        }
                    }
                }
            }

            switch (exact_matches)
            {
                case 0:
                    var not_found_ok_text_error = string.Empty;
                    // When a database match is not required, a value not found is still accepted
                    // if it passes the text type and the blacklist; only a failure there falls
                    // through to the match counts.
                    if (!ApplyDbMatchRequired)
                    {
                        if (null == m_TextType)
                            m_TextType = (ITextType)TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, TextTypes.ForValidate());
                        not_found_ok_text_error = m_TextType.IsValid(fieldValues, value);
                        if (string.IsNullOrEmpty(not_found_ok_text_error) && Blacklist.IsListed(fieldValues, value, m_FieldId))
                            not_found_ok_text_error = Resources.Error_InvalidValue;
                        if (string.IsNullOrEmpty(not_found_ok_text_error))
                            break;
                    }

                    switch (all_matches)
                    {
                        case 0:
                            if (ApplyDbMatchRequired)
                                return Resources.Error_NoMatchingRecord;

                            return not_found_ok_text_error;

                        case 1:
                            return Resources.Error_ValueNotComplete;

                        default:
                            return Resources.Error_MultipleMatchesFound;
                    }

                case 1:
                    // Reached only with the multiple-hit check on: an exact hit that other rows
                    // also match counts as multiple matches.
                    if (1 < all_matches)
                        return Resources.Error_MultipleMatchesFound;
                    break;

                default:
                    return Resources.Error_MultipleMatchesFound;
            }

            return string.Empty;
        }

        public DisplayInfo DisplayInfo
        {
            get { return new DisplayInfo(ImageSelection, ZoomType, FontSize); }
        }

        public void ExtractedText(Block block)
        {
            // Needs the control from CreateField; extracted text is typed into it as if entered by
            // the user.
            m_Control.Type(block);
        }
    }
}
