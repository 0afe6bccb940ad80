using System.Windows.Forms;
using RaltaVik;

namespace EvlaNia.Actions.Extract.Format.CSV.Types.ExcelHyperlink
{
	/// <summary>
	/// Setup of the Excel hyperlink column: the field with the file path and the caption of the
	/// link (a fixed text, the file name or the full path).
	/// </summary>
	public class CsvExcelHyperlinkSetupDialog : RuleSetupForm
	{
		private readonly CsvExcelHyperlink m_Settings;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstField;
		private readonly ComboBox lstLinkText;
		private readonly TextBox txtText;

		public CsvExcelHyperlinkSetupDialog(AppSettings appSettings, CsvExcelHyperlink settings, string fieldNumber, Field[] fields)
			: base(fieldNumber + " " + settings.Label + " - Setup")
		{
			m_Settings = settings;
			txtDescription = AddRow("Description", new TextBox { Text = settings.Description });
			lstField = AddFieldRow("Field", fields, settings.FieldId);
			lstLinkText = AddRow("Link text", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			lstLinkText.Items.AddRange(new object[] { "Text", "File name", "Full path" });
			lstLinkText.SelectedIndex = settings.LinkText;
			txtText = AddRow("Text", new TextBox { Text = settings.Text });
		}

		protected override string Save()
		{
			if (-1 == lstField.SelectedIndex) return "Please select the field.";
			m_Settings.Description = txtDescription.Text.Trim();
			m_Settings.FieldId = FieldId(lstField);
			m_Settings.LinkText = lstLinkText.SelectedIndex;
			m_Settings.Text = txtText.Text;
			return null;
		}
	}
}
