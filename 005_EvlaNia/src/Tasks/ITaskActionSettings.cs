using EvlaNia.MetaServer;

namespace EvlaNia.Tasks
{
	/// <summary>
	/// A task step the server's task scheduler runs, in list order, when one of the task's triggers fires;
	/// taskTempDirectory is emptied before the task and removed after it.
	/// </summary>
	public interface ITaskActionSettings : ITaskSettings
	{
		void Apply(ServerInfo serverInfo, string taskTempDirectory, TaskDefinition task);
	}
}
