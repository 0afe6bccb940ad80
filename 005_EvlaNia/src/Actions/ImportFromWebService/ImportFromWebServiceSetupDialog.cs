using System;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;

namespace EvlaNia.Actions.ImportFromWebService
{
	/// <summary>Plain setup screen of the web-service import: description, file handling, processed log and archive folders.</summary>
	public class ImportFromWebServiceSetupDialog : PlainSetupDialog
	{
		public ImportFromWebServiceSetupDialog(AppSettings appSettings, ImportFromWebServiceSettings settings, string actionNumber, ServerInfo serverInfo, Guid workflowId, string workflowName, Field[] fields, bool trace)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var description = new TextBox { Text = settings.Description };
			var prioritize = new CheckBox { Text = "Prioritize", Checked = settings.Prioritize };
			var passwords = new TextBox { Multiline = true, Height = 40, Lines = settings.Passwords };
			var invalid = new CheckBox { Text = "Process invalid files", Checked = settings.ProcessInvalidFiles };
			var protectedFiles = new CheckBox { Text = "Process password protected files", Checked = settings.ProcessPasswordProtectedFiles };
			var convert = new CheckBox { Text = "Convert to image PDF", Checked = settings.ConvertToImagePdf };
			var logProcessed = new CheckBox { Text = "Log processed files to:", Checked = settings.LogProcessed };
			var logDirectory = new TextBox { Text = settings.LogProcessedDirectory };
			var archive = new CheckBox { Text = "Archive files to:", Checked = settings.ArchiveFile };
			var archiveDirectory = new TextBox { Text = settings.ArchiveDirectory };
			AddRow("Description:", description);
			AddRow("", prioritize);
			AddRow("Passwords:", passwords);
			AddRow("", invalid);
			AddRow("", protectedFiles);
			AddRow("", convert);
			AddRow("", logProcessed);
			AddRow("", logDirectory);
			AddRow("", archive);
			AddRow("", archiveDirectory);
			Saving = () =>
			{
				if (archive.Checked && string.IsNullOrWhiteSpace(archiveDirectory.Text))
					throw new Exception("Enter the archive folder.");
				settings.Description = description.Text;
				settings.Prioritize = prioritize.Checked;
				settings.Passwords = passwords.Lines.Where(line => line.Length > 0).ToArray();
				settings.ProcessInvalidFiles = invalid.Checked;
				settings.ProcessPasswordProtectedFiles = protectedFiles.Checked;
				settings.ConvertToImagePdf = convert.Checked;
				settings.LogProcessed = logProcessed.Checked;
				settings.LogProcessedDirectory = logDirectory.Text.Trim();
				settings.ArchiveFile = archive.Checked;
				settings.ArchiveDirectory = archiveDirectory.Text.Trim();
			};
		}
	}
}
