/*
 * Implements a text-field validation step: it holds per-field settings, reads and writes them in a
 * versioned text format, builds a FieldText input control at run time and decides whether the
 * entered value is Valid, Invalid or NotChecked. Setup opens a dialog that edits this instance.
 * CreateField must run before the members that use m_Control, such as SetAlwaysCheck, DontHide,
 * ExtractedText, the Value property and Close. CheckValidity, IsValid and the control's event
 * handlers share cached state (m_FieldValue, m_Valid, ErrorText and the focus latch). Double entry
 * compares this field with a partner field, and sticky values are loaded and saved per workflow,
 * field and user.
 */
using System;
using System.Collections.Generic;
using MiroNor;
using EvlaNia.Controls;
using MetaServer = RaltaVik.Database.MetaServer;
using Env = EvlaNia.Environment;
using EvlaNia.Dialogs;
using EvlaNia.TextType;
using RaltaVik.Extensions;
using EvlaNia.Text;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Document;
using EvlaNia.OcrLib;
using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.TextType.Format;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Validate.Fields.Text
{
    public class ValidateText : IValidateField, MiroNor.ISerializable
    {
        /// <summary>
        /// Layout numbers for Serialize and Deserialize. Each constant names the change that layout
        /// introduced, and Deserialize has one case per value, so a new persisted field needs a new
        /// constant, a new case and a matching write in Serialize.
        /// </summary>
        private const int Ver_First = 0;
        private const int Ver_Name = 1;
        private const int Ver_FieldId_To_Guid = 2;
        private const int Ver_Format_To_TextTypeSettings = 3;
        private const int Ver_AddFieldId = 4;
        private const int Ver_AddImaging = 5;
        private const int Ver_AddDefaultTool = 6;
        private const int Ver_AddDoubleEntry = 7;
        private const int Ver_AddUppercase = 8;
        private const int Ver_AddDoubleEntryFieldId = 9;
        private const int Ver_AddBlacklist = 10;
        private const int Ver_AddDuplicateField = 11;
        private const int Ver_AddConfidence = 12;
        /// <summary>
        /// Must equal the newest layout number. Serialize writes it as the header, and Deserialize
        /// reads the fields that follow in the order of the case with this number.
        /// </summary>
        private const int Ver_Last = 12;

        public static void WriteTempLog(string message, bool clear = false)
        {
        }

        #region ISerializable Members

        /// <summary>
        /// Forces the must-be-validated state in IsValid while the field has not been focused,
        /// whatever the value.
        /// </summary>
        public bool AlwaysCheck;
        /// <summary>
        /// When set, IsValid treats a value whose confidence level is at or below Confidence as not
        /// yet checked.
        /// </summary>
        public bool CheckIfConfidence;
        /// <summary>
        /// When set, a value that is still blank and unfocused is reported as NotChecked rather
        /// than Valid.
        /// </summary>
        public bool CheckIfNotBlank;
        public bool DoubleEntry;
        public bool Sticky;
        public bool Uppercase;
        public bool DuplicateField;

        /// <summary>
        /// Written and read as an int and passed to the FieldText constructor.
        /// </summary>
        public FieldCursorInfo CursorInfo;

        /// <summary>
        /// Defaults to true, so a blank field starts as NotChecked unless a loaded layout turns
        /// this off.
        /// </summary>
        public bool CheckIfBlank = true;
        /// <summary>
        /// Partner field for double entry, used by HiddenFieldIds and CheckDocumentValidity only
        /// when DoubleEntry is set.
        /// </summary>
        public Guid DoubleEntryFieldId = Guid.Empty;
        public ImageSelection ImageSelection = new ImageSelection();
        public ScaleMode ZoomType = ScaleMode.FitHorizontal;
        public int FontSize = 12;
        /// <summary>
        /// Threshold on the value's confidence level. With the default 90, a level of 85 or 90
        /// triggers the check and 95 does not, because the test is Confidence &gt;= level.
        /// </summary>
        public int Confidence = 90;
        /// <summary>
        /// Field passed to FieldText together with DuplicateField and DuplicateFieldSettings, and
        /// persisted from layout 11 on.
        /// </summary>
        public Guid DuplicateFieldFieldId = Guid.Empty;

        public DuplicateFieldSettings DuplicateFieldSettings = new DuplicateFieldSettings();

        /// <summary>
        /// Created by CreateField, disposed and set to null by Close.
        /// </summary>
        private FieldText m_Control;
        private ServerInfo m_ServerInfo;
        private Guid m_WorkflowId;
        /// <summary>
        /// Snapshot of the value last used to decide validity. CheckValidity compares the current
        /// text with it to avoid re-running IsValid.
        /// </summary>
        private FieldValue m_FieldValue;
        /// <summary>
        /// Value accepted for the document through SetDocumentValid. Cleared whenever the user
        /// edits the control, so an earlier acceptance does not carry over to new text.
        /// </summary>
        private FieldValue m_DocumentValidValue;
        /// <summary>
        /// Cached result returned by CheckValidity when the text has not changed; it is also pushed
        /// to the control.
        /// </summary>
        private Validity m_Valid;
        /// <summary>
        /// Read from layouts 0 to 5 only; Serialize does not write it.
        /// </summary>
        private bool m_DeprecatedReadOnly;
        public string FieldLabel { get; set; }
        public FieldView View { get; set; }
        public int PageNumber { get; set; }
        /// <summary>
        /// Serialized settings keyed by text type id. Error deserializes the entry for TextTypeId
        /// into m_TextType.
        /// </summary>
        public IDictionary<Guid, byte[]> TextTypesSettings = new Dictionary<Guid, byte[]>();
        /// <summary>
        /// Built lazily by Error and then reused, so changing TextTypeId or TextTypesSettings
        /// afterwards does not affect an instance that has already validated.
        /// </summary>
        private ITextType m_TextType;
        /// <summary>
        /// Defaults to the id of TextTypeMask, read from a fresh instance.
        /// </summary>
        public Guid TextTypeId = new TextTypeMask().TypeId;
        public bool AllowExtractText { get; set; }
        public int DefaultTool { get; set; }
        public OcrLib.ExtractTextSettings ExtractTextSettings { get; set; }
        public BlacklistSettings Blacklist = new BlacklistSettings();
        public bool Required { get; set; }

        /// <summary>
        /// Read from layouts 0 to 5 only and never written back.
        /// </summary>
        private string[] m_DeprecatedFormat = new string[0];
        private Guid m_FieldId = Guid.Empty;

        /// <summary>
        /// Fixed identifier of this validator kind. Each read builds a new Guid from the same
        /// constant string, so every instance returns an equal value.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid("{855D211E-E2D4-437B-9917-72084AEFD942}"); }
        }

        public string Label
        {
            get { return "Text"; }
        }

        /// <summary>
        /// Returns Name, which Settings and FieldIds may overwrite.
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

        /// <summary>
        /// Holds exactly one field. The getter wraps m_FieldId in a new array, and the setter keeps
        /// only the first element, so an empty array throws.
        /// </summary>
        public Guid[] FieldIds
        {
            get { return new Guid[] { m_FieldId }; }
            set
            {
                m_FieldId = value[0];
                // Assigning Guid.Empty detaches the field and blanks both the name and the label.
                if (Guid.Empty == m_FieldId)
                {
                    Name = FieldLabel = String.Empty;
                }
            }
        }

        public bool Enabled { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Refreshes Name from the label that Field.IdToLabel finds for m_FieldId, with the current
        /// Name passed as the third argument. The list stays empty, so the returned summary is an
        /// empty string.
        /// </summary>
        public string Settings(Field[] fields)
        {
            Name = Field.IdToLabel(fields, m_FieldId, Name);
            List<string> l = new List<string>();
            return string.Join(", ", l);
        }

        public string ErrorText { get; private set; }

        /// <summary>
        /// Same effect as assigning an empty id through FieldIds.
        /// </summary>
        public void ClearField()
        {
            m_FieldId = Guid.Empty;
            Name = FieldLabel = String.Empty;
        }

        /// <summary>
        /// Deserialize uses this constructor, so every loaded instance first gets an empty field id
        /// and blank name and label. The object initializer then overwrites them.
        /// </summary>
        public ValidateText(): this(default(Guid))
        {
        }

        /// <summary>
        /// Sets the run-time defaults before FieldIds. Passing Guid.Empty leaves Name and
        /// FieldLabel as empty strings through the FieldIds setter.
        /// </summary>
        public ValidateText(Guid id)
        {
            Enabled = true;
            Description = string.Empty;
            View = FieldView.InputManualNavigation;
            PageNumber = 1;
            DefaultTool = 0;
            ExtractTextSettings = new OcrLib.ExtractTextSettings();
            FieldIds = new Guid[] { id };
        }

        /// <summary>
        /// Returns a new instance built from the stream instead of filling this one. The layout
        /// number read first selects the case, and each case must read fields in exactly the order
        /// that version wrote them. Fields a layout does not contain keep the constructor or
        /// field-initializer defaults.
        /// </summary>
        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            CheckIfNotBlank = false;
            int ver = reader.ReadInt32();
            switch (ver)
            {
                // Layout 0 stores a single string used as both name and label. The field id comes
                // from the current instance, and one trailing int is read and discarded to keep
                // the reader aligned.
                case Ver_First:
                {
                    string name = reader.ReadString();

                    ValidateText result = new ValidateText()
                    {
                        Name = name,
                        FieldLabel = name,
                        m_FieldId = this.m_FieldId,
                        Enabled = reader.ReadBoolean(),
                        m_DeprecatedReadOnly = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        m_DeprecatedFormat = reader.ReadArrayStrings(),
                    };
                    // Deprecated confidence
                    reader.ReadInt32();
                    return result;
                }
                // Layout 1 stores name and label separately, with the same inherited field id and
                // one discarded trailing int.
                case Ver_Name:
                {
                    ValidateText result = new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = this.m_FieldId,
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        m_DeprecatedReadOnly = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        m_DeprecatedFormat = reader.ReadArrayStrings(),
                    };
                    // Deprecated confidence
                    reader.ReadInt32();
                    return result;
                }
                // Same shape as layout 1 but with two trailing ints to skip.
                case Ver_FieldId_To_Guid:
                {
                    ValidateText result = new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = this.m_FieldId,
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        m_DeprecatedReadOnly = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        m_DeprecatedFormat = reader.ReadArrayStrings(),
                    };
                    // Deprecated values
                    reader.ReadInt32();
                    reader.ReadInt32();
                    return result;
                }
                // Adds the text type settings dictionary and selected type id. There are no
                // trailing ints, and the field id is still taken from the current instance.
                case Ver_Format_To_TextTypeSettings:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = this.m_FieldId,
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        m_DeprecatedReadOnly = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        m_DeprecatedFormat = reader.ReadArrayStrings(),

                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                    };
                }

                // First layout that stores the field id itself, read right after the name.
                case Ver_AddFieldId:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        m_DeprecatedReadOnly = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        AlwaysCheck = reader.ReadBoolean(),
                        CheckIfBlank = reader.ReadBoolean(),
                        m_DeprecatedFormat = reader.ReadArrayStrings(),

                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                    };
                }

                // Layout 5 replaces the read-only flag and format list with imaging and display
                // settings, and appends Uppercase and the cursor info. DefaultTool and
                // CheckIfNotBlank are not in this layout.
                case Ver_AddImaging:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),

                        CheckIfBlank = reader.ReadBoolean(),

                        Uppercase = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }

                // Layout 6 differs from 5 only by a CheckIfNotBlank flag read after CheckIfBlank.
                case Ver_AddDefaultTool:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),

                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),

                        Uppercase = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }

                // Layout 7 inserts DefaultTool after AllowExtractText.
                case Ver_AddDoubleEntry:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),

                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),

                        Uppercase = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }

                // Layout 8 inserts DoubleEntry and Sticky before Uppercase.
                case Ver_AddUppercase:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),

                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),

                        DoubleEntry = reader.ReadBoolean(),
                        Sticky = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }

                // Layout 9 adds the partner field id right after DoubleEntry.
                case Ver_AddDoubleEntryFieldId:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),

                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),

                        DoubleEntry = reader.ReadBoolean(),
                        DoubleEntryFieldId = reader.ReadGuid(),
                        Sticky = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }

                // Layout 10 adds the blacklist settings between TextTypeId and CursorInfo.
                case Ver_AddBlacklist:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),

                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),

                        DoubleEntry = reader.ReadBoolean(),
                        DoubleEntryFieldId = reader.ReadGuid(),
                        Sticky = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }
                // Layout 11 adds the duplicate-field flag, its field id and its settings after
                // Uppercase.
                case Ver_AddDuplicateField:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),

                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),

                        DoubleEntry = reader.ReadBoolean(),
                        DoubleEntryFieldId = reader.ReadGuid(),
                        Sticky = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        DuplicateField = reader.ReadBoolean(),
                        DuplicateFieldFieldId = reader.ReadGuid(),
                        DuplicateFieldSettings = reader.Read<DuplicateFieldSettings>(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }
                // Layout 12 adds CheckIfConfidence and Confidence after Required. Its read order
                // must stay identical to Serialize.
                case Ver_AddConfidence:
                {
                    return new ValidateText()
                    {
                        Name = reader.ReadString(),
                        m_FieldId = reader.ReadGuid(),
                        FieldLabel = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        View = (FieldView)reader.ReadInt32(),
                        PageNumber = reader.ReadInt32(),
                        ZoomType = (ScaleMode)reader.ReadInt32(),
                        FontSize = reader.ReadInt32(),
                        ExtractTextSettings = reader.Read<ExtractTextSettings>(),
                        AllowExtractText = reader.ReadBoolean(),
                        DefaultTool = reader.ReadInt32(),
                        AlwaysCheck = reader.ReadBoolean(),
                        Required = reader.ReadBoolean(),
                        CheckIfConfidence = reader.ReadBoolean(),
                        Confidence = reader.ReadInt32(),

                        CheckIfBlank = reader.ReadBoolean(),
                        CheckIfNotBlank = reader.ReadBoolean(),

                        DoubleEntry = reader.ReadBoolean(),
                        DoubleEntryFieldId = reader.ReadGuid(),
                        Sticky = reader.ReadBoolean(),
                        Uppercase = reader.ReadBoolean(),
                        DuplicateField = reader.ReadBoolean(),
                        DuplicateFieldFieldId = reader.ReadGuid(),
                        DuplicateFieldSettings = reader.Read<DuplicateFieldSettings>(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        Blacklist = reader.Read<BlacklistSettings>(),
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    };
                }
                // Any other number, for example 13 or a negative value, raises a
                // DeserializeException carrying this type and the unknown number.
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), ver);
            }
        }

        /// <summary>
        /// Always writes the newest layout, Ver_Last, so loading and saving upgrades older data.
        /// The deprecated read-only flag and format list are dropped.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(Ver_Last);

            writer.Write(Name);
            writer.Write(m_FieldId);
            writer.Write(FieldLabel);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(ImageSelection);
            writer.Write((int)View);
            writer.Write(PageNumber);
            writer.Write((int)ZoomType);
            writer.Write(FontSize);
            writer.Write(ExtractTextSettings);
            writer.Write(AllowExtractText);
            writer.Write(DefaultTool);
            writer.Write(AlwaysCheck);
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
            writer.Write(DuplicateFieldSettings);
            writer.Write(TextTypesSettings);
            writer.Write(TextTypeId);
            writer.Write(Blacklist);
            writer.Write((int)CursorInfo);
        }

        #endregion

        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields)
        {
            // The dialog receives this instance and edits it directly. It is disposed when it
            // closes.
            using (ValidateTextSetupDialog dlg = new ValidateTextSetupDialog(appSettings, this, fieldNumber, serverInfo, testFolder, passwords, fitTypes, pageSize, jpegQuality, fields, freeFields))
            {
                // Reports success only for OK; any other result, such as Cancel, returns false.
                return DialogResult.OK == dlg.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Prepares the run-time state and returns the input control. The field value comes from
        /// the shared dictionary, any earlier document acceptance is cleared, and the caller's
        /// validity becomes the starting cached result.
        /// </summary>
        public Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues, Validity validity, IFieldData data, int tabIndex)
        {
            WriteTempLog("VT.Create Field\r\n", true);

            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            m_FieldValue = fieldValues.GetValue(m_FieldId);
            m_DocumentValidValue = null;
            m_Valid = validity;

            // Sticky fields that arrive empty take the last value this user saved for the same
            // workflow and field. The key has the form workflowId|fieldId|userName and must match
            // the key Close writes.
            if (Sticky && String.IsNullOrEmpty(m_FieldValue.Value.Text(true)))
            {
                string stickyValue = RaltaVik.Database.MetaServer.Server.GetStickyValue(m_ServerInfo.Url, String.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, Env.MsEnvironment.UserName));

                m_FieldValue = new FieldValue()
                {
                    Value = new EvlaNia.Text.Block(stickyValue),
                };
                // The loaded value is also put back into the shared dictionary. Validity is then
                // recomputed with the new value passed explicitly rather than the one received
                // from the caller.
                fieldValues.SetValue(m_FieldId, m_FieldValue);
                m_Valid = IsValid(fieldValues, m_FieldValue);
            }
            // The control is read-only only when View is ReadOnly. It receives the dictionary and
            // the duplicate-field settings as well as this field's value.
            m_Control = new FieldText(tabIndex, FieldLabel, CursorInfo, FieldView.ReadOnly == View, hideIfNotFocused, Uppercase, fieldValues, m_FieldValue, m_Valid, DuplicateField, DuplicateFieldFieldId, this.DuplicateFieldSettings);
            // These handlers keep the focus latch and document acceptance in step with the user's
            // actions and forward the events with this instance as the sender.
            m_Control.FocusChanged += new EventHandler(field_FocusChanged);
            m_Control.ValueChanged += new EventHandler(field_ValueChanged);
            return m_Control;
        }

        /// <summary>
        /// Needs a control from CreateField. Turning the flag on makes the control editable and
        /// re-runs validation against the dictionary. Turning it off marks both the cache and the
        /// control Valid without re-validating.
        /// </summary>
        public void SetAlwaysCheck(bool set, IDictionary<Guid, FieldValue> fieldValues)
        {
            AlwaysCheck = set;
            if (AlwaysCheck)
            {
                m_Control.ReadOnly = false;
            }
            if (set)
            {
                m_Valid = IsValid(fieldValues);
                m_Control.Valid = m_Valid;
            }
            else
            {
                m_Valid = Validity.Valid;
                m_Control.Valid = Validity.Valid;
            }
        }

        /// <summary>
        /// Only leaving the control, that is Enter false, sets the focus latch; entering does not.
        /// Other EventArgs types are forwarded without touching the latch.
        /// </summary>
        private void field_FocusChanged(object sender, EventArgs e)
        {
            FocusChangedEventArgs focus = e as FocusChangedEventArgs;

            if (focus != null && (!focus.Enter))
            {
                HasBeenFocused = true;
            }

            if (FocusChanged != null)
            {
                FocusChanged(this, e);
            }
        }

        /// <summary>
        /// An edit counts as having been focused and invalidates any value accepted through
        /// SetDocumentValid.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            WriteTempLog("VT.ValueChanged:" + m_Control.Value.Value.Text(" ", "", " ", true) + "\r\n");

            HasBeenFocused = true;
            m_DocumentValidValue = null;

            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;

        /// <summary>
        /// The getter reads straight from the control, so it needs CreateField to have run.
        /// </summary>
        public FieldValue Value
        {
            get
            {
                WriteTempLog("VT.Value.Get:" + m_Control.Value.Value.Text(" ", "", " ", true) + "\r\n");
                return m_Control.Value;
            }
            set
            {
                try
                {
                    WriteTempLog("VT.Value.Set:" + value.Value.Text(" ", "", " ", true) + "\r\n");
                    // While the value is assigned in code, setting HasBeenFocused to true is
                    // ignored. If the assignment raises ValueChanged, field_ValueChanged will not
                    // set the latch. The finally block re-enables the latch even when the
                    // assignment throws.
                    m_AllowHasBeenFocused = false;
                    m_Control.Value = value;
                }
                finally
                {
                    m_AllowHasBeenFocused = true;
                }
            }
        }

        private bool m_HasBeenFocused = false;
        private bool m_AllowHasBeenFocused = true;

        /// <summary>
        /// One-way latch. It can only be set to true; assigning false throws. Once set, IsValid no
        /// longer returns NotChecked for this instance.
        /// </summary>
        public bool HasBeenFocused
        {
            get
            {
                return m_HasBeenFocused;
            }
            set
            {
                if (value == false)
                {
                    throw new Exception("Unable to reset HasBeenFocused.");
                }

                if (m_AllowHasBeenFocused)
                {
                    m_HasBeenFocused = true;

                    // Setting the latch turns a pending NotChecked result into Valid and clears
                    // the must-be-validated message. Invalid results stay as they are.
                    if (Validity.NotChecked == m_Valid)
                    {
                        m_Control.Valid = m_Valid = Validity.Valid;
                        ErrorText = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the latch directly. It has no effect while a programmatic Value assignment is in
        /// progress.
        /// </summary>
        public void HaveAllBeenFocused()
        {
            HasBeenFocused = true;
        }

        public void CloseFieldType(IDictionary<Guid, object> share)
        {
        }

        /// <summary>
        /// Saves the current text under the same workflowId|fieldId|userName key CreateField reads,
        /// then disposes the control. A second call finds m_Control null and does nothing.
        /// </summary>
        public void Close()
        {
            if (null != m_Control)
            {
                if (Sticky)
                {
                    string stickyValue = m_Control.Value.Value.Text(true);
                    RaltaVik.Database.MetaServer.Server.SetStickyValue(m_ServerInfo.Url, String.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, Env.MsEnvironment.UserName), stickyValue);
                }

                m_Control.Dispose();
                m_Control = null;
            }
        }


        /// <summary>
        /// With double entry on, the partner field is listed; otherwise the list is empty. A new
        /// list is built on each read.
        /// </summary>
        public List<Guid> HiddenFieldIds
        {
            get
            {
                if (DoubleEntry)
                {
                    return new List<Guid>()
					{
						DoubleEntryFieldId,
					};
                }
                else
                {
                    return new List<Guid>();
                }
            }
        }

        /// <summary>
        /// Does nothing. The related members below return fixed results: PostValidate always true,
        /// MapFields always false and FieldData a new empty object.
        /// </summary>
        public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> mappedValues)
        {
        }

        public bool PostValidate(IDictionary<Guid, FieldValue> fieldValues)
        {
            return true;
        }

        public bool MapFields(IDictionary<Guid, FieldValue> mappedValues)
        {
            return false;
        }

        public IFieldData FieldData
        {
            get
            {
                return new FieldDataEmpty();
            }
        }

        /// <summary>
        /// Without a control, the value is validated in full on every call. With a control, IsValid
        /// runs again only when the text differs from the m_FieldValue snapshot, and the result is
        /// cached and pushed to the control.
        /// </summary>
        public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            WriteTempLog("\r\n");
            WriteTempLog("VT.Check Validity\r\n");

            FieldValue fieldValue = fieldValues.GetValue(m_FieldId);
            // Uppercasing is applied to the value object taken from the dictionary before any
            // comparison or validation.
            if (Uppercase)
            {
                fieldValue.ToUpper();
            }

            if (null == m_Control)
            {
                Validity result = IsValid(fieldValues);
                WriteTempLog(String.Format("VT.IsValid.Result:{0}->{1}\r\n", fieldValue, result));

                return result;
            }
            else
            {
                // The comparison ignores case, so changing only the case, for example from abc to
                // ABC, keeps the cached result and does not store a new snapshot.
                if (0 != String.Compare(fieldValue.Value.Text(false), m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                {
                    // The snapshot is refreshed before IsValid, so the next call compares against
                    // the text that produced the new result.
                    m_FieldValue = fieldValue.DeepCopy();
                    Validity validity = IsValid(fieldValues);
                    WriteTempLog(String.Format("VT.IsValid.Result:{0}->{1}\r\n", m_Control.Value, validity));

                    m_Control.Valid = m_Valid = validity;
                }
            }
            return m_Valid;
        }

        public void FocusInvalidCell()
        {
        }

        /// <summary>
        /// There are no cells in a text field, so this always reports Valid.
        /// </summary>
        public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            return Validity.Valid;
        }

        /// <summary>
        /// Forwards to the control; call only between CreateField and Close.
        /// </summary>
        public void DontHide()
        {
            m_Control.DontHide();
        }

        /// <summary>
        /// Stored only for double-entry fields, and cleared again by the next user edit.
        /// </summary>
        public void SetDocumentValid(FieldValue fieldValue)
        {
            if (DoubleEntry)
            {
                m_DocumentValidValue = fieldValue;
            }
        }

        /// <summary>
        /// Compares this field with its partner, ignoring case, and returns field ids. A match
        /// returns only the partner. A mismatch returns both ids unless this field's text equals
        /// the value accepted through SetDocumentValid, in which case it returns none.
        /// Non-double-entry fields always return an empty list.
        /// </summary>
        public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (DoubleEntry)
            {
                FieldValue otherFieldValue = fieldValues.GetValue(DoubleEntryFieldId);
                FieldValue thisFieldValue = fieldValues.GetValue(m_FieldId);

                // Example: partner ABC and this field abc match. Partner ABC and this field ABD do
                // not match; with an accepted value of abd the result is empty, and without one it
                // is both ids.
                if (0 == String.Compare(otherFieldValue.Value.Text(false), thisFieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                {
                    return new List<Guid>() { DoubleEntryFieldId, };
                }
                else
                {
                    if (null != m_DocumentValidValue)
                    {
                        string value = m_DocumentValidValue.Value.Text(false);
                        if (0 == String.Compare(value, thisFieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                        {
                            return new List<Guid>();
                        }
                    }

                    return new List<Guid>() { DoubleEntryFieldId, m_FieldId };
                }
            }
            else
            {
                return new List<Guid>();
            }
        }

        public void ValidIfMultipleHits(FieldValue fieldValue)
        {
        }

        /// <summary>
        /// Combines the content errors from Error with the must-be-validated rules. Disabled
        /// validators are always Valid. The value defaults to this field's entry in the dictionary
        /// when none is passed.
        /// </summary>
        private Validity IsValid(IDictionary<Guid, FieldValue> fieldValues, FieldValue fieldValue = null)
        {
            if (!this.Enabled)
            {
                return Validity.Valid;
            }

            if (fieldValue == null)
            {
                fieldValue = fieldValues.GetValue(m_FieldId);
            }

            ErrorText = Error(fieldValues, fieldValue.Value);

            WriteTempLog("VT.IsValid.Error.Result:" + ErrorText + "\r\n");

            // Read-only fields never become NotChecked, and the pending-check rules apply only
            // when the value itself has no error and the field has not been focused.
            if (FieldView.ReadOnly != View)
            {
                if (String.IsNullOrEmpty(ErrorText))
                {
                    if (!m_HasBeenFocused)
                    {
                        // Any one trigger is enough. Example with Confidence 90: a confidence
                        // level of 88 makes the field NotChecked. Blank tests use the text with
                        // spaces as separators, so a value with only empty lines counts as blank.
                        if (AlwaysCheck || (CheckIfConfidence && Confidence >= fieldValue.ConfidenceLevel()) || (CheckIfBlank && fieldValue.Value.Text(" ", "", " ", true).Length == 0) || (CheckIfNotBlank && fieldValue.Value.Text(" ", "", " ", true).Length > 0))
                        {
                            // The message is stored in ErrorText although the result is NotChecked
                            // and not Invalid.
                            ErrorText = EvlaNia.Properties.Resources.Error_MustBeValidated;
                            return Validity.NotChecked;
                        }
                    }
                }
            }

            // Any remaining message, whether from Error or a rule above, means Invalid.
            if (!String.IsNullOrEmpty(ErrorText))
            {
                return Validity.Invalid;
            }
            else
            {
                return Validity.Valid;
            }
        }

        /// <summary>
        /// Returns an empty string when the text passes, otherwise the first message found. Checks
        /// run in this order: more than one line, required but blank, then the text type and
        /// blacklist for editable views only.
        /// </summary>
        private string Error(IDictionary<Guid, FieldValue> fieldValues, Block fieldValue)
        {
            WriteTempLog("VT.Is Valid:" + fieldValue.Text(" ", "", " ", true) + "\r\n");

            // Multi-line values are rejected before the required check, so a value of two blank
            // lines reports the multi-line message.
            if (1 < fieldValue.LineCount)
            {
                return EvlaNia.Properties.Resources.Error_ValueIsMultiLine;
            }

            if ((0 == fieldValue.Text(false).Length) && Required)
            {
                return EvlaNia.Properties.Resources.Error_FieldMayNotBeBlank;
            }

            if (FieldView.ReadOnly != View)
            {
                // The text type is built from TextTypesSettings on first use. Any exception during
                // deserialization is swallowed and reported as an unknown field type naming
                // TextTypeId. A failed build is retried on the next call because m_TextType stays
                // null.
                if (null == m_TextType)
                {
                    try
                    {
                        var format = MiroNor.TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, TextTypes.ForValidate()) as ITextType;
                        m_TextType = format;
                    }
                    catch
                    {
                    }
                    if (null == m_TextType)
                    {
                        return String.Format("Unknown field type: {0}", TextTypeId.ToString());
                    }
                }

                // Only the first line is examined. Values with more lines were already rejected
                // above, so the whole value is covered.
                int lineCount = 1;
                for (int line = 0; line < lineCount; line++)
                {
                    string lineText;
                    if (line >= fieldValue.LineCount)
                    {
                        lineText = String.Empty;
                    }
                    else
                    {
                        lineText = fieldValue.Lines[line].Text(false);
                    }
                    // Only check if field is not blank
                    if (0 < lineText.Length)
                    {
                        string message = m_TextType.IsValid(fieldValues, lineText);
                        // The blacklist is consulted only when the text type accepts the text, so
                        // a format error takes precedence over a listed value.
                        if (String.IsNullOrEmpty(message) && Blacklist.IsListed(fieldValues, lineText, m_FieldId))
                        {
                            message = EvlaNia.Properties.Resources.Error_InvalidValue;
                        }
                        if (!String.IsNullOrEmpty(message))
                        {
                            // With lineCount fixed at 1, the text type or blacklist message is
                            // returned unchanged. The prefixed form, the line resource followed by
                            // a string like " 2: message", is used only when lineCount is above 1.
                            if (1 == lineCount)
                            {
                                return message;
                            }
                            else
                            {
                                return EvlaNia.Properties.Resources.Message_Line + String.Format(" {0}: {1}", 1 + line, message);
                            }
                        }
                    }
                }
            }

            // Everything ok!
            return String.Empty;
        }

        /// <summary>
        /// A new DisplayInfo is built on each read from the current image selection, zoom type and
        /// font size.
        /// </summary>
        public DisplayInfo DisplayInfo
        {
            get
            {
                return new DisplayInfo(ImageSelection, ZoomType, FontSize);
            }
        }

        /// <summary>
        /// Passes extracted text to the control's Type method, so CreateField must have run first.
        /// </summary>
        public void ExtractedText(Block block)
        {
            m_Control.Type(block);
        }
    }
}
