using System;
using System.IO;
using System.Linq;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ImportFromFolder;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>The watched-folder importer as WorkflowManager starts it for a workflow's Import from Folder action.</summary>
    [Collection("MetaServer")]
    public class ImportFromFolderTests : IDisposable
    {
        readonly SmtpReceiver.SmtpReceiver m_Receiver = ServerStart.StartSmtpReceiver();
        readonly string m_Folder = Path.Combine(Path.GetTempPath(), "it-folder-" + Guid.NewGuid().ToString("N"));
        readonly string m_Watched, m_Archive;
        Guid m_WorkflowId;

        public ImportFromFolderTests()
        {
            m_Watched = Directory.CreateDirectory(Path.Combine(m_Folder, "In")).FullName;
            m_Archive = Path.Combine(m_Folder, "Archive");
        }

        public void Dispose()
        {
            m_Receiver.Stop();
            Directory.Delete(m_Folder, true);
        }

        ImportFromFolderSettings Settings() => new ImportFromFolderSettings
        {
            WatchedDirectory = m_Watched, ArchiveFile = true, ArchiveDirectory = m_Archive, ImportDelaySeconds = 60,
            NextActionOffsets = new[] { new int[0], new[] { 1 } }
        };

        ServerStart Start(ImportFromFolderSettings import, out ImportFromFolderAction action)
        {
            var export = new ExportToFolderSettings { FileDiskDirectory = Path.Combine(m_Folder, "Out"), NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            var workflow = ServerStart.Workflow("Scans", ServerStart.Alert(m_Receiver), import, export);
            var server = new ServerStart(workflow);
            m_WorkflowId = workflow.WorkflowId;
            action = new ImportFromFolderAction(import, new QueueProgress(1), 100, new RefBoolean(), workflow.WorkflowId, 1);
            return server;
        }

        string Scan(string name, int ageSeconds = 120, string content = "%PDF-1.4 scan")
        {
            var path = Path.Combine(m_Watched, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            File.SetLastWriteTime(path, DateTime.Now.AddSeconds(-ageSeconds));
            return path;
        }

        [Fact]
        public void FilesMeetingTheConditionsBecomeDocumentsAndAreArchived()
        {
            Scan("scan.pdf");
            Scan(Path.Combine("batch", "page.pdf"));
            var notListed = new[] { Scan("notes.txt"), Scan("empty.pdf", content: ""), Scan("fresh.pdf", 0), Scan("locked.pdf") };
            using (var server = Start(Settings(), out var action))
            // A file another program holds open cannot be reserved: it is left for a later pass.
            using (File.Open(notListed[3], FileMode.Open, FileAccess.Read, FileShare.None))
            {
                ServerStart.PassDailyLicenceCheck(action);
                ServerStart.RunUntil(action, () => 2 == Archived().Length || QueueProgress.QueueStatus.Aborted == action.QueueStatus.Status);

                Assert.True(QueueProgress.QueueStatus.Aborted != action.QueueStatus.Status, action.QueueStatus.Message);
                Assert.Equal(new[] { "page.pdf", "scan.pdf" }, Archived().Select(Path.GetFileName).OrderBy(name => name));
                Assert.True(File.Exists(Path.Combine(m_Archive, "batch", "page.pdf")));
                Assert.False(Directory.Exists(Path.Combine(m_Watched, "batch")));
                Assert.Equal(2, server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10).Length);
                Assert.All(notListed, file => Assert.True(File.Exists(file)));
            }
        }

        string[] Archived() => Directory.Exists(m_Archive) ? Directory.GetFiles(m_Archive, "*", SearchOption.AllDirectories) : new string[0];

        [Fact]
        public void WithAMetadataFileTypeOnlyFilesWithTheirMetadataFileAreImportedWithItsFields()
        {
            Scan("scan.pdf");
            var xml = Scan("scan.xml", content: "<data><index id=\"Customer\">Adams</index></data>");
            var alone = Scan("alone.pdf");
            var import = Settings();
            import.MetadataFileType = 1;
            using (var server = Start(import, out var action))
            {
                ServerStart.PassDailyLicenceCheck(action);
                ServerStart.RunUntil(action, () => File.Exists(Path.Combine(m_Archive, "scan.xml")) || QueueProgress.QueueStatus.Aborted == action.QueueStatus.Status);

                var id = Assert.Single(server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10));
                var field = Assert.Single(server.Documents.DeserializeDocument(server.Documents.DocumentFileName(id)).DiskDocument.Metadata.Fields);
                Assert.Equal(("Customer", "Adams"), (field.Name, field.Value));
                Assert.True(File.Exists(alone));
                Assert.False(File.Exists(xml));
            }
        }

        [Fact]
        public void ScheduledImportNotYetDueLeavesTheFiles()
        {
            var scan = Scan("scan.pdf");
            var import = Settings();
            import.ScheduledProcessing.Run[0] = true;
            import.ScheduledProcessing.Time[0] = DateTime.Now.AddHours(-1);
            using (Start(import, out var action))
            {
                ServerStart.PassDailyLicenceCheck(action);
                ServerStart.RunUntil(action, () => action.QueueStatus.Message.StartsWith("Next import will start on"), 10);

                Assert.StartsWith("Next import will start on", action.QueueStatus.Message);
                Assert.True(File.Exists(scan));
            }
        }

        [Fact]
        public void AFolderWhoseImportFailsKeepsItsTriggerFileForALaterPass()
        {
            var page = Scan(Path.Combine("batch", "page.pdf"));
            var trigger = Scan(Path.Combine("batch", "DocComplete.txt"), content: "");
            var import = Settings();
            import.DocCreation = 2;
            // Without the daily licence check passed, the import of the listed folder aborts.
            using (Start(import, out var action))
            {
                ServerStart.RunUntil(action, () => QueueProgress.QueueStatus.Aborted == action.QueueStatus.Status);

                Assert.Equal(QueueProgress.QueueStatus.Aborted, action.QueueStatus.Status);
                Assert.True(File.Exists(page));
                Assert.True(File.Exists(trigger));
            }
        }

        [Fact]
        public void MoreActiveWorkflowsThanLicensedAbortTheImporterAndSendTheAlert()
        {
            var scan = Scan("scan.pdf");
            using (var server = Start(Settings(), out var action))
            {
                ServerStart.RunUntil(action, () => QueueProgress.QueueStatus.Aborted == action.QueueStatus.Status);

                Assert.Equal(QueueProgress.QueueStatus.Aborted, action.QueueStatus.Status);
                Assert.EndsWith("You are only licensed for 0 workflows.", action.QueueStatus.Message);
                Assert.True(File.Exists(scan));
                var alert = Assert.Single(m_Receiver.Received);
                Assert.Equal(new[] { "admin@example.test" }, alert.To.ToArray());
                Assert.Contains("You are only licensed for 0 workflows.", alert.Data);
            }
        }
    }
}
