using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToWorkflow;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.ImportFromWorkflow;
using EvlaNia.Document;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using MiroNor;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Export to workflow through 020's ExportToWorkflowAction: the document goes on as a new
    /// document of the destination workflow, at its Import from Workflow action, with the mapped
    /// fields, and is exported there. The destination is a workflow file in the server's workflows folder; without a
    /// licence WorkflowManager loads none, so the test hands it the list LoadWorkflows gives once
    /// its licence check has passed.
    /// </summary>
    [Collection("MetaServer")]
    public class WorkflowExportTests : IDisposable
    {
        private static readonly Guid ReferenceId = Guid.NewGuid();
        private ServerRun m_Run;

        public void Dispose() { m_Run?.Dispose(); }

        private WorkflowDefinition Destination(bool enabled, params IActionSettings[] actions)
        {
            var workflow = new WorkflowDefinition(Guid.NewGuid(), "Archive", enabled, DateTime.Now, "", new[] { new Field { Id = ReferenceId, FieldLabel = "Reference" } }, "", false, false, actions);
            TextSerializer.ToFile(workflow, Path.Combine(m_Run.Root, "Workflows", "Archive.CBEvlaNia"));
            typeof(WorkflowManager).GetField("m_Workflows", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(WorkflowManager.Instance, new[] { workflow });
            return workflow;
        }

        private int Export() => m_Run.RunQueueOnce(new ExportToWorkflowAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));

        private ExportToWorkflowSettings Settings() => new ExportToWorkflowSettings
        {
            WorkflowName = "Archive", NextActionOffsets = new[] { new int[0], new int[0] },
            FieldMapping = new Dictionary<string, string[]> { [ReferenceId.ToString()] = new[] { "INV-", "IxVa," + ServerRun.InvoiceId } },
        };

        [Fact]
        public void DocumentGoesOnInTheDestinationWorkflowWithItsFields()
        {
            var settings = Settings();
            m_Run = new ServerRun(settings);
            var destination = Destination(true, new ImportFromFolderSettings { NextActionOffsets = new[] { new int[0], new int[0] } },
                new ImportFromWorkflowSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } },
                new ExportToFolderSettings
                {
                    FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, FileDiskDirectory = Path.Combine(m_Run.Root, "Archive"),
                    FileFileName = new[] { "", "IxVa," + ReferenceId, "", "FTEx" }, NextActionOffsets = new[] { new int[0], new int[0], new int[0] },
                });
            settings.WorkflowId = destination.WorkflowId;

            int result = Export();
            Assert.True(1 == result, m_Run.ErrorMessage);
            // The new document waits at the destination's next action, whose queue then exports it under its mapped field.
            Assert.Equal(1, m_Run.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean())));
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(Path.Combine(m_Run.Root, "Archive", "INV-4711.PDF")));
        }

        [Fact]
        public void DisabledDestinationIsRefused()
        {
            var settings = Settings();
            m_Run = new ServerRun(settings);
            settings.WorkflowId = Destination(false, new ImportFromFolderSettings { NextActionOffsets = new[] { new int[0], new int[0] } },
                new ImportFromWorkflowSettings { NextActionOffsets = new[] { new int[0], new int[0] } }).WorkflowId;
            Assert.Equal(0, Export());
            Assert.Equal("Action #(1), Export to Workflow: Unable to export to workflow 'Archive'.\r\n\r\nWorkflow is disabled.", m_Run.ErrorMessage);
        }

        [Fact]
        public void CopiedDocumentKeepsItsDocumentType()
        {
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wf-copy-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                string created = Directory.CreateDirectory(Path.Combine(root, "Created")).FullName, processed = Directory.CreateDirectory(Path.Combine(root, "Processed")).FullName;
                File.WriteAllText(Path.Combine(created, "0.pdf"), "");
                File.WriteAllText(Path.Combine(processed, "00.PDF"), "");
                var original = new WfDocument(DateTime.Now);
                original.DiskDocument.DocType = DiskDocument.DocumentType.Attachment;
                original.DiskDocument.DiskFiles = new[] { new DiskFile { ImportedFileName = "0.pdf", ProcessedFileName = "00.PDF" } };
                var copy = new DiskDocument(created, processed, original, Path.Combine(root, "CopyCreated"), Path.Combine(root, "CopyProcessed"));
                Assert.Equal(DiskDocument.DocumentType.Attachment, copy.DocType);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
