using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Actions.Validate.Conditions
{
    /// <summary>
    /// Plain setup of a logic condition: when the field meets the condition against the values,
    /// each listed field's "always check" is kept, set or cleared.
    /// </summary>
    public class LogicConditionSetupDialog : PlainSetupDialog
    {
        private static readonly string[] ConditionLabels = { "is blank", "is not blank", "is equal to", "is not equal to", "is greater than",
            "is greater than or equal to", "is less than", "is less than or equal to" };

        private readonly LogicCondition m_Settings;
        private readonly Field[] m_Fields;
        private readonly CheckEdit chkEnabled;
        private readonly TextEdit txtDescription;
        private readonly ComboBoxEdit lstField;
        private readonly ComboBoxEdit lstCondition;
        private readonly MemoEdit txtValues;
        private readonly DataGridView lstFields;

        public LogicConditionSetupDialog(AppSettings appSettings, LogicCondition settings, string fieldNumber, Field[] fields)
            : base(fieldNumber + " Logic Condition - Setup")
        {
            m_Settings = settings;
            m_Fields = fields ?? new Field[0];
            chkEnabled = Row("", new CheckEdit { Text = "Enabled", Checked = settings.Enabled });
            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
            lstField = FieldChoice("Field", m_Fields, settings.FieldId);
            lstCondition = Choice("Condition", ConditionLabels, (int)settings.Condition - 1);
            txtValues = Row("Values (one a line)", new MemoEdit { Height = 60 });
            txtValues.Lines = settings.Values;

            lstFields = Row("Always check", new DataGridView { Height = 120, AllowUserToAddRows = true, RowHeadersVisible = false });
            var colField = new DataGridViewComboBoxColumn { HeaderText = "Field", DataSource = m_Fields.Select(field => field.FieldLabel).ToArray(), Width = 180 };
            var colMode = new DataGridViewComboBoxColumn { HeaderText = "Always check", DataSource = Enum.GetNames(typeof(LogicCondition.AlwaysCheckMode)), Width = 120 };
            lstFields.Columns.AddRange(colField, colMode);
            for (int i = 0; i < settings.FieldIds.Length; i++)
            {
                var field = m_Fields.FirstOrDefault(f => f.Id == settings.FieldIds[i]);
                if (null != field)
                    lstFields.Rows.Add(field.FieldLabel, ((LogicCondition.AlwaysCheckMode)(i < settings.AlwaysCheck.Length ? settings.AlwaysCheck[i] : 0)).ToString());
            }
        }

        protected override void Save()
        {
            var fieldId = RequiredFieldId(lstField);
            if (-1 == lstCondition.SelectedIndex)
            {
                lstCondition.Focus();
                throw new Exception("Please select a condition.");
            }
            var fieldIds = new List<Guid>();
            var alwaysCheck = new List<int>();
            foreach (DataGridViewRow row in lstFields.Rows)
            {
                var field = m_Fields.FirstOrDefault(f => f.FieldLabel == row.Cells[0].Value as string);
                if (null == field)
                    continue;
                fieldIds.Add(field.Id);
                alwaysCheck.Add(row.Cells[1].Value is string mode ? (int)Enum.Parse(typeof(LogicCondition.AlwaysCheckMode), mode) : 0);
            }
            m_Settings.Enabled = chkEnabled.Checked;
            m_Settings.Description = txtDescription.Text;
            m_Settings.FieldId = fieldId;
            m_Settings.Condition = (LogicCondition.ApplyCondition)(lstCondition.SelectedIndex + 1);
            m_Settings.Values = txtValues.Lines.Where(line => 0 < line.Length).ToArray();
            m_Settings.FieldIds = fieldIds.ToArray();
            m_Settings.AlwaysCheck = alwaysCheck.ToArray();
        }
    }
}
