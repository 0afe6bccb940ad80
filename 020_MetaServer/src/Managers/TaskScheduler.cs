/*
 * Runs a polling loop that sleeps in slices of the configured delay, asks TaskManager for
 * triggered tasks, and runs each task's enabled actions inside a freshly emptied per-task temp
 * directory. Restart, action-restart and retry actions go to WorkflowManager or DocumentManager,
 * other actions apply themselves, and any CSV files they leave behind are imported. Every status
 * change goes through LogQueueStatus into the shared QueueStatus under a lock. A license check
 * runs once per day when tasks trigger, and its failure ends the loop. Stop and Abort both set a
 * volatile flag that the loop reads on each pass.
 */
using MetaServer.Actions.Actions;
using MetaServer.Actions;
using RaltaVik;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using EvlaNia.MetaServer;

namespace MetaServer.Managers;

class TaskScheduler : IAction
{
	const int VerifyTriggerSeconds = 5;
	const int ShowErrorSeconds = 11;
	const int ReloadTasksSeconds = 3600;

	readonly Guid ErrorActionId = new EvlaNia.Actions.Error.ErrorSettings().TypeId;
	readonly int m_DelayMilliseconds;
	volatile bool m_Stop;

	/// <summary>
	/// Starting at MinValue means the first batch of triggered tasks always runs the license check.
	/// </summary>
	DateTime m_LicenseCheck = DateTime.MinValue.Date;

	#region IAction
	public string Label => "Task";
	public Guid ActionId => new("{30C80FA4-97AD-48BF-B0E3-B33B04764694}");
	public ServerInfo ServerInfo { get; }
	public QueueProgress QueueStatus { get; }

	public RefBoolean Pause { get; }

	public TaskScheduler(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds,
		RefBoolean pause)
	{
		ServerInfo = serverInfo;
		QueueStatus = queueStatus;
		QueueStatus.Description = Label;
		m_DelayMilliseconds = delayMilliseconds;
		Pause = pause;
	}

