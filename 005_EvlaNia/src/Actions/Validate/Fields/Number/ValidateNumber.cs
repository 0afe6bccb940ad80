/*
 * Configures and runs validation of a single numeric field: it keeps the decimal format, the
 * allowed range, the rules that make an operator confirm a value, and the sticky and double-entry
 * options, and writes and reads them in a versioned text format. At run time CreateField builds a
 * FieldNumber control and stores the field's value and validity. The members that use that control
 * (SetAlwaysCheck, Value, DontHide, ExtractedText) need CreateField to have run first, and Close
 * releases the control again. Every check goes through IsValid(fieldValues, ...). It joins format
 * and range errors, found by a regex and ToDecimal, with the must-be-confirmed rules, and leaves
 * the message in ErrorText. CheckValidity reuses the cached result until the field text changes,
 * and CheckDocumentValidity compares the two entries of a double-entry pair.
 */
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvlaNia.Actions.Validate.Fields.Number
{
    /// <summary>
    /// Holds both the design-time settings, which are serialized, and the run-time state, which is
    /// filled by CreateField and not serialized.
    /// </summary>
    public class ValidateNumber : IValidateField, ISerializable
    {
        #region field members
        /// <summary>
        /// When true, IsValid returns NotChecked for any error-free value until the field has been
        /// focused, unless the view is read-only. SetAlwaysCheck also makes the control editable.
        /// </summary>
        public bool AlwaysCheck;
        /// <summary>
        /// Works with Confidence: the value must be confirmed when Confidence &gt;=
        /// fieldValue.ConfidenceLevel(). For example, with threshold 90 a level of 85 triggers it
        /// and a level of 95 does not.
        /// </summary>
        public bool CheckIfConfidence;
        /// <summary>
        /// Makes the operator confirm any value whose text is not empty, the opposite of
        /// CheckIfBlank.
        /// </summary>
        public bool CheckIfNotBlank;
        /// <summary>
        /// When true, an empty field is filled at CreateField from a value stored on the server,
        /// and Close stores the field's last text under the same key.
        /// </summary>
        public bool Sticky;
        /// <summary>
        /// When true, CreateField rebuilds a calculation object from CalculateSettings and gives it
        /// to the control; otherwise the control gets null.
        /// </summary>
        public bool Calculated;
        /// <summary>
        /// Lowest number of decimal digits the regex accepts. 0 makes the fraction optional.
        /// Streams before version 5 leave it at 0.
        /// </summary>
        public int MinDecimals;
        /// <summary>
        /// Passed to the control and stored as an int.
        /// </summary>
        public FieldCursorInfo CursorInfo;
        #endregion

        #region Properties
        /// <summary>
        /// Label shown on the control; ClearField empties it.
        /// </summary>
        public string FieldLabel { get; set; }
        /// <summary>
        /// Set to 1 by the constructor.
        /// </summary>
        public int PageNumber { get; set; }
        public ImageSelection ImageSelection = new ImageSelection();
        public FieldView View { get; set; } = FieldView.InputManualNavigation;
        public ScaleMode ZoomType = ScaleMode.FitHorizontal;
        public int FontSize = 12;
        /// <summary>
        /// Confidence threshold used with CheckIfConfidence. Only version 6 streams store it; older
        /// ones keep 90.
        /// </summary>
        public int Confidence = 90;
        /// <summary>
        /// Makes a blank field need confirmation. Because Error lets blank text pass when Required
        /// is false, such a field ends up NotChecked rather than Invalid.
        /// </summary>
        public bool CheckIfBlank = true;
        /// <summary>
        /// validate if content is the same as another field, eg. double entry
        /// </summary>
        public bool DoubleEntry = false;
        /// <summary>
        /// validate if content is the same as another field, eg. double entry
        /// </summary>
        public Guid DoubleEntryFieldId = Guid.Empty;
        /// <summary>
        /// Key into CalculateSettings that picks the calculation type. Version 0 streams always get
        /// the TypeId of CalculateNumberSettings.
        /// </summary>
        public Guid CalculateNumber = new CalculateNumberSettings().TypeId;
        /// <summary>
        /// Maps a calculation type id to its serialized settings bytes; CreateField reads the entry
        /// named by CalculateNumber.
        /// </summary>
        public IDictionary<Guid, byte[]> CalculateSettings = new Dictionary<Guid, byte[]>();
        /// <summary>
        /// Possible characters: ',' or '.'
        /// </summary>
        public string DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Highest number of decimal digits allowed; defaults to the culture's digit count. 0 makes
        /// the regex accept whole numbers only.
        /// </summary>
        public int MaxDecimals = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
        /// <summary>
        /// Inclusive lower bound: a value equal to MinimumValue passes and a smaller one is an
        /// error.
        /// </summary>
        public decimal MinimumValue = decimal.One;
        /// <summary>
        /// Inclusive upper bound, 10000 by default.
        /// </summary>
        public decimal MaximumValue = new decimal(10000);
        /// <summary>
        /// Id of the field being validated and the only entry of FieldIds; ClearField resets it to
        /// Guid.Empty.
        /// </summary>
        public Guid m_FieldId = Guid.Empty;
        /// <summary>
        /// Turned off while the Value setter runs, so a ValueChanged raised by the control during a
        /// programmatic assignment does not mark the field as focused.
        /// </summary>
        private bool m_AllowHasBeenFocused = true;
        #endregion

        #region Events
        /// <summary>
        /// Re-raised from the control's FocusChanged with this object as sender, after focus
        /// tracking has been updated.
        /// </summary>
        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        /// <summary>
        /// Re-raised from the control's ValueChanged after the field is marked focused and the
        /// remembered document value is dropped.
        /// </summary>
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Sets the defaults of the auto-properties, which have no initializers, so that
        /// ExtractTextSettings is never null on a new instance.
        /// </summary>
        public ValidateNumber()
        {
            Enabled = true;
            Description = string.Empty;
            PageNumber = 1;
            DefaultTool = 0;
            ExtractTextSettings = new OcrLib.ExtractTextSettings();
        }
        #endregion

        #region ISerializable Members
        /// <summary>
        /// Reads the version number first, then the fields in the exact order that version wrote
        /// them, and returns a new instance instead of filling this one. A field missing from an
        /// older version keeps its initializer default on the new object.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Must equal the number Serialize writes. A format change needs a new case and a new
            // number in both places.
            const int V6 = 6;
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 stored one CalculateNumberSettings object instead of a dictionary, so
                // it is converted and CalculateNumber is fixed to that type's id.
                case 0: return new ValidateNumber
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
                    AlwaysCheck = reader.ReadBoolean(),
                    Required = reader.ReadBoolean(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean(),
                    Calculated = reader.ReadBoolean(),
                    CalculateNumber = new CalculateNumberSettings().TypeId,
                    CalculateSettings = DeserializeCalculateSettings(reader),
                    DecimalSeparator = reader.ReadString(),
                    MaxDecimals = reader.ReadInt32(),
                    MinimumValue = reader.ReadDecimal(),
                    MaximumValue = reader.ReadDecimal(),
                    CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                };
                // From version 1 on, the calculation type id and the settings dictionary are read
                // directly.
                case 1: return new ValidateNumber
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
                   AlwaysCheck = reader.ReadBoolean(),
                   Required = reader.ReadBoolean(),
                   CheckIfBlank = reader.ReadBoolean(),
                   CheckIfNotBlank = reader.ReadBoolean(),
                   Calculated = reader.ReadBoolean(),
                   CalculateNumber = reader.ReadGuid(),
                   CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
                   DecimalSeparator = reader.ReadString(),
                   MaxDecimals = reader.ReadInt32(),
                   MinimumValue = reader.ReadDecimal(),
                   MaximumValue = reader.ReadDecimal(),
                   CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                };
                // Version 2 adds DefaultTool right after AllowExtractText.
                case 2: return new ValidateNumber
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
                    Required = reader.ReadBoolean(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean(),
                    Calculated = reader.ReadBoolean(),
                    CalculateNumber = reader.ReadGuid(),
                    CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
                    DecimalSeparator = reader.ReadString(),
                    MaxDecimals = reader.ReadInt32(),
                    MinimumValue = reader.ReadDecimal(),
                    MaximumValue = reader.ReadDecimal(),
                    CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                };
                // Version 3 adds DoubleEntry and Sticky before Calculated; DoubleEntryFieldId
                // stays Guid.Empty.
                case 3: return new ValidateNumber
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
                    Required = reader.ReadBoolean(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean(),
                    DoubleEntry = reader.ReadBoolean(),
                    Sticky = reader.ReadBoolean(),
                    Calculated = reader.ReadBoolean(),
                    CalculateNumber = reader.ReadGuid(),
                    CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
                    DecimalSeparator = reader.ReadString(),
                    MaxDecimals = reader.ReadInt32(),
                    MinimumValue = reader.ReadDecimal(),
                    MaximumValue = reader.ReadDecimal(),
                    CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                };
                // Version 4 reads DoubleEntryFieldId right after DoubleEntry.
                case 4: return new ValidateNumber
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
                    Required = reader.ReadBoolean(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean(),
                    DoubleEntry = reader.ReadBoolean(),
                    DoubleEntryFieldId = reader.ReadGuid(),
                    Sticky = reader.ReadBoolean(),
                    Calculated = reader.ReadBoolean(),
                    CalculateNumber = reader.ReadGuid(),
                    CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
                    DecimalSeparator = reader.ReadString(),
                    MaxDecimals = reader.ReadInt32(),
                    MinimumValue = reader.ReadDecimal(),
                    MaximumValue = reader.ReadDecimal(),
                    CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                };
                // Version 5 reads MinDecimals just before MaxDecimals.
                case 5: return new ValidateNumber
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
                    Required = reader.ReadBoolean(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean(),
                    DoubleEntry = reader.ReadBoolean(),
                    DoubleEntryFieldId = reader.ReadGuid(),
                    Sticky = reader.ReadBoolean(),
                    Calculated = reader.ReadBoolean(),
                    CalculateNumber = reader.ReadGuid(),
                    CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
                    DecimalSeparator = reader.ReadString(),
                    MinDecimals = reader.ReadInt32(),
                    MaxDecimals = reader.ReadInt32(),
                    MinimumValue = reader.ReadDecimal(),
                    MaximumValue = reader.ReadDecimal(),
                    CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                };
                // Version 6 adds CheckIfConfidence and Confidence after Required and matches the
                // order in Serialize field for field.
                case V6:  return new ValidateNumber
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
                    Required = reader.ReadBoolean(),
                    CheckIfConfidence = reader.ReadBoolean(),
                    Confidence = reader.ReadInt32(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean(),
                    DoubleEntry = reader.ReadBoolean(),
                    DoubleEntryFieldId = reader.ReadGuid(),
                    Sticky = reader.ReadBoolean(),
                    Calculated = reader.ReadBoolean(),
                    CalculateNumber = reader.ReadGuid(),
                    CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
                    DecimalSeparator = reader.ReadString(),
                    MinDecimals = reader.ReadInt32(),
                    MaxDecimals = reader.ReadInt32(),
                    MinimumValue = reader.ReadDecimal(),
                    MaximumValue = reader.ReadDecimal(),
                    CursorInfo = (FieldCursorInfo)reader.ReadInt32()
                };
                default:
                    // Any other version, newer or negative, stops the read with an exception
                    // instead of misreading the fields that follow.
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }
        /// <summary>
        /// Turns the single settings object of version 0 into the dictionary shape used by later
        /// versions, by letting TextSerializer.Serialize fill a new dictionary with it. This is the
        /// form CreateField looks up through CalculateNumber.
        /// </summary>
        private IDictionary<Guid, byte[]> DeserializeCalculateSettings(TextDeserializer reader)
        {
            var calculateNumberSettings = reader.Read<CalculateNumberSettings>();
            var results = new Dictionary<Guid, byte[]>();
            TextSerializer.Serialize(results, calculateNumberSettings);
            return results;
        }
        /// <summary>
        /// Writes the current format: the version first, then each field in the order case V6 of
        /// Deserialize reads them back.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            // Version tag; keep it equal to V6 in Deserialize.
            writer.Write(6);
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
            writer.Write(Calculated);
            writer.Write(CalculateNumber);
            writer.Write(CalculateSettings);
            writer.Write(DecimalSeparator);
            writer.Write(MinDecimals);
            writer.Write(MaxDecimals);
            writer.Write(MinimumValue);
            writer.Write(MaximumValue);
            writer.Write((int)CursorInfo);
        }
        #endregion

        #region IValidateField Members
        /// <summary>
        /// Fixed id of this validation type; each call builds a new Guid with the same value.
        /// </summary>
        public Guid TypeId { get { return new Guid("{FCD55F21-16EA-4549-80C8-66D7B1B6DE2D}"); } }

        public string Label { get { return "Number"; } }
        public override string ToString()
        {
            return Name;
        }
        public string Category { get { return "Validation"; } }
        public string Name { get; set; }

        /// <summary>
        /// Always holds exactly one id, even after ClearField, when it is Guid.Empty.
        /// </summary>
        public Guid[] FieldIds { get { return new Guid[] { m_FieldId }; } }

        public bool Enabled { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Refreshes Name from the label of m_FieldId through Field.IdToLabel, passing the current
        /// Name along. The list stays empty, so the joined result is an empty string.
        /// </summary>
        public string Settings(Field[] fields)
        {
            Name = Field.IdToLabel(fields, m_FieldId, Name);
            var settings = new List<string>();
            return string.Join(", ", settings);
        }
        /// <summary>
        /// Shows the setup dialog modally over parent and gives it this instance to edit. Returns
        /// true only when it closes with OK, and the using block disposes the dialog in every case.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, EvlaNia.MetaServer.ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields)
        {
            using (var dialog = new ValidateNumberSetupDialog(appSettings, this, fieldNumber, serverInfo, testFolder, passwords, fitTypes, pageSize, jpegQuality, fields, freeFields))
            {
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Message from the last IsValid run. The HasBeenFocused setter clears it when it turns a
        /// pending NotChecked into Valid.
        /// </summary>
        public string ErrorText { get; private set; }
        /// <summary>
        /// Detaches the validation from its field by resetting the id, Name and FieldLabel.
        /// </summary>
        public void ClearField()
        {
            m_FieldId   = Guid.Empty;
            Name        = FieldLabel = string.Empty;
        }
        #endregion

        #region Controlling a working copy of the validation
        #region Private members
        /// <summary>
        /// One-way flag: once set it is never reset. It stops IsValid from returning NotChecked.
        /// </summary>
        private bool m_HasBeenFocused;
        #endregion

        #region Create
        /// <summary>
        /// The run-time fields below are set by CreateField. The server and workflow are kept so
        /// Close can build the same sticky key.
        /// </summary>
        private ServerInfo m_ServerInfo;
        private Guid m_WorkflowId;
        FieldNumber m_Control;
        /// <summary>
        /// Value last judged; CheckValidity compares the current text against it to decide whether
        /// to check again.
        /// </summary>
        Document.FieldValue m_FieldValue;
        /// <summary>
        /// Document value remembered for double entry; cleared by CreateField and by every edit.
        /// </summary>
        Document.FieldValue m_DocumentValidValue;
        /// <summary>
        /// Cached validity, kept in step with the control's Valid wherever both are assigned.
        /// </summary>
        Validity m_Valid;
        /// <summary>
        /// Collects the context and this field's value, fills it from the sticky store when needed,
        /// builds the control and subscribes to its focus and value events. The returned control is
        /// the same one Close later disposes.
        /// </summary>
        public Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary<Guid, Document.FieldValue> fieldValues, Validity validity, IFieldData data, int tabIndex)
        {
            m_ServerInfo    = serverInfo;
            m_WorkflowId    = workflowId;
            m_FieldValue    = fieldValues.GetValue(m_FieldId);
            m_DocumentValidValue = null;
            m_Valid         = validity;
            // Only an empty field takes the sticky value. The key is workflow id, field id and
            // user name joined by '|', e.g. "wf|field|user". Because the value is written back
            // into fieldValues, other fields see it too, and validity is recomputed against the
            // new value.
            if (Sticky && string.IsNullOrEmpty(m_FieldValue.Value.Text(true)))
            {
                var lastValue = RaltaVik.Database.MetaServer.Server.GetStickyValue(m_ServerInfo.Url, string.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, Environment.MsEnvironment.UserName));
                m_FieldValue = new Document.FieldValue { Value = new EvlaNia.Text.Block(lastValue, null) };
                fieldValues.SetValue(m_FieldId, m_FieldValue);
                m_Valid = IsValid(fieldValues, m_FieldValue);
            }

            // The control is read-only when View is ReadOnly. For a calculated field the settings
            // bytes under CalculateNumber are deserialized into one of three calculation types.
            m_Control = new FieldNumber(tabIndex, FieldLabel, CursorInfo, FieldView.ReadOnly == View, hideIfNotFocused, fieldValues, m_FieldValue, m_Valid, MinDecimals, MaxDecimals, DecimalSeparator, Calculated ? (ICalculateNumber)TextDeserializer.Deserialize(CalculateSettings, CalculateNumber, new ICalculateNumber[] { new CalculateTotalSettings(), new CalculateDateDifferenceSettings(), new CalculateNumberSettings() }) : null);
            m_Control.FocusChanged  += new EventHandler(field_FocusChanged);
            m_Control.ValueChanged  += new EventHandler(field_ValueChanged);
            return m_Control;
        }
        /// <summary>
        /// Turning the rule on makes the control editable and checks again, which gives NotChecked
        /// unless the field was already focused. Turning it off forces Valid without checking
        /// again, so ErrorText keeps its old text.
        /// </summary>
        public void SetAlwaysCheck(bool set, IDictionary<Guid, Document.FieldValue> fieldValues)
        {
            AlwaysCheck = set;
            if (AlwaysCheck) m_Control.ReadOnly = false;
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
        /// Marks the field focused only when focus leaves (Enter is false), not when it arrives.
        /// Event args of any other type are only passed on.
        /// </summary>
        private void field_FocusChanged(object sender, EventArgs e)
        {
            var focusChangedEventArgs = e as FocusChangedEventArgs;
            if (focusChangedEventArgs != null && !focusChangedEventArgs.Enter) HasBeenFocused = true;
            if (FocusChanged != null) FocusChanged(this, e);
        }
        /// <summary>
        /// Any edit counts as focusing, and clearing the document value makes CheckDocumentValidity
        /// compare only the two entries again.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            HasBeenFocused      = true;
            m_DocumentValidValue = null;
            if (ValueChanged != null) ValueChanged(this, e);
        }
        /// <summary>
        /// Reads go straight to the control. The setter blocks focus marking for the assignment and
        /// restores it in finally, even if the control throws.
        /// </summary>
        public Document.FieldValue Value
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
        /// Passing false throws. When allowed, a pending NotChecked becomes Valid with no message,
        /// while an Invalid result stays Invalid.
        /// </summary>
        public bool HasBeenFocused
        {
            get { return m_HasBeenFocused; }
            set
            {
                if (!value) throw new Exception("Unable to reset HasBeenFocused.");
                if (m_AllowHasBeenFocused)
                {
                    m_HasBeenFocused = true;
                    if (Validity.NotChecked == m_Valid)
                    {
                        m_Control.Valid = m_Valid = Validity.Valid;
                        ErrorText       = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Same effect as setting HasBeenFocused to true.
        /// </summary>
        public void HaveAllBeenFocused()
        {
            HasBeenFocused = true;
        }

        /// <summary>
        /// With double entry on, the second entry field is listed as hidden; otherwise the list is
        /// empty. A new list is built on each read.
        /// </summary>
        public List<Guid> HiddenFieldIds
        {
            get
            {
                if (DoubleEntry)
                {
                    return new List<Guid> { DoubleEntryFieldId };
                }
                return new List<Guid>();
            }
        }
        #endregion

        #region Cleanup
        public void CloseFieldType(IDictionary<Guid, object> share)
        {
        }
        /// <summary>
        /// Stores the sticky value under the key CreateField used, then disposes and drops the
        /// control. A second call does nothing, and afterwards CheckValidity computes from
        /// fieldValues.
        /// </summary>
        public void Close()
        {
            if (null != m_Control)
            {
                if (Sticky)
                {
                    var lastValue = m_Control.Value.Value.Text(true);
                    RaltaVik.Database.MetaServer.Server.SetStickyValue(m_ServerInfo.Url, string.Format("{0}|{1}|{2}", m_WorkflowId, m_FieldId, Environment.MsEnvironment.UserName), lastValue);
                }
                m_Control.Dispose();
                m_Control = null;
            }
        }
        #endregion

        #region Handling the different steps in the validation process (validation here meaning output validation)
        public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, Document.FieldValue> fieldValues, IDictionary<Guid, Document.FieldValue> mappedValues)
        {
        }
        public void Preprocessed(IDictionary<Guid, object> share)
        {
        }
        public bool PostValidate(IDictionary<Guid, Document.FieldValue> fieldValues)
        {
            return true;
        }
        #endregion

        #region Handling the different steps in the Capture Wizard
        public bool MapFields(IDictionary<Guid, Document.FieldValue> mappedValues)
        {
            return false;
        }
        /// <summary>
        /// Returns a new FieldDataEmpty on each read.
        /// </summary>
        public IFieldData FieldData { get { return new FieldDataEmpty(); } }
        #endregion
        #endregion

        #region Controlling a global validation
        /// <summary>
        /// Check validity
        /// </summary>
        /// <param name="share"></param>
        /// <param name="fieldValues">Available field values</param>
        public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, Document.FieldValue> fieldValues)
        {
            // Without a control, before CreateField or after Close, nothing is cached, so validity
            // is computed fresh.
            if (null == m_Control)
            {
                return IsValid(fieldValues);
            }

            var newFieldValue = fieldValues.GetValue(m_FieldId);
            // Compares without regard to case. If the text is unchanged the cached m_Valid is
            // returned, so a changed setting takes effect only after the text changes. The deep
            // copy keeps later edits in fieldValues from altering the reference value.
            if (string.Compare(newFieldValue.Value.Text(false), m_FieldValue.Value.Text(false), true) != 0)
            {
                m_FieldValue    = newFieldValue.DeepCopy();
                m_Control.Valid = m_Valid = IsValid(fieldValues);
            }
            return m_Valid;
        }
        public void FocusInvalidCell() { }
        /// <summary>
        /// Per-cell checks do not apply to a single number field, so this always reports Valid.
        /// </summary>
        public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, Document.FieldValue> fieldValues) { return Validity.Valid; }
        #endregion

        #region Controlling double entry validation
        /// <summary>
        /// Never hide this label, since it says "validated" so the operator knows that this field existed
        /// </summary>
        public void DontHide()
        {
            // Needs the control from CreateField.
            m_Control.DontHide();
        }

        /// <summary>
        /// Remember the document value, since this has to be the same as either of the entered values
        /// </summary>
        /// <param name="fieldValue"></param>
        public void SetDocumentValid(Document.FieldValue fieldValue)
        {
            // Ignored when double entry is off. Any later edit clears the stored value again.
            if (DoubleEntry)
            {
                m_DocumentValidValue = fieldValue;
            }
        }
        /// <summary>
        /// Check document validity
        /// </summary>
        /// <param name="share"></param>
        /// <param name="fieldValues">Available field values</param>
        public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, Document.FieldValue> fieldValues)
        {
            // Returns the ids that still need attention. If both entries match ignoring case, only
            // the second entry's id is returned. Otherwise, if a remembered document value matches
            // this field, the list is empty; if not, both ids come back. Example: "12,5" and
            // "12,50" differ as text, so both ids are returned unless the document value is
            // "12,5".
            if (DoubleEntry)
            {
                var doubleValue = fieldValues.GetValue(DoubleEntryFieldId);
                var fieldValue  = fieldValues.GetValue(m_FieldId);
                if (string.Compare(doubleValue.Value.Text(false), fieldValue.Value.Text(false), true) == 0)
                {
                    return new List<Guid> { DoubleEntryFieldId };
                }
                else if (m_DocumentValidValue != null)
                {
                    var documentValid = m_DocumentValidValue.Value.Text(false);
                    if (string.Compare(documentValid, fieldValue.Value.Text(false), true) == 0)
                    {
                        return new List<Guid> { };
                    }
                }
                return new List<Guid> { DoubleEntryFieldId, m_FieldId };
            }
            return new List<Guid>();
        }
        #endregion

        #region Controlling overlapping validation
        public void ValidIfMultipleHits(Document.FieldValue fieldValue)
        {
        }
        #endregion

        #region Helpers
        /// <summary>
        /// A disabled validation is always Valid. An error from Error always gives Invalid, and the
        /// confirmation rules are looked at only for an error-free, editable, not yet focused
        /// field. Example: blank text, Required false, CheckIfBlank true gives NotChecked, while
        /// the same text with Required true gives Invalid.
        /// </summary>
        private Validity IsValid(IDictionary<Guid, Document.FieldValue> fieldValues, Document.FieldValue fieldValue = null)
        {
            if (!Enabled) return Validity.Valid;
            if (null == fieldValue) fieldValue = fieldValues.GetValue(m_FieldId);

            ErrorText = Error(fieldValue.Value);
            if (FieldView.ReadOnly != View && string.IsNullOrEmpty(ErrorText) && !m_HasBeenFocused)
            {
                if (AlwaysCheck || 
                    (CheckIfConfidence && Confidence >= fieldValue.ConfidenceLevel()) ||
                    (CheckIfBlank && fieldValue.Value.Text(" ", "", " ", true).Length == 0) ||
                    (CheckIfNotBlank && 0 < fieldValue.Value.Text(" ", "", " ", true).Length))
                {
                    ErrorText               = Properties.Resources.Error_MustBeValidated;
                    return Validity.NotChecked;
                }
            }
            if (!string.IsNullOrEmpty(ErrorText))
            {
                return Validity.Invalid;
            }
            return Validity.Valid;
        }
        /// <summary>
        /// Checks in order: more than one line, blank while required, then the format and range of
        /// the first line. A read-only view only gets the first two checks, and blank text is not
        /// checked for format.
        /// </summary>
        private string Error(EvlaNia.Text.Block fieldValue)
        {
            if (1 < fieldValue.LineCount) return Properties.Resources.Error_ValueIsMultiLine;
            if (0 == fieldValue.Text(false).Length && Required) return Properties.Resources.Error_FieldMayNotBeBlank;
            if (FieldView.ReadOnly != View)
            {
                int linesToValidate = 1;
                for (int i = 0; i < linesToValidate; i++)
                {
                    var value = i >= fieldValue.LineCount ? string.Empty : fieldValue.Lines[i].Text(false);
                    if (0 < value.Length)
                    {
                        var error = IsValid(value);
                        if (!string.IsNullOrEmpty(error))
                        {
                            if (1 != linesToValidate)
                            {
                                return Properties.Resources.Message_Line + string.Format(" {0}: {1}", 1 + i, error);
                            }
                            return error;
                        }
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds the pattern from the settings. With separator ",", MinDecimals 0 and MaxDecimals
        /// 2 it is ^[+-]?[0-9]+([,][0-9]{0,2})?$, which accepts "12" and "-12,5" but rejects
        /// "12,555" and "1.000". With MinDecimals 2 the fraction is required, and with MaxDecimals
        /// 0 only digits are allowed.
        /// </summary>
        private string IsValid(string value)
        {
            try
            {
                if (!Regex.IsMatch(value, string.Format("^[+-]?[0-9]+{0}$", MaxDecimals == 0 ? string.Empty : MinDecimals == 0 ? string.Format("([{0}][0-9]{{{1},{2}}})?", DecimalSeparator, MinDecimals, MaxDecimals) : string.Format("[{0}][0-9]{{{1},{2}}}", DecimalSeparator, MinDecimals, MaxDecimals))))
                {
                    // Format arguments are {0} = MaxDecimals and {1} = MinDecimals for whichever
                    // message is picked.
                    return string.Format(MaxDecimals == 0 ? Properties.Resources.Error_MustBeNumeric : MinDecimals == 0 ? Properties.Resources.Error_MustBeNumericWithDecimals : Properties.Resources.Error_MustBeNumericWithMinMaxDecimals, MaxDecimals, MinDecimals);
                }
                // Parsing happens only after the regex passes. Bounds are inclusive: with
                // MaximumValue 10000, "10000" passes and "10000,01" fails.
                var numberValue         = ToDecimal(value, DecimalSeparator, MaxDecimals);
                if (numberValue < MinimumValue) return string.Format(Properties.Resources.Error_MayNotBeLowerThan, ToString(MinimumValue, DecimalSeparator, MaxDecimals));
                if (numberValue > MaximumValue) return string.Format(Properties.Resources.Error_MayNotBeGreaterThan, ToString(MaximumValue, DecimalSeparator, MaxDecimals));
            }
            catch
            {
                // Any exception, such as a digit string too long for decimal, is reported as the
                // plain must-be-numeric error.
                return Properties.Resources.Error_MustBeNumeric;
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds a new culture from the current culture's name, so the shared culture is not
        /// changed. The separator is replaced only when decimals are allowed, and the group
        /// separator is set to empty before Convert.ToDecimal parses with it.
        /// </summary>
        public static decimal ToDecimal(string value, string decimalSeparator, int decimals)
        {
            var cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
            if (0 != decimals) cultureInfo.NumberFormat.NumberDecimalSeparator = decimalSeparator;
            cultureInfo.NumberFormat.NumberGroupSeparator = string.Empty;
            return Convert.ToDecimal(value, cultureInfo);
        }
        /// <summary>
        /// Formats with the same culture changes as ToDecimal; used to show the bounds in range
        /// errors, so 1 is shown as "1".
        /// </summary>
        public static string ToString(decimal value, string decimalSeparator, int decimals)
        {
            var cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
            if (0 != decimals) cultureInfo.NumberFormat.NumberDecimalSeparator = decimalSeparator;
            cultureInfo.NumberFormat.NumberGroupSeparator = string.Empty;
            return value.ToString(cultureInfo);
        }
        #endregion

        #region ExtractText
        public bool AllowExtractText { get; set; }
        /// <summary>
        /// Stored from version 2 on; the constructor sets 0.
        /// </summary>
        public int DefaultTool { get; set; }
        public EvlaNia.OcrLib.ExtractTextSettings ExtractTextSettings { get; set; }
        /// <summary>
        /// Checked by Error: blank text then gives an error instead of passing.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Builds a new DisplayInfo from the selection, zoom and font size on each read.
        /// </summary>
        public DisplayInfo DisplayInfo { get { return new DisplayInfo(ImageSelection, ZoomType, FontSize); } }
        /// <summary>
        /// Passes extracted text to the control; needs CreateField to have run.
        /// </summary>
        public void ExtractedText(EvlaNia.Text.Block block)
        {
            m_Control.Type(block);
        }
        #endregion
    }
}
