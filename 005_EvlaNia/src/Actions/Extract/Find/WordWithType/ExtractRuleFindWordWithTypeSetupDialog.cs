using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.TextType;

namespace EvlaNia.Actions.Extract.Find.WordWithType
{
	/// <summary>
	/// Setup of the find-word-with-type rule: target and source field, the text type (with its own
	/// setup where it has one), words to reject, which matches to keep and how the field is written.
	/// </summary>
	public class ExtractRuleFindWordWithTypeSetupDialog : RuleSetupForm
	{
		private readonly ExtractRuleFindWordWithType m_Settings;
		private readonly IDictionary<Guid, byte[]> m_TextTypesSettings;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstField;
		private readonly ComboBox lstSourceField;
		private readonly ComboBox lstTextType;
		private readonly TextBox txtRejectWords;
		private readonly ComboBox lstMatchType;
		private readonly CheckBox chkOverwrite;
		private readonly CheckBox chkClearIfBlank;
		private readonly CheckBox chkDeleteDuplicates;

		public ExtractRuleFindWordWithTypeSetupDialog(AppSettings appSettings, ExtractRuleFindWordWithType settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
			: base(ruleNumber + " " + settings.Label + " - Setup")
		{
			m_Settings = settings;
			m_TextTypesSettings = new Dictionary<Guid, byte[]>(settings.TextTypesSettings);
			txtDescription = AddRow("Description", new TextBox { Text = settings.Description });
			lstField = AddFieldRow("Field", fields, settings.FieldId);
			lstSourceField = AddFieldRow("Source field", fields, settings.SourceFieldId);
			lstTextType = AddRow("Type", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			// each type is shown with the settings saved for it before
			foreach (ITextType textType in TextTypes.ForFind())
				lstTextType.Items.Add(MiroNor.TextDeserializer.Deserialize(m_TextTypesSettings, textType));
			lstTextType.SelectedItem = lstTextType.Items.Cast<ITextType>().FirstOrDefault(textType => textType.TypeId == settings.TextTypeId);
			var btnTypeSetup = AddRow("", new Button { Text = "Type setup..." });
			btnTypeSetup.Click += (sender, e) =>
			{
				if (lstTextType.SelectedItem is ITextType textType && textType.HasSetup && textType.Setup(appSettings, serverInfo, fields, false))
					MiroNor.TextSerializer.Serialize(m_TextTypesSettings, textType);
			};
			txtRejectWords = AddRow("Reject words", new TextBox { Multiline = true, Height = 60, Lines = settings.RejectWords });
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
			if (-1 == lstTextType.SelectedIndex) return "Please select the type.";
			m_Settings.Description = txtDescription.Text.Trim();
			m_Settings.FieldId = FieldId(lstField);
			m_Settings.SourceFieldId = FieldId(lstSourceField);
			m_Settings.TextTypeId = ((ITextType)lstTextType.SelectedItem).TypeId;
			m_Settings.TextTypesSettings = m_TextTypesSettings;
			m_Settings.RejectWords = txtRejectWords.Lines.Where(word => 0 < word.Trim().Length).ToArray();
			m_Settings.MatchType = (ExtractRules.Match)lstMatchType.SelectedIndex;
			m_Settings.Overwrite = chkOverwrite.Checked;
			m_Settings.ClearIfBlank = chkClearIfBlank.Checked;
			m_Settings.DeleteDuplicates = chkDeleteDuplicates.Checked;
			return null;
		}
	}
}
