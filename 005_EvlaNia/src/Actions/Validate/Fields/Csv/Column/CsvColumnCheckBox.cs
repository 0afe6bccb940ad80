/*
 * Describes a check-box column of a CSV validation layout. It holds the column's options, writes
 * and reads them through the versioned text serializer, and checks a cell value. Setup opens no
 * dialog and Preprocess does nothing, so the only active rule is that a Required column may not be
 * blank. A non-blank value on an editable view goes to ValidError, which accepts anything.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

#endregion

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    public class CsvColumnCheckBox : ICsvColumn, ISerializable
    {
        public bool AllowExtractText { get; set; }
        public int DefaultTool { get; set; }
        public OcrLib.ExtractTextSettings ExtractTextSettings { get; set; }
        public bool AlwaysCheck { get; set; }
        public bool Required { get; set; }
        public bool CheckIfBlank { get; set; }
        public bool CheckIfNotBlank { get; set; }

        /// <summary>
        /// Fixed at false, so this column never asks for a field check when nothing matches.
        /// </summary>
        public bool CheckIfNoMatch
        {
            get { return false; }
        }

        public bool AlignRight { get; set; }
        public bool Uppercase { get; set; }

        /// <summary>
        /// Constant identifier of this column type; a new Guid object is built on each read, but
        /// its value stays the same.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid("{4E01D738-01F3-4451-8305-E9A9B1BBFA5B}"); }
        }

        public string Label
        {
            get { return "CheckBox"; }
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

        /// <summary>
        /// The list is never filled, so this always returns an empty string.
        /// </summary>
        public string Settings()
        {
            var settings = new List<string>();
            return string.Join(", ", settings);
        }

        public FieldView View { get; set; } = FieldView.InputManualNavigation;

        /// <summary>
        /// Each new column gets a fresh random FieldId; Deserialize replaces it with the stored
        /// one.
        /// </summary>
        public CsvColumnCheckBox()
        {
            Enabled = true;
            Description = string.Empty;
            FieldId = Guid.NewGuid();
        }

        /// <summary>
        /// Reads only layout version 0 and returns a new instance instead of filling this one; any
        /// other version throws DeserializeException. The read order must match Serialize field for
        /// field.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (0 == version)
            {
                return new CsvColumnCheckBox
                {
                    Name = reader.ReadString(),
                    FieldId = reader.ReadGuid(),
                    Enabled = reader.ReadBoolean(),
                    Description = reader.ReadString(),
                    View = (FieldView) reader.ReadInt32(),
                    AlwaysCheck = reader.ReadBoolean(),
                    Required = reader.ReadBoolean(),
                    CheckIfBlank = reader.ReadBoolean(),
                    CheckIfNotBlank = reader.ReadBoolean()
                };
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Version marker that Deserialize reads first; changing the stored fields needs a new
            // number there.
            writer.Write(0);

            writer.Write(Name);
            writer.Write(FieldId);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write((int) View);
            writer.Write(AlwaysCheck);
            writer.Write(Required);
            writer.Write(CheckIfBlank);
            writer.Write(CheckIfNotBlank);
        }

        /// <summary>
        /// This type has no setup dialog, so setup always reports success.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, string columnNumber,
                          Field[] fields,
                          Field[] columns)
        {
            return true;
        }

        public string Error(IDictionary<Guid, object> share, ServerInfo serverInfo,
                            IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues,
                            string value)
        {
            // A blank value fails only when Required is set. A read-only view skips the value
            // check, and a blank optional value yields an empty string, meaning no error.
            if ((0 == value.Length) && Required)
            {
                return Resources.Error_FieldMayNotBeBlank;
            }
            if ((FieldView.ReadOnly != View) && (0 < value.Length))
            {
                return ValidError(value);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string, so every non-blank value is accepted.
        /// </summary>
        private string ValidError(string value)
        {
            return "";
        }

        /// <summary>
        /// No preprocessing; this column maps no values.
        /// </summary>
        public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo,
                               IDictionary<Guid, FieldValue> fieldValues,
                               ICsvColumn[] columns, CsvValue[] columnValues, IDictionary<Guid, FieldValue> mappedValues)
        {
        }

        #endregion
    }
}
