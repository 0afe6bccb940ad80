using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;

namespace EvlaNia.Actions.RunPrograms
{
	/// <summary>Plain setup screen of one program: program (a path or a field tag), arguments and start-in folder, a line each.</summary>
	public class RunProgramSetupDialog : PlainSetupDialog
	{
		public RunProgramSetupDialog(AppSettings appSettings, RunProgramSettings settings, IDictionary<Guid, string> testValues, string actionNumber, ServerInfo serverInfo, Field[] fields)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var description = new TextBox { Text = settings.Description };
			var program = new TextBox { Text = settings.Program };
			var arguments = new TextBox { Multiline = true, Height = 60, Lines = settings.Arguments };
			var startIn = new TextBox { Multiline = true, Height = 40, Lines = settings.StartIn };
			AddRow("Description:", description);
			AddRow("Program:", program);
			AddRow("Arguments:", arguments);
			AddRow("Start in:", startIn);
			Saving = () =>
			{
				if (string.IsNullOrWhiteSpace(program.Text))
					throw new Exception("Enter the program.");
				settings.Description = description.Text;
				settings.Program = program.Text.Trim();
				settings.Arguments = arguments.Lines.ToArray();
				settings.StartIn = startIn.Lines.ToArray();
			};
		}
	}
}
