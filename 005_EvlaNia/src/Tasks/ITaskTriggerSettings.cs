using System;

namespace EvlaNia.Tasks
{
	/// <summary>
	/// A task trigger: NextTrigger gives the current minute and the next run ("yyyy-MM-dd HH-mm"), its
	/// date and two display texts; the task is due when the first is not before the second.
	/// </summary>
	public interface ITaskTriggerSettings : ITaskSettings
	{
		string[] NextTrigger(DateTime serverStartTime, DateTime now, DateTime lastRunTime, out bool onlyOnce);
	}
}
