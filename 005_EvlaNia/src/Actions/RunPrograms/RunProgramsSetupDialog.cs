using System;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;

namespace EvlaNia.Actions.RunPrograms
{
	/// <summary>Plain setup screen of the run-programs action: the programs in run order, added, edited and removed one by one.</summary>
	public class RunProgramsSetupDialog : PlainSetupDialog
	{
		public RunProgramsSetupDialog(AppSettings appSettings, RunProgramsSettings settings, string actionNumber, ServerInfo serverInfo, Guid workflowId, string workflowName, Field[] fields)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var description = new TextBox { Text = settings.Description };
			var programs = new ListBox { Height = 120 };
			programs.Items.AddRange(settings.Programs.Select(program => program.DeepCopy()).ToArray<object>());
			var buttons = new FlowLayoutPanel { Height = 32 };
			var add = new Button { Text = "Add" };
			var edit = new Button { Text = "Edit" };
			var remove = new Button { Text = "Remove" };
			buttons.Controls.AddRange(new Control[] { add, edit, remove });
			AddRow("Description:", description);
			AddRow("Programs:", programs);
			AddRow("", buttons);
			programs.Format += (sender, e) => e.Value = ((RunProgramSettings)e.ListItem).Settings(fields ?? new Field[0]);
			add.Click += (sender, e) =>
			{
				var program = new RunProgramSettings();
				if (program.Setup(appSettings, this, actionNumber, serverInfo, fields, settings.TestValues))
					programs.Items.Add(program);
			};
			edit.Click += (sender, e) =>
			{
				if (programs.SelectedItem is RunProgramSettings program && program.Setup(appSettings, this, actionNumber, serverInfo, fields, settings.TestValues))
					programs.Items[programs.SelectedIndex] = program;
			};
			remove.Click += (sender, e) =>
			{
				if (programs.SelectedIndex >= 0)
					programs.Items.RemoveAt(programs.SelectedIndex);
			};
			Saving = () =>
			{
				settings.Description = description.Text;
				settings.Programs = programs.Items.Cast<RunProgramSettings>().ToArray();
			};
		}
	}
}
