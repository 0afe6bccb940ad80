// The Extract action as the server runs it: a workflow (import, extract) read from its file, a scanned document
// imported into it and taken by 020's ExtractAction from its queue, which applies the rule set and stores the field
// values. No licence can be had, so the queue begins behind the gate (as tests/Server does), with rules that need no
// module licence of their own. Under Mono the rules that hand on to a worker program (MS_Text, MS_Organize) fail in the
// server's queue: the document folders (yyyy\MM.dd\...) reach the worker without their backslashes (Mono's Process
// parses the argument string like a shell), so the worker finds no request; those rules are tested on their own.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Edit.SetFieldValue;
using EvlaNia.Actions.Extract.Format.ChangeCase;
using EvlaNia.Actions.Extract.Find.WithRegularExpression;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Document;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using MiroNor;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.Extract
{
    [Collection("MetaServer")]
    public class ExtractActionTests : IDisposable
    {
        private static readonly Guid Status = Guid.NewGuid(), Reference = Guid.NewGuid(), Order = Guid.NewGuid();
        private readonly string m_Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "extract-action-" + Guid.NewGuid().ToString("N"))).FullName;

        public ExtractActionTests() => System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", ExtractDocuments.Drive);

        public void Dispose()
        {
            WorkflowManager.Instance = null;
            DocumentManager.Instance = null;
            LicenseManager.Instance = null;
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", null);
            try { Directory.Delete(m_Root, true); } catch (IOException) { }
        }

        /// <summary>The workflow as the designer uploads it (import from a folder, then extract), run to its import, its document in the Extract queue.</summary>
        private WfDocument RunExtract(params IExtractRule[] rules)
        {
            string watched = Directory.CreateDirectory(Path.Combine(m_Root, "In")).FullName, workflows = Directory.CreateDirectory(Path.Combine(m_Root, "Workflows")).FullName;
            var import = new ImportFromFolderSettings { WatchedDirectory = watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var extract = new ExtractSettings { Rules = rules, NextActionOffsets = new[] { new int[0], new int[0] } };
            var fields = new[] { new Field { Id = Status, FieldLabel = "Status" }, new Field { Id = Reference, FieldLabel = "Reference" }, new Field { Id = Order, FieldLabel = "Order" } };
            string path = Path.Combine(workflows, "Orders.CBEvlaNia");
            File.WriteAllBytes(path, TextSerializer.ToBytes(new WorkflowDefinition(Guid.NewGuid(), "Orders", true, DateTime.Now, "", fields, "", false, false, new IActionSettings[] { import, extract })));
            ExtractDocuments.ScannedPdf(Path.Combine(watched, "scan.pdf"), new[] { "Order PO-778" });

            // The managers as MetaServer.StartServer creates them; the document as ImportFromFolderAction imports it.
            new LicenseManager(Directory.CreateDirectory(Path.Combine(m_Root, "License")).FullName);
            new WorkflowManager(workflows, Path.Combine(m_Root, "Masters"), Path.Combine(m_Root, "Resources"), true, true);
            var documents = new DocumentManager(Path.Combine(m_Root, "Emails"), Path.Combine(m_Root, "Sets"), Path.Combine(m_Root, "Documents"), int.MaxValue);
            File.Move(Path.Combine(watched, "scan.pdf"), Path.Combine(watched, "scan.pdf.test_Reserved"));   // the importer reserves the file by renaming it
            WfDocument document = documents.CreateDocument("[Server Import from Folder]", TextDeserializer.FromFile<WorkflowDefinition>(path), 0, 80);
            document.SetDiskDocument(DiskDocument.DocumentSource.Folder, documents.DocumentCreatedFilesDirectory(document.Id), documents.DocumentProcessedDirectory(document.Id),
                watched, "", new[] { "scan.pdf" }, true, new Metadata(),
                Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer", "Invalid File.pdf"), ".test_Reserved", 1);
            documents.StartNewDocument(document, 0, 1);

            // One turn of the Extract queue (ProcessAction.Start once its licence check has passed): open, apply, close.
            // The server's information as WorkflowManager.Restart hands it to its queues.
            var info = new MetaServer.Services.ServerInfoService().ServerInfo();
            var serverInfo = new EvlaNia.MetaServer.ServerInfo { UserName = info.UserName, ComputerName = info.ComputerName, Version = info.Version, Info = info.Info };
            var queue = new ExtractAction(serverInfo, new QueueProgress(1), 50, new RefBoolean());
            WfDocument open = documents.OpenFirstDocument(new MetaServer.Services.Workflows { All = true }, queue.ActionId, "[Server Extract]", new string[0], out int actionIndex);
            void Set(string property, object value) => typeof(ProcessAction).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(queue, value);
            Set("DocumentManager", documents);
            Set("LicenseManager", LicenseManager.Instance);
            Set("ActionIndex", actionIndex);
            Set("ActionSettings", open.WorkflowDefinition.Actions[actionIndex]);
            Set("Document", open);
            Set("DocumentProcessedDirectory", documents.DocumentProcessedDirectory(open.Id));
            Set("DocumentActionTempDirectory", documents.DocumentActionTempDirectory(open.Id, queue.ActionId, actionIndex));
            int validatedAs = -1, delay = 0; int[] attachments = null; string[] links = null;
            try
            {
                int result = queue.ApplyAction(ref validatedAs, ref attachments, ref links, ref delay);
                documents.CloseDocument(open, "[Server Extract]", actionIndex, result, validatedAs, "", "", queue.ErrorNumber, "", new string[0], false, attachments, links);
            }
            catch (Exception exception)
            {
                documents.CloseDocument(open, "[Server Extract]", actionIndex, 0, -1, null, null, 0, exception.Message, new string[0], false, null, null);
            }
            return open;
        }

        private static string Value(WfDocument document, Guid field) => document.FieldValues.GetValue(field).Value.Text("\n");

        [Fact]
        public void ExtractActionAppliesTheRuleSetAndStoresTheFieldValues()
        {
            WfDocument document = RunExtract(
                new ExtractRuleEditSetFieldValue { FieldId = Reference, Value = new[] { "order po-778 / 2024" } },
                new ExtractRuleFormatChangeCase { FieldId = Reference, OutputCase = ExtractRuleFormatChangeCase.Case.Upper },
                new ExtractRuleFindWithRegEx { SourceFieldId = Reference, FieldId = Order, Expression = @"PO-\d+" });

            Assert.Equal("", document.Validated.ErrorMessage);
            Assert.Equal(ActionState.Done, document.WorkflowStatus.ActionsStates[1].State);
            Assert.Equal("ORDER PO-778 / 2024", Value(document, Reference));
            Assert.Equal("PO-778", Value(document, Order));
        }
    }
}
