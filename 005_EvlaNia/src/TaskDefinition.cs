using System;
using System.Collections.Generic;
using System.Linq;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Tasks;
using EvlaNia.Tasks.DbBackup;
using EvlaNia.Tasks.DbCleanup;
using EvlaNia.Tasks.DbImport;
using EvlaNia.Tasks.DbSync;
using EvlaNia.Tasks.Files.DeleteOld;
using EvlaNia.Tasks.RestartActions;
using EvlaNia.Tasks.RestartServer;
using EvlaNia.Tasks.RetryAction;
using EvlaNia.Tasks.Trigger;


namespace EvlaNia
{
    public class TaskDefinition : ISerializable
    {
        #region Object IDs

        /// <summary>
        ///     Unique type ID of my serializable object.
        /// </summary>
        public Guid TypeId => new Guid("{5233E4C7-AD95-469C-8FB5-0BEA1878E52A}");

        #endregion

        #region ISerializable

        /// <summary>
        ///     Human readable version of the object that includes its properties.
        /// </summary>
        public string Label => "Workflow";

        /// <summary>
        ///     Category of the settings.
        /// </summary>
        public string Category => "Settings";

        #endregion

        #region Static task settings

        /// <summary>
        ///     List of all the actions and triggers used in a task.
        ///     This is used to deserialize the empty actions before they are initialized.
        /// </summary>
        public static readonly ITaskSettings[] AllActions =
        {
            new TaskDbBackupSettings(),
            new TaskDbCleanupSettings(),
            new TaskDbImportSettings(),
            new TaskDbSyncSettings(),
            new TaskFileDeleteOldSettings(),
            new TaskRestartActionsSettings(),
            new TaskServerRestartSettings(),
            new TaskRetryActionSettings(),
            new TaskTriggerSettings()
        };


        #endregion

        /// <summary>
        ///     Identifies this task for all future tasks that are named the same and the server is restarted.
        /// </summary>
        public readonly Guid TaskId;

        /// <summary>
        ///     Task name.
        /// </summary>
        public readonly string Name;

        /// <summary>
        ///     Is the task enabled.
        /// </summary>
        public bool Enabled;

        /// <summary>
        ///     Run this task now.
        /// </summary>
        public bool RunNow;

        /// <summary>
        ///     Title that describes what this task is for.
        /// </summary>
        public string Description;

        /// <summary>
        ///     Last time the task ran.
        /// </summary>
        public DateTime LastRunTime;

        /// <summary>
        ///     Should an email alert be sent when running?
        /// </summary>
        public bool LogEmail;

        /// <summary>
        ///     Email alert settings.
        /// </summary>
        public EmailAlertSettings EmailAlert;

        /// <summary>
        ///     List of actions and triggers that execute in a task.
        /// </summary>
        public ITaskSettings[] Actions;

        /// <summary>
        ///     Create an empty task.
        /// </summary>
        public TaskDefinition()
        {
        }

        /// <summary>
        ///     Create with a name.
        /// </summary>
        public TaskDefinition(string name)
        {
            Name = name;
        }

        /// <summary>
        ///     Create with all the properties.
        /// </summary>
        private TaskDefinition(Guid taskId, string name, bool enabled, bool runNow, string description, DateTime lastRunTime, bool logEmail,
            EmailAlertSettings emailAlert, int internetTimeoutMinutes, ITaskSettings[] actions) : this(taskId, name, enabled,
            runNow, description,
            lastRunTime, logEmail, emailAlert, actions)
        {
        }

        /// <summary>
        ///     Create with all the properties.
        /// </summary>
        public TaskDefinition(Guid taskId, string name, bool enabled, bool runNow, string description, DateTime lastRunTime, bool logEmail,
            EmailAlertSettings emailAlert, ITaskSettings[] actions)
        {
            TaskId = taskId;
            Name = name;
            Enabled = enabled;
            RunNow = runNow;
            Description = description;
            LastRunTime = lastRunTime;
            LogEmail = logEmail;
            EmailAlert = emailAlert;
            Actions = actions;
        }

        #region Text serialization

        /// <summary>
        ///     Create with default values and initialize with the &lt;reader&gt;.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    // Version 0 stored no RunNow or LastRunTime, so RunNow is false and
                    // LastRunTime is DateTime.MinValue; the extra Int32 is read and dropped.
                    return new TaskDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadString(), DateTime.MinValue, reader.ReadBoolean(),
                        reader.Read<EmailAlertSettings>(), reader.ReadInt32(), DeserializeActions(reader));

