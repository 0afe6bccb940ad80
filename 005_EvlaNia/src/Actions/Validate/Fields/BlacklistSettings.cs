using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Document;

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Values a field may not take: the fixed Values plus, when FieldId names another field, that
    /// field's text split on ';'. Comparison ignores case in the current culture, the way
    /// ValidateDatabase filters its records.
    /// </summary>
    public class BlacklistSettings : ISerializable
    {
        public bool Enabled;
        public Guid FieldId = Guid.Empty;
        public string[] Values = new string[0];

        public Guid TypeId => new Guid("{09A81F82-00CD-4A67-8E4E-0FFFBBF20A40}");
        public string Label => "Blacklist";
        public string Category => "Settings";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (0 != version)
                throw new DeserializeException(GetType(), version);
            return new BlacklistSettings
            {
                Enabled = reader.ReadBoolean(),
                FieldId = reader.ReadGuid(),
                Values = reader.ReadArrayStrings()
            };
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Enabled);
            writer.Write(FieldId);
            writer.Write(Values);
        }

        /// <summary>
        /// The blacklisted values for the field fieldId. The blacklist field is not read when it is
        /// the field itself, since that would reject every value typed.
        /// </summary>
        public List<string> Blacklist(IDictionary<Guid, FieldValue> fieldValues, Guid fieldId)
        {
            var blacklist = new List<string>();
            if (fieldId != FieldId)
            {
                foreach (var line in fieldValues.GetValue(FieldId).Value.Lines)
                    blacklist.AddRange(line.Text(string.Empty, " ", true).Split(';'));
            }
            blacklist.AddRange(Values);
            return blacklist;
        }

        public bool IsListed(IDictionary<Guid, FieldValue> fieldValues, string value, Guid fieldId)
        {
            return Enabled && Blacklist(fieldValues, fieldId).Contains(value, StringComparer.CurrentCultureIgnoreCase);
        }

        public bool Setup(AppSettings appSettings, Control parent, Field[] fields)
        {
            using (var dialog = new BlacklistSetupDialog(this, fields))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }
    }

    public class BlacklistSetupDialog : PlainSetupDialog
    {
        private readonly BlacklistSettings m_Settings;
        private readonly ComboBoxEdit lstField;
        private readonly MemoEdit txtValues;

        public BlacklistSetupDialog(BlacklistSettings settings, Field[] fields) : base("Blacklist - Setup")
        {
            m_Settings = settings;
            fields = fields ?? new Field[0];
            lstField = Choice("Values from field", new object[] { "(none)" }.Concat(fields).ToArray(), 1 + Array.FindIndex(fields, field => field.Id == settings.FieldId));
            txtValues = Row("Values (one a line)", new MemoEdit { Height = 120 });
            txtValues.Lines = settings.Values;
        }

        protected override void Save()
        {
            m_Settings.FieldId = FieldId(lstField);
            m_Settings.Values = txtValues.Lines.Where(line => 0 < line.Length).ToArray();
        }
    }
}
