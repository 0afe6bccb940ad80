using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Edit.CalcTotal
{
	/// <summary>
	/// Setup of the column total rule: the field that gets the total, the field whose lines are
	/// added, the decimal separator, the number of decimals and whether the total is rounded down.
	/// </summary>
	public class ExtractRuleEditCalcTotalSetupDialog : RuleSetupForm
	{
		private readonly ExtractRuleEditCalcTotal m_Settings;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstField;
		private readonly ComboBox lstSourceField;
		private readonly TextBox txtDecimalSeparator;
		private readonly NumericUpDown txtDecimals;
		private readonly CheckBox chkRoundDown;

		public ExtractRuleEditCalcTotalSetupDialog(AppSettings appSettings, ExtractRuleEditCalcTotal settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
			: base(ruleNumber + " " + settings.Label + " - Setup")
		{
			m_Settings = settings;
			txtDescription = AddRow("Description", new TextBox { Text = settings.Description });
			lstField = AddFieldRow("Field", fields, settings.FieldId);
			lstSourceField = AddFieldRow("Source field", fields, settings.SourceFieldId);
			txtDecimalSeparator = AddRow("Decimal separator", new TextBox { Text = settings.DecimalSeparator, MaxLength = 1 });
			txtDecimals = AddRow("Decimals", new NumericUpDown { Minimum = 0, Maximum = 15, Value = settings.Decimals });
			chkRoundDown = AddRow("", new CheckBox { Text = "Round down", Checked = settings.RoundDown });
		}

		protected override string Save()
		{
			if (-1 == lstField.SelectedIndex) return "Please select the field to be modified.";
			if (-1 == lstSourceField.SelectedIndex) return "Please select the source field.";
			if (0 == txtDecimalSeparator.Text.Length) return "Please enter the decimal separator.";
			m_Settings.Description = txtDescription.Text.Trim();
			m_Settings.FieldId = FieldId(lstField);
			m_Settings.SourceFieldId = FieldId(lstSourceField);
			m_Settings.DecimalSeparator = txtDecimalSeparator.Text;
			m_Settings.Decimals = (int)txtDecimals.Value;
			m_Settings.RoundDown = chkRoundDown.Checked;
			return null;
		}
	}
}
