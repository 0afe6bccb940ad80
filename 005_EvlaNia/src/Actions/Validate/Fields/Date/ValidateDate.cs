/*
 * Validates a single date-and-time field: the settings are edited in a setup dialog and stored
 * with versioned text serialization, and at run time the class builds a FieldDate control and
 * checks the entered text against date formats and a minimum/maximum range. CreateField records
 * the server, workflow and field value, and can prefill an empty value from a per-user sticky
 * store. Control events then update the focus state that decides whether a field is marked
 * NotChecked. CheckValidity reruns IsValid, Error and the string IsValid only when the shared
 * value has changed. Members that touch m_Control need CreateField first, and Close writes the
 * sticky value back before disposing the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Properties;
using EvlaNia.Environment;
using MiroNor;
using EvlaNia.OcrLib;
using EvlaNia.Text;
using RaltaVik.Database.MetaServer;
using RaltaVik.Extensions;
using RaltaVik;

namespace EvlaNia.Actions.Validate.Fields.Date
{
    public class ValidateDate : IValidateField, ISerializable
    {
        #region ISerializable

        public string FieldLabel { get; set; }

        /// <summary>
        /// ImageSelection, ZoomType and FontSize are not used for validation; they are only bundled
        /// into DisplayInfo.
        /// </summary>
        public ImageSelection ImageSelection = new ImageSelection();
        /// <summary>
        /// ReadOnly makes the control read-only, skips the per-line format and range checks in
        /// Error, and suppresses the NotChecked state in IsValid; a Required blank value is still
        /// reported.
        /// </summary>
        public FieldView View { get; set; } = FieldView.InputManualNavigation;
        public int PageNumber { get; set; }
        public ScaleMode ZoomType = ScaleMode.FitHorizontal;
        public int FontSize = 12;
        public bool AllowExtractText { get; set; }
        public int DefaultTool { get; set; }
        public ExtractTextSettings ExtractTextSettings { get; set; }
        /// <summary>
        /// When true, an error-free field that has not yet been focused is reported as NotChecked;
        /// SetAlwaysCheck changes this at run time.
        /// </summary>
        public bool AlwaysCheck = false;
        public bool Required { get; set; }
        /// <summary>
        /// The field is NotChecked when ConfidenceLevel() is at or below Confidence, so level 85
        /// with the default 90 qualifies but level 91 does not.
        /// </summary>
        public bool CheckIfConfidence = false;
        public int Confidence = 90;
        /// <summary>
        /// A blank value with this set is NotChecked (not Invalid) until focused, unlike Required,
        /// which makes a blank value Invalid.
        /// </summary>
        public bool CheckIfBlank = true;
        public bool CheckIfNotBlank = false;
        /// <summary>
        /// DoubleEntryFieldId names the second field that CheckDocumentValidity compares with this
        /// one; HiddenFieldIds reports it only while DoubleEntry is true.
        /// </summary>
        public bool DoubleEntry = false;
        public Guid DoubleEntryFieldId = Guid.Empty;
        /// <summary>
        /// When true, an empty value is filled at CreateField from a server-side value keyed by
        /// workflow, field and user name, and Close stores the current text under the same key.
        /// </summary>
        public bool Sticky = false;
        /// <summary>
        /// CalculateDate reaches the control only when Calculated is true; otherwise null is
        /// passed.
        /// </summary>
        public bool Calculated = false;
        public CalculateDateSettings CalculateDate = new CalculateDateSettings();

        /// <summary>
        /// Format strings are handed both to the parser that reads the value and to the formatter
        /// that renders range bounds in error messages.
        /// </summary>
        public string[] Format = new string[] { };

        /// <summary>
        /// Checked twice: against the raw text length and against the number of characters the
        /// parser consumed.
        /// </summary>
        public int MinimumLength = 0;

        /// <summary>
        /// Range-code strings, read in the string IsValid: a value starting with "{" is a field
        /// Guid whose text is parsed as the bound, "0" is today at midnight, "1" is 1/1/0001, "2"
        /// is January 1 of this year, and anything else lands in the invalid-date branch.
        /// MinimumPlus adds MinimumDays and false subtracts them, so "0" with false and 30 means
        /// thirty days before today.
        /// </summary>
        public string MinimumValue = "1";
        public bool MinimumPlus = true;
        public int MinimumDays = 0;

        /// <summary>
        /// Same codes as the minimum, except "1" is 1/1/9999 and "2" is December 31 of this year,
        /// both at midnight; MaximumPlus and MaximumDays shift the bound the same way.
        /// </summary>
        public string MaximumValue = "1";
        public bool MaximumPlus = true;
        public int MaximumDays = 0;

        /// <summary>
        /// Stored as an int by Serialize and passed unchanged to the FieldDate control.
        /// </summary>
        public FieldCursorInfo CursorInfo;

        /// <summary>
        /// Id of the bound field: the key into fieldValues, part of the sticky key, and the single
        /// entry of FieldIds. ClearField resets it to Guid.Empty.
        /// </summary>
        public Guid m_FieldId = Guid.Empty;

        #endregion

        #region actionValidateDate

        /// <summary>
        /// Opens a modal setup dialog that receives this instance; returns true only when the
        /// dialog closes with OK, and the using block disposes the dialog either way.
        /// </summary>
        public bool Setup(
            AppSettings appSettings,
            Control parent,
            ServerInfo serverInfo,
            Guid workflowId,
            TestFolderSettings testFolder,
            string[] passwords,
            int fitTypes,
            string pageSize,
            int jpegQuality,
            string fieldNumber,
            Field[] fields,
            Field[] freeFields)
        {
            using (var dialog = new ValidateDateSetupDialog(
                appSettings,
                this,
                fieldNumber,
                serverInfo,
                testFolder,
                passwords,
                fitTypes,
                pageSize,
                jpegQuality,
                fields,
                freeFields))
            {
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        #endregion

        /// <summary>
        /// Each access returns a new empty data object.
        /// </summary>
        public IFieldData FieldData => new FieldDataEmpty();

        #region actionValidateDateData

        /// <summary>
        /// Sets the defaults not covered by field initializers. Enabled starts true, so IsValid
        /// performs checks unless it is turned off.
        /// </summary>
        public ValidateDate()
        {
            Enabled = true;
            Description = string.Empty;
            PageNumber = 1;
            DefaultTool = 0;
            ExtractTextSettings = new ExtractTextSettings();
        }

        #region IValidateField

        /// <summary>
        /// Fixed Guid that identifies this validator type; Label and Category are likewise
        /// constant.
        /// </summary>
        public Guid TypeId { get { return new Guid("{DD3F3DC0-FEC1-410A-8CBE-CC422EB1BBA2}"); } }
        public string Label { get { return "Date and Time"; } }
        /// <summary>
        /// Returns Name, which Settings refreshes from the current field list.
        /// </summary>
        public override string ToString() { return Name; }
        public string Category { get { return "Validation"; } }

        public string Name { get; set; }

        public Guid[] FieldIds { get { return new Guid[] { m_FieldId }; } }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Refreshes Name from the label of m_FieldId via Field.IdToLabel, passing the current Name
        /// as its third argument. The list stays empty, so the summary returned is the empty
        /// string.
        /// </summary>
        public string Settings(Field[] fields)
        {
            Name = Field.IdToLabel(fields, m_FieldId, Name);

            List<string> settings = new List<string>();
            return string.Join(", ", settings);
        }

        /// <summary>
        /// Set by IsValid from Error or the must-be-validated message, and cleared when
        /// HasBeenFocused turns a NotChecked field into Valid.
        /// </summary>
        public string ErrorText { get; private set; }

        /// <summary>
        /// Unbinds the field and blanks both Name and FieldLabel in one assignment.
        /// </summary>
        public void ClearField()
        {
            m_FieldId = Guid.Empty;
            Name = FieldLabel = string.Empty;
        }

        #endregion

        #region ISerializable

        /// <summary>
        /// Reads the version number first, then reads the layout for that version. C# object
        /// initializers run in textual order, so the order of assignments in each case is the read
        /// order and must match what Serialize wrote for that version. Settings absent from older
        /// layouts keep their initializer or constructor defaults. A new instance is returned and
        /// this one is left unchanged.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();

            switch (version)
            {
                // Version 0 has no Calculated, CalculateDate, DefaultTool, DoubleEntry, Sticky or
                // confidence fields.
                case 0:
                    return new ValidateDate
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

                        Format = reader.ReadArrayStrings(),

                        MinimumLength = reader.ReadInt32(),

                        MinimumValue = reader.ReadString(),
                        MinimumPlus = reader.ReadBoolean(),
                        MinimumDays = reader.ReadInt32(),

                        MaximumValue = reader.ReadString(),
                        MaximumPlus = reader.ReadBoolean(),
                        MaximumDays = reader.ReadInt32(),

                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };

                // Version 1 adds Calculated and CalculateDate just before Format.
                case 1:
                    return new ValidateDate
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

                        Calculated = reader.ReadBoolean(),
                        CalculateDate = reader.Read<CalculateDateSettings>(),
                        Format = reader.ReadArrayStrings(),

                        MinimumLength = reader.ReadInt32(),

                        MinimumValue = reader.ReadString(),
                        MinimumPlus = reader.ReadBoolean(),
                        MinimumDays = reader.ReadInt32(),

                        MaximumValue = reader.ReadString(),
                        MaximumPlus = reader.ReadBoolean(),
                        MaximumDays = reader.ReadInt32(),

                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };

                // Version 2 adds DefaultTool right after AllowExtractText.
                case 2:
                    return new ValidateDate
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

                        Calculated = reader.ReadBoolean(),
                        CalculateDate = reader.Read<CalculateDateSettings>(),
                        Format = reader.ReadArrayStrings(),

                        MinimumLength = reader.ReadInt32(),

                        MinimumValue = reader.ReadString(),
                        MinimumPlus = reader.ReadBoolean(),
                        MinimumDays = reader.ReadInt32(),

                        MaximumValue = reader.ReadString(),
                        MaximumPlus = reader.ReadBoolean(),
                        MaximumDays = reader.ReadInt32(),

                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };

                // Version 3 adds DoubleEntry and Sticky after CheckIfNotBlank; DoubleEntryFieldId
                // stays Guid.Empty.
                case 3:
                    return new ValidateDate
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

                        Calculated = reader.ReadBoolean(),
                        CalculateDate = reader.Read<CalculateDateSettings>(),
                        Format = reader.ReadArrayStrings(),

                        MinimumLength = reader.ReadInt32(),

                        MinimumValue = reader.ReadString(),
                        MinimumPlus = reader.ReadBoolean(),
                        MinimumDays = reader.ReadInt32(),

                        MaximumValue = reader.ReadString(),
                        MaximumPlus = reader.ReadBoolean(),
                        MaximumDays = reader.ReadInt32(),

                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };

                // Version 4 inserts DoubleEntryFieldId between DoubleEntry and Sticky.
                case 4:
                    return new ValidateDate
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

                        Calculated = reader.ReadBoolean(),
                        CalculateDate = reader.Read<CalculateDateSettings>(),
                        Format = reader.ReadArrayStrings(),

                        MinimumLength = reader.ReadInt32(),

                        MinimumValue = reader.ReadString(),
                        MinimumPlus = reader.ReadBoolean(),
                        MinimumDays = reader.ReadInt32(),

                        MaximumValue = reader.ReadString(),
                        MaximumPlus = reader.ReadBoolean(),
                        MaximumDays = reader.ReadInt32(),

                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };

                // Version 5 adds CheckIfConfidence and Confidence before CheckIfBlank; this is the
                // layout Serialize writes.
                case 5:
                    return new ValidateDate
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

                        Calculated = reader.ReadBoolean(),
                        CalculateDate = reader.Read<CalculateDateSettings>(),
                        Format = reader.ReadArrayStrings(),

                        MinimumLength = reader.ReadInt32(),

                        MinimumValue = reader.ReadString(),
                        MinimumPlus = reader.ReadBoolean(),
                        MinimumDays = reader.ReadInt32(),

                        MaximumValue = reader.ReadString(),
                        MaximumPlus = reader.ReadBoolean(),
                        MaximumDays = reader.ReadInt32(),

                        CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                    };
            }

            // Any version number other than 0 to 5 ends up here.
            throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Always writes the version 5 layout. Adding a setting means writing a higher number here
        /// and adding a matching Deserialize case in the same order; otherwise stored data is read
        /// misaligned.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(5);

            writer.Write(Name);
            writer.Write(m_FieldId);
            writer.Write(FieldLabel);
            writer.Write(Enabled);
            writer.Write(Description);

            // Nested objects are written whole and read back with reader.Read<T>() at the same
            // position.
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

            // This order must match case 5: confidence settings come before the blank checks.
            writer.Write(CheckIfConfidence);
            writer.Write(Confidence);
            writer.Write(CheckIfBlank);
            writer.Write(CheckIfNotBlank);

            writer.Write(DoubleEntry);
            writer.Write(DoubleEntryFieldId);
            writer.Write(Sticky);

            writer.Write(Calculated);
            writer.Write(CalculateDate);
            // Written as a string array, matching ReadArrayStrings.
            writer.Write(Format);

            writer.Write(MinimumLength);

            writer.Write(MinimumValue);
            writer.Write(MinimumPlus);
            writer.Write(MinimumDays);

            writer.Write(MaximumValue);
            writer.Write(MaximumPlus);
            writer.Write(MaximumDays);

            writer.Write((int)CursorInfo);
        }

        #endregion

        /// <summary>
        /// Null before CreateField and after Close; CheckValidity uses this to choose between
        /// cached and fresh validation.
        /// </summary>
        FieldDate m_Control;

        ServerInfo m_ServerInfo;
        Guid m_WorkflowId;

        /// <summary>
        /// Snapshot of the field value that CheckValidity compares against to detect changes.
        /// </summary>
        FieldValue m_FieldValue;
        /// <summary>
        /// Value accepted through SetDocumentValid for double entry; cleared on every value edit
        /// and at CreateField.
        /// </summary>
        FieldValue m_DocumentValidValue;
        /// <summary>
        /// Cached validity, kept in step with m_Control.Valid.
        /// </summary>
        Validity m_Valid;
        /// <summary>
        /// One-way flag: once true it is never reset, and IsValid stops returning NotChecked.
        /// </summary>
        bool m_HasBeenFocused;
        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;

        /// <summary>
        /// Must run before any member that uses m_Control. It resets the per-session state, then
        /// builds the control from the current value.
        /// </summary>
        public System.Windows.Forms.Control CreateField(
            IDictionary<Guid, object> share,
            AppSettings appSettings,
            ServerInfo serverInfo,
            Guid workflowId,
            bool hideIfNotFocused,
            IDictionary<Guid, FieldValue> fieldValues,
            Validity validity,
            IFieldData data,
            int tabIndex)
        {
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            // This stores the dictionary's own value object; only CheckValidity later replaces it
            // with a deep copy.
            m_FieldValue = fieldValues.GetValue(m_FieldId);
            m_DocumentValidValue = null;
            m_Valid = validity;

            // The sticky value is loaded only when the current text is empty, so an existing value
            // is never overwritten.
            if (Sticky && string.IsNullOrEmpty(m_FieldValue.Value.Text(true)))
            {
                // The key joins workflow id, field id and user name with "|", so each user has a
                // separate sticky value per field and workflow.
                var value = RaltaVik.Database.MetaServer.Server.GetStickyValue(m_ServerInfo.Url, $"{m_WorkflowId}|{m_FieldId}|{MsEnvironment.UserName}");

                m_FieldValue = new FieldValue()
                {
                    Value = new Block(value)
                };

                // The new value is written back into fieldValues, so other fields and later
                // validation see it; validity is recomputed against that value.
                fieldValues.SetValue(m_FieldId, m_FieldValue);

                m_Valid = IsValid(fieldValues, m_FieldValue);
            }

            // The control is read-only only when View is ReadOnly; a calculation is passed only
            // when Calculated is set.
            m_Control = new FieldDate(
                tabIndex,
                FieldLabel,
                CursorInfo,
                (FieldView.ReadOnly == View),
                hideIfNotFocused,
                fieldValues,
                m_FieldValue,
                m_Valid,
                Calculated ? CalculateDate : null,
                Format);

            // These handlers turn control activity into focus tracking and forwarded events.
            m_Control.FocusChanged += new EventHandler(field_FocusChanged);
            m_Control.ValueChanged += new EventHandler(field_ValueChanged);

            return m_Control;
        }

        /// <summary>
        /// Turning the flag on makes the control editable and revalidates from fieldValues. Turning
        /// it off forces Valid whatever the content, even if IsValid would report Invalid. Requires
        /// CreateField first.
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
                m_Control.Valid = m_Valid = IsValid(fieldValues);
            }
            else
            {
                m_Control.Valid = m_Valid = Validity.Valid;
            }
        }

        /// <summary>
        /// Only leaving the control (Enter false) marks it focused; entering does not. Events of
        /// another type are forwarded without touching the flag.
        /// </summary>
        private void field_FocusChanged(object sender, EventArgs e)
        {
            FocusChangedEventArgs ea = e as FocusChangedEventArgs;

            if (ea != null && ea.Enter == false)
            {
                HasBeenFocused = true;
            }

            FocusChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Any edit counts as focus and drops the document-valid value, so a double-entry match has
        /// to be confirmed again.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            HasBeenFocused = true;
            m_DocumentValidValue = null;
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// False only while the Value setter runs. If setting the control's value raises
        /// ValueChanged, the resulting HasBeenFocused assignment is ignored, so values set in code
        /// do not count as user focus.
        /// </summary>
        bool m_AllowHasBeenFocused = true;

        public FieldValue Value
        {
            get
            {
                return m_Control.Value;
            }

            set
            {
                // The finally block restores the flag even if the control throws, so focus
                // tracking is not left switched off.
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
        /// One-way: assigning false throws, and assignments made while Value is being set are
        /// ignored. The first accepted assignment turns a NotChecked state into Valid and clears
        /// ErrorText; an Invalid state stays Invalid.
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
                    throw new Exception("Unable to reset HasBeenFocused.");

                if (m_AllowHasBeenFocused == true)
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

        /// <summary>
        /// Marks only this field, through the HasBeenFocused setter and its rules.
        /// </summary>
        public void HaveAllBeenFocused()
        {
            HasBeenFocused = true;
        }

        /// <summary>
        /// A new list is built on every access, holding the double-entry partner only while
        /// DoubleEntry is true.
        /// </summary>
        public List<Guid> HiddenFieldIds
        {
            get
            {
                if (DoubleEntry == true)
                {
                    return new List<Guid>() { DoubleEntryFieldId };
                }
                else
                {
                    return new List<Guid>();
                }
            }
        }

        public void CloseFieldType(IDictionary<Guid, object> share)
        {
        }

        /// <summary>
        /// A second call does nothing because m_Control is nulled. The sticky text is read from the
        /// control before disposal, since the control is the source of the current value.
        /// </summary>
        public void Close()
        {
            if (m_Control != null)
            {
                if (Sticky)
                {
                    var text = m_Control.Value.Value.Text(true);

                    RaltaVik.Database.MetaServer.Server.SetStickyValue(m_ServerInfo.Url, $"{m_WorkflowId}|{m_FieldId}|{MsEnvironment.UserName}", text);
                }

                m_Control.Dispose();
                m_Control = null;
            }
        }

        public void Preprocess(
            IDictionary<Guid, object> share,
            ServerInfo serverInfo,
            IDictionary<Guid, FieldValue> fieldValues,
            IDictionary<Guid, FieldValue> mappedValues)
        {
        }

        public void Preprocessed(IDictionary<Guid, object> share)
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

        /// <summary>
        /// With a control, validity is recomputed only when the stored text differs from the
        /// snapshot, compared ignoring case; a change only in letter case keeps the cached result.
        /// Without a control, the result is computed fresh and not cached.
        /// </summary>
        public Validity CheckValidity(
            IDictionary<Guid, object> share,
            IDictionary<Guid, FieldValue> fieldValues)
        {
            if (m_Control != null)
            {
                FieldValue fieldValue = fieldValues.GetValue(m_FieldId);

                if (string.Compare(fieldValue.Value.Text(false), m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) != 0)
                {
                    // A deep copy keeps the snapshot from changing when the dictionary's value
                    // object is edited later.
                    m_FieldValue = fieldValue.DeepCopy();

                    m_Control.Valid = m_Valid = IsValid(fieldValues);
                }
            }
            else
            {
                return IsValid(fieldValues);
            }

            return m_Valid;
        }

        public void FocusInvalidCell()
        {
        }

        /// <summary>
        /// Always Valid.
        /// </summary>
        public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            return Validity.Valid;
        }

        /// <summary>
        /// Requires CreateField first.
        /// </summary>
        public void DontHide()
        {
            m_Control.DontHide();
        }

        /// <summary>
        /// Ignored unless DoubleEntry is set; the stored value lasts until the next edit or
        /// CreateField.
        /// </summary>
        public void SetDocumentValid(FieldValue fieldValue)
        {
            if (DoubleEntry == true)
            {
                m_DocumentValidValue = fieldValue;
            }
        }

        /// <summary>
        /// Compares this field's text with the partner's, ignoring case. For example, "01/02/2020"
        /// in both gives only the partner id. A mismatch where this text equals the document-valid
        /// value gives an empty list; any other mismatch gives both ids. An empty list is also
        /// returned when DoubleEntry is off.
        /// </summary>
        public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (DoubleEntry == true)
            {
                FieldValue fieldValue = fieldValues.GetValue(DoubleEntryFieldId);
                FieldValue thisValue = fieldValues.GetValue(m_FieldId);

                if (string.Compare(fieldValue.Value.Text(false), thisValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    return new List<Guid>() { DoubleEntryFieldId };
                }
                else if (m_DocumentValidValue != null)
                {
                    string value = m_DocumentValidValue.Value.Text(false);
                    if (string.Compare(value, thisValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        return new List<Guid>();
                    }
                }

                return new List<Guid>() { DoubleEntryFieldId, m_FieldId };
            }
            else
            {
                return new List<Guid>();
            }
        }

        public void ValidIfMultipleHits(FieldValue fieldValue)
        {
        }

        #region private

        /// <summary>
        /// Error decides Invalid; NotChecked applies only to error-free, editable, not-yet-focused
        /// fields that meet one of the check conditions. A disabled validator returns Valid without
        /// touching ErrorText, which keeps its previous content.
        /// </summary>
        private Validity IsValid(IDictionary<Guid, FieldValue> fieldValues, FieldValue fieldValue = null)
        {
            if (Enabled == false)
            {
                return Validity.Valid;
            }

            if (fieldValue == null)
            {
                fieldValue = fieldValues.GetValue(m_FieldId);
            }

            // ErrorText is overwritten on every enabled call, so a fixed value clears the old
            // message.
            ErrorText = Error(fieldValues, fieldValue.Value);

            if (FieldView.ReadOnly != View && string.IsNullOrEmpty(ErrorText) && !m_HasBeenFocused)
            {
                // For example, with the default CheckIfBlank, a blank field that is not Required
                // has no error, so it is NotChecked until focused. If it is Required, Error
                // reports it first and the result is Invalid.
                if (AlwaysCheck || (CheckIfConfidence && Confidence >= fieldValue.ConfidenceLevel()) || (CheckIfBlank && fieldValue.Value.Text(" ", "", " ", true).Length == 0) || (CheckIfNotBlank && fieldValue.Value.Text(" ", "", " ", true).Length > 0))
                {
                    ErrorText = Resources.Error_MustBeValidated;
                    return Validity.NotChecked;
                }
            }

            if (!string.IsNullOrEmpty(ErrorText))
            {
                return Validity.Invalid;
            }
            else
            {
                return Validity.Valid;
            }
        }

        /// <summary>
        /// Returns the first problem found, or an empty string. Multi-line values are rejected
        /// before anything else; a blank value fails only when Required, because the line loop
        /// skips empty text.
        /// </summary>
        private string Error(IDictionary<Guid, FieldValue> fieldValues, Block fieldValue)
        {
            if (fieldValue.LineCount > 1)
            {
                return Resources.Error_ValueIsMultiLine;
            }

            if (fieldValue.Text(false).Length == 0 && Required)
            {
                return Resources.Error_FieldMayNotBeBlank;
            }

            if (FieldView.ReadOnly != View)
            {
                // The loop runs with count 1, so only the first line is parsed and range-checked.
                for (int count = 1, index = 0; index < count; ++index)
                {
                    // An index past LineCount yields empty text, so a block with no lines is
                    // treated as blank.
                    string value = index >= fieldValue.LineCount ? string.Empty : fieldValue.Lines[index].Text(false);

                    if (value.Length > 0)
                    {
                        string error = IsValid(fieldValues, value);

                        if (!string.IsNullOrEmpty(error))
                        {
                            if (1 != count)
                            {
                                return Resources.Message_Line + string.Format(" {0}: {1}", 1 + index, error);
                            }
                            else
                            {
                                return error;
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Rules are applied in order: raw length, parse, consumed length, trailing characters,
        /// then the range. For example, with MinimumLength 10, a 12-character value whose parse
        /// stops after 8 characters fails as too short, even though its raw length passes.
        /// </summary>
        private string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
        {
            if (value.Length < MinimumLength)
            {
                return string.Format(Resources.Error_ValueTooShort, MinimumLength);
            }

            try
            {
                DateTime date;
                int index;

                // The first null argument is passed as-is; a fresh parser is built on each call.
                EvaluateExtractDate ed = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);

                date = ed.Evaluate(Format, value, out index);

                // index is the number of characters the parser consumed, so a short match fails
                // here even when the raw text was long enough.
                if (index < MinimumLength)
                {
                    return string.Format(Resources.Error_ValueTooShort, MinimumLength);
                }

                // Text the parser did not consume is quoted in the error; with an 11-character
                // value parsed through 10 characters, the last character is reported.
                if (index < value.Length)
                {
                    return string.Format(Resources.Error_InvalidEndingCharacters, value.Substring(index));
                }

                DateTime min;

                // The bound field's text is parsed with the same Format list; a malformed Guid
                // string makes new Guid throw, which lands in the catch below.
                if (MinimumValue.StartsWith("{"))
                {
                    var id = new Guid(MinimumValue);

                    min = ed.Evaluate(Format, fieldValues.GetValue(id).Value.Text(true), out index);
                }
                else if ("0" == MinimumValue)
                {
                    min = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                }
                else if ("1" == MinimumValue)
                {
                    min = new DateTime(1, 1, 1);
                }
                else if ("2" == MinimumValue)
                {
                    min = new DateTime(DateTime.Now.Year, 1, 1);
                }
                else
                {
                    // An unrecognised code throws so the catch reports it as an invalid date.
                    throw new Exception();
                }

                // Shifting past the DateTime range, such as code "1" minus days, throws
                // ArgumentOutOfRangeException and is also reported as an invalid date.
                if (MinimumPlus == true)
                {
                    min += TimeSpan.FromDays(MinimumDays);
                }
                else
                {
                    min -= TimeSpan.FromDays(MinimumDays);
                }

                DateTime max;

                if (MaximumValue.StartsWith("{"))
                {
                    var id = new Guid(MaximumValue);

                    max = ed.Evaluate(Format, fieldValues.GetValue(id).Value.Text(true), out index);
                }
                else if ("0" == MaximumValue)
                {
                    max = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                }
                else if ("1" == MaximumValue)
                {
                    // The bounds are midnight values, and the comparison below includes the time
                    // of day.
                    max = new DateTime(9999, 1, 1);
                }
                else if ("2" == MaximumValue)
                {
                    max = new DateTime(DateTime.Now.Year, 12, 31);
                }
                else
                {
                    throw new Exception();
                }

                if (MaximumPlus == true)
                {
                    max += TimeSpan.FromDays(MaximumDays);
                }
                else
                {
                    max -= TimeSpan.FromDays(MaximumDays);
                }

                // Both bounds are inclusive; the messages render the bound with the same Format
                // list the user types in.
                if (date < min)
                {
                    return string.Format(Resources.Error_MayNotBeLowerThan, new EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text).Evaluate(Format, min).Text(" ", "", " ", true));
                }

                if (date > max)
                {
                    return string.Format(Resources.Error_MayNotBeGreaterThan, new EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text).Evaluate(Format, max).Text(" ", "", " ", true));
                }
            }
            catch
            {
                // Any exception from parsing, Guid construction, bound codes or date arithmetic
                // ends here with the invalid-date message, which lists the expected formats.
                return string.Format(Resources.Error_InvalidDate, (new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text)).UiText(Format));
            }

            return string.Empty;
        }

        #endregion

        #endregion

        #region DisplayInfo

        /// <summary>
        /// A new DisplayInfo is built on every access from the image selection, zoom and font size.
        /// </summary>
        public DisplayInfo DisplayInfo { get { return new DisplayInfo(ImageSelection, ZoomType, FontSize); } }

        /// <summary>
        /// Passes extracted text to the control; requires CreateField first.
        /// </summary>
        public void ExtractedText(Block block)
        {
            m_Control.Type(block);
        }

        #endregion
    }
}
