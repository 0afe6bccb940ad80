/*
 * Holds the settings of a task action that imports a CSV file into a named MetaServer database,
 * and runs that import. Setup edits the instance through a modal dialog, and Serialize and
 * Deserialize store it in a versioned text format. Apply checks the source file, passes it to
 * ImportCsv and, if asked, deletes it afterwards. ImportCsv places the file beside the database
 * under a .csv name and then asks MetaServerDbManager to reload it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PlugIn = MiroNor;
using ObleVio = RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbImport
{
    public class TaskDbImportSettings : ITaskActionSettings
    {
        private static readonly Guid s_TypeId = new Guid("{18E293DB-F04E-4BF0-B6EB-DD1062F452C6}");
        public Guid TypeId => s_TypeId;

        private const string s_Label = "Import MetaServer Database";
        public string Label => s_Label;

        public override string ToString()
        {
            return Label;
        }

        public string Category => "Task";

        public bool Enabled { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Summary text for the action: for example, SourceFileName "C:\in\a.csv" and
        /// TargetDatabaseName "Orders" give "C:\in\a.csv =&gt; Orders".
        /// </summary>
        public string Settings => $"{SourceFileName} => {TargetDatabaseName}";

        public string SourceFileName = string.Empty;
        public string TargetDatabaseName = string.Empty;
        public bool DeleteSource = false;

        /// <summary>
        /// Builds and returns a new instance and leaves this one unchanged. Fields are read in
        /// exactly the order Serialize writes them, and any version other than 0 throws.
        /// </summary>
        public PlugIn.ISerializable Deserialize(PlugIn.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0: return new TaskDbImportSettings()
                {
                    Enabled = reader.ReadBoolean(),
                    Description = reader.ReadString(),
                    SourceFileName = reader.ReadString(),
                    DeleteSource = reader.ReadBoolean(),
                    TargetDatabaseName = reader.ReadString()
                };
                default: throw new ObleVio.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(PlugIn.TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(SourceFileName);
            writer.Write(DeleteSource);
            writer.Write(TargetDatabaseName);
        }

        public bool Setup(ObleVio.AppSettings appSettings, Control parent, string actionNumber, MetaServer.ServerInfo serverInfo, Guid taskId, string taskName, bool trace)
        {
            using (var setupDialog = new TaskDbImportSetupDialog(appSettings, this, actionNumber, serverInfo))
            {
                return DialogResult.OK == setupDialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Does nothing when the source file is missing or when its extension, compared
        /// case-insensitively, is not .csv. The source is deleted only after ImportCsv has
        /// returned.
        /// </summary>
        public void Apply(MetaServer.ServerInfo serverInfo, string taskTempDirectory, TaskDefinition task)
        {
            if (File.Exists(SourceFileName))
            {
                string extension = Path.GetExtension(SourceFileName).ToLower();

                if (".csv" == extension)
                {
                    ImportCsv(SourceFileName, TargetDatabaseName);
                    if (DeleteSource)
                    {
                        ObleVio.Utilities.DeleteFile(SourceFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Example: if the database file is D:\data\Orders.db, the CSV is copied to
        /// D:\data\Orders.tmp, that file is moved to D:\data\Orders.csv, and both steps overwrite.
        /// Only after the move is the database reloaded, so the .csv name is reached only once the
        /// copy has finished.
        /// </summary>
        public static void ImportCsv(string sourceCsvFileName, string databaseName)
        {
            string tempMdwFileName = Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName(databaseName), ".tmp");
            ObleVio.Utilities.CopyFile(sourceCsvFileName, tempMdwFileName, true);

            string csvFileName = Path.ChangeExtension(tempMdwFileName, ".csv");
            ObleVio.Utilities.MoveFile(tempMdwFileName, csvFileName, true);

            MetaServerDbManager.Instance.ReloadCsv(databaseName);
        }
    }
}
