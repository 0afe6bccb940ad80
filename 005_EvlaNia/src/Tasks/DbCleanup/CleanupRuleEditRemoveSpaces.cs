using System;
using System.Windows.Forms;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
	/// <summary>Removes the spaces before, between and after the words of the field.</summary>
	public class CleanupRuleEditRemoveSpaces : CleanupRule
	{
		public override Guid TypeId => new Guid("{C4B83E17-6F2A-4A59-8D3B-1E7F0A5C9D62}");
		public override string Label => "Remove Spaces";
		public bool Before = true;
		public bool Between = false;
		public bool After = true;

		protected override void Read(TextDeserializer reader)
		{
			Before = reader.ReadBoolean();
			Between = reader.ReadBoolean();
			After = reader.ReadBoolean();
		}

		protected override void Write(TextSerializer writer)
		{
			writer.Write(Before);
			writer.Write(Between);
			writer.Write(After);
		}

		protected override Action AddRows(PlainSetupDialog dialog, string[] fields)
		{
			var before = new CheckBox { Text = "Before", Checked = Before };
			var between = new CheckBox { Text = "Between", Checked = Between };
			var after = new CheckBox { Text = "After", Checked = After };
			dialog.AddRow("Remove spaces:", before);
			dialog.AddRow("", between);
			dialog.AddRow("", after);
			return () =>
			{
				Before = before.Checked;
				Between = between.Checked;
				After = after.Checked;
			};
		}

		public override void Apply(ServerInfo serverInfo, bool setup, string taskTempDirectory, TaskDefinition task, string fileCsv)
		{
			new CsvDatabase(fileCsv).RemoveSpaces(FieldName, Before, Between, After);
		}
	}
}
