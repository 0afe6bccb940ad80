/*
 * Holds the settings of a task action that backs up a named database to a target file. Deserialize
 * reads a version number and builds a new instance, Serialize writes the same fields in matching
 * order, Setup edits this instance through a modal dialog, and Apply passes both names to the
 * database manager.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbBackup
{
    public class TaskDbBackupSettings : ITaskActionSettings
    {
        public Guid TypeId => new Guid("{5CD494FF-C8F3-4374-82DC-87266EAF5261}");
        public string Label => "Backup MetaServer Database";
        public override string ToString() => Label;
        public string Category => "Task";
        public bool Enabled { get; set; }
        public string Description { get; set; }
        public string Settings => SourceDatabaseName + " => " + TargetFileName;

        public string SourceDatabaseName = string.Empty;
        public string TargetFileName = string.Empty;

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The leading integer selects the field layout; only version 0 is known, so any other
            // value throws instead of misreading the stream.
            var itemVersion = reader.ReadInt32();
            switch (itemVersion)
            {
                case 0:
                    return new TaskDbBackupSettings
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        SourceDatabaseName = reader.ReadString(),
                        TargetFileName = reader.ReadString()
                    };
                default:
                    throw new DeserializeException(GetType(), itemVersion);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // The version tag comes first, then the fields in the order case 0 reads them, so
            // changing either side alone breaks round-tripping.
            writer.Write(0);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(SourceDatabaseName);
            writer.Write(TargetFileName);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId, string taskName, bool trace)
        {
            using (var setup = new TaskDbBackupSetupDialog(appSettings, this, actionNumber, serverInfo))
            {
                // Returns true only when the dialog closes with OK.
                return DialogResult.OK == setup.ShowDialog(parent);
            }
        }

        public void Apply(ServerInfo serverInfo, string taskTempDirectory, TaskDefinition task)
        {
            MetaServerDbManager.Instance.BackupDb(SourceDatabaseName, TargetFileName);
        }
    }
}
