using System;
using System.Windows.Forms;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
	/// <summary>Sorts the records by the field, as text (FieldType 0) or as numbers.</summary>
	public class CleanupRuleEditSort : CleanupRule
	{
		public override Guid TypeId => new Guid("{3D7E9B21-A5C4-4E08-8F63-B2D1C9A7E5F8}");
		public override string Label => "Sort";
		public int FieldType = 0;

		protected override void Read(TextDeserializer reader) => FieldType = reader.ReadInt32();
		protected override void Write(TextSerializer writer) => writer.Write(FieldType);

		protected override Action AddRows(PlainSetupDialog dialog, string[] fields)
		{
			var numeric = new CheckBox { Text = "Sort as numbers", Checked = FieldType != 0 };
			dialog.AddRow("", numeric);
			return () => FieldType = numeric.Checked ? 1 : 0;
		}

		public override void Apply(ServerInfo serverInfo, bool setup, string taskTempDirectory, TaskDefinition task, string fileCsv)
		{
			new CsvDatabase(fileCsv).Sort(FieldName, FieldType);
		}
	}
}
