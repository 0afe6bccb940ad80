using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EvlaNia;
using EvlaNia.Actions.ArchiveEmail;
using EvlaNia.Actions.ImportFromWebService;
using EvlaNia.Actions.RunTask;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;
using EvlaNia.Tasks.DbCleanup;
using EvlaNia.Tasks.Files.DeleteOld;
using EvlaNia.Tasks.RestartActions;
using EvlaNia.Tasks.Trigger;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using RaltaVik.Extensions;
using Xunit;
using TaskScheduler = MetaServer.Managers.TaskScheduler;

namespace Tests.ImportsTasks
{
    /// <summary>
    /// A scheduled task as the server runs it: the task file in the tasks folder loaded by TaskManager, a Run Task
    /// action in a workflow asking for it, and the TaskScheduler queue applying its steps once its trigger fires.
    /// </summary>
    [Collection("MetaServer")]
    public class ScheduledTaskTests : IDisposable
    {
        readonly SmtpReceiver.SmtpReceiver m_Receiver = ServerStart.StartSmtpReceiver();
        readonly ServerStart m_Server;
        readonly TaskManager m_Tasks;
        readonly string m_Folder, m_OldFile;
        readonly TaskDefinition m_Task;

        public ScheduledTaskTests()
        {
            var runTask = new RunTaskSettings { NextActionOffsets = new[] { new int[0], new int[0] } };
            var workflow = ServerStart.Workflow("Nightly", null, new ImportFromWebServiceSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } }, runTask);
            m_Server = new ServerStart(workflow);
            m_Folder = Directory.CreateDirectory(Path.Combine(m_Server.Root, "Files", "a")).Parent.FullName;
            m_OldFile = Path.Combine(m_Folder, "a", "old.pdf");
            File.WriteAllText(m_OldFile, "old");
            File.SetLastWriteTime(m_OldFile, DateTime.Now.AddDays(-40));
            File.WriteAllLines(Path.Combine(m_Server.Root, "Customers.csv"), new[] { "Name,City", "Johnson,Leeds", "Jones,York", "Smith,Leeds" });
            MetaServerDbManager.Instance = null;
            new MetaServerDbManager(m_Server.Root);

