using System;
using System.IO;
using System.Windows.Forms;

using MiroNor;

using RaltaVik;
using RaltaVik.Exceptions;

using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
    public class TaskDbCleanupSettings : ITaskActionSettings
    {
        public string DatabaseName = string.Empty;
        public ICleanupRule[] Rules = new ICleanupRule[0];

        #region ITaskActionSettings Members

        /// <summary>
        /// Gets ITaskAction ActionId
        /// </summary>
        public Guid TypeId { get { return new Guid("{64DD2E45-548B-47D0-90F9-A21910F1F8D9}"); } }

        /// <summary>
        /// Gets action's label. It is displayed in the workflow template.
        /// </summary>
        public string Label { get { return "Cleanup MetaServer Database"; } }

        /// <summary>
        /// Type's string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// Gets action's category. Actions of same category are located within same tree node.
        /// </summary>
        public string Category { get { return "Task"; } }

        /// <summary>
        /// True if action should be executed
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Optional settings. The only purpose is to display settings in the workflow template.
        /// </summary>
        public string Settings { get { return DatabaseName; } }

        /// <summary>
        /// Deserializes action.
        /// </summary>
        /// <param name="reader">Text reader.</param>
        /// <returns>Deserialized action.</returns>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // Version 0
                case 0:
                    {
                        return new TaskDbCleanupSettings() {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            DatabaseName = reader.ReadString(),
                            Rules = DeserializeExtractRules(reader)
                        };
                    }
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Deserializes extract rules
        /// </summary>
        /// <param name="reader">Text reader.</param>
        /// <returns>Array of Extract rules</returns>
        public static ICleanupRule[] DeserializeExtractRules(TextDeserializer reader)
        {
            // The stream holds a count followed by a type id and body for each rule; a zero count
            // gives an empty array.
            ICleanupRule[] rules = new ICleanupRule[reader.ReadInt32()];
            for (int i = 0; i < rules.Length; i++)
                rules[i] = DeserializeCleanupRule(reader, reader.ReadGuid());
            return rules;
        }

        /// <summary>
        /// Builds one instance of each known rule type only to compare type ids and to read the
        /// body with the matching type. A new rule type must be added to this list or saved
        /// workflows using it cannot be loaded.
        /// </summary>
        private static ICleanupRule DeserializeCleanupRule(TextDeserializer reader, Guid ruleId)
        {
            ICleanupRule[] cleanupCommand = new ICleanupRule[]
            {
                new CleanupRuleEditDeleteDuplicates(),
                new CleanupRuleEditDeleteRecords(),
                new CleanupRuleEditRemoveSpaces(),
                new CleanupRuleEditReplaceText(),
                new CleanupRuleEditSort()
            };

            foreach (ICleanupRule extractRuleCommand in cleanupCommand)
            {
                if (ruleId.Equals(extractRuleCommand.TypeId))
                    return (ICleanupRule)extractRuleCommand.Deserialize(reader);
            }

            // An unknown id stops the whole load, because the reader cannot skip a rule body of
            // unknown length.
            throw new Exception(string.Format("Unable to deserialize extract rule with Id: {0}", ruleId));
        }

        /// <summary>
        /// Serializes action.
        /// Invoked when saving action
        /// </summary>
        /// <param name="writer">Text writer.</param>
        public void Serialize(TextSerializer writer)
        {
            // Version 0 is the only layout Deserialize accepts; changing the fields written here
            // needs a new version and a new case.
            writer.Write(0); // Version
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(DatabaseName);
            SerializeRules(writer, Rules);
        }

        /// <summary>
        /// Serializes rules
        /// </summary>
        /// <param name="writer">Text writer.</param>
        /// <param name="rules">Extract rules.</param>
        public static void SerializeRules(TextSerializer writer, ICleanupRule[] rules)
        {
            writer.Write(rules.Length);
            foreach (ICleanupRule ruleItem in rules)
            {
                // The type id must come before the rule body so that DeserializeCleanupRule can
                // pick the matching type.
                writer.Write(ruleItem.TypeId);
                writer.Write(ruleItem);
            }
        }

        /// <summary>
        /// Invoked when creating new ITaskAction or editing existing one.
        /// This function sets settings for this action using setup dialog.
        /// </summary>
        /// <param name="appSettings"></param>
        /// <param name="parent">Parent window, this dialog should belong to.</param>
        /// <param name="actionNumber">Workflow position at which this action will be executed.</param>
        /// <param name="serverInfo">MetaServer information</param>
        /// <param name="taskId">The task Id</param>
        /// <param name="taskName">The task Name</param>
        /// <param name="trace">Activate the trace</param>
        /// <returns>True if setup was successful.</returns>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId, string taskName, bool trace)
        {
            using (TaskDbCleanupSetupDialog setupDialog = new TaskDbCleanupSetupDialog(appSettings, this, actionNumber, serverInfo, taskId, taskName))
                return (setupDialog.ShowDialog(parent) == DialogResult.OK);
        }

        /// <summary>
        /// This function is executed if workflow executes action.
        /// </summary>
        /// <param name="serverInfo">The server info</param>
        /// <param name="taskTempDirectory">Temporary directory.</param>
        /// <param name="task">The task </param>
        public void Apply(ServerInfo serverInfo, string taskTempDirectory, TaskDefinition task)
        {
            // The rules work on the same TableName.csv file in the task folder that an earlier
            // sync step may have created; only when it is missing is the stored database backed up
            // into that path first.
            string fileCsv = Path.Combine(taskTempDirectory, DatabaseName + ".csv");
            if (!File.Exists(fileCsv))
                MetaServerDbManager.Instance.BackupDb(DatabaseName, fileCsv); // backs up selected database into temporary location: taskTempDirectory\databaseName.csv

            // Enabled rules run in list order and each one changes the file the next one reads, so
            // sorting before or after removing duplicates can give different results.
            foreach (ICleanupRule ruleItem in Rules)
                if (ruleItem.Enabled)
                    ruleItem.Apply(serverInfo, false, taskTempDirectory, task, fileCsv);

            // Without this call, csv file remains locked after this dll is unloaded.
            GC.Collect();
        }
        #endregion
    }
}