	public void Start()
	{
		m_Stop = false;

		try
		{
			TaskManager manager = TaskManager.Instance;
			// Counts the sleep slices left before the next trigger check, so starting at 1 gives
			// one delay before the first check.
			int loops = 1;
			DateTime restart = DateTime.Now + new TimeSpan(0, 0, 0, ReloadTasksSeconds);
			while (!m_Stop)
			{
				if (0 < loops)
				{
					Thread.Sleep(m_DelayMilliseconds);
					loops -= 1;
					// While paused, the counter is reset to 1, so the trigger check is never
					// reached until the pause is lifted.
					if (Pause.True)
					{
						LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
						loops = 1;
					}
				}
				else
				{
					LogQueueStatus(manager.NextTaskTriggerStatus());
					// For example, with a 500 ms delay, Loops(5) gives 10 sleeps, so about 5
					// seconds pass between checks.
					loops = Loops(VerifyTriggerSeconds);

					var triggeredTasks = manager.TasksTriggered();
					if (triggeredTasks.Length == 0)
					{
						// Tasks are reloaded only after an hour with no triggered task, because
						// the restart time is pushed forward whenever tasks run.
						if (restart < DateTime.Now)
						{
							restart = DateTime.Now + new TimeSpan(0, 0, 0, ReloadTasksSeconds);
							manager.ClearRunNowInfo();
							manager.LoadTasks();
						}
						continue;
					}

					// once a day
					if (m_LicenseCheck != DateTime.Today)
					{
						var licenseStatus = LicenseManager.Instance.LicenseStatus(EvlaNia.Activation.LicenseInfo.MsModule.TaskScheduler);
						if (licenseStatus != LicenseManager.Status.Licensed)
						{
							var message = licenseStatus == LicenseManager.Status.NotLicensed
							? $"Module {Label} is not licensed"
								: $"Module {Label} has expired";

							try
							{
								// The alert uses the email settings of the first triggered task.
								var task = triggeredTasks[0];
								EmailAlertAction.SendErrorEmail(task.EmailAlert, this.GetType().Name, task.LogEmail, ServerInfo, MetaServer.ServerValues(), Label, "", new Exception(message), task);
							}
							catch { }
							// The outer handler catches this, marks the queue Aborted and ends
							// Start, and m_LicenseCheck stays unchanged.
							throw new Exception(message);
						}
						m_LicenseCheck = DateTime.Today;
					}

					restart = DateTime.Now + new TimeSpan(0, 0, 0, ReloadTasksSeconds);
					foreach (var task in triggeredTasks)
					{
						LogQueueStatus($"Processing task {task.Name}");
						var activeDir = TaskManager.Instance.TaskTempDirectory(task.TaskId);
						// Deleting and then recreating the directory makes each task start with an
						// empty directory.
						Utilities.DeleteDirectory(activeDir);
						Utilities.CreateDirectory(activeDir);

						try
						{
							foreach (var action in task.Actions)
							{
								// Skips entries that are not task action settings and actions that
								// are disabled.
								if (action is not EvlaNia.Tasks.ITaskActionSettings taskAction || !taskAction.Enabled)
									continue;

								if (taskAction is EvlaNia.Tasks.RestartServer.TaskServerRestartSettings)
								{
									RestartServer();
								}
								else if (taskAction is EvlaNia.Tasks.RestartActions.TaskRestartActionsSettings actionrestarts)
								{
									try
									{
										if (0 < actionrestarts.ActionIds.Length)
										{
											WorkflowManager.Instance.RestartActions(actionrestarts.ActionIds);
										}
									}
									finally
									{
										// This runs in a finally block, so the collection happens
										// even when RestartActions throws.
										if (actionrestarts.GarbageCollection)
										{
											GC.Collect();
										}
									}
								}
								else if (taskAction is EvlaNia.Tasks.RetryAction.TaskRetryActionSettings retryAction)
								{
									DocumentManager.Instance.RetryAction(retryAction.SelectedWorkflows, retryAction.ErrorMessages);
								}
								else
								{
									taskAction.Apply(ServerInfo, activeDir, task);
								}
							}

							// Imports the CSV files that the actions wrote, passing the file name
							// without its extension.
							foreach (var file in Directory.GetFiles(activeDir, "*.csv"))
							{
								EvlaNia.Tasks.DbImport.TaskDbImportSettings.ImportCsv(file, Path.GetFileNameWithoutExtension(file));
							}

							LogQueueStatus($"Task processed {task.Name}", taskName: $"Task {task.Name}");
						}
						catch (Exception x)
						{
							try
							{
							EmailAlertAction.SendErrorEmail(task.EmailAlert, this.GetType().Name, task.LogEmail, ServerInfo, MetaServer.ServerValues(), Label, "", x, task);
							}
							catch { }

							EvlaNia.DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "", x);
							LogQueueStatus($"Error in task {task.Name}: {x.Message}", QueueProgress.QueueStatus.AutoResumeError, $"Task {task.Name}");
							// A longer wait keeps the error message in place for about 11 seconds
							// before the next status update.
							loops = Loops(ShowErrorSeconds);
						}
						finally
						{
							// Runs whether the task succeeded or failed, so the task is always
							// reported complete and its directory removed.
							manager.TaskComplete(task);
							Utilities.DeleteDirectory(activeDir);
						}
					}
				}
			}
		}
		catch (Exception x)
		{
			EvlaNia.DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "", x);
			LogQueueStatus("Aborted\r\nError: " + x.Message, QueueProgress.QueueStatus.Aborted);
		}
	}

	void RestartServer()
	{
		EvlaNia.DebugInfo.LogException.WriteLog("MetaServer", MetaServer.ServerValues(), "TaskScheduler", "Restart Server (Task)");

		var manager = WorkflowManager.Instance;
		manager.PauseServer(true);

		// Checks once per second, with no timeout, until no queue other than "Task" has a status
		// value of 1 or less.
		while (manager.QueueStatuses(false).Any(queueStatus => queueStatus.Description != "Task" && (int)queueStatus.Status <= 1))
		{
			Thread.Sleep(1000);
		}

		using var process = new Process();
		process.StartInfo.FileName = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer\MetaService.exe");
		process.StartInfo.Arguments = "/i";
		process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
		process.Start();
	}

	public void Stop()
	{
		m_Stop = true;
	}

	public void Abort()
	{
		m_Stop = true;
	}
	#endregion

	/// <summary>
	/// For example, 11 seconds with a 2000 ms delay gives 11000 / 2000 = 5, and Max keeps at least
	/// one slice when the delay exceeds the period.
	/// </summary>
	int Loops(int seconds) => Math.Max(1, seconds * 1000 / m_DelayMilliseconds);

	void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, string taskName = "")
	{
		// Locking lets readers see the message, status and times as one update, and the
		// applied-task fields change only when taskName is given.
		lock(QueueStatus)
		{
			QueueStatus.LastCall = DateTime.Now;
			QueueStatus.Message = message;
			if (!string.IsNullOrEmpty(taskName))
			{
				QueueStatus.LastTimeApplied = QueueStatus.LastCall;
				QueueStatus.LastApplied = taskName.Trim();
			}
			QueueStatus.Status = status;
		}
	}
}
