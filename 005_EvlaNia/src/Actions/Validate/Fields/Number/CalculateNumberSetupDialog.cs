using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Actions.Validate.Fields.Number
{
    /// <summary>
    /// Plain setup of a calculated number: first field, operation, second operand (a field or a
    /// number), rounding down and the button tooltip.
    /// </summary>
    public class CalculateNumberSetupDialog : PlainSetupDialog
    {
        private readonly CalculateNumberSettings m_Settings;
        private readonly ComboBoxEdit lstField1;
        private readonly ComboBoxEdit lstOperation;
        private readonly ComboBoxEdit lstField2;
        private readonly CheckEdit chkRoundDown;
        private readonly TextEdit txtTooltip;

        public CalculateNumberSetupDialog(AppSettings appSettings, CalculateNumberSettings settings, Field[] fields, string decimalSeparator, int decimals)
            : base("Calculate Number - Setup")
        {
            m_Settings = settings;
            lstField1 = FieldChoice("Field", fields, settings.FieldId1);
            lstOperation = Choice("Operation", new object[] { "+", "-", "x", "/" }, settings.Operation);
            lstField2 = FieldOrValue("Field or number", fields, settings.Field2);
            chkRoundDown = Row("", new CheckEdit { Text = "Round down to " + decimals + " decimals", Checked = settings.RoundDown });
            txtTooltip = Row("Tooltip", new TextEdit { Text = settings.CalculateTooltip });
        }

        protected override void Save()
        {
            m_Settings.FieldId1 = RequiredFieldId(lstField1);
            m_Settings.Operation = lstOperation.SelectedIndex;
            m_Settings.Field2 = FieldOrValue(lstField2);
            m_Settings.RoundDown = chkRoundDown.Checked;
            m_Settings.CalculateTooltip = txtTooltip.Text;
        }
    }
}
