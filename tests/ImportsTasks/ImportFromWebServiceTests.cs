using System;
using System.Collections.Generic;
using System.IO;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ImportFromWebService;
using MetaServer.Actions.Actions;
using MetaServer.Actions.InBuilt;
using MetaServer.Managers;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>
    /// A document created through the web service (RestService.CreateDocument hands on to the running
    /// Import from Web Service action, which checks its licence and hands on to DocumentManager.CreateDocument).
    /// </summary>
    [Collection("MetaServer")]
    public class ImportFromWebServiceTests : IDisposable
    {
        readonly string m_Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "it-ws-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly Field m_Field = new Field { Id = Guid.NewGuid(), FieldLabel = "Customer" };
        ServerStart m_Server;
        Guid m_WorkflowId;

        public void Dispose()
        {
            m_Server?.Dispose();
            Directory.Delete(m_Folder, true);
        }

        string Upload(string name)
        {
            var path = Path.Combine(m_Folder, "In", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "%PDF-1.4 upload");
            return path;
        }

        void Start()
        {
            var import = new ImportFromWebServiceSettings { ArchiveFile = true, ArchiveDirectory = Path.Combine(m_Folder, "Archive"), NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var export = new ExportToFolderSettings { FileDiskDirectory = Path.Combine(m_Folder, "Out"), NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            var workflow = ServerStart.Workflow("Uploads", null, import, export);
            workflow.Fields = new[] { m_Field };
            m_WorkflowId = workflow.WorkflowId;
            m_Server = new ServerStart(workflow);
        }

        [Fact]
        public void UploadedFileBecomesADocumentWithItsFieldValue()
        {
            var file = Upload("order.pdf");
            Start();
            var id = m_Server.Documents.CreateDocument(m_WorkflowId, Path.GetDirectoryName(file), new[] { "order.pdf" }, new Dictionary<string, string> { { "Customer", "Adams" } }, out var workflowName);

            Assert.Equal("Uploads", workflowName);
            Assert.Equal(new[] { id }, m_Server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10));
            Assert.Equal("Adams", m_Server.Documents.DeserializeDocument(m_Server.Documents.DocumentFileName(id)).FieldValues[m_Field.Id].Value.Text());
            Assert.False(File.Exists(file));
            Assert.True(File.Exists(Path.Combine(m_Folder, "Archive", "order.pdf")));
        }

        [Fact]
        public void UnknownFieldIsRefused()
        {
            var file = Upload("order.pdf");
            Start();
            var error = Assert.Throws<Exception>(() => m_Server.Documents.CreateDocument(m_WorkflowId, Path.GetDirectoryName(file), new[] { "order.pdf" }, new Dictionary<string, string> { { "Vendor", "x" } }, out _));
            Assert.Equal("Field not found: Vendor", error.Message);
            Assert.Empty(m_Server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10));
        }

        [Fact]
        public void RefusedUploadGetsItsNameBack()
        {
            var file = Upload("order.pdf");
            Start();
            Assert.Throws<Exception>(() => m_Server.Documents.CreateDocument(m_WorkflowId, Path.GetDirectoryName(file), new[] { "order.pdf" }, new Dictionary<string, string> { { "Vendor", "x" } }, out _));
            Assert.Equal(new[] { file }, Directory.GetFiles(Path.GetDirectoryName(file)));
        }

        [Fact]
        public void UnlicensedServiceRefusesTheUpload()
        {
            var file = Upload("order.pdf");
            Start();
            using (var action = new ImportFromWebServiceAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()))
            {
                var error = Assert.ThrowsAny<Exception>(() => new MetaServer.Services.RestService().CreateDocument(m_WorkflowId, Path.GetDirectoryName(file), new[] { "order.pdf" }, new Dictionary<string, string>()));
                Assert.Equal("Module Soap is not licensed.", error.Message);
                Assert.Equal("Paused: Module is not licensed", action.QueueStatus.Message);
                Assert.True(File.Exists(file));
            }
        }
    }
}
