using System;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbBackup
{
	/// <summary>Plain setup screen of the database backup step: database and target file (.csv or .sqlite).</summary>
	public class TaskDbBackupSetupDialog : PlainSetupDialog
	{
		public TaskDbBackupSetupDialog(AppSettings appSettings, TaskDbBackupSettings settings, string actionNumber, ServerInfo serverInfo)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var description = new TextBox { Text = settings.Description };
			var source = new TextBox { Text = settings.SourceDatabaseName };
			var target = new TextBox { Text = settings.TargetFileName };
			AddRow("Description:", description);
			AddRow("Database:", source);
			AddRow("Backup file (.csv or .sqlite):", target);
			Saving = () =>
			{
				if (string.IsNullOrWhiteSpace(source.Text) || string.IsNullOrWhiteSpace(target.Text))
					throw new Exception("Enter the database and the backup file.");
				settings.Description = description.Text;
				settings.SourceDatabaseName = source.Text.Trim();
				settings.TargetFileName = target.Text.Trim();
			};
		}
	}
}
