using System;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbImport
{
	/// <summary>Plain setup screen of the CSV import step: source file, target database, delete source.</summary>
	public class TaskDbImportSetupDialog : PlainSetupDialog
	{
		public TaskDbImportSetupDialog(AppSettings appSettings, TaskDbImportSettings settings, string actionNumber, ServerInfo serverInfo)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var description = new TextBox { Text = settings.Description };
			var source = new TextBox { Text = settings.SourceFileName };
			var target = new TextBox { Text = settings.TargetDatabaseName };
			var deleteSource = new CheckBox { Text = "Delete the source file", Checked = settings.DeleteSource };
			AddRow("Description:", description);
			AddRow("CSV file:", source);
			AddRow("Database:", target);
			AddRow("", deleteSource);
			Saving = () =>
			{
				if (string.IsNullOrWhiteSpace(source.Text) || string.IsNullOrWhiteSpace(target.Text))
					throw new Exception("Enter the CSV file and the database.");
				settings.Description = description.Text;
				settings.SourceFileName = source.Text.Trim();
				settings.TargetDatabaseName = target.Text.Trim();
				settings.DeleteSource = deleteSource.Checked;
			};
		}
	}
}
