using System;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.Files.DeleteOld
{
	/// <summary>Plain setup screen of the delete-old-files step: folder, age in days, empty folders.</summary>
	public class TaskFileDeleteOldSetupDialog : PlainSetupDialog
	{
		public TaskFileDeleteOldSetupDialog(AppSettings appSettings, TaskFileDeleteOldSettings settings, string actionNumber, ServerInfo serverInfo)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var description = new TextBox { Text = settings.Description };
			var folder = new TextBox { Text = settings.Folder };
			var days = new NumericUpDown { Minimum = 0, Maximum = 100000, Value = Math.Max(0, settings.Days) };
			var removeEmpty = new CheckBox { Text = "Remove empty folders", Checked = settings.RemoveEmptyFolders };
			AddRow("Description:", description);
			AddRow("Folder:", folder);
			AddRow("Older than (days):", days);
			AddRow("", removeEmpty);
			Saving = () =>
			{
				if (string.IsNullOrWhiteSpace(folder.Text))
					throw new Exception("Enter the folder.");
				settings.Description = description.Text;
				settings.Folder = folder.Text.Trim();
				settings.Days = (int)days.Value;
				settings.RemoveEmptyFolders = removeEmpty.Checked;
			};
		}
	}
}
