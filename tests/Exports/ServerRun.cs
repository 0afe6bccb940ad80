using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Document;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// A document imported from a watched folder into a workflow whose second action is the export
    /// under test, then one turn of the export's queue as the server takes it once its licence check
    /// has passed (the managers as MetaServer.StartServer creates them, as in tests/Server). The
    /// workflow has the index fields Invoice (InvoiceId), set to "4711", and Link (LinkId), empty.
    /// </summary>
    public sealed class ServerRun : IDisposable
    {
        public static readonly Guid InvoiceId = new Guid("6d1c3f0e-5a2b-4c7e-9f10-2b3c4d5e6f70");
        /// <summary>An empty field that exports write the target's link into.</summary>
        public static readonly Guid LinkId = new Guid("6d1c3f0e-5a2b-4c7e-9f10-2b3c4d5e6f71");
        // The server's settings are read once per process from the data drive, so all runs share one drive.
        private static readonly string Drive = Path.Combine(Path.GetTempPath(), "exports-server-" + Guid.NewGuid().ToString("N"));
        public readonly string Root = Path.Combine(Drive, Guid.NewGuid().ToString("N"));
        private readonly DocumentManager m_Documents;
        public readonly WfDocument Document;

        /// <summary>Imports a one-page PDF scan.pdf into [import, export, after...].</summary>
        public ServerRun(IActionSettings export, params IActionSettings[] after)
        {
            const string fileName = "scan.pdf";
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", Drive);
            string watched = Directory.CreateDirectory(Path.Combine(Root, "In")).FullName;
            WriteOnePagePdf(Path.Combine(watched, fileName));
            var import = new ImportFromFolderSettings { WatchedDirectory = watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var fields = new[] { new Field { Id = InvoiceId, FieldLabel = "Invoice" }, new Field { Id = LinkId, FieldLabel = "Link" } };
            var workflow = new WorkflowDefinition(Guid.NewGuid(), "Exports", true, DateTime.Now, "", fields, "", false, false, new IActionSettings[] { import, export }.Concat(after).ToArray());

            new LicenseManager(Directory.CreateDirectory(Path.Combine(Root, "License")).FullName);
            new WorkflowManager(Directory.CreateDirectory(Path.Combine(Root, "Workflows")).FullName, Path.Combine(Root, "Masters"), Path.Combine(Root, "Resources"), true, true);
            m_Documents = new DocumentManager(Path.Combine(Root, "Emails"), Path.Combine(Root, "Sets"), Path.Combine(Root, "Documents"), int.MaxValue);

            // What ImportFromFolderAction.ImportDocument does with a file it has listed.
            Document = m_Documents.CreateDocument("[Server Import from Folder]", workflow, 0, 80);
            File.Move(Path.Combine(watched, fileName), Path.Combine(watched, fileName + ".test_Reserved"));
            string invalidPdf = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer", "Invalid File.pdf");
            Document.SetDiskDocument(DiskDocument.DocumentSource.Folder, m_Documents.DocumentCreatedFilesDirectory(Document.Id),
                m_Documents.DocumentProcessedDirectory(Document.Id), watched, "", new[] { fileName }, true, new Metadata(), invalidPdf, ".test_Reserved", 1);
            Document.SetFieldValue(InvoiceId, "4711");
            m_Documents.StartNewDocument(Document, 0, 1);
        }

        public void Dispose()
        {
            WorkflowManager.Instance = null;
            DocumentManager.Instance = null;
            LicenseManager.Instance = null;
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", null);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>One turn of ProcessAction.Start: open the queue's first document, apply, close (with the error when the action throws). Returns the action's result.</summary>
        internal int Run(ProcessAction queue) => Run(queue, out _);

        internal int Run(ProcessAction queue, out int delaySeconds)
        {
            WfDocument document = m_Documents.OpenFirstDocument(new MetaServer.Services.Workflows { All = true }, queue.ActionId, "[Server " + queue.Label + "]", new string[0], out int actionIndex);
            Assert.NotNull(document);
            void Set(string property, object value) => typeof(ProcessAction).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(queue, value);
            Set("DocumentManager", m_Documents);
            Set("ActionIndex", actionIndex);
            Set("ActionSettings", document.WorkflowDefinition.Actions[actionIndex]);
            Set("Document", document);
            Set("DocumentEmailDirectory", m_Documents.DocumentEmailDirectory(document.Id));
            Set("DocumentCreatedFilesDirectory", m_Documents.DocumentCreatedFilesDirectory(document.Id));
            Set("SetCreatedFilesDirectory", m_Documents.DocumentCreatedFilesDirectory(document.SetInfo.Id));
            Set("DocumentProcessedDirectory", m_Documents.DocumentProcessedDirectory(document.Id));
            Set("DocumentForExportDirectory", m_Documents.DocumentForExportDirectory(document.Id));
            Set("DocumentActionTempDirectory", m_Documents.DocumentActionTempDirectory(document.Id, queue.ActionId, actionIndex));
            int validatedAs = -1; int[] attachments = null; string[] links = null;
            delaySeconds = 0;
            try
            {
                int result = queue.ApplyAction(ref validatedAs, ref attachments, ref links, ref delaySeconds);
                m_Documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, result, validatedAs, "", "", queue.ErrorNumber, "", new string[0], false, attachments, links);
                return result;
            }
            catch (Exception exception)
            {
                m_Documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, 0, -1, null, null, 0, "Action #(" + actionIndex + "), " + queue.Label + ": " + exception.Message, new string[0], false, null, null);
                return 0;
            }
        }

        public string ErrorMessage => Document.Validated.ErrorMessage;

        internal DocumentManager Documents => m_Documents;

        /// <summary>A one-page PDF, as a scanner leaves it in the watched folder.</summary>
        public static void WriteOnePagePdf(string path)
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
    }
}
