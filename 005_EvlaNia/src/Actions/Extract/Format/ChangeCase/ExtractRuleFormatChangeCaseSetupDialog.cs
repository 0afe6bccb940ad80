using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Format.ChangeCase
{
	/// <summary>
	/// Setup of the change case rule: the field, the case its text is changed to, and an example
	/// text to try the case on.
	/// </summary>
	public class ExtractRuleFormatChangeCaseSetupDialog : RuleSetupForm
	{
		private readonly ExtractRuleFormatChangeCase m_Settings;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstField;
		private readonly ComboBox lstOutputCase;
		private readonly TextBox txtExample;

		public ExtractRuleFormatChangeCaseSetupDialog(AppSettings appSettings, ExtractRuleFormatChangeCase settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
			: base(ruleNumber + " " + settings.Label + " - Setup")
		{
			m_Settings = settings;
			txtDescription = AddRow("Description", new TextBox { Text = settings.Description });
			lstField = AddFieldRow("Field", fields, settings.FieldId);
			lstOutputCase = AddRow("Case", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			lstOutputCase.Items.AddRange(new object[] { "UPPER CASE", "lower case", "Word Case" });
			lstOutputCase.SelectedIndex = (int)settings.OutputCase;
			txtExample = AddRow("Example", new TextBox { Text = settings.Example });
		}

		protected override string Save()
		{
			if (-1 == lstField.SelectedIndex) return "Please select the field to be modified.";
			m_Settings.Description = txtDescription.Text.Trim();
			m_Settings.FieldId = FieldId(lstField);
			m_Settings.OutputCase = (ExtractRuleFormatChangeCase.Case)lstOutputCase.SelectedIndex;
			m_Settings.Example = txtExample.Text;
			return null;
		}
	}
}
