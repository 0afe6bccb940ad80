using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Actions.Validate.Fields.Number
{
    /// <summary>
    /// Plain setup of a CSV column total: the CSV field, the column (counted from 1 here, kept
    /// from 0), rounding down and the button tooltip.
    /// </summary>
    public class CalculateTotalSetupDialog : PlainSetupDialog
    {
        private readonly CalculateTotalSettings m_Settings;
        private readonly ComboBoxEdit lstField;
        private readonly SpinEdit txtColumn;
        private readonly CheckEdit chkRoundDown;
        private readonly TextEdit txtTooltip;

        public CalculateTotalSetupDialog(AppSettings appSettings, CalculateTotalSettings settings, Field[] fields, string decimalSeparator, int decimals)
            : base("Calculate Total - Setup")
        {
            m_Settings = settings;
            lstField = FieldChoice("CSV field", fields, settings.FieldId);
            txtColumn = Row("Column", new SpinEdit());
            txtColumn.Properties.MinValue = 1;
            txtColumn.Properties.MaxValue = 1000;
            txtColumn.Value = settings.ColumnIndex + 1;
            chkRoundDown = Row("", new CheckEdit { Text = "Round down to " + decimals + " decimals", Checked = settings.RoundDown });
            txtTooltip = Row("Tooltip", new TextEdit { Text = settings.CalculateTooltip });
        }

        protected override void Save()
        {
            m_Settings.FieldId = RequiredFieldId(lstField);
            m_Settings.ColumnIndex = (int)txtColumn.Value - 1;
            m_Settings.RoundDown = chkRoundDown.Checked;
            m_Settings.CalculateTooltip = txtTooltip.Text;
        }
    }
}
