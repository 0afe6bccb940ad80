using System;
using System.IO;
using System.Linq;
using EvlaNia;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;
using EvlaNia.Tasks.DbCleanup;
using EvlaNia.Tasks.Files.DeleteOld;
using EvlaNia.Tasks.RetryAction;
using EvlaNia.Tasks.Trigger;
using MiroNor;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>
    /// Scheduled tasks as the server's TaskManager and TaskScheduler run them: a task is due when the
    /// first string NextTrigger gives is not before the second; its enabled steps are then applied.
    /// </summary>
    public class TaskSchedulingTests
    {
        static readonly DateTime ServerStart = new DateTime(2026, 3, 10, 6, 0, 30);

        static TaskDefinition Task(params ITaskSettings[] actions) =>
            new TaskDefinition(Guid.NewGuid(), "Nightly", true, false, "", new DateTime(2026, 3, 9, 8, 0, 0), false, new EvlaNia.Actions.EmailAlert.EmailAlertSettings(), actions);

        static TaskTriggerSettings Daily(int hour) => new TaskTriggerSettings { Enabled = true, Description = "", Schedule = TaskTriggerSettings.ScheduleType.Daily, Time = new DateTime(2000, 1, 1, hour, 0, 0) };

        // TaskManager.TasksTriggered's test.
        static bool Due(TaskDefinition task, DateTime now, out bool runOnce)
        {
            var next = task.NextTrigger(ServerStart, now, out runOnce);
            return "No task in queue" != next[3] && 0 <= string.Compare(next[0], next[1], StringComparison.InvariantCultureIgnoreCase);
        }

        [Fact]
        public void DailyTriggerFiresOnceItsTimeHasPassed()
        {
            var task = Task(Daily(8), new TaskFileDeleteOldSettings());
            Assert.True(Due(task, new DateTime(2026, 3, 10, 8, 5, 0), out var once));
            Assert.False(once);
        }

        [Fact]
        public void DailyTriggerNotYetDueGivesTodaysOrTomorrowsTime()
        {
            var task = Task(Daily(8));
            Assert.False(Due(task, new DateTime(2026, 3, 10, 7, 30, 0), out _));
            Assert.Equal("2026-03-10 08-00", task.NextTrigger(ServerStart, new DateTime(2026, 3, 10, 7, 30, 0), out _)[1]);

            task.LastRunTime = new DateTime(2026, 3, 10, 8, 0, 0);
            Assert.False(Due(task, new DateTime(2026, 3, 10, 9, 0, 0), out _));
            Assert.Equal("2026-03-11 08-00", task.NextTrigger(ServerStart, new DateTime(2026, 3, 10, 9, 0, 0), out _)[1]);
        }

        [Fact]
        public void DisabledTriggersLeaveNoTaskInQueue()
        {
            var trigger = Daily(8);
            trigger.Enabled = false;
            var next = Task(trigger).NextTrigger(ServerStart, new DateTime(2026, 3, 10, 9, 0, 0), out _);
            Assert.Equal("No task in queue", next[3]);
        }

        [Fact]
        public void ServerUpTriggerRunsOnceAfterItsMinutes()
        {
            var task = Task(new TaskTriggerSettings { Enabled = true, Schedule = TaskTriggerSettings.ScheduleType.ServerUp, ServerUpMinutes = 30 });
            Assert.False(Due(task, new DateTime(2026, 3, 10, 6, 29, 0), out _));
            Assert.True(Due(task, new DateTime(2026, 3, 10, 6, 30, 0), out var once));
            Assert.True(once);
        }

        [Fact]
        public void EarlierDailyTriggerIsNotRunOnceBehindAServerUpTrigger()
        {
            var task = Task(new TaskTriggerSettings { Enabled = true, Schedule = TaskTriggerSettings.ScheduleType.ServerUp, ServerUpMinutes = 30 }, Daily(6));
            Assert.True(Due(task, new DateTime(2026, 3, 10, 6, 20, 0), out var once));
            Assert.False(once);
        }

        [Fact]
        public void RunNowTriggerFiresAtOnceAndIsDroppedAfterwards()
        {
            // As TaskManager.RunTask adds it.
            var task = Task(Daily(22));
            task.Actions = TaskDefinition.DeleteRunNow(task.Actions);
            task.Actions = task.Actions.Concat(new ITaskSettings[] { new TaskTriggerSettings { Enabled = true, Description = "", Start = TaskTriggerSettings.StartType.Automatic, Schedule = TaskTriggerSettings.ScheduleType.RunNow } }).ToArray();
            Assert.True(Due(task, new DateTime(2026, 3, 10, 9, 0, 0), out _));

            task.Actions = TaskDefinition.DeleteRunNow(task.Actions);
            Assert.Single(task.Actions);
            Assert.False(Due(task, new DateTime(2026, 3, 10, 9, 0, 0), out _));
        }

        [Fact]
        public void TriggersAreInsertedBeforeTheSteps()
        {
            var index = 5;
            var actions = TaskDefinition.InsertAction(new ITaskSettings[] { Daily(8), new TaskFileDeleteOldSettings() }, Daily(9), ref index);
            Assert.Equal(1, index);
            index = 0;
            actions = TaskDefinition.InsertAction(actions, new TaskRetryActionSettings(), ref index);
            Assert.Equal(2, index);
            Assert.IsType<TaskRetryActionSettings>(actions[2]);
        }

        [Fact]
        public void TaskFileKeepsEveryStepAndRefusesUnknownSteps()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".CBMSTask");
            try
            {
                var task = Task(Daily(8),
                    new TaskFileDeleteOldSettings { Enabled = true, Folder = "/var/tmp/old", Days = 30, RemoveEmptyFolders = true },
                    new TaskDbCleanupSettings { Enabled = true, Description = "", DatabaseName = "Vendors", Rules = new ICleanupRule[] { new CleanupRuleEditSort { FieldName = "Name", FieldType = 1 }, new CleanupRuleEditDeleteRecords { FieldName = "State", Values = new[] { "closed" } } } },
                    new TaskRetryActionSettings { Enabled = true, ErrorMessages = new[] { "timeout" } });
                TextSerializer.ToFile(task, file);

                var read = TextDeserializer.FromFile<TaskDefinition>(file);
                Assert.Equal(task.TaskId, read.TaskId);
                Assert.Equal(task.Actions.Select(action => action.GetType()), read.Actions.Select(action => action.GetType()));
                var deleteOld = (TaskFileDeleteOldSettings)read.Actions[1];
                Assert.Equal(("/var/tmp/old", 30, true), (deleteOld.Folder, deleteOld.Days, deleteOld.RemoveEmptyFolders));
                var rules = ((TaskDbCleanupSettings)read.Actions[2]).Rules;
                Assert.Equal(1, ((CleanupRuleEditSort)rules[0]).FieldType);
                Assert.Equal(new[] { "closed" }, ((CleanupRuleEditDeleteRecords)rules[1]).Values);
                Assert.Equal(new[] { "timeout" }, ((TaskRetryActionSettings)read.Actions[3]).ErrorMessages);

                File.WriteAllText(file, File.ReadAllText(file).Replace(new TaskRetryActionSettings().TypeId.ToString(), Guid.Empty.ToString()));
                var error = Assert.ThrowsAny<Exception>(() => TextDeserializer.FromFile<TaskDefinition>(file));
                Assert.Contains("Unable to deserialize action", error.ToString());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