                case 1:
                    // Version 1 adds LastRunTime; RunNow is still not stored and comes back false.
                    return new TaskDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadString(), reader.ReadDateTime(), reader.ReadBoolean(),
                        reader.Read<EmailAlertSettings>(), reader.ReadInt32(), DeserializeActions(reader));

                case 2:
                    // Version 2 matches what Serialize writes now; arguments are evaluated left to
                    // right, which is the stream order.
                    return new TaskDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), reader.ReadBoolean(), reader.ReadString(), reader.ReadDateTime(), reader.ReadBoolean(),
                        reader.Read<EmailAlertSettings>(), reader.ReadInt32(), DeserializeActions(reader));
				default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        ///     Deserialize all the actions in the list.
        /// </summary>
        private static ITaskSettings[] DeserializeActions(TextDeserializer reader)
        {
            // Count first, then for each entry its type ID followed by its body, mirroring
            // SerializeActions.
            var actions = new ITaskSettings[reader.ReadInt32()];
            for (var i = 0; i < actions.Length; i++)
                actions[i] = DeserializeSettings(reader, AllActions, reader.ReadGuid());
            return actions;
        }

        /// <summary>
        ///     This helps deserialize an action, generally used deserialize the empty actions before they are initialized.
        /// </summary>
        private static ITaskSettings DeserializeSettings(TextDeserializer reader, ITaskSettings[] allActions, Guid actionId)
        {
            // AllActions holds prototypes only; a matching prototype builds a new instance from
            // the reader, so every action type that can be stored must be listed there.
            foreach (var action in allActions)
                if (actionId.Equals(action.TypeId))
                    return (ITaskSettings)action.Deserialize(reader);
            // An unknown type ID stops the whole load, since the rest of the stream cannot be
            // skipped.
            throw new Exception($"Unable to deserialize action with Id: {actionId}");
        }

        /// <summary>
        ///     Write out my members in text form.
        /// </summary>
        /// <param name="writer"></param>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(2);

            // Write out my members to file.
            writer.Write(TaskId);
            writer.Write(Name);
            writer.Write(Enabled);
            writer.Write(RunNow);
            writer.Write(Description);
            writer.Write(LastRunTime);
            writer.Write(LogEmail);
            writer.Write((ISerializable)EmailAlert);
            // Fixed placeholder for the Int32 slot that Deserialize reads and discards; it keeps
            // the version 2 layout intact.
            writer.Write(60);
            SerializeActions(writer, Actions);
            // End of my members.
        }

        /// <summary>
        ///     Serialize all the actions in the list.
        /// </summary>
        private void SerializeActions(TextSerializer writer, ITaskSettings[] actions)
        {
            writer.Write(actions.Length);
            foreach (var action in actions)
            {
                // The type ID goes before each action so DeserializeSettings can pick the right
                // prototype.
                writer.Write(action.TypeId);
                writer.Write((ISerializable)action);
            }
        }

        #endregion

        #region Runtime

        /// <summary>
        ///     Find the next trigger in my set of tasks.
        /// </summary>
        public string[] NextTrigger(DateTime serverStartTime, DateTime now, out bool runOnce)
        {
            // Sentinel for no enabled trigger. Index 1 holds a sortable "yyyy-MM-dd HH-mm" string,
            // and the maximum date sorts after any real time.
            var noTriggerFound = new[] { DateTime.MaxValue.ToString("yyyy-MM-dd HH-mm"), DateTime.MaxValue.ToString("yyyy-MM-dd HH-mm"), DateTime.MaxValue.ToString("yyyy-MM-dd"), "No task in queue", "No task in queue" };
			var nextRunTime = noTriggerFound;
            runOnce = false;
            foreach (var action in Actions)
                if (action.Enabled && action is ITaskTriggerSettings trigger)
                {
                    // Next time to run.
                    var nextTime = trigger.NextTrigger(serverStartTime, now, LastRunTime, out var runTaskOnce);

                    // Find the shortest time in the future.
                    if (nextTime.Length > 0 && 0 > string.Compare(nextTime[1], nextRunTime[1], StringComparison.InvariantCultureIgnoreCase))
                    {
                        nextRunTime = nextTime;
                        // runOnce reflects only the trigger that last became the earliest.
                        runOnce = runTaskOnce;
                    }
                }
            return nextRunTime;
        }

        #endregion
		#region New default values

		public static TaskDefinition PreviewTask()
		{
			return new TaskDefinition("Task name");
		}
		#endregion

        #region List modification
        /// <summary>
        ///     Insert another action before the new action.
        /// </summary>
        public static ITaskSettings[] InsertAction(ITaskSettings[] actions, ITaskSettings newAction, ref int newActionIndex)
        {
            var i = 0;
            // i ends at the first non-trigger, so 0..i-1 is the leading block of triggers.
            for (; i < actions.Length && actions[i] is ITaskTriggerSettings; i++)
            {
            }

            if (newAction is ITaskTriggerSettings)
            {
                // Triggers are always first.
                if (i < newActionIndex)
                    newActionIndex = i;
            }
            else
            {
                // Actions are always after triggers.
                if (i > newActionIndex)
                    newActionIndex = i;
            }

            var newActions = new List<ITaskSettings>();
            // An index beyond the array appends at the end. newActionIndex is returned through ref
            // with the adjusted position.
            for (i = 0; i < newActionIndex && i < actions.Length; i++)
                newActions.Add(actions[i]);
            newActions.Add(newAction);

            for (; i < actions.Length; i++)
                newActions.Add(actions[i]);
            return newActions.ToArray();
        }

        /// <summary>
        ///     Delete an existing action from a list of actions.
        /// </summary>
        public static ITaskSettings[] DeleteAction(ITaskSettings[] actions, ITaskSettings deletedAction)
        {
            // Removes by reference, so an equal but separate instance stays; every occurrence of
            // the same instance is removed.
            return actions.Where(action => !ReferenceEquals(deletedAction, action)).ToArray();
        }

        /// <summary>
        ///     Delete all run now triggers in the list.
        /// </summary>
        public static ITaskSettings[] DeleteRunNow(ITaskSettings[] actions)
        {
            // Drops only TaskTriggerSettings that both start Automatic and have the RunNow
            // schedule; everything else keeps its order.
            return actions
                .Select(action => new {action, trigger = action as TaskTriggerSettings})
                .Where(a => a.trigger == null || a.trigger.Start != TaskTriggerSettings.StartType.Automatic ||
                            TaskTriggerSettings.ScheduleType.RunNow != a.trigger.Schedule)
                .Select(a => a.action)
                .ToArray();
        }

        #endregion

    }
}
