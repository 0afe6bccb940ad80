/*
 * Holds a fixed list of strings as a one-column DbRecords set and builds a FieldList control that
 * narrows that set as the user types. Validity comes from IsValid and Error, is cached in m_Valid
 * and mirrored onto the control, and CheckValidity recomputes it only when the text changes or a
 * record is selected. A value accepted through ValidIfMultipleHits overrides a non-valid result
 * until the text moves away from it. SetAlwaysCheck, MapFields, DontHide, ExtractedText and Value
 * dereference m_Control without a null check, so CreateField must have run first. Settings
 * round-trip through Serialize and Deserialize in one fixed version-1 order, and double entry
 * compares this field with a hidden partner field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using Text = EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields.List
{
    public class ValidateList : IValidateField, ISerializable
    {
        public bool AlwaysCheck = false;
        public bool UpdateDb = false;
        public bool CheckIfConfidence = false;
        /// <summary>
        /// Set by CreateField and by every value change, and cleared by MapFields, so MapFields
        /// asks for confirmation at most once per change.
        /// </summary>
        private bool m_ConfirmRequired { get; set; } = true;

        public bool CheckIfNotBlank = false;

        public bool DoubleEntry = false;
        public bool Uppercase = false;
        public FieldCursorInfo CursorInfo;
        public bool Confirm = false;

        private FieldList m_Control = null;
        private ServerInfo m_ServerInfo = null;
        private Guid m_WorkflowId = Guid.Empty;
        private FieldValue m_DocumentValidValue = null;
        private Validity m_Valid;
        /// <summary>
        /// One-way latch. Once true, IsValid stops returning NotChecked for the confirmation
        /// triggers.
        /// </summary>
        private bool m_HasBeenFocused = false;
        /// <summary>
        /// Cleared while a value is pushed into the control programmatically, so that push cannot
        /// trip the HasBeenFocused latch.
        /// </summary>
        private bool m_AllowHasBeenFocused = true;
        /// <summary>
        /// Built by the ListValues setter and handed to the control in CreateField as the set it
        /// filters.
        /// </summary>
        private DbRecords m_PreloadedRecords;

        public string FieldLabel { get; set; }

        public int PageNumber { get; set; }

        public bool AllowExtractText { get; set; }
        public int DefaultTool { get; set; }
        public OcrLib.ExtractTextSettings ExtractTextSettings { get; set; }
        public bool Required { get; set; }
        private string[] m_ListValues = new string[0];
        public string[] ListValues
        {
            get
            {
                return m_ListValues;
            }
            set
            {
                // The setter rebuilds the records from the new array. For example, {"A","B"}
                // becomes rows ["A"] and ["B"] under a single column named with the current
                // FieldLabel.
                m_ListValues = value;
                m_PreloadedRecords = new DbRecords(new[] { new DbField(FieldLabel) }, value.Select(val => new[] { val }).ToArray());
            }
        }
        /// <summary>
        /// Constant identifier for this field type, the same for every instance.
        /// </summary>
        public Guid TypeId => new Guid("{F07BF1F7-23BE-4355-B680-A13E7CAFE613}");

        public string Label { get { return "List"; } }

        public override string ToString()
        {
            return Name;
        }

        public string Category { get { return "Validation"; } }
        public string Name { get; set; }
        public Guid[] FieldIds { get { return new Guid[] { m_FieldId }; } }
        public bool Enabled { get; set; }
        public string Description { get; set; }

        public string Settings(Field[] fields)
        {
            // Refreshes Name from the label of the field whose id matches m_FieldId, falling back
            // to the current Name. The returned summary joins the list, which stays empty here.
            Name = Field.IdToLabel(fields, m_FieldId, Name);

            List<string> list = new List<string>();

            return string.Join(", ", list);
        }

        public string ErrorText { get; private set; }

        /// <summary>
        /// Clears only the field binding and labels. ListValues and the preloaded records are left
        /// as they were.
        /// </summary>
        public void ClearField()
        {
            m_FieldId = Guid.Empty;
            Name = FieldLabel = string.Empty;
        }

        public ImageSelection ImageSelection = new ImageSelection();
        public ScaleMode ZoomType = ScaleMode.FitHorizontal;
        public int FontSize = 12;
        public FieldView View { get; set; } = FieldView.InputManualNavigation;

        public bool CheckMultipleHits = true;
        public bool DbMatchRequired = true;
        public int Confidence = 90;
        public bool CheckIfBlank = true;
        public Guid DoubleEntryFieldId = Guid.Empty;

        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;

        public delegate DbRecords FilterRecords(IDictionary<Guid, FieldValue> fieldValues, string value, bool contains);
        public delegate DbRecords FindRecords(IDictionary<Guid, FieldValue> fieldValues, string value, bool contains);

        private FieldValue m_FieldValue = new FieldValue();

        public Guid m_FieldId = Guid.Empty;

        /// <summary>
        /// Defaults applied to every new instance. Deserialize overwrites them from the stream.
        /// </summary>
        public ValidateList()
        {
            Enabled = true;
            Description = string.Empty;
            PageNumber = 1;
            DefaultTool = 0;
            ExtractTextSettings = new OcrLib.ExtractTextSettings();
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged. Values are read in exactly the
        /// order Serialize writes them, and any version other than 1 throws. ListValues comes last
        /// in the initializer, after FieldLabel, so the rebuilt records take the loaded label as
        /// their column name.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            if (version == 1)
            {
                return new ValidateList()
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
                    ExtractTextSettings = reader.Read<OcrLib.ExtractTextSettings>(),
                    AllowExtractText = reader.ReadBoolean(),
                    DefaultTool = reader.ReadInt32(),
                    AlwaysCheck = reader.ReadBoolean(),
                    CheckMultipleHits = reader.ReadBoolean(),
                    DbMatchRequired = reader.ReadBoolean(),
                    UpdateDb = reader.ReadBoolean(),
                    Required = reader.ReadBoolean(),
                    CheckIfConfidence = reader.ReadBoolean(),
                    Confidence = reader.ReadInt32(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean(),
                    DoubleEntry = reader.ReadBoolean(),
                    DoubleEntryFieldId = reader.ReadGuid(),
                    Uppercase = reader.ReadBoolean(),
                    CursorInfo = (FieldCursorInfo)reader.ReadInt32(),
                    Confirm = reader.ReadBoolean(),
                    ListValues = reader.ReadArrayStrings()
                };
            }
            else
            {
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Writes the version number first. Every later write must stay in the same order
        /// Deserialize reads, or all following values are read into the wrong members.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(1);

            writer.Write(Name);
            writer.Write(m_FieldId);
            writer.Write(FieldLabel);
            writer.Write(Enabled);

            writer.Write(Description);

            writer.Write((ISerializable)ImageSelection);
            writer.Write((int)View);
            writer.Write(PageNumber);
            writer.Write((int)ZoomType);
            writer.Write(FontSize);
            writer.Write((ISerializable)ExtractTextSettings);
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
            writer.Write(Uppercase);
            writer.Write((int)CursorInfo);
            writer.Write(Confirm);
            writer.Write(ListValues);
        }

        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields)
        {
            return false;
        }

        /// <summary>
        /// Set up the field for processing
        /// </summary>
        public System.Windows.Forms.Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues, Validity validity, IFieldData data, int tabIndex)
        {
            // Per-document state is reset here: a value accepted for the previous document by
            // SetDocumentValid does not carry over.
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            m_DocumentValidValue = null;
            m_Valid = validity;

            // The records are null when ListValues was never assigned. Reassigning the current
            // array builds them, with an empty array giving zero rows.
            if (m_PreloadedRecords == null)
            {
                ListValues = m_ListValues;
            }
            // The control filters through the private FilterMatchingRecords overload, which binds
            // it to the preloaded records. It is read-only only when View is ReadOnly.
            m_Control = new FieldList(tabIndex, FieldLabel, CursorInfo, FieldView.ReadOnly == View, hideIfNotFocused, Uppercase, Required, DbMatchRequired, FilterMatchingRecords, m_PreloadedRecords);
            // Every new control starts out requiring confirmation before MapFields is called.
            m_ConfirmRequired = true;
            m_Control.FocusChanged += field_FocusChanged;
            m_Control.ValueChanged += field_ValueChanged;

            return m_Control;
        }

        /// <summary>
        /// Sets or resets the always check setting
        /// </summary>
        /// <param name="set"></param>
        /// <param name="fieldValues" >Current form values, will have the changed field in it</param>
        public void SetAlwaysCheck(bool set, IDictionary<Guid, FieldValue> fieldValues)
        {
            // Turning the check on makes the control editable so the user can confirm the value.
            AlwaysCheck = set;

            if (AlwaysCheck)
            {
                m_Control.ReadOnly = false;
            }

            // Turning it on re-runs IsValid, which yields NotChecked unless the field has already
            // been focused or has an error. Turning it off forces Valid and leaves ErrorText
            // unchanged.
            if (set)
            {
                m_Control.Valid = m_Valid = IsValid(fieldValues);
            }
            else
            {
                m_Control.Valid = m_Valid = Validity.Valid;
            }
        }

        /// <summary>
        /// The control calls this delegate with the text typed so far.
        /// </summary>
        private DbRecords FilterMatchingRecords(IDictionary<Guid, FieldValue> fieldValues, string value, bool contains)
        {
            return FilterMatchingRecords(m_PreloadedRecords, fieldValues, value, contains);
        }
        public DbRecords FilterMatchingRecords(DbRecords records, IDictionary<Guid, FieldValue> fieldValues, string value, bool contains)
        {
            return FilterMatchingRecords(Name, m_FieldId, records, fieldValues, value, contains);
        }
        /// <summary>
        /// Matching ignores case only because the value is lowered here and Starts or the contains
        /// branch lowers each record. For example, "Ab" becomes "ab" and matches "ABC" as a prefix;
        /// with contains set it also matches "xabz".
        /// </summary>
        public static DbRecords FilterMatchingRecords(string fieldName, Guid fieldId, DbRecords records, IDictionary<Guid, FieldValue> fieldValues, string value, bool contains)
        {
            // Throws on a null value. Records whose first column starts with (or, when contains is
            // set, contains) the lowered value are returned.
            value = value.ToLower();

            List<string[]> filteredList = new List<string[]>();

            try
            {
                foreach (string[] record in records.Lines)
                {
                    if (contains ? record[0].ToLower().Contains(value) : Starts(record[0], value))
                    {
                        filteredList.Add(record);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while scanning, such as a record without a first column, yields an
                // empty result. The message is shown with the field name as its caption.
                filteredList = new List<string[]>();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, fieldName);
            }

            // The result keeps the original columns, so the control sees the same layout with
            // fewer rows.
            return new DbRecords(records.Fields, filteredList.ToArray());
        }

        /// <summary>
        /// Only the record side is lowered here, so callers must pass an already lowered prefix, as
        /// FilterMatchingRecords does.
        /// </summary>
        private static bool Starts(string value, string fieldValue)
        {
            return value.ToLower().StartsWith(fieldValue);
        }

        private void field_FocusChanged(object sender, EventArgs e)
        {
            FocusChangedEventArgs eFocus = e as FocusChangedEventArgs;

            // Only leaving the control latches HasBeenFocused. Entering it does not.
            if (eFocus != null && !eFocus.Enter)
            {
                HasBeenFocused = true;
            }

            FocusChanged?.Invoke(this, e);
        }

        private void field_ValueChanged(object sender, EventArgs e)
        {
            // Any edit counts as focusing the field and requires a fresh confirmation in
            // MapFields.
            HasBeenFocused = true;
            m_ConfirmRequired = true;

            // The multiple-hit override survives only while it still equals the value cached by
            // the last CheckValidity. The comparison ignores case.
            if (string.Compare(m_ValidIfMultipleHits, m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                m_ValidIfMultipleHits = string.Empty;
            }

            // The value accepted for double entry no longer applies after an edit.
            m_DocumentValidValue = null;

            ValueChanged?.Invoke(this, e);
        }

        public FieldValue Value
        {
            get { return m_Control.Value; }
            // Latching is suspended while the control takes the value, and finally restores it
            // even if the assignment throws.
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

        public bool HasBeenFocused
        {
            get { return m_HasBeenFocused; }
            set
            {
                // The latch cannot be reset. Assigning false always throws.
                if (!value)
                {
                    throw new Exception("Unable to reset HasBeenFocused.");
                }

                if (m_AllowHasBeenFocused)
                {
                    m_HasBeenFocused = true;

                    // The first latch turns a pending NotChecked into Valid and clears its message
                    // without re-running IsValid.
                    if (m_Valid == Validity.NotChecked)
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
            // With double entry on, the partner field is reported as hidden.
            get { return DoubleEntry == false ? new List<Guid>() : new List<Guid> { DoubleEntryFieldId }; }
        }

        public void CloseFieldType(IDictionary<Guid, object> share)
        {
            // Disposes the DbManager shared through the share dictionary for this field type.
            DbManager.GetDbManager(share).Dispose();
        }

        public void Close()
        {
            if (m_Control != null)
            {
                m_Control.Dispose();
                // Nulling the control makes CheckValidity take its control-less branch afterwards.
                m_Control = null;
            }
        }

        public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> mappedValues)
        {
            m_ServerInfo = serverInfo;
        }

        public bool PostValidate(IDictionary<Guid, FieldValue> fieldValues)
        {
            if (DbMatchRequired == false && UpdateDb == true)
            {
                string fieldValue = fieldValues.GetValue(m_FieldId).Value.Text(false);
            }

            return true;
        }

        /// <returns>Return true if the confirm screen should be shown (when required to confirm a db filled value)</returns>
        public bool MapFields(IDictionary<Guid, FieldValue> mappedValues)
        {
            // A selected record supplies the mapped value from its first column, tagged with the
            // control's source info.
            if (m_Control.SelectedRecord != null)
            {
                // DB matches are always 100% confidence
                m_Control.SourceInfo.Confidence = 100;

                mappedValues.SetValue(m_FieldId, new FieldValue() { Value = new EvlaNia.Text.Block(m_Control.SelectedRecord[0], m_Control.SourceInfo) });
            }

            // The flag is read and then cleared, so a second call returns false until the value
            // changes or CreateField runs again.
            bool temp = m_ConfirmRequired;
            m_ConfirmRequired = false;

            return Confirm && temp;
        }

        public IFieldData FieldData
        {
            // Not supported
            get { return new FieldDataEmpty(); }
        }

        /// <summary>
        /// Looks up this field's value and, when Uppercase is set, applies ToUpper to it before any
        /// check.
        /// </summary>
        public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            FieldValue fieldValue = fieldValues.GetValue(m_FieldId);

            if (Uppercase)
            {
                fieldValue.ToUpper();
            }

            // Without a control, validity is recomputed on every call.
            if (m_Control == null)
            {
                m_Valid = IsValid(fieldValues);

                // The override turns any non-valid, checked result into Valid when the current
                // text equals the stored text, ignoring case.
                if (m_Valid != Validity.NotChecked && m_Valid != Validity.Valid && !string.IsNullOrEmpty(m_ValidIfMultipleHits) && string.Compare(m_ValidIfMultipleHits, fieldValues.GetValue(m_FieldId).Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    m_Valid = Validity.Valid;
                }

                // With AlwaysCheck on an editable view, even a valid value stays NotChecked here.
                if (m_Valid == Validity.Valid && View != FieldView.ReadOnly && AlwaysCheck)
                {
                    m_Valid = Validity.NotChecked;
                }
            }
            else
            {
                // With a control, work is redone only when a record is selected or the text
                // differs from the cached copy. For example, a cached "abc" and a new "ABC" skip
                // the recheck.
                if (m_Control.SelectedRecord != null || string.Compare(fieldValue.Value.Text(false), m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) != 0)
                {
                    // A deep copy is cached, so the next comparison is against the value as it
                    // stood at this check.
                    m_FieldValue = fieldValue.DeepCopy();

                    m_Control.Valid = m_Valid = IsValid(fieldValues, fieldValue);
                }

                if (m_Valid != Validity.NotChecked && m_Valid != Validity.Valid && !string.IsNullOrEmpty(m_ValidIfMultipleHits) && string.Compare(m_ValidIfMultipleHits, m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    m_Control.Valid = m_Valid = Validity.Valid;
                }
            }

            return m_Valid;
        }

        public void FocusInvalidCell()
        {
        }

        /// <summary>
        /// Cell-level checks always report Valid for this field type.
        /// </summary>
        public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            return Validity.Valid;
        }

        public void DontHide()
        {
            m_Control.DontHide();
        }

        public void SetDocumentValid(FieldValue fieldValue)
        {
            // The value is stored only under double entry, the only case where
            // CheckDocumentValidity reads it.
            if (DoubleEntry)
            {
                m_DocumentValidValue = fieldValue;
            }
        }

        public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (DoubleEntry)
            {
                FieldValue otherValue = fieldValues.GetValue(DoubleEntryFieldId);
                FieldValue thisValue = fieldValues.GetValue(m_FieldId);

                // When the two entries match, ignoring case, only the partner id is returned.
                if (string.Compare(otherValue.Value.Text(false), thisValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    return new List<Guid> { DoubleEntryFieldId };
                }

                // A value accepted earlier through SetDocumentValid clears the mismatch if this
                // field still equals it.
                if (m_DocumentValidValue != null)
                {
                    string convertedValue = m_DocumentValidValue.Value.Text(false);

                    if (string.Compare(convertedValue, thisValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        return new List<Guid>();
                    }
                }

                // Otherwise both ids are returned, for the partner field and this one.
                return new List<Guid> { DoubleEntryFieldId, m_FieldId };
            }

            // No double entry
            return new List<Guid>();
        }

        /// <summary>
        /// Text accepted despite multiple hits. Empty means no override, and field_ValueChanged
        /// clears it.
        /// </summary>
        private string m_ValidIfMultipleHits = string.Empty;

        /// <summary>
        /// Stores the accepted text, then asks the control to refresh with latching suspended so
        /// the refresh does not mark the field as focused.
        /// </summary>
        public void ValidIfMultipleHits(FieldValue fieldValue)
        {
            m_ValidIfMultipleHits = fieldValue.Value.Text(false);

            if (m_Control != null)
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

        private Validity IsValid(IDictionary<Guid, FieldValue> fieldValues, FieldValue fieldValue = null)
        {
            // A disabled field is always Valid, and ErrorText keeps its previous value.
            if (!Enabled)
            {
                return Validity.Valid;
            }

            if (fieldValue == null)
            {
                fieldValue = fieldValues.GetValue(m_FieldId);
            }

            ErrorText = Error(fieldValues, fieldValue.Value);

            // The confirmation triggers apply only to editable, error-free fields that were never
            // focused.
            if (View != FieldView.ReadOnly && string.IsNullOrEmpty(ErrorText) && !m_HasBeenFocused)
            {
                // The confidence trigger fires at or below the threshold. With Confidence 90,
                // levels 90 and 85 both fire and 91 does not. The blank triggers look at the text
                // trimmed of its separators.
                if (AlwaysCheck || (CheckIfConfidence && Confidence >= fieldValue.ConfidenceLevel()) ||
                                (CheckIfBlank && fieldValue.Value.Text(" ", "", " ", true).Length == 0) ||
                                (CheckIfNotBlank && 0 < fieldValue.Value.Text(" ", "", " ", true).Length))
                {
                    ErrorText = Properties.Resources.Error_MustBeValidated;
                    return Validity.NotChecked;
                }
            }

            // An error ending in the multiple-matches text yields MultipleHits, and any other
            // error yields Invalid.
            if (!string.IsNullOrEmpty(ErrorText))
            {
                if (!ErrorText.EndsWith(Properties.Resources.Error_MultipleMatchesFound))
                {
                    return Validity.Invalid;
                }

                return Validity.MultipleHits;
            }

            return Validity.Valid;
        }

        private string Error(IDictionary<Guid, FieldValue> fieldValues, EvlaNia.Text.Block fieldValue)
        {
            // Multi-line input is reported before blankness, so a multi-line value never gets the
            // blank message.
            if (fieldValue.LineCount > 1)
            {
                return Properties.Resources.Error_ValueIsMultiLine;
            }

            // A blank value is an error only when Required is set.
            if (fieldValue.Text(false).Length == 0 && Required)
            {
                return Properties.Resources.Error_FieldMayNotBeBlank;
            }

            return string.Empty;
        }

        private string IsValid(IDictionary<Guid, FieldValue> fieldValues, string[] filterValues, string value, bool contains, bool hideDecimals, int digitsAfterDecimal)
        {
            string[] selectedRecord = m_Control?.SelectedRecord;

            return string.Empty;
        }

        public DisplayInfo DisplayInfo
        {
            // A new DisplayInfo is built on each read from the current image selection, zoom and
            // font size.
            get { return new DisplayInfo(ImageSelection, ZoomType, FontSize); }
        }

        public void ExtractedText(EvlaNia.Text.Block block)
        {
            // Hands a text block extracted from the image to the control, which receives it
            // through Type.
            m_Control.Type(block);
        }
    }
}
