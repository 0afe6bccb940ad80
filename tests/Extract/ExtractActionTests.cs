// The Extract action as the server runs it: a workflow (import, preprocess, extract) read from its file, a scanned
// document imported into it, preprocessed and taken by 020's ExtractAction from its queue, which applies the rule set
// and stores the field values. No licence can be had, so the queues begin behind the gate (as tests/Server does), with
// rules that need no module licence of their own, among them Extract Mark, which hands on to the worker MS_Organize
// (the document folders reach it on its command line).
using System;
using System.IO;
using System.Linq;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Edit.SetFieldValue;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Actions.Extract.Format.ChangeCase;
using EvlaNia.Actions.Extract.Find.WithRegularExpression;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Controls;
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
            var preprocess = new PreprocessSettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new int[0], new int[0] } };
            var extract = new ExtractSettings { Rules = rules, NextActionOffsets = new[] { new int[0], new int[0] } };
            var fields = new[] { new Field { Id = Status, FieldLabel = "Status" }, new Field { Id = Reference, FieldLabel = "Reference" }, new Field { Id = Order, FieldLabel = "Order" } };
            string path = m_Server.WriteWorkflow(new WorkflowDefinition(Guid.NewGuid(), "Orders", true, DateTime.Now, "", fields, "", false, false, new IActionSettings[] { import, preprocess, extract }));
            ExtractDocuments.ScannedPdf(Path.Combine(watched, "scan.pdf"), new[] { "Order PO-778" }, tickedBox: true);
            ServerQueue.Import(m_Server.StartManagers(), TextDeserializer.FromFile<WorkflowDefinition>(path), watched, "scan.pdf");

            // One turn of the Preprocess queue (it makes the processed PDF, MS_Organize's job), then of the Extract queue, with the
            // server's information as WorkflowManager.Restart hands it to its queues.
            var info = new MetaServer.Services.ServerInfoService().ServerInfo();
            var serverInfo = new EvlaNia.MetaServer.ServerInfo { UserName = info.UserName, ComputerName = info.ComputerName, Version = info.Version, Info = info.Info };
            m_Server.RunQueueOnce(new PreprocessAction(serverInfo, new QueueProgress(1), 50, new RefBoolean()));
            var queue = new ExtractAction(serverInfo, new QueueProgress(1), 50, new RefBoolean());
            m_Server.RunQueueOnce(queue);
            return queue.Document;
        }

        private static string Value(WfDocument document, Guid field) => document.FieldValues.GetValue(field).Value.Text("\n");

        [Fact]
        public void ExtractActionAppliesTheRuleSetAndStoresTheFieldValues()
        {
            // Extract Mark hands on to MS_Organize; the ticked box lies at 1 in, 2 in of the page (2.54 cm, 5.08 cm).
            var mark = new ExtractRuleExtractMark { FieldId = Status, PageNumber = 1 };
            mark.ExtractMarkSettings.Register = false;
            mark.ExtractMarkSettings.Marks = new[] { new Mark { Value = "Paid", ImageSelection = new ImageSelection(false, SelectionType.Lasso, new System.Drawing.RectangleF(2.6f, 5.15f, 0.6f, 0.6f)) } };
            WfDocument document = RunExtract(mark,
                new ExtractRuleEditSetFieldValue { FieldId = Reference, Value = new[] { "order po-778 / 2024" } },
                new ExtractRuleFormatChangeCase { FieldId = Reference, OutputCase = ExtractRuleFormatChangeCase.Case.Upper },
                new ExtractRuleFindWithRegEx { SourceFieldId = Reference, FieldId = Order, Expression = @"PO-\d+" });

            Assert.Equal("", document.Validated.ErrorMessage);
            Assert.Equal(ActionState.Done, document.WorkflowStatus.ActionsStates[2].State);
            Assert.Equal("Paid", Value(document, Status));
            Assert.Equal("ORDER PO-778 / 2024", Value(document, Reference));
            Assert.Equal("PO-778", Value(document, Order));
        }
    }
}
