using System;
using System.IO;
using System.Linq;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Document;
using Tests.Server;

namespace Tests.Exports
{
    /// <summary>
    /// A document imported from a watched folder into a workflow whose second action is the export
    /// under test, then one turn of the export's queue as the server takes it once its licence check
    /// has passed (ServerQueue.RunQueueOnce). The workflow has the index fields Invoice (InvoiceId),
    /// set to "4711", and Link (LinkId), empty.
    /// </summary>
    internal sealed class ServerRun : ServerQueue
    {
        public static readonly Guid InvoiceId = new Guid("6d1c3f0e-5a2b-4c7e-9f10-2b3c4d5e6f70");
        /// <summary>An empty field that exports write the target's link into.</summary>
        public static readonly Guid LinkId = new Guid("6d1c3f0e-5a2b-4c7e-9f10-2b3c4d5e6f71");
        public readonly WfDocument Document;

        /// <summary>Imports a one-page PDF scan.pdf into [import, export, after...].</summary>
        public ServerRun(IActionSettings export, params IActionSettings[] after)
        {
            const string fileName = "scan.pdf";
            string watched = Directory.CreateDirectory(Path.Combine(Root, "In")).FullName;
            WriteOnePagePdf(Path.Combine(watched, fileName));
            var import = new ImportFromFolderSettings { WatchedDirectory = watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var fields = new[] { new Field { Id = InvoiceId, FieldLabel = "Invoice" }, new Field { Id = LinkId, FieldLabel = "Link" } };
            var workflow = new WorkflowDefinition(Guid.NewGuid(), "Exports", true, DateTime.Now, "", fields, "", false, false, new IActionSettings[] { import, export }.Concat(after).ToArray());
            Document = Import(StartManagers(), workflow, watched, fileName, (InvoiceId, "4711"));
        }

        public string ErrorMessage => Document.Validated.ErrorMessage;
    }
}