            // Due daily at this minute, and it has just run: the trigger is not due before tomorrow.
            var now = DateTime.Now;
            m_Task = new TaskDefinition(Guid.NewGuid(), "Cleanup", true, false, "", now, false, ServerStart.Alert(m_Receiver), new ITaskSettings[]
            {
                new TaskTriggerSettings { Enabled = true, Description = "", Schedule = TaskTriggerSettings.ScheduleType.Daily, Time = new DateTime(2000, 1, 1, now.Hour, now.Minute, 0) },
                new TaskFileDeleteOldSettings { Enabled = true, Folder = m_Folder, Days = 30, RemoveEmptyFolders = true },
                new TaskDbCleanupSettings { Enabled = true, Description = "", DatabaseName = "Customers", Rules = new ICleanupRule[] { new CleanupRuleEditDeleteDuplicates { FieldName = "City" } } },
                new TaskRestartActionsSettings { Enabled = true, Description = "", ActionIds = new[] { new ArchiveEmailSettings().TypeId }, GarbageCollection = true },
            });
            m_Tasks = new TaskManager(Path.Combine(m_Server.Root, "Tasks"));
            m_Task.ToFile(Path.Combine(m_Tasks.TasksDirectory, "Cleanup.CBMSTask"));
            m_Tasks.Start();
            runTask.TaskId = m_Task.TaskId;
            m_Server.Documents.CreateDocument(workflow.WorkflowId, Path.GetDirectoryName(Upload()), new[] { "order.pdf" }, new Dictionary<string, string>(), out _);
        }

        public void Dispose()
        {
            m_Receiver.Stop();
            MetaServerDbManager.Instance = null;
            m_Server.Dispose();
        }

        string Upload()
        {
            var path = Path.Combine(m_Server.Root, "In", "order.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "%PDF-1.4 order");
            return path;
        }

        TaskScheduler Scheduler() => new TaskScheduler(new ServerInfo(), new QueueProgress(9), 50, new RefBoolean());

        List<ActionHandler> Handlers
        {
            get => (List<ActionHandler>)typeof(WorkflowManager).GetField("m_ActionHandlers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_Server.Workflows);
        }

        [Fact]
        public void RunTaskActionMakesTheSchedulerRunTheTasksSteps()
        {
            // The archive queue as WorkflowManager creates it at the start.
            var archive = new ActionHandler(new ArchiveEmailAction(new ServerInfo(), new QueueProgress(3), 5000, new RefBoolean()));
            Handlers.Add(archive);
            try
            {
                var scheduler = Scheduler();
                ServerStart.PassDailyLicenceCheck(scheduler);
                ServerStart.RunUntil(scheduler, () => scheduler.QueueStatus.Message.StartsWith("Next task"), 5);
                Assert.EndsWith(" - Cleanup", scheduler.QueueStatus.Message);
                Assert.Equal(QueueProgress.QueueStatus.Running, scheduler.QueueStatus.Status);
                Assert.True(File.Exists(m_OldFile));

                m_Server.RunQueueOnce(new RunTaskAction(new ServerInfo(), new QueueProgress(2), 50, new RefBoolean()));
                Assert.Contains(TaskTriggerSettings.ScheduleType.RunNow, m_Tasks.GetTaskDefinition(m_Task.TaskId).Actions.OfType<TaskTriggerSettings>().Select(trigger => trigger.Schedule));

                ServerStart.RunUntil(scheduler, () => "Task Cleanup" == scheduler.QueueStatus.LastApplied, 10);
                Assert.Equal("Task processed Cleanup", scheduler.QueueStatus.Message);
                Assert.False(File.Exists(m_OldFile));
                Assert.False(Directory.Exists(Path.Combine(m_Folder, "a")));
                Assert.Equal(new[] { "Johnson", "Jones" }, Names());
                Assert.NotSame(archive, Handlers.Single());
                Assert.IsType<ArchiveEmailAction>(Handlers.Single().Action);
                Assert.DoesNotContain(TaskTriggerSettings.ScheduleType.RunNow, m_Tasks.GetTaskDefinition(m_Task.TaskId).Actions.OfType<TaskTriggerSettings>().Select(trigger => trigger.Schedule));
                Assert.Empty(m_Receiver.Received);
            }
            finally
            {
                foreach (var handler in Handlers)
                    handler.Stop();
            }
        }

        /// <summary>The names in the Customers database, as its CSV file holds them.</summary>
        string[] Names() => File.ReadAllLines(Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName("Customers"), ".csv"))
            .Skip(1).Where(line => line.Length > 0).Select(line => line.Split(',')[0].Trim('"')).ToArray();

        [Fact]
        public void FailingStepEndsTheRunAndSendsTheAlert()
        {
            ((TaskFileDeleteOldSettings)m_Task.Actions[1]).Folder = Path.Combine(m_Server.Root, "Missing");
            m_Task.ToFile(Path.Combine(m_Tasks.TasksDirectory, "Cleanup.CBMSTask"));
            m_Tasks.LoadTasks();
            m_Tasks.RunTask(m_Task.TaskId);
            var scheduler = Scheduler();
            ServerStart.PassDailyLicenceCheck(scheduler);
            ServerStart.RunUntil(scheduler, () => "Task Cleanup" == scheduler.QueueStatus.LastApplied, 10);

            Assert.StartsWith("Error in task Cleanup: ", scheduler.QueueStatus.Message);
            Assert.Equal(QueueProgress.QueueStatus.AutoResumeError, scheduler.QueueStatus.Status);
            Assert.Equal(new[] { "Johnson", "Jones", "Smith" }, Names());
            Assert.Contains("An error occurred in Task.", Assert.Single(m_Receiver.Received).Data);
        }

        [Fact]
        public void RestartServerStepPausesTheServerThenStartsTheService()
        {
            m_Task.Actions = new ITaskSettings[] { m_Task.Actions[0], new EvlaNia.Tasks.RestartServer.TaskServerRestartSettings { Enabled = true, Description = "" } };
            m_Task.ToFile(Path.Combine(m_Tasks.TasksDirectory, "Cleanup.CBMSTask"));
            m_Tasks.LoadTasks();
            m_Tasks.RunTask(m_Task.TaskId);
            var scheduler = Scheduler();
            ServerStart.PassDailyLicenceCheck(scheduler);
            ServerStart.RunUntil(scheduler, () => "Task Cleanup" == scheduler.QueueStatus.LastApplied, 10);

            Assert.True(m_Server.Workflows.IsServerPaused());
            // The service program is looked for in the install folder (Program Files\DorreNia\Programs\MetaServer), where none is installed here.
            Assert.StartsWith("Error in task Cleanup: ", scheduler.QueueStatus.Message);
            Assert.Single(m_Receiver.Received);
        }

        [Fact]
        public void UnlicensedSchedulerStopsWithTheAlertAndLeavesTheFiles()
        {
            m_Tasks.RunTask(m_Task.TaskId);
            var scheduler = Scheduler();
            ServerStart.RunUntil(scheduler, () => QueueProgress.QueueStatus.Aborted == scheduler.QueueStatus.Status, 10);

            Assert.Equal("Aborted\r\nError: Module Task is not licensed", scheduler.QueueStatus.Message);
            Assert.True(File.Exists(m_OldFile));
            Assert.Contains("Module Task is not licensed", Assert.Single(m_Receiver.Received).Data);
        }
    }
}
