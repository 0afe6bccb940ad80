using System.Linq;
using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Actions.Validate.Fields.Date
{
    /// <summary>
    /// Plain setup of a calculated date: the date field, add or subtract, the number of days (a
    /// field or a number), the input formats of the date (one a line) and the button tooltip.
    /// </summary>
    public class CalculateDateSetupDialog : PlainSetupDialog
    {
        private readonly CalculateDateSettings m_Settings;
        private readonly ComboBoxEdit lstField1;
        private readonly ComboBoxEdit lstOperation;
        private readonly ComboBoxEdit lstField2;
        private readonly MemoEdit txtInputFormat;
        private readonly TextEdit txtTooltip;

        public CalculateDateSetupDialog(AppSettings appSettings, CalculateDateSettings settings, Field[] fields) : base("Calculate Date - Setup")
        {
            m_Settings = settings;
            lstField1 = FieldChoice("Date field", fields, settings.FieldId1);
            lstOperation = Choice("Operation", new object[] { "Add days", "Subtract days" }, settings.Operation);
            lstField2 = FieldOrValue("Days", fields, settings.Field2);
            txtInputFormat = Row("Input formats (one a line)", new MemoEdit { Height = 80 });
            txtInputFormat.Lines = settings.InputFormat;
            txtTooltip = Row("Tooltip", new TextEdit { Text = settings.Tooltip });
        }

        protected override void Save()
        {
            m_Settings.FieldId1 = RequiredFieldId(lstField1);
            m_Settings.Operation = lstOperation.SelectedIndex;
            m_Settings.Field2 = FieldOrValue(lstField2);
            m_Settings.InputFormat = txtInputFormat.Lines.Where(line => 0 < line.Length).ToArray();
            m_Settings.Tooltip = txtTooltip.Text;
        }
    }
}
