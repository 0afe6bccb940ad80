using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.ServiceModel;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ImportFromWebService;
using EvlaNia.Actions.Webhook;
using MetaServer.Actions.Actions;
using MetaServer.Actions.InBuilt;
using MetaServer.Managers;
using Tests.Server;
using Xunit;

namespace Tests.RestService
{
    /// <summary>
    /// The REST service (its host process, as the README starts it) against the server's own REST service, hosted as
    /// MetaServer.StartServer hosts it (basicHttpBinding) on a free port, with the server's managers in this process.
    /// No licence can be had: the server loads no workflow and refuses uploads; the rest begins behind the gate.
    /// </summary>
    [Collection("MetaServer")]
    public class RestServiceServerTests : IClassFixture<RestHost>, IDisposable
    {
        readonly RestHost m_Host;
        readonly ServerQueue m_ServerQueue = new ServerQueue();
        readonly string m_Export;
        readonly string m_MetaServer = $"http://localhost:{RestHost.FreePort()}/";
        readonly ImportFromWebServiceAction m_Import;
        readonly ServiceHost m_Server;

        public RestServiceServerTests(RestHost host)
        {
            m_Host = host;
            m_Export = Path.Combine(m_ServerQueue.Root, "Out");
            m_ServerQueue.StartManagers();
            m_Import = new ImportFromWebServiceAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 5000, new RefBoolean());
            m_Server = new ServiceHost(typeof(MetaServer.Services.RestService), new Uri(m_MetaServer + "DorreNia/MetaServer/Services/RestService/"));
            m_Server.AddServiceEndpoint(typeof(MetaServer.Services.IRestService), new BasicHttpBinding(), "");
            ServerQueue.OnOwnThread(m_Server.Open);
        }

        public void Dispose()
        {
            ServerQueue.OnOwnThread(m_Server.Close);
            m_Import.Dispose();
            m_ServerQueue.Dispose();
        }

        /// <summary>
        /// Import from Web Service, export to a folder (on error: a webhook to DocumentFailed; done: to DocumentProcessed),
        /// put where WorkflowManager.LoadWorkflows puts the workflows it loads once the licence check has passed.
        /// </summary>
        WorkflowDefinition LoadBehindTheGate(params string[] fileName)
        {
            var import = new ImportFromWebServiceSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var export = new ExportToFolderSettings { FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, FileDiskDirectory = m_Export, FileFileName = fileName, NextActionOffsets = new[] { new[] { 2 }, new[] { 1 }, new int[0] } };
            WebhookSettings Webhook(string route) => new WebhookSettings { Enabled = true, Url = m_Host.Url + route, FieldMapping = new Dictionary<string, string[]> { { "workflow", new[] { "Invoices" } } }, NextActionOffsets = new[] { new int[0], new int[0] } };
            var workflow = new WorkflowDefinition(Guid.NewGuid(), "Invoices", true, DateTime.Now, "Scanned invoices", new Field[0], "", false, false,
                new IActionSettings[] { import, export, Webhook("DocumentProcessed"), Webhook("DocumentFailed") }) { Active = true };
            ServerQueue.LoadBehindTheGate(workflow);
            return workflow;
        }

        HttpResponseMessage Upload(Guid workflowId, string shared)
        {
            m_Host.Send(HttpMethod.Post, "SetSharedDirectory?metaserver=" + Uri.EscapeDataString(m_MetaServer) + "&directory=" + Uri.EscapeDataString(shared), new StringContent(""));
            string pdf = Path.Combine(m_ServerQueue.Root, "scan.pdf");
            ServerQueue.WriteOnePagePdf(pdf);
            return m_Host.Send(HttpMethod.Post, "UploadDocument", RestHost.Form(new[] {
                new KeyValuePair<string, string>("metaserver", m_MetaServer), new KeyValuePair<string, string>("workflow_id", workflowId.ToString()) },
                "scan.pdf", File.ReadAllText(pdf)));
        }

        [Fact]
        public void Workflows_ListsTheServersWorkflowsThatImportFromTheWebService()
        {
            // Unlicensed the server loads no workflow.
            Assert.Equal("[]", m_Host.Read(m_Host.Send(HttpMethod.Get, "Workflows?metaserver=" + Uri.EscapeDataString(m_MetaServer))));

            WorkflowDefinition workflow = LoadBehindTheGate("Document");
            Assert.Equal($"[{{\"Description\":\"Scanned invoices\",\"Id\":\"{workflow.WorkflowId}\",\"Name\":\"Invoices\"}}]",
                m_Host.Read(m_Host.Send(HttpMethod.Get, "Workflows?metaserver=" + Uri.EscapeDataString(m_MetaServer))));
        }

        [Fact]
        public void UploadDocument_IsRefusedUnlicensed_BehindTheGateTheServerExportsItAndCallsDocumentProcessed()
        {
            WorkflowDefinition workflow = LoadBehindTheGate("Document-", "SNW0,3", "", "FTEx");
            string shared = Path.Combine(m_ServerQueue.Root, "Shared");

            Assert.False(Upload(workflow.WorkflowId, shared).IsSuccessStatusCode);
            Assert.Equal("Paused: Module is not licensed", m_Import.QueueStatus.Message);
            string folder = Assert.Single(Directory.GetDirectories(shared));
            Assert.True(File.Exists(Path.Combine(folder, "scan.pdf")));

            // What ImportFromWebServiceAction.CreateDocument does once its licence check has passed, then one turn of each queue.
            m_ServerQueue.Documents.CreateDocument(workflow.WorkflowId, folder, new[] { "scan.pdf" }, new Dictionary<string, string>(), out string workflowName);
            m_ServerQueue.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
            m_ServerQueue.RunQueueOnce(new WebhookAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));

            Assert.Equal("Invoices", workflowName);
            Assert.StartsWith("Document-001.", Path.GetFileName(Assert.Single(Directory.GetFiles(m_Export))));
            string processed = Path.Combine(m_Host.Folder, "Test Rest", "Webhooks", "Processed");
            Assert.Contains(Directory.GetFiles(processed), file => file.EndsWith(".txt") && File.ReadAllText(file).Trim() == "workflow=Invoices");
        }

        [Fact]
        public void FailedExport_CallsDocumentFailed()
        {
            // A file name formula that gives no name.
            WorkflowDefinition workflow = LoadBehindTheGate("");
            string shared = Path.Combine(m_ServerQueue.Root, "Shared");
            Upload(workflow.WorkflowId, shared);

            m_ServerQueue.Documents.CreateDocument(workflow.WorkflowId, Assert.Single(Directory.GetDirectories(shared)), new[] { "scan.pdf" }, new Dictionary<string, string>(), out _);
            m_ServerQueue.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
            m_ServerQueue.RunQueueOnce(new WebhookAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));

            Assert.Empty(Directory.Exists(m_Export) ? Directory.GetFiles(m_Export) : new string[0]);
            string failed = Path.Combine(m_Host.Folder, "Test Rest", "Webhooks", "Failed");
            Assert.Contains(Directory.GetFiles(failed), file => file.EndsWith(".txt") && File.ReadAllText(file).Trim() == "workflow=Invoices");
        }
    }
}
