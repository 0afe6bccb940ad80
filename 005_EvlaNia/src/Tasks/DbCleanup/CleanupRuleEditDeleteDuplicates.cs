using System;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
	/// <summary>Keeps the first record of each value of the field and deletes the others.</summary>
	public class CleanupRuleEditDeleteDuplicates : CleanupRule
	{
		public override Guid TypeId => new Guid("{2E6F1C3A-8B47-4D1E-A0C9-5F3B7D2E9A14}");
		public override string Label => "Delete Duplicates";

		public override void Apply(ServerInfo serverInfo, bool setup, string taskTempDirectory, TaskDefinition task, string fileCsv)
		{
			new CsvDatabase(fileCsv).DeleteDuplicates(FieldName);
		}
	}
}
