using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Format.CSV.Types
{
	/// <summary>
	/// Setup of a column that needs no more than its field: the Text and the CSV column.
	/// </summary>
	public class CsvColumnSetupDialog : RuleSetupForm
	{
		private readonly ICsvColumn m_Column;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstField;

		public CsvColumnSetupDialog(ICsvColumn column, string fieldNumber, Field[] fields)
			: base(fieldNumber + " " + column + " - Setup")
		{
			m_Column = column;
			txtDescription = AddRow("Description", new TextBox { Text = column.Description });
			lstField = AddFieldRow("Field", fields, column.FieldId);
		}

		protected override string Save()
		{
			if (-1 == lstField.SelectedIndex) return "Please select the field.";
			switch (m_Column)
			{
				case CsvText text:
					text.Description = txtDescription.Text.Trim();
					text.FieldId = FieldId(lstField);
					break;
				case CsvCsv csv:
					csv.Description = txtDescription.Text.Trim();
					csv.FieldId = FieldId(lstField);
					break;
			}
			return null;
		}
	}
}
