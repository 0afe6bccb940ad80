using System;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
	/// <summary>
	/// One rule of the database cleanup step: it changes the CSV copy of a MetaServer database
	/// (taskTempDirectory\DatabaseName.csv) in place; the rules run in list order.
	/// </summary>
	public interface ICleanupRule : ISerializable
	{
		bool Enabled { get; set; }
		string Description { get; set; }
		string Settings();

		bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, Guid taskId, string taskName, string[] fields, ICleanupRule[] rules);

		void Apply(ServerInfo serverInfo, bool setup, string taskTempDirectory, TaskDefinition task, string fileCsv);
	}
}
