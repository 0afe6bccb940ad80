using System;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
	/// <summary>Deletes the records whose field holds one of the values.</summary>
	public class CleanupRuleEditDeleteRecords : CleanupRule
	{
		public override Guid TypeId => new Guid("{7A1D4B9E-3C25-4F86-B1E0-9D8C6A4F2B37}");
		public override string Label => "Delete Records";
		public string[] Values = new string[0];

		public override string Settings() => FieldName + " = " + string.Join("; ", Values);

		protected override void Read(TextDeserializer reader) => Values = reader.ReadArrayStrings();
		protected override void Write(TextSerializer writer) => writer.Write(Values);

		protected override Action AddRows(PlainSetupDialog dialog, string[] fields)
		{
			var values = new TextBox { Multiline = true, Height = 80, Text = string.Join(System.Environment.NewLine, Values) };
			dialog.AddRow("Values (one a line):", values);
			return () => Values = values.Lines.Where(line => line.Length > 0).ToArray();
		}

		public override void Apply(ServerInfo serverInfo, bool setup, string taskTempDirectory, TaskDefinition task, string fileCsv)
		{
			new CsvDatabase(fileCsv).DeleteRecords(FieldName, Values);
		}
	}
}
