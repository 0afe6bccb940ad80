/*
 * A validation field type shows a document value as an openable hyperlink and tracks whether the
 * user has visited it. CreateField builds a FieldHyperlink for the configured field id and
 * forwards its focus and value events. Leaving or editing the control marks the field focused,
 * which turns NotChecked into Valid. CheckValidity re-evaluates only when the incoming text
 * differs, ignoring case, from the last value seen. It records an error text for multi-line values
 * but still reports Valid. Settings are stored as a versioned record, and version 0 is the only
 * layout read back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields.Hyperlink
{
    public class ValidateHyperlink : IValidateField, ISerializable
    {
        #region Private variables

        /// <summary>
        /// Created by CreateField and disposed by Close. Value, HasBeenFocused and ExtractedText
        /// dereference it, so CreateField must run first.
        /// </summary>
        private FieldHyperlink m_Control;
        /// <summary>
        /// Last value CheckValidity compared against, first set in CreateField.
        /// </summary>
        private FieldValue m_FieldValue;
        /// <summary>
        /// Validity shown on the control, starting from CreateField's argument.
        /// </summary>
        private Validity m_Valid;
        private bool m_HasBeenFocused;

        #endregion

        #region Implementation of IValidateField

        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;
        public string FieldLabel { get; set; }
        public int PageNumber { get; set; }
        public bool AllowExtractText { get { return false; } }
        public int DefaultTool { get { return 0; } }
        public ExtractTextSettings ExtractTextSettings { get { return new ExtractTextSettings(); } }
        public bool Required { get { return false; } }
        public Guid TypeId { get { return (new Guid("{E5AA42B6-D97E-4BBD-AB96-2614A3499E76}")); } }
        public string Label { get { return "Hyperlink"; } }

        private Guid m_FieldId = Guid.Empty;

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
        /// Only one id is kept. The getter wraps m_FieldId, and the setter takes value[0], ignores
        /// the rest and throws on an empty array. Guid.Empty clears Name and FieldLabel.
        /// </summary>
        public Guid[] FieldIds
        {
            get { return new Guid[] { m_FieldId }; }
            set
            {
                m_FieldId = value[0];
                if (Guid.Empty == m_FieldId)
                {
                    Name = FieldLabel = string.Empty;
                }
            }
        }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        public string Settings(Field[] fields)
        {
            // Refreshes Name from the matching field's label. No settings are listed, so the
            // summary returned is an empty string.
            Name = Field.IdToLabel(fields, m_FieldId, Name);
            var lines = new List<string>();
            return string.Join(", ", lines);
        }

        public string ErrorText { get; private set; }

        #endregion

        public void ClearField()
        {
            m_FieldId = Guid.Empty;
            Name = FieldLabel = string.Empty;
        }

        public ValidateHyperlink()
            : this(Guid.Empty)
        {
        }

        public ValidateHyperlink(Guid id)
        {
            Enabled = true;
            Description = string.Empty;
            PageNumber = 1;
            // Assigned through the FieldIds setter, so an empty id also clears Name and
            // FieldLabel.
            FieldIds = new Guid[] { id };
        }

        #region ISerializable Members

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Fields are read in exactly the order Serialize writes them, into a new instance
            // rather than this one. Any version other than 0 throws.
            int ver = reader.ReadInt32();
            if (0 == ver)
            {
                var field = new ValidateHyperlink
                {
                    Name = reader.ReadString(),
                    m_FieldId = reader.ReadGuid(),
                    FieldLabel = reader.ReadString(),
                    Enabled = reader.ReadBoolean(),
                    Description = reader.ReadString(),
                    ImageSelection = reader.Read<ImageSelection>(),
                    Tooltip = reader.ReadString(),
                    View = (FieldView)reader.ReadInt32(),
                    PageNumber = reader.ReadInt32(),
                    ZoomType = (ScaleMode)reader.ReadInt32(),
                    FontSize = reader.ReadInt32()
                };
                return field;
            }
            throw new DeserializeException(GetType(), ver);
        }

        public void Serialize(TextSerializer writer)
        {
            // Version 0 is the only layout Deserialize accepts, and each write below must match
            // its read order.
            writer.Write(0);
            writer.Write(Name);
            writer.Write(m_FieldId);
            writer.Write(FieldLabel);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(ImageSelection);
            writer.Write(Tooltip);
            writer.Write((int)View);
            writer.Write(PageNumber);
            writer.Write((int)ZoomType);
            writer.Write(FontSize);
        }

        #endregion

        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields)
        {
            using (var dlg = new ValidateHyperlinkSetupDialog(appSettings, this, fieldNumber, serverInfo, testFolder, passwords, fitTypes, pageSize, jpegQuality, fields, freeFields))
            {
                // True only when the dialog closes with OK. The using block disposes it either
                // way.
                return DialogResult.OK == dlg.ShowDialog(parent);
            }
        }

        public Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues, Validity validity, IFieldData data, int tabIndex)
        {
            // Looks up the value by this field's id. The control builds its own single-line
            // FieldValue from it.
            m_FieldValue = fieldValues.GetValue(m_FieldId);
            m_Valid = validity;
            m_Control = new FieldHyperlink(tabIndex, FieldLabel, Tooltip, m_FieldValue, m_Valid);
            m_Control.FocusChanged += new EventHandler(field_FocusChanged);
            m_Control.ValueChanged += new EventHandler(field_ValueChanged);
            return m_Control;
        }

        public void SetAlwaysCheck(bool set, IDictionary<Guid, FieldValue> fieldValues)
        {
            // Not used by field
        }

        private void field_FocusChanged(object sender, EventArgs e)
        {
            var args = e as FocusChangedEventArgs;
            // Only leaving the control (Enter false) counts as a visit. Entering just forwards the
            // event.
            if (null != args && !args.Enter)
            {
                HasBeenFocused = true;
            }
            FocusChanged?.Invoke(this, e);
        }

        private void field_ValueChanged(object sender, EventArgs e)
        {
            // Any edit counts as a visit, unless the Value setter has suppressed it.
            HasBeenFocused = true;
            ValueChanged?.Invoke(this, e);
        }

        public FieldValue Value
        {
            get { return m_Control.Value; }
            set
            {
                // Loading a value into the control raises ValueChanged, which would mark a visit.
                // The flag is lowered so a programmatic load does not count, and finally restores
                // it even if the setter throws. The event is still forwarded.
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

        private bool m_AllowHasBeenFocused = true;

        /// <summary>
        /// One-way flag, and false throws. While allowed, a visit sets it, and a NotChecked field
        /// becomes Valid with ErrorText cleared. While suppressed, setting it does nothing.
        /// </summary>
        public bool HasBeenFocused
        {
            get { return m_HasBeenFocused; }

            set
            {
                if (!value)
                {
                    throw new Exception("Unable to reset HasBeenFocused.");
                }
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
            get { return new List<Guid>(); }
        }

        #region Validation

        public void CloseFieldType(IDictionary<Guid, object> share)
        {
        }

        public void Close()
        {
            if (null != m_Control)
            {
                m_Control.Dispose();
                m_Control = null;
            }
        }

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

        public IFieldData FieldData { get { return new FieldDataEmpty(); } }

        public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (null == m_Control)
            {
                return IsValid(fieldValues);
            }

            FieldValue value = fieldValues.GetValue(m_FieldId);
            if (string.Compare(value.Value.Text(false), m_FieldValue.Value.Text(false), true) != 0)
            {
                // Stores DeepCopy's result, so the next comparison is against this value.
                m_FieldValue = value.DeepCopy();
                m_Control.Valid = m_Valid = IsValid(fieldValues);
            }
            return m_Valid;
        }

        public void FocusInvalidCell()
        {
            // Just a dummy
        }

        public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            return Validity.Valid;
        }

        public void DontHide()
        {
            // Not relevant for this field type
        }

        public void SetDocumentValid(FieldValue fieldValue)
        {
            // Not relevant for this field type
        }

        public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
        {
            return new List<Guid>();
        }

        public void ValidIfMultipleHits(FieldValue fieldValue)
        {
            // Not relevant for this field type
        }

        /// <summary>
        /// Disabled fields return Valid and leave ErrorText as it is. Otherwise ErrorText is
        /// recomputed from the value, and the result is Valid either way.
        /// </summary>
        private Validity IsValid(IDictionary<Guid, FieldValue> fieldValues, FieldValue fieldValue = null)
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
            return Validity.Valid;
        }

        private string Error(IDictionary<Guid, FieldValue> fieldValues, Block fieldValue)
        {
            // Two or more lines give the multi-line message, and one line or none gives an empty
            // string.
            if(1 < fieldValue.LineCount)
            {
                return "Original value is multi-line.";
            }
            return string.Empty;
        }

        #endregion

        public DisplayInfo DisplayInfo { get { return new DisplayInfo(ImageSelection, ZoomType, FontSize); } }

        /// <summary>
        /// Public fields written by Serialize and read by Deserialize. ImageSelection, ZoomType and
        /// FontSize also feed DisplayInfo.
        /// </summary>
        public ImageSelection ImageSelection = new ImageSelection();
        /// <summary>
        /// Passed by CreateField as the link button's tooltip.
        /// </summary>
        public string Tooltip = "Open the link with the default Windows app";
        public FieldView View { get; set; } = FieldView.InputManualNavigation;
        public ScaleMode ZoomType = ScaleMode.FitHorizontal;
        public int FontSize = 12;

        /// <summary>
        /// Forwards extracted text to the control, which needs CreateField to have run.
        /// </summary>
        public void ExtractedText(Block block)
        {
            m_Control.Type(block);
        }
    }
}
