/*
 * Defines a multi-line note field for validating documents, covering its settings, storage and
 * on-screen validation. The settings are saved and loaded in a versioned order, and a setup dialog
 * edits them. At run time, CreateField builds a FieldNote control and caches the server, workflow
 * and current value, and Close disposes of it. Validation runs through CheckValidity or
 * SetAlwaysCheck into IsValid and Error, which share a text-type validator that is loaded on first
 * use. A one-way HasBeenFocused latch, driven by the control's focus and value events, decides
 * when an unchecked field becomes valid. In double-entry mode, CheckDocumentValidity compares this
 * field with its partner field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using RaltaVik.Extensions;
using RaltaVik.Exceptions;
using RaltaVik.Database.MetaServer;
using EvlaNia.Properties;
using EvlaNia.Text;
using EvlaNia.Document;
using EvlaNia.TextType.Format;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;

namespace EvlaNia.Actions.Validate.Fields.Note
{
    public class ValidateNote : IValidateField, ISerializable
    {
        /// <summary>
        /// Forces the NotChecked state in IsValid, whatever the value, until the field has been
        /// focused.
        /// </summary>
        public bool AlwaysCheck;
        /// <summary>
        /// Used with Confidence: a value whose confidence level is at or below the threshold must
        /// be reviewed by the user.
        /// </summary>
        public bool CheckIfConfidence;
        public bool CheckIfNotBlank;
        /// <summary>
        /// When set, the value is compared with the field named by DoubleEntryFieldId, and that
        /// partner id is reported through HiddenFieldIds.
        /// </summary>
        public bool DoubleEntry;
        /// <summary>
        /// When set, the value is carried between sessions: it is saved on the server in Close and
        /// read back in CreateField when the field is empty.
        /// </summary>
        public bool Sticky;
        public bool Uppercase;
        public FieldCursorInfo CursorInfo;

        public ImageSelection ImageSelection = new ImageSelection();
        public FieldView View { get; set; } = FieldView.InputManualNavigation;
        public ScaleMode ZoomType = ScaleMode.FitHorizontal;
        public int FontSize = 12;
        /// <summary>
        /// Inclusive threshold: with 90, a confidence level of 90 or less triggers the review
        /// state, and 91 does not.
        /// </summary>
        public int Confidence = 90;
        public bool CheckIfBlank = true;
        public Guid DoubleEntryFieldId = Guid.Empty;
        public int LineCount = 5;
        /// <summary>
        /// Holds serialized text-type settings keyed by type id; Error and IsValid(string)
        /// deserialize the entry for TextTypeId from here.
        /// </summary>
        public IDictionary<Guid, byte[]> TextTypesSettings = new Dictionary<Guid, byte[]>();
        public Guid TextTypeId = new TextTypeMask().TypeId;

        /// <summary>
        /// Holds the single field id that this validator is bound to; FieldIds exposes it wrapped
        /// in a one-element array.
        /// </summary>
        Guid m_FieldId = Guid.Empty;

        /// <summary>
        /// Set to false only while Value is assigned in code, so that events raised by that
        /// assignment do not latch HasBeenFocused.
        /// </summary>
        bool m_AllowHasBeenFocused = true;

        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;

        public string FieldLabel { get; set; }

        public int PageNumber { get; set; }

        public bool AllowExtractText { get; set; }

        public int DefaultTool { get; set; }
        public ExtractTextSettings ExtractTextSettings { get; set; }

        public bool Required { get; set; }

        /// <summary>
        /// A fixed identifier for this validator kind, parsed from the same literal on every call.
        /// </summary>
        public Guid TypeId { get { return new Guid("{6F560CBB-9BB4-4BC7-8AD2-DAA08ADCC5D6}"); } }

        public string Label { get { return "Note"; } }

        public override string ToString() { return Name; }

        public string Category { get { return "Validation"; } }

        public string Name { get; set; }

        public Guid[] FieldIds
        {
            get { return new Guid[] { m_FieldId }; }
            // Only the first element is kept, so an empty array throws IndexOutOfRangeException.
            // Binding to Guid.Empty also clears Name and FieldLabel.
            set
            {
                m_FieldId = value[0];
                if (Guid.Empty == m_FieldId) Name = FieldLabel = string.Empty;
            }
        }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Refreshes Name from the label of the bound field in fields, passing the current Name to
        /// IdToLabel. The summary list is never filled, so the method returns an empty string.
        /// </summary>
        public string Settings(Field[] fields)
        {
            Name = Field.IdToLabel(fields, m_FieldId, Name);
            List<string> items = new List<string>();
            return string.Join(", ", items);
        }

        public string ErrorText
        {
            get;
            private set;
        }

        public void ClearField()
        {
            m_FieldId = Guid.Empty;
            Name = FieldLabel = string.Empty;
         }

        /// <summary>
        /// Chains with Guid.Empty, so the FieldIds setter starts a new instance with an empty Name
        /// and FieldLabel.
        /// </summary>
        public ValidateNote() : this(Guid.Empty) { }

        public ValidateNote(Guid id)
        {
            Enabled = true;
            Description = string.Empty;
            PageNumber = 1;
            DefaultTool = 0;
            ExtractTextSettings = new ExtractTextSettings();
            FieldIds = new Guid[] { id };
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged apart from CheckIfNotBlank. The
        /// initializers run in written order, so the reads must follow the exact order that
        /// Serialize wrote for that version. The m_FieldId field is assigned directly, which
        /// bypasses the FieldIds setter.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            CheckIfNotBlank = false;

            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 has no double-entry or confidence data, so DoubleEntry stays false,
                // DoubleEntryFieldId stays empty and Confidence keeps its default of 90.
                case 0:
                    {
                        return new ValidateNote()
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
                            Sticky = reader.ReadBoolean(),
                            Uppercase = reader.ReadBoolean(),
                            LineCount = reader.ReadInt32(),
                            TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                            TextTypeId = reader.ReadGuid(),
                            CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                        };
                    }
                // Version 1 adds DoubleEntry and DoubleEntryFieldId after CheckIfNotBlank, and
                // still has no confidence data.
                case 1:
                    {
                        return new ValidateNote()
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
                            LineCount = reader.ReadInt32(),
                            TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                            TextTypeId = reader.ReadGuid(),
                            CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                        };
                    }
                // Version 2 adds CheckIfConfidence and Confidence after Required. This is the
                // layout that Serialize writes.
                case 2:
                    {
                        return new ValidateNote()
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
                            LineCount = reader.ReadInt32(),
                            TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                            TextTypeId = reader.ReadGuid(),
                            CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                        };
                    }
                // An unknown version stops loading rather than guessing at the layout.
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Always writes the version 2 layout. Adding a field means adding a new version number and
        /// a matching case in Deserialize with the same order.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(2);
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
            writer.Write(LineCount);
            writer.Write(TextTypesSettings);
            writer.Write(TextTypeId);
            writer.Write((int)CursorInfo);
        }

        /// <summary>
        /// Reports true only when the user closes the dialog with OK. The using block disposes of
        /// the dialog on every path.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields)
        {
            using (ValidateNoteSetupDialog dlg = new ValidateNoteSetupDialog(appSettings, this, fieldNumber, serverInfo, testFolder, passwords, fitTypes, pageSize, jpegQuality, fields, freeFields))
            {
                return (DialogResult.OK == dlg.ShowDialog(parent));
            }
        }

        ServerInfo m_ServerInfo;
        Guid m_WorkflowId;

        FieldValue m_FieldValue;
        FieldValue m_DocumentValidValue;
        FieldNote m_Control;
        Validity m_Valid;
        bool m_HasBeenFocused;

        /// <summary>
        /// Must run before any member that touches m_Control, such as Value, SetAlwaysCheck,
        /// DontHide and ExtractedText. The values cached here are used later by CheckValidity and
        /// by the sticky save in Close.
        /// </summary>
        public Control CreateField(IDictionary<Guid, object> share, RaltaVik.AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues, Validity validity, IFieldData data, int tabIndex)
        {
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            m_FieldValue = fieldValues.GetValue(m_FieldId);
            m_DocumentValidValue = null;
            m_Valid = validity;

            // A sticky value is fetched only when the current text is empty, so values that
            // already exist are never overwritten.
            if (Sticky && string.IsNullOrEmpty(m_FieldValue.Value.Text(true)))
            {
                // The key joins workflow id, field id and user name with '|', so each user keeps a
                // separate value for each field in each workflow. Close writes with the same key.
                string _value = RaltaVik.Database.MetaServer.Server.GetStickyValue(m_ServerInfo.Url, string.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, Environment.MsEnvironment.UserName));
                // The stored text is split on '\n', one entry per line, to build the Block.
                m_FieldValue = new EvlaNia.Document.FieldValue() { Value = new Block(_value.Split('\n')) };

                // The loaded value is written back into the shared dictionary and validated at
                // once. It is passed explicitly, so IsValid does not look it up again.
                fieldValues.SetValue(m_FieldId, m_FieldValue);
                m_Valid = IsValid(fieldValues, m_FieldValue);
            }

            // The control is read-only when View is FieldView.ReadOnly. It starts with the value
            // and validity worked out above.
            m_Control = new FieldNote(this, tabIndex, FieldLabel, CursorInfo, FieldView.ReadOnly == View, hideIfNotFocused, Uppercase, LineCount, m_FieldValue, m_Valid);
            m_Control.FocusChanged += new EventHandler(field_FocusChanged);
            m_Control.ValueChanged += new EventHandler(field_ValueChanged);

            return m_Control;
        }

        /// <summary>
        /// Throws if CreateField has not created the control. Turning the flag on re-validates the
        /// field, and because of AlwaysCheck the result is NotChecked unless the field has been
        /// focused or has an error. Turning it off marks the field Valid without running any check.
        /// </summary>
        public void SetAlwaysCheck(bool set, IDictionary<Guid, FieldValue> fieldValues)
        {
            AlwaysCheck = set;
            if (AlwaysCheck) m_Control.ReadOnly = false;
            if (set)
                m_Control.Valid = m_Valid = IsValid(fieldValues); 
            else
                m_Control.Valid = m_Valid = Validity.Valid;
        }

        /// <summary>
        /// Latches HasBeenFocused only when the control reports that focus has left (Enter is
        /// false). Other event argument types are passed on without changing state.
        /// </summary>
        private void field_FocusChanged(object sender, EventArgs e)
{
            FocusChangedEventArgs fe = e as FocusChangedEventArgs;
            if (null != fe && false == fe.Enter) HasBeenFocused = true;

            FocusChanged?.Invoke(this, e);
        }
        
        /// <summary>
        /// Any edit counts as focusing the field. It also drops the value accepted through
        /// SetDocumentValid, so the double-entry check has to match again.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            HasBeenFocused = true;
            m_DocumentValidValue = null;

            ValueChanged?.Invoke(this, e);
        }
        
        public FieldValue Value
        {
            get { return m_Control.Value; }
            // The focus latch is suspended while the value is assigned, and the finally block
            // turns it back on even if the assignment throws.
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
        /// A one-way latch: setting false throws, and setting true does nothing while a value is
        /// being assigned in code. The first latch moves only NotChecked to Valid, so an Invalid
        /// field stays Invalid.
        /// </summary>
        public bool HasBeenFocused
        {
            get { return m_HasBeenFocused; }

            set
            {
                if (false == value) throw new Exception("Unable to reset HasBeenFocused.");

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

        /// <summary>
        /// Returns a new list on each call: the partner field's id in double-entry mode, otherwise
        /// nothing.
        /// </summary>
        public List<Guid> HiddenFieldIds
        {
            get
            {
                if (DoubleEntry)
                {
                    return new List<Guid>() { DoubleEntryFieldId };
                }

                return new List<Guid>();
            }
        }

        public void CloseFieldType(IDictionary<Guid, object> share)
        {
        }

        /// <summary>
        /// Can be called more than once, because the control is set to null after it is disposed.
        /// The sticky value is saved from the control before it is disposed, while its value can
        /// still be read.
        /// </summary>
        public void Close()
        {
            if (null != m_Control)
            {
                if (Sticky)
                {
                    string _value = m_Control.Value.Value.Text("\n", "", " ", true);
                    RaltaVik.Database.MetaServer.Server.SetStickyValue(m_ServerInfo.Url, string.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, Environment.MsEnvironment.UserName), _value);
                }

                m_Control.Dispose();
                m_Control = null;
            }
        }

        public void Preprocess(IDictionary<Guid, object> share, EvlaNia.MetaServer.ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> mappedValues)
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
        /// Returns a new empty data object on each call, because this field type carries no extra
        /// data.
        /// </summary>
        public IFieldData FieldData
        {
            get { return new FieldDataEmpty(); }
        }

        /// <summary>
        /// Without a control, this validates directly. With a control, it re-validates only when
        /// the line count or the text differs from the cached value. The text comparison ignores
        /// case, so an edit from "abc" to "ABC" keeps the cached result.
        /// </summary>
        public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            FieldValue f = fieldValues.GetValue(m_FieldId);
            if (Uppercase)
            {
                // With Uppercase set, ToUpper is called on the stored value before the comparison.
                f.ToUpper();
            } 
            
            if (null == m_Control)
            {
                return IsValid(fieldValues);
            }
            else 
            {
                if (f.Value.LineCount != m_FieldValue.Value.LineCount || 0 != string.Compare(f.Value.Text(false), m_FieldValue.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                {
                    // The stored value is deep-copied into the cache, so later changes to the
                    // dictionary entry still count as a difference on the next check.
                    m_FieldValue = f.DeepCopy();
                    m_Control.Valid = m_Valid = IsValid(fieldValues);
                }
                return m_Valid;
            }
        }

        public void FocusInvalidCell()
        { }

        /// <summary>
        /// Cells do not apply to this field, so this check always passes.
        /// </summary>
        public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {return Validity.Valid;}

        public void DontHide()
        {
            m_Control.DontHide();
        }

        /// <summary>
        /// Records the value accepted for the document. The record is kept only in double-entry
        /// mode, and the next edit clears it.
        /// </summary>
        public void SetDocumentValid(FieldValue fieldValue)
        {
            if (DoubleEntry) m_DocumentValidValue = fieldValue;
        }

        /// <summary>
        /// Returns nothing when DoubleEntry is off. A match with the partner field, ignoring case,
        /// returns only the partner id. A value equal to the one accepted through SetDocumentValid
        /// returns an empty list. Any other case returns both ids.
        /// </summary>
        public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (DoubleEntry)
            {
                FieldValue f1 = fieldValues.GetValue(DoubleEntryFieldId);
                FieldValue f2 = fieldValues.GetValue(m_FieldId);
                if (0 == string.Compare(f1.Value.Text(false), f2.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                {
                    return new List<Guid>() { DoubleEntryFieldId };
                }
                if (null != m_DocumentValidValue)
                {
                    string v = m_DocumentValidValue.Value.Text(false);
                    if (0 == string.Compare(v, f2.Value.Text(false), StringComparison.CurrentCultureIgnoreCase)) 
                    {
                        return new List<Guid>();
                    }
                }

                return new List<Guid>() { DoubleEntryFieldId, m_FieldId };
            }

            return new List<Guid>();
        }

        public void ValidIfMultipleHits(FieldValue fieldValue)
        {
        }

        /// <summary>
        /// The order of checks is: a disabled field is always Valid, then the Error check runs,
        /// then the review conditions. The review conditions apply only to editable, unfocused
        /// fields with no error. Once the field is focused, only the result of Error decides the
        /// outcome.
        /// </summary>
        private Validity IsValid(IDictionary<Guid, FieldValue> fieldValues, FieldValue fieldValue=null)
        {
            if (!Enabled)
            {
                return Validity.Valid;
            }

            if (null == fieldValue)
            {
                fieldValue = fieldValues.GetValue(m_FieldId);
            }

            ErrorText = Error(fieldValues, fieldValue.Value);
            if (FieldView.ReadOnly != View)
            {
                if (string.IsNullOrEmpty(ErrorText) && !m_HasBeenFocused)
                {
                    // Any one condition is enough. With both CheckIfBlank and CheckIfNotBlank set,
                    // every value triggers, whether it is empty or not.
                    if (AlwaysCheck || 
                        (CheckIfConfidence && Confidence >= fieldValue.ConfidenceLevel()) ||
                        (CheckIfBlank && 0 == fieldValue.Value.Text(" ", "", " ", true).Length) ||
                        (CheckIfNotBlank && 0 < fieldValue.Value.Text(" ", "", " ", true).Length))
                    {
                        ErrorText = Resources.Error_MustBeValidated;
                        // NotChecked overrides Valid, and it still records a message in ErrorText
                        // so the user sees why the field is held.
                        return Validity.NotChecked; 
                    }
                }
            } 

            if (!string.IsNullOrEmpty(ErrorText))
            {
                return Validity.Invalid;
            }

            return Validity.Valid;
        }

        /// <summary>
        /// Returns an empty string when the value is acceptable, otherwise the first problem found.
        /// The Required check runs first, so a required empty field fails even in a read-only view.
        /// </summary>
        private string Error(IDictionary<Guid, FieldValue> fieldValues, Block fieldValue)
        {
			if (0 == fieldValue.Text(false).Length && Required)
				return Resources.Error_FieldMayNotBeBlank; 

            if (FieldView.ReadOnly != View)
            {
                // The validator is loaded on first use and then cached. A later change to
                // TextTypeId or TextTypesSettings has no effect once it is loaded. Load errors are
                // swallowed and reported as an unknown type instead.
                if (null == m_TextType)
                {
                    try
                    {
                        m_TextType = (EvlaNia.TextType.ITextType)TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, EvlaNia.TextType.TextTypes.ForValidate());
                    }
                    catch { }

                    if (null == m_TextType)
                    {
                        return string.Format("Unknown field type: {0}", TextTypeId);
                    }
                }

                // At least one pass runs, so a value with zero lines still counts as one line.
                // Empty lines are skipped and never reach the validator.
                int lines = Math.Max(fieldValue.LineCount, 1);
                for (int l = 0; l < lines; ++l)
                {
                    string value = l < fieldValue.LineCount ? fieldValue.Lines[l].Text(false) : string.Empty;
                    if (0 < (value.Length))
                    {
                        string message = m_TextType.IsValid(fieldValues, value);
                        if (false == string.IsNullOrEmpty(message))
                        {
                            // With several lines, the message names the line using a 1-based
                            // number. For example, if line index 1 of 3 fails, the text is
                            // Message_Line followed by " 2: " and the validator message.
                            if (1 != lines)
                            {
                                return Resources.Message_Line + string.Format(" {0}: {1}", 1 + l, message);
                            }
                            return message;
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Cache shared by Error and IsValid(string), so whichever runs first loads it for both.
        /// </summary>
        EvlaNia.TextType.ITextType m_TextType;

        /// <summary>
        /// Checks a single string with an empty field-value dictionary. If the text type cannot be
        /// loaded, the string is treated as invalid rather than throwing.
        /// </summary>
        public bool IsValid(string value)
        {
            if (null == m_TextType)
            {
                try
                {
                    m_TextType = (EvlaNia.TextType.ITextType)TextDeserializer.Deserialize(TextTypesSettings, TextTypeId, EvlaNia.TextType.TextTypes.ForValidate());
                    if (null == m_TextType) return false;
                }
                catch { return false; }
            }
            return string.IsNullOrEmpty(m_TextType.IsValid(new Dictionary<Guid, FieldValue>(), value));
        }

        /// <summary>
        /// Builds a new object on each call from the current selection, zoom type and font size.
        /// </summary>
        public DisplayInfo DisplayInfo
        {
            get { return new DisplayInfo(ImageSelection, ZoomType, FontSize); }
        }

        /// <summary>
        /// Passes extracted text to the control, so CreateField must have run first.
        /// </summary>
        public void ExtractedText(Block block)
        {
            m_Control.Type(block);
        }
    }
}
