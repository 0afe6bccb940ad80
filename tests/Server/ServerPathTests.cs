using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Document;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using MiroNor;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// The server's own path: a workflow file in the workflows folder, a document imported into
    /// its first action and run through the queues, the licence gate, and the web service the
    /// designer calls. No licence can be had, so processing begins behind the gate: the steps
    /// WorkflowManager, the importer and the queue take once their licence check has passed.
    /// </summary>
    [Collection("MetaServer")]
    public class ServerPathTests : IDisposable
    {
        // The server's settings are read once per process from the data drive, so all tests share one drive.
        internal static readonly string Drive = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
        private readonly string m_Root = Path.Combine(Drive, Guid.NewGuid().ToString("N"));
        private readonly string m_Workflows, m_Watched, m_Export;

        public ServerPathTests()
        {
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", Drive);
            m_Workflows = Directory.CreateDirectory(Path.Combine(m_Root, "Workflows")).FullName;
            m_Watched = Directory.CreateDirectory(Path.Combine(m_Root, "In")).FullName;
            m_Export = Path.Combine(m_Root, "Out");
        }

        public void Dispose()
        {
            WorkflowManager.Instance = null;
            DocumentManager.Instance = null;
            LicenseManager.Instance = null;
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", null);
            try { Directory.Delete(m_Root, true); } catch (IOException) { }
        }

        /// <summary>Import from the watched folder, then export to a folder: the workflow as the designer uploads it.</summary>
        private string WriteWorkflow(string name, string exportDirectory, params string[] fileName)
        {
            var import = new ImportFromFolderSettings { WatchedDirectory = m_Watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var export = new ExportToFolderSettings { FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, FileDiskDirectory = exportDirectory, FileFileName = 0 == fileName.Length ? new[] { "Document-", "SNW0,3", "", "FTEx" } : fileName, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            var workflow = new WorkflowDefinition(Guid.NewGuid(), name, true, DateTime.Now, "", new Field[0], "", false, false, new IActionSettings[] { import, export });
            string path = Path.Combine(m_Workflows, name + ".CBEvlaNia");
            File.WriteAllBytes(path, TextSerializer.ToBytes(workflow));
            return path;
        }

        /// <summary>A one-page PDF, as a scanner leaves it in the watched folder.</summary>
        internal static void WriteOnePagePdf(string path)
        {
            string[] objects = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>", "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >>" };
            var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
            var offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 4\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size 4 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText(path, pdf.ToString(), System.Text.Encoding.ASCII);
        }

        /// <summary>The managers in the order MetaServer.StartServer creates them; no licence is present.</summary>
        private DocumentManager StartManagers()
        {
            new LicenseManager(Directory.CreateDirectory(Path.Combine(m_Root, "License")).FullName);
            new WorkflowManager(m_Workflows, Path.Combine(m_Root, "Masters"), Path.Combine(m_Root, "Resources"), true, true);
            return new DocumentManager(Path.Combine(m_Root, "Emails"), Path.Combine(m_Root, "Sets"), Path.Combine(m_Root, "Documents"), int.MaxValue);
        }

        /// <summary>
        /// Under Mono opening a service host leaves a transaction ambient on the thread and closing it a completed one,
        /// which SQLite connections opened later on that thread take up (see README): hosts open and close on a thread of their own.
        /// </summary>
        internal static void OnOwnThread(Action action)
        {
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception exception) { error = exception; } });
            thread.Start();
            thread.Join();
            if (null != error)
                throw error;
        }

        /// <summary>What ImportFromFolderAction.ImportDocument does with a file it has listed.</summary>
        private static WfDocument Import(DocumentManager documents, WorkflowDefinition workflow, string watched, string fileName)
        {
            WfDocument document = documents.CreateDocument("[Server Import from Folder]", workflow, 0, 80);
            // The importer reserves the file by renaming it, and hands on the install folder's page for invalid files.
            File.Move(Path.Combine(watched, fileName), Path.Combine(watched, fileName + ".test_Reserved"));
            string invalidPdf = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer", "Invalid File.pdf");
            document.SetDiskDocument(DiskDocument.DocumentSource.Folder, documents.DocumentCreatedFilesDirectory(document.Id),
                documents.DocumentProcessedDirectory(document.Id), watched, "", new[] { fileName }, true, new Metadata(), invalidPdf, ".test_Reserved", 1);
            documents.StartNewDocument(document, 0, 1);
            return document;
        }

        /// <summary>One turn of ProcessAction.Start once ValidateLicense has passed: open, apply, close (with the error when the action throws).</summary>
        internal static void RunQueueOnce(ProcessAction queue, DocumentManager documents)
        {
            WfDocument document = documents.OpenFirstDocument(new MetaServer.Services.Workflows { All = true }, queue.ActionId, "[Server " + queue.Label + "]", new string[0], out int actionIndex);
            Assert.NotNull(document);
            void Set(string property, object value) => typeof(ProcessAction).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(queue, value);
            Set("DocumentManager", documents);
            Set("ActionIndex", actionIndex);
            Set("ActionSettings", document.WorkflowDefinition.Actions[actionIndex]);
            Set("Document", document);
            Set("DocumentEmailDirectory", documents.DocumentEmailDirectory(document.Id));
            Set("DocumentCreatedFilesDirectory", documents.DocumentCreatedFilesDirectory(document.Id));
            Set("SetCreatedFilesDirectory", documents.DocumentCreatedFilesDirectory(document.SetInfo.Id));
            Set("DocumentProcessedDirectory", documents.DocumentProcessedDirectory(document.Id));
            Set("DocumentForExportDirectory", documents.DocumentForExportDirectory(document.Id));
            Set("DocumentActionTempDirectory", documents.DocumentActionTempDirectory(document.Id, queue.ActionId, actionIndex));
            int validatedAs = -1; int[] attachments = null; string[] links = null; int delay = 0;
            string action = "Action #(" + actionIndex + "), " + queue.Label;
            try
            {
                int result = queue.ApplyAction(ref validatedAs, ref attachments, ref links, ref delay);
                documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, result, validatedAs, "", "", queue.ErrorNumber, "", new string[0], false, attachments, links);
            }
            catch (Exception exception)
            {
                documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, 0, -1, null, null, 0, action + ": " + exception.Message, new string[0], false, null, null);
            }
        }

        [Fact]
        public void DocumentRunsThroughTheWorkflowAndIsExported()
        {
            string path = WriteWorkflow("Invoices", m_Export);
            WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = StartManagers();

            WorkflowDefinition workflow = TextDeserializer.FromFile<WorkflowDefinition>(path);
            Assert.Equal("Invoices", workflow.Name);
            WfDocument document = Import(documents, workflow, m_Watched, "scan.pdf");
            RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()), documents);

            Assert.Equal(new[] { ActionState.Done, ActionState.Done }, document.WorkflowStatus.ActionsStates.Select(state => state.State).ToArray());
            Assert.Equal("", document.Validated.ErrorMessage);
            Assert.Single(Directory.GetFiles(m_Export));
        }

        [Fact]
        public void FailingActionLeavesTheDocumentInErrorWithItsMessage()
        {
            // A file name formula that gives no name.
            string path = WriteWorkflow("Unnamed", m_Export, "");
            WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = StartManagers();

            WfDocument document = Import(documents, TextDeserializer.FromFile<WorkflowDefinition>(path), m_Watched, "scan.pdf");
            RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()), documents);

            Assert.Equal("Action #(1), Export to Folder: Invalid export file name.", document.Validated.ErrorMessage);
            Assert.Empty(Directory.Exists(m_Export) ? Directory.GetFiles(m_Export) : new string[0]);
        }

        [Fact]
        public void WithoutLicenceTheQueueRefusesTheDocument()
        {
            string path = WriteWorkflow("Unlicensed", m_Export);
            WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = StartManagers();
            WfDocument document = Import(documents, TextDeserializer.FromFile<WorkflowDefinition>(path), m_Watched, "scan.pdf");

            var queue = new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean());
            var handler = new ActionHandler(queue);
            handler.Start();
            try
            {
                for (int wait = 0; wait < 300 && string.IsNullOrEmpty(document.Validated.ErrorMessage); wait++)
                    Thread.Sleep(100);
            }
            finally
            {
                handler.Stop();
            }

            Assert.EndsWith("is not licensed.", document.Validated.ErrorMessage);
            Assert.False(Directory.Exists(m_Export));
        }

        [Fact]
        public void StartedServerAnswersTheDesignerWithItsWorkflowsBehindTheGate()
        {
            string dataDirectory = MetaServer.Environment.MsEnvironment.GetSpecialName(MetaServer.Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, MetaServer.MetaServer.ServiceName);
            Directory.CreateDirectory(Path.Combine(dataDirectory, "Workflows"));
            string path = Path.Combine(dataDirectory, "Workflows", "Listed.CBEvlaNia");
            File.Copy(WriteWorkflow("Listed", m_Export), path, true);

            OnOwnThread(() => MetaServer.MetaServer.StartServer(true, true));
            try
            {
                var client = new EvlaNia.WorkflowService.WorkflowServiceClient(new BasicHttpBinding(),
                    new EndpointAddress("http://localhost:8733/DorreNia/MetaServer/Services/WorkflowService/"));
                // Unlicensed, the server loads no workflow.
                Assert.Empty(client.ListWorkflowIds());

                // Behind the gate: the workflow as LoadWorkflows loads it once the licence check has passed.
                WorkflowDefinition workflow = TextDeserializer.FromFile<WorkflowDefinition>(path);
                workflow.Active = workflow.Enabled;
                typeof(WorkflowManager).GetField("m_Workflows", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(WorkflowManager.Instance, new[] { workflow });
                Guid id = Assert.Single(client.ListWorkflowIds());
                Assert.Equal(workflow.WorkflowId, id);
                Assert.Equal("Listed", client.WorkflowHeader(id).Name);
                client.Close();
            }
            finally
            {
                MetaServer.MetaServer.StopServer();
                OnOwnThread(MetaServer.MetaServer.CloseServices);
            }
        }
    }
}
