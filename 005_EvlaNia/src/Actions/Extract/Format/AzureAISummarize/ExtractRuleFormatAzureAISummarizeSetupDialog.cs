using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Format.AzureAISummarize
{
	/// <summary>
	/// Setup of the Azure AI summarize rule: the field that gets the summary and the field that is
	/// summarized, the language, abstractive or extractive summary, its length and sentence count.
	/// The Azure resource stays the one in the rule's connect settings.
	/// </summary>
	public class ExtractRuleFormatAzureAISummarizeSetupDialog : RuleSetupForm
	{
		private static readonly string[] Languages = { "Auto-Detect", "Chinese-Simplified", "English", "French", "German", "Hebrew", "Italian", "Japanese", "Korean", "Polish", "Portuguese", "Spanish" };

		private readonly ExtractRuleFormatSummarizeSetup m_Settings;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstField;
		private readonly ComboBox lstSourceField;
		private readonly ComboBox lstLanguage;
		private readonly ComboBox lstSummaryType;
		private readonly ComboBox lstSummaryLength;
		private readonly NumericUpDown txtSentences;

		public ExtractRuleFormatAzureAISummarizeSetupDialog(AppSettings appSettings, ExtractRuleFormatSummarizeSetup settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
			: base(ruleNumber + " " + settings.Label + " - Setup")
		{
			m_Settings = settings;
			txtDescription = AddRow("Description", new TextBox { Text = settings.Description });
			lstField = AddFieldRow("Field", fields, settings.FieldId);
			lstSourceField = AddFieldRow("Source field", fields, settings.SourceFieldId);
			lstLanguage = AddRow("Language", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			lstLanguage.Items.AddRange(Languages);
			lstLanguage.SelectedItem = settings.Language;
			lstSummaryType = AddRow("Summary", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			lstSummaryType.Items.AddRange(new object[] { ExtractRuleFormatSummarizeSetup.Abstractive, "Extractive" });
			lstSummaryType.SelectedItem = settings.SummaryType;
			lstSummaryLength = AddRow("Length", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			lstSummaryLength.Items.AddRange(new object[] { "One sentence", "Short", "Medium", "Long" });
			lstSummaryLength.SelectedIndex = settings.SummaryLength;
			txtSentences = AddRow("Sentences", new NumericUpDown { Minimum = 1, Maximum = 20, Value = settings.Sentences });
		}

		protected override string Save()
		{
			if (-1 == lstField.SelectedIndex) return "Please select the field to be modified.";
			if (-1 == lstSourceField.SelectedIndex) return "Please select the source field.";
			m_Settings.Description = txtDescription.Text.Trim();
			m_Settings.FieldId = FieldId(lstField);
			m_Settings.SourceFieldId = FieldId(lstSourceField);
			m_Settings.Language = (string)lstLanguage.SelectedItem ?? Languages[0];
			m_Settings.SummaryType = (string)lstSummaryType.SelectedItem ?? ExtractRuleFormatSummarizeSetup.Abstractive;
			m_Settings.SummaryLength = lstSummaryLength.SelectedIndex;
			m_Settings.Sentences = (int)txtSentences.Value;
			return null;
		}
	}
}
