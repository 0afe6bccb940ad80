using System;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.RetryAction
{
	/// <summary>
	/// Sends the documents of the selected workflows that failed with one of the error messages back to
	/// the action that failed. The server's task scheduler runs it through its document manager
	/// (DocumentManager.RetryAction), as it does the restart steps, so Apply is never reached.
	/// </summary>
	public class TaskRetryActionSettings : ITaskActionSettings
	{
		public Guid TypeId => new Guid("{8C0D7B52-3F1E-4E7A-9B0A-6D2F4C1E5A93}");
		public string Label => "Retry Failed Actions";
		public override string ToString() => Label;
		public string Category => "Task";

		public bool Enabled { get; set; }
		public string Description { get; set; } = string.Empty;
		public string Settings => ErrorMessages.Length == 0 ? "All errors" : string.Join("; ", ErrorMessages);

		public SelectedWorkflows SelectedWorkflows = new SelectedWorkflows();

		/// <summary>Parts of the error messages whose documents are retried; none retries all.</summary>
		public string[] ErrorMessages = new string[0];

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				case 0:
					return new TaskRetryActionSettings
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						SelectedWorkflows = reader.Read<SelectedWorkflows>(),
						ErrorMessages = reader.ReadArrayStrings(),
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write((ISerializable)SelectedWorkflows);
			writer.Write(ErrorMessages);
		}

		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId, string taskName, bool trace)
		{
			var description = new TextBox { Text = Description };
			var all = new CheckBox { Text = "All workflows", Checked = SelectedWorkflows.All };
			var errors = new TextBox { Multiline = true, Height = 80, Text = string.Join(System.Environment.NewLine, ErrorMessages) };
			using (var dialog = new PlainSetupDialog(actionNumber + " " + Label + " - Setup"))
			{
				dialog.AddRow("Description:", description);
				dialog.AddRow("", all);
				dialog.AddRow("Error messages (one a line):", errors);
				dialog.Saving = () =>
				{
					Description = description.Text;
					SelectedWorkflows.All = all.Checked;
					ErrorMessages = errors.Lines.Where(line => line.Trim().Length > 0).ToArray();
				};
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}

		public void Apply(ServerInfo serverInfo, string taskTempDirectory, TaskDefinition task)
		{
			throw new NotSupportedException("The server's task scheduler retries the documents itself.");
		}
	}
}
