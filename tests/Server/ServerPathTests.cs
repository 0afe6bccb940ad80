using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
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
        private readonly ServerQueue m_Server = new ServerQueue();
        private readonly string m_Watched, m_Export;

        public ServerPathTests()
        {
            m_Watched = Directory.CreateDirectory(Path.Combine(m_Server.Root, "In")).FullName;
            m_Export = Path.Combine(m_Server.Root, "Out");
        }

        public void Dispose() => m_Server.Dispose();

        /// <summary>Import from the watched folder, then export to a folder: the workflow as the designer uploads it.</summary>
        private string WriteWorkflow(string name, string exportDirectory, params string[] fileName)
        {
            var import = new ImportFromFolderSettings { WatchedDirectory = m_Watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var export = new ExportToFolderSettings { FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, FileDiskDirectory = exportDirectory, FileFileName = 0 == fileName.Length ? new[] { "Document-", "SNW0,3", "", "FTEx" } : fileName, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            return m_Server.WriteWorkflow(new WorkflowDefinition(Guid.NewGuid(), name, true, DateTime.Now, "", new Field[0], "", false, false, new IActionSettings[] { import, export }));
        }

        [Fact]
        public void DocumentRunsThroughTheWorkflowAndIsExported()
        {
            string path = WriteWorkflow("Invoices", m_Export);
            ServerQueue.WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = m_Server.StartManagers();

            WorkflowDefinition workflow = TextDeserializer.FromFile<WorkflowDefinition>(path);
            Assert.Equal("Invoices", workflow.Name);
            WfDocument document = ServerQueue.Import(documents, workflow, m_Watched, "scan.pdf");
            m_Server.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));

            Assert.Equal(new[] { ActionState.Done, ActionState.Done }, document.WorkflowStatus.ActionsStates.Select(state => state.State).ToArray());
            Assert.Equal("", document.Validated.ErrorMessage);
            Assert.Single(Directory.GetFiles(m_Export));
        }

        [Fact]
        public void ExportedDocumentOfAWorkflowWithTwoWatchedFoldersIsDeleted()
        {
            // Importing from the first folder skips the second import, and the document is done once exported.
            var first = new ImportFromFolderSettings { WatchedDirectory = m_Watched, NextActionOffsets = new[] { new int[0], new[] { 2 } } };
            var second = new ImportFromFolderSettings { WatchedDirectory = Path.Combine(m_Server.Root, "In2"), NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var export = new ExportToFolderSettings { FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, FileDiskDirectory = m_Export, FileFileName = new[] { "Document-", "SNW0,3", "", "FTEx" }, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            string path = m_Server.WriteWorkflow(new WorkflowDefinition(Guid.NewGuid(), "Two folders", true, DateTime.Now, "", new Field[0], "", false, false, new IActionSettings[] { first, second, export }));
            ServerQueue.WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = m_Server.StartManagers();

            WfDocument document = ServerQueue.Import(documents, TextDeserializer.FromFile<WorkflowDefinition>(path), m_Watched, "scan.pdf");
            m_Server.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));

            Assert.Equal(new[] { ActionState.Done, ActionState.Skipped, ActionState.Done }, document.WorkflowStatus.ActionsStates.Select(state => state.State).ToArray());
            Assert.Single(Directory.GetFiles(m_Export));
            Assert.False(Directory.Exists(documents.DocumentDirectory(document.Id)));
        }

        [Fact]
        public void DocumentGoingOnToTwoActionsIsQueuedForBoth()
        {
            var import = new ImportFromFolderSettings { WatchedDirectory = m_Watched, NextActionOffsets = new[] { new int[0], new[] { 1, 2 } } };
            var export = new ExportToFolderSettings { FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, FileDiskDirectory = m_Export, FileFileName = new[] { "Document-", "SNW0,3", "", "FTEx" }, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            var select = new EvlaNia.Actions.Select.SelectSettings { NextActionOffsets = new[] { new int[0], new int[0] } };
            string path = m_Server.WriteWorkflow(new WorkflowDefinition(Guid.NewGuid(), "Both ways", true, DateTime.Now, "", new Field[0], "", false, false, new IActionSettings[] { import, export, select }));
            ServerQueue.WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = m_Server.StartManagers();

            WfDocument document = ServerQueue.Import(documents, TextDeserializer.FromFile<WorkflowDefinition>(path), m_Watched, "scan.pdf");
            m_Server.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));

            Assert.Equal(new[] { ActionState.Done, ActionState.Done, ActionState.Ready }, document.WorkflowStatus.ActionsStates.Select(state => state.State).ToArray());
            Assert.Single(Directory.GetFiles(m_Export));
        }

        [Fact]
        public void FailingActionLeavesTheDocumentInErrorWithItsMessage()
        {
            // A file name formula that gives no name.
            string path = WriteWorkflow("Unnamed", m_Export, "");
            ServerQueue.WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = m_Server.StartManagers();

            WfDocument document = ServerQueue.Import(documents, TextDeserializer.FromFile<WorkflowDefinition>(path), m_Watched, "scan.pdf");
            m_Server.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));

            Assert.Equal("Action #(1), Export to Folder: Invalid export file name.", document.Validated.ErrorMessage);
            Assert.Empty(Directory.Exists(m_Export) ? Directory.GetFiles(m_Export) : new string[0]);
        }

        [Fact]
        public void WithoutLicenceTheQueueRefusesTheDocument()
        {
            string path = WriteWorkflow("Unlicensed", m_Export);
            ServerQueue.WriteOnePagePdf(Path.Combine(m_Watched, "scan.pdf"));
            DocumentManager documents = m_Server.StartManagers();
            WfDocument document = ServerQueue.Import(documents, TextDeserializer.FromFile<WorkflowDefinition>(path), m_Watched, "scan.pdf");

            ServerQueue.RunUntil(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()), () => !string.IsNullOrEmpty(document.Validated.ErrorMessage));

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

            // The setup screens opened earlier in this process leave the designer's managers (Office, SharePoint, ...).
            ReleaseServerManagers();
            ServerQueue.OnOwnThread(() => MetaServer.MetaServer.StartServer(true, true));
            try
            {
                var client = new EvlaNia.WorkflowService.WorkflowServiceClient(new BasicHttpBinding(),
                    new EndpointAddress("http://localhost:8733/DorreNia/MetaServer/Services/WorkflowService/"));
                // Unlicensed, the server loads no workflow.
                Assert.Empty(client.ListWorkflowIds());

                // Behind the gate: the workflow as LoadWorkflows loads it once the licence check has passed.
                WorkflowDefinition workflow = TextDeserializer.FromFile<WorkflowDefinition>(path);
                workflow.Active = workflow.Enabled;
                ServerQueue.LoadBehindTheGate(workflow);
                Guid id = Assert.Single(client.ListWorkflowIds());
                Assert.Equal(workflow.WorkflowId, id);
                Assert.Equal("Listed", client.WorkflowHeader(id).Name);

                // The licence screen restarts the server: its managers are made anew, unlicensed again.
                client.RestartServer(true, true);
                Assert.Empty(client.ListWorkflowIds());
                client.Close();
            }
            finally
            {
                MetaServer.MetaServer.StopServer();
                ServerQueue.OnOwnThread(MetaServer.MetaServer.CloseServices);
                ReleaseServerManagers();
            }
        }

        [Fact]
        public void ExceptionReportIsListedAndDownloadedForTheErrorsView()
        {
            string report = EvlaNia.DebugInfo.LogException.WriteException(MetaServer.MetaServer.ServiceName, null, "Test", "Listed report", new InvalidOperationException("Report 4711"), (WfDocument)null);
            DateTime id = DateTime.ParseExact(Path.GetFileNameWithoutExtension(report), "yyyy-MM-dd HH-mm-ss-fff", System.Globalization.CultureInfo.InvariantCulture);

            // As the Errors view asks for them: the list, then each report by its date.
            Assert.Contains(id, new MetaServer.Services.WorkflowService().ListExceptions(DateTime.MinValue, 200));
            using (var file = new MetaServer.Services.TransferService().DownloadDefinition(new MetaServer.Services.DownloadDefinitionRequest { RequestType = 5, Date = id }))
                Assert.Contains("Report 4711", new StreamReader(file.Stream).ReadToEnd());
        }

        /// <summary>What WorkflowService.RestartServer clears after stopping the server, so that the server (or a later test) may make its own.</summary>
        private static void ReleaseServerManagers()
        {
            ServerMonitorManager.Instance = null;
            EvlaNia.MetaServer.MetaServerDbManager.Instance = null;
            EvlaNia.MetaServer.MetaServerSqlManager.Instance = null;
            EvlaNia.MetaServer.AzureResourceManager.Instance = null;
            EvlaNia.Actions.ExportToBox.BoxManager.Instance = null;
            EvlaNia.Actions.ExportToEnadoc.EnadocManager.Instance = null;
            EvlaNia.Actions.ExportToRestApi.RestManager.Instance = null;
            GmailManager.Instance = null;
            EvlaNia.Office.OfficeManager.Instance = null;
            OfficeManager.Instance = null;
            EvlaNia.SharePoint.SharePointManager.Instance = null;
        }
    }
}
