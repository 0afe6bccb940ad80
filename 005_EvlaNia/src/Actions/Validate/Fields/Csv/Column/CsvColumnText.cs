/*
 * Defines a CSV column that validates text values, stores its settings in a versioned serialized
 * stream and edits them through a setup dialog. Deserialize reads a version number, then reads the
 * fields in the order that version laid them out, and builds a fresh instance. Serialize always
 * writes the newest layout, version 3. Error rejects blank values when the column is required,
 * then validates non-blank values unless the view is read-only. Validation builds the text type
 * once from TextTypesSettings and TextTypeId, caches it, and checks the blacklist only when the
 * type accepts the value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.TextType;
using EvlaNia.TextType.Format;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    public class CsvColumnText : ICsvColumn, ISerializable
    {
        /// <summary>
        /// Stored as an int in versions 1 to 3; a version 0 stream leaves it at the enum's default
        /// value.
        /// </summary>
        public FieldCursorInfo CursorInfo;

        #region Serialize

        /// <summary>
        /// Returns a new object rather than filling this one. Fields that an older version lacks
        /// keep the constructor and initializer defaults, because an object initializer runs after
        /// the constructor. For example, a version 0 stream yields View = InputManualNavigation,
        /// CheckIfBlank = true, the TextTypeMask type id and a newly generated FieldId.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new CsvColumnText
                    {
                        Name = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        Blacklist = reader.Read<BlacklistSettings>()
                    };

                // Version 1 adds the text type, check flags and cursor data, but no View or
                // FieldId.
                case 1:
                    return new CsvColumnText
                    {
                        Name = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        AlignRight = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()

                    };
                // Version 2 differs from version 1 only by View, which is read right after
                // Description.
                case 2:
                    return new CsvColumnText
                    {
                        Name = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),

                        View = (FieldView)reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        AlignRight = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };
                // Version 3 adds FieldId right after Name, and its read order must mirror
                // Serialize exactly.
                case 3:
                    return new CsvColumnText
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
                        Required = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        AlignRight = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };

                // An unknown version, such as one newer than 3, stops loading with an exception
                // instead of misreading the fields.
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // The version tag comes first, so Deserialize can choose the layout. Adding or
            // reordering a field needs a new number and a matching case.
            writer.Write(3);

            writer.Write(Name);
            writer.Write(FieldId);
            writer.Write(Enabled);
            writer.Write(Description);

            writer.Write((int)View);
            writer.Write(ExtractTextSettings);
            writer.Write(AllowExtractText);
            writer.Write(DefaultTool);
            writer.Write(AlwaysCheck);
            writer.Write(Required);
            writer.Write(CheckIfBlank);
            writer.Write(CheckIfNotBlank);
            writer.Write(Uppercase);
            writer.Write(AlignRight);
            writer.Write(TextTypesSettings);
            writer.Write(TextTypeId);
            writer.Write(Blacklist);

            writer.Write((int)CursorInfo);
        }

        #endregion

        #region ICsvColumn Members

        public bool AllowExtractText { get; set; }
        public int DefaultTool { get; set; }
        public ExtractTextSettings ExtractTextSettings { get; set; }

        public bool AlwaysCheck { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// Starts as true, so a column built by the constructor or loaded from any version already
        /// has this flag set.
        /// </summary>
        public bool CheckIfBlank { get; set; } = true;
        public bool CheckIfNotBlank { get; set; }
        /// <summary>
        /// Fixed at false, so no setting can turn on no-match checks for this column.
        /// </summary>
        public bool CheckIfNoMatch { get { return false; } }

        public bool AlignRight { get; set; }
        public bool Uppercase { get; set; }

        /// <summary>
        /// Holds serialized settings keyed by text type id. ValidError turns the entry chosen by
        /// TextTypeId into the validating type.
        /// </summary>
        public IDictionary<Guid, byte[]> TextTypesSettings = new Dictionary<Guid, byte[]>();
        /// <summary>
        /// With no type chosen, the column uses the TextTypeMask type.
        /// </summary>
        public Guid TextTypeId = new TextTypeMask().TypeId;

        public BlacklistSettings Blacklist = new BlacklistSettings();

        /// <summary>
        /// Filled lazily on the first non-blank validation and reused afterwards. Later changes to
        /// TextTypeId or TextTypesSettings do not rebuild it on this instance.
        /// </summary>
        private ITextType m_TextType;

        public Guid TypeId
        {
            // A constant identifier for this column kind, built again on each read.
            get { return new Guid("{2A0A2700-60E8-4EEC-90AD-4E7B129A8DC6}"); }
        }

        public string Label
        {
            get { return "Text"; }
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion

        #region IDocumentField Members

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
            List<string> settings = new List<string>();

            return string.Join(", ", settings);
        }

        public FieldView View { get; set; } = FieldView.InputManualNavigation;

        #endregion

        /// <summary>
        /// These defaults also apply to deserialized instances wherever a stream version has no
        /// value for a field.
        /// </summary>
        public CsvColumnText()
        {
            Enabled = true;
            Description = string.Empty;
            FieldId = Guid.NewGuid();
            ExtractTextSettings = new ExtractTextSettings();
        }

        /// <summary>
        /// Runs the dialog modally over parent and reports true only for an OK result. The using
        /// block disposes the dialog on every path.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, String columnNumber, Field[] fields, Field[] columns)
        {
            using (CsvColumnTextSetupDialog dialog = new CsvColumnTextSetupDialog(appSettings, this, serverInfo, columnNumber, fields, columns))
            {
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// An empty string means the value is valid. Examples: "" with Required set returns the
        /// blank-field message, and "" without it returns empty. "abc" in a ReadOnly view skips
        /// type checks, and in any other view goes to ValidError. value must not be null, because
        /// Length is read at once.
        /// </summary>
        public string Error(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value)
        {
            if (value.Length == 0 && Required)
            {
                return Resources.Error_FieldMayNotBeBlank;
            }
            else if (FieldView.ReadOnly != View && 0 < value.Length)
            {
                return ValidError(value);
            }
            return string.Empty;
        }

        private string ValidError(string value)
        {
            // Starts empty and stays empty here, so the type and blacklist checks see no other
            // field values.
            IDictionary<Guid, FieldValue> values = new Dictionary<Guid, FieldValue>();

            if (null == m_TextType)
            {
                try
                {
                    // Any failure while deserializing is swallowed and leaves the cache null. The
                    // method then returns the unknown-type message, and the next call tries again.
                    m_TextType = TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, TextTypes.ForValidate()) as ITextType;
                }
                catch { }
                if (null == m_TextType) return string.Format("Unknown field type: {0}", TextTypeId);
            }
            var error = m_TextType.IsValid(values, value);
            if (string.IsNullOrEmpty(error))
            {
                // Runs only when the text type found no error, so a value gets one message at
                // most, and the type's own message comes first.
                if (Blacklist.IsListed(values, value,new Guid()))
                {
                    error = Resources.Error_InvalidValue;
                }
            }
            return error;
        }

        public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, ICsvColumn[] columns, CsvValue[] columnValues, IDictionary<Guid, FieldValue> mappedValues)
        {
        }
    }
}
