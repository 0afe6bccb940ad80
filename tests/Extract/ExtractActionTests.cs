// The Extract action as the server runs it: a workflow (import, extract) read from its file, a scanned document
// imported into it and taken by 020's ExtractAction from its queue, which applies the rule set and stores the field
// values. No licence can be had, so the queue begins behind the gate (as tests/Server does), with rules that need no
// module licence of their own. Under Mono the rules that hand on to a worker program (MS_Text, MS_Organize) fail in the
// server's queue: the document folders (yyyy\MM.dd\...) reach the worker without their backslashes (Mono's Process
// parses the argument string like a shell), so the worker finds no request; those rules are tested on their own.
using System;
using System.IO;
using System.Linq;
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
using Tests.Server;
using Xunit;

namespace Tests.Extract
{
    [Collection("MetaServer")]
    public class ExtractActionTests : IDisposable
    {
        private static readonly Guid Status = Guid.NewGuid(), Reference = Guid.NewGuid(), Order = Guid.NewGuid();
        private readonly ServerQueue m_Server = new ServerQueue();

        public void Dispose() => m_Server.Dispose();

        /// <summary>The workflow as the designer uploads it (import from a folder, then extract), run to its import, its document in the Extract queue.</summary>
        private WfDocument RunExtract(params IExtractRule[] rules)
        {
            string watched = Directory.CreateDirectory(Path.Combine(m_Server.Root, "In")).FullName;
            var import = new ImportFromFolderSettings { WatchedDirectory = watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var extract = new ExtractSettings { Rules = rules, NextActionOffsets = new[] { new int[0], new int[0] } };
            var fields = new[] { new Field { Id = Status, FieldLabel = "Status" }, new Field { Id = Reference, FieldLabel = "Reference" }, new Field { Id = Order, FieldLabel = "Order" } };
            string path = m_Server.WriteWorkflow(new WorkflowDefinition(Guid.NewGuid(), "Orders", true, DateTime.Now, "", fields, "", false, false, new IActionSettings[] { import, extract }));
            ExtractDocuments.ScannedPdf(Path.Combine(watched, "scan.pdf"), new[] { "Order PO-778" });
            ServerQueue.Import(m_Server.StartManagers(), TextDeserializer.FromFile<WorkflowDefinition>(path), watched, "scan.pdf");

            // One turn of the Extract queue, with the server's information as WorkflowManager.Restart hands it to its queues.
            var info = new MetaServer.Services.ServerInfoService().ServerInfo();
            var serverInfo = new EvlaNia.MetaServer.ServerInfo { UserName = info.UserName, ComputerName = info.ComputerName, Version = info.Version, Info = info.Info };
            var queue = new ExtractAction(serverInfo, new QueueProgress(1), 50, new RefBoolean());
            m_Server.RunQueueOnce(queue);
            return queue.Document;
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
