using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Find.WithRegularExpression
{
	/// <summary>
	/// Setup of the regular expression find rule: target and source field, the expression with its
	/// explanation and example text, which matches to keep and how the field is written.
	/// </summary>
	public class ExtractRuleFindWithRegExSetupDialog : RuleSetupForm
	{
		private readonly ExtractRuleFindWithRegEx m_Settings;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstField;
		private readonly ComboBox lstSourceField;
		private readonly TextBox txtExpression;
		private readonly TextBox txtExplanation;
		private readonly TextBox txtExample;
		private readonly ComboBox lstMatchType;
		private readonly CheckBox chkOverwrite;
		private readonly CheckBox chkClearIfBlank;
		private readonly CheckBox chkDeleteDuplicates;

		public ExtractRuleFindWithRegExSetupDialog(AppSettings appSettings, ExtractRuleFindWithRegEx settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
			: base(ruleNumber + " " + settings.Label + " - Setup")
		{
			m_Settings = settings;
			txtDescription = AddRow("Description", new TextBox { Text = settings.Description });
			lstField = AddFieldRow("Field", fields, settings.FieldId);
			lstSourceField = AddFieldRow("Source field", fields, settings.SourceFieldId);
			txtExpression = AddRow("Regular expression", new TextBox { Text = settings.Expression });
			txtExplanation = AddRow("Explanation", new TextBox { Multiline = true, Height = 60, Lines = settings.Explanation });
			txtExample = AddRow("Example", new TextBox { Multiline = true, Height = 60, Lines = settings.Example });
			lstMatchType = AddRow("Matches", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			lstMatchType.Items.AddRange(new object[] { "Keep all matches", "Keep the first match", "Keep the last match" });
			lstMatchType.SelectedIndex = (int)settings.MatchType;
			chkOverwrite = AddRow("", new CheckBox { Text = "Overwrite", Checked = settings.Overwrite });
			chkClearIfBlank = AddRow("", new CheckBox { Text = "Clear if blank", Checked = settings.ClearIfBlank });
			chkDeleteDuplicates = AddRow("", new CheckBox { Text = "Delete duplicates", Checked = settings.DeleteDuplicates });
		}

		protected override string Save()
		{
			if (-1 == lstField.SelectedIndex) return "Please select the field to be modified.";
			if (-1 == lstSourceField.SelectedIndex) return "Please select the source field.";
			try
			{
				new Regex(txtExpression.Text);
			}
			catch (ArgumentException err)
			{
				return err.Message;
			}
			m_Settings.Description = txtDescription.Text.Trim();
			m_Settings.FieldId = FieldId(lstField);
			m_Settings.SourceFieldId = FieldId(lstSourceField);
			m_Settings.Expression = txtExpression.Text;
			m_Settings.Explanation = txtExplanation.Lines;
			m_Settings.Example = txtExample.Lines;
			m_Settings.MatchType = (ExtractRules.Match)lstMatchType.SelectedIndex;
			m_Settings.Overwrite = chkOverwrite.Checked;
			m_Settings.ClearIfBlank = chkClearIfBlank.Checked;
			m_Settings.DeleteDuplicates = chkDeleteDuplicates.Checked;
			return null;
		}
	}
}
