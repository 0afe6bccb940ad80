/*
 * Holds the settings for an action that runs an external program. It lets the user edit them in a
 * setup dialog and saves and loads them in a versioned text format. When applied, it resolves the
 * program path from the document's field values, evaluates the arguments and start-in directory
 * against the document, then runs the program hidden and waits for it to finish.
 */
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using System.Diagnostics;
using System.Windows.Forms;


namespace EvlaNia.Actions.RunPrograms
	{
	public class RunProgramSettings : MiroNor.ISerializable
	{
		public bool Enabled { get; set; }
		public string Description { get; set; }

		public System.Guid TypeId { get { return new System.Guid("{4F0B2690-A9DD-4EA0-9EF6-5771D8EAB504}"); } }
		public string Label { get { return "Run Program"; } }
		public string Category { get { return "Run Program"; } }

		public string Settings(Field[] fields)
		{
			try
			{
				// A Program starting with "{" is treated as a field tag and shown as its label;
				// otherwise only the file name is shown. If either conversion throws, the raw
				// Program string is returned.
				return (Program.StartsWith("{")) ? Field.TagToLabel(fields, Program) : System.IO.Path.GetFileName(Program);
			}
			catch { }
			return Program;
		}

		public string TestProgram = string.Empty;
		public string Program = string.Empty;
		public string[] Arguments = new string[0];
		public string[] StartIn = new string[0];

		public RunProgramSettings()
		{
			Enabled = true;
			Description = string.Empty;
		}

		public bool Setup(RaltaVik.AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, ServerInfo serverInfo, Field[] fields, System.Collections.Generic.IDictionary<System.Guid, string> testValues)
		{
			// Returns true only when the dialog closes with OK; the dialog is disposed either way.
			using (RunProgramSetupDialog setupDialog = new RunProgramSetupDialog(appSettings, this, testValues, actionNumber, serverInfo, fields))
				return (DialogResult.OK == setupDialog.ShowDialog(parent));
		}
		#region Serialize
		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
			{
			// The stream starts with a version number; version 0 has no Enabled value, so the
			// constructor's default of true is kept.
			int vers = reader.ReadInt32();
			switch(vers)
				{
				case 0:
					return new RunProgramSettings()
						{
						Description = reader.ReadString(),
						TestProgram = reader.ReadString(),
						Program = reader.ReadString(),
						Arguments = reader.ReadArrayStrings(),
						StartIn = reader.ReadArrayStrings()
						};
				case 1:
					return new RunProgramSettings()
						{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						TestProgram = reader.ReadString(),
						Program = reader.ReadString(),
						Arguments = reader.ReadArrayStrings(),
						StartIn = reader.ReadArrayStrings()
						};
				// An unknown version throws instead of guessing the field layout.
				default:
					throw new RaltaVik.Exceptions.DeserializeException(this.GetType(), vers);
				}
			}
		public void Serialize(MiroNor.TextSerializer writer)
			{
			// Fields must be written in the same order that case 1 of Deserialize reads them.
			writer.Write(1);	// Version;

			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(TestProgram);
			writer.Write(Program);
			writer.Write(Arguments);
			writer.Write(StartIn);
			}
		#endregion
		#region Apply
		public void Apply(ServerInfo serverInfo, WfDocument document)
		{
			string program = string.Empty;
			string arguments = string.Empty;
			string directory = string.Empty;
			try
			{
				// The stored Program is looked up through the document's field values before the
				// path is trimmed, so a field tag becomes a real path.
				program = document.FieldValues.GetValue(Program, true).TrimPathLevels("\\");

				// Arguments use text syntax and StartIn uses Windows path syntax, each evaluated
				// separately.
				arguments = new EvaluateDocument(Arguments, EvaluateText.SyntaxType.Text).Evaluate(serverInfo, document, document.LastExportFile, new SeparatePageInfo()).Text(" ", "", " ", true);
				directory = new EvaluateDocument(StartIn, EvaluateText.SyntaxType.WindowsPath).Evaluate(serverInfo, document, document.LastExportFile, new SeparatePageInfo()).Text(" ", "", " ", true);

				using (Process runProgram = new Process())
				{
					runProgram.StartInfo.FileName = program;
					runProgram.StartInfo.Arguments = arguments;
					runProgram.StartInfo.WorkingDirectory = directory;
					runProgram.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					runProgram.Start();
					// Blocks the action until the started program exits.
					runProgram.WaitForExit();
				}
			}
			catch (System.Exception exception)
			{
				// Reports the values resolved so far; any step that failed before its assignment
				// leaves its value empty.
				throw new System.Exception("Run Program failed:" +
				    "\r\n  Program: " + program +
				    "\r\n  Arguments: " + arguments +
				    "\r\n  Start in: " + directory +
				    "\r\n  Error: " + exception.Message);
			}
		}
		#endregion
	}
}
