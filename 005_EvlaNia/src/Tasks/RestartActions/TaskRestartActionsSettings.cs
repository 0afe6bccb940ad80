/*
 * Holds the settings of a task action that lists action queues by type ID, plus a
 * garbage-collection flag. It is edited through TaskRestartActionsSetupDialog and stored in a
 * versioned text format; Apply itself performs no work here.
 */
using System;
using System.Windows.Forms;
using PlugIn = MiroNor;
using ObleVio = RaltaVik;

namespace EvlaNia.Tasks.RestartActions
{
    public class TaskRestartActionsSettings : ITaskActionSettings
    {
        private static readonly Guid s_TypeId = new Guid("{AA42C0DE-08CC-48FC-9DC7-E9D9EFA32B98}");
        public Guid TypeId => s_TypeId;

        private const string s_Label = "Restart Action Queues";
        public string Label => s_Label;

        public override string ToString()
        {
            return Label;
        }

        public string Category => "Task";

        public bool Enabled { get; set; }
        public string Description { get; set; }
        public string Settings => "";

        /// <summary>
        /// Still read from version 1 data, but Serialize always writes false in its place, so a
        /// value set here is not persisted.
        /// </summary>
        public bool DeprecatedUnloadDatabases = false;

        public Guid[] ActionIds = new Guid[0];

        public bool GarbageCollection = false;

        /// <summary>
        /// Defaults for a new action; the object initializers in Deserialize overwrite both.
        /// </summary>
        public TaskRestartActionsSettings()
        {
            Enabled = true;
            Description = string.Empty;
        }

        /// <summary>
        /// Version 0 data lacks the two trailing booleans, so they keep their false defaults.
        /// Version 1 reads them after the action IDs, matching the order in Serialize.
        /// </summary>
        public PlugIn.ISerializable Deserialize(PlugIn.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0: return new TaskRestartActionsSettings()
                {
                    Enabled = reader.ReadBoolean(),
                    Description = reader.ReadString(),
                    ActionIds = reader.ReadArrayGuids()
                };
                case 1: return new TaskRestartActionsSettings()
                {
                    Enabled = reader.ReadBoolean(),
                    Description = reader.ReadString(),
                    ActionIds = reader.ReadArrayGuids(),
                    DeprecatedUnloadDatabases = reader.ReadBoolean(),
                    GarbageCollection = reader.ReadBoolean()
                };
                default: throw new ObleVio.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(PlugIn.TextSerializer writer)
        {
            writer.Write(1);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(ActionIds);
            writer.Write(false); // Legacy DeprecatedUnloadDatabases
            writer.Write(GarbageCollection);
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, and by then the dialog has already
        /// saved its state into this instance.
        /// </summary>
        public bool Setup(ObleVio.AppSettings appSettings, Control parent, string actionNumber, MetaServer.ServerInfo serverInfo, Guid taskId, string taskName, bool trace)
        {
            using (var setupDialog = new TaskRestartActionsSetupDialog(appSettings, this, actionNumber))
            {
                return DialogResult.OK == setupDialog.ShowDialog(parent);
            }
        }

        public void Apply(MetaServer.ServerInfo serverInfo, string taskTempDirectory, TaskDefinition task)
        {
        }
    }
}
