using System;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks
{
	/// <summary>
	/// One entry of a task's list (TaskDefinition.Actions): a trigger or an action, shown in the task
	/// editor with its label, description and settings text, and edited through its setup dialog.
	/// </summary>
	public interface ITaskSettings : ISerializable
	{
		bool Enabled { get; set; }
		string Description { get; set; }
		string Settings { get; }

		bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId, string taskName, bool trace);
	}
}
