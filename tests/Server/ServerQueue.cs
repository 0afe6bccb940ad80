using System;
using System.IO;
using System.Reflection;
using System.Threading;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Document;
using MetaServer.Actions;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using MiroNor;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// The server's managers as MetaServer.StartServer creates them, in a folder of their own on the shared data drive,
    /// and its queues as they run. No licence can be had: workflows, importers and queues are run as they run once
    /// their licence check has passed (the tests that use it go in [Collection("MetaServer")]).
    /// </summary>
    internal class ServerQueue : IDisposable
    {
        // The server's settings are read once per process from the data drive: the drive stays, each server has a folder on it.
        internal static readonly string Drive = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
        internal readonly string Root = Path.Combine(Drive, Guid.NewGuid().ToString("N"));
        internal readonly string WorkflowsDirectory;
        internal DocumentManager Documents { get; set; }
        internal WorkflowManager Workflows { get; private set; }

        internal ServerQueue()
        {
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", Drive);
            // The server's settings are read here, on the drive that stays, so that a test moving the drive for a while
            // does not leave them in a folder it deletes.
            _ = MetaServer.ServerSettings.Instance;
            WorkflowsDirectory = Directory.CreateDirectory(Path.Combine(Root, "Workflows")).FullName;
        }

        public void Dispose()
        {
            StopManagers();
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", null);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>The managers in the order MetaServer.StartServer creates them; no licence is present.</summary>
        internal DocumentManager StartManagers()
        {
            Documents = StartManagers(Root);
            Workflows = WorkflowManager.Instance;
            return Documents;
        }

        /// <summary>The managers in the order MetaServer.StartServer creates them, below the given folder (its workflows in Workflows).</summary>
        internal static DocumentManager StartManagers(string root)
        {
            new LicenseManager(Directory.CreateDirectory(Path.Combine(root, "License")).FullName);
            new WorkflowManager(Directory.CreateDirectory(Path.Combine(root, "Workflows")).FullName, Path.Combine(root, "Masters"), Path.Combine(root, "Resources"), true, true);
            return new DocumentManager(Path.Combine(root, "Emails"), Path.Combine(root, "Sets"), Path.Combine(root, "Documents"), int.MaxValue);
        }

        internal static void StopManagers()
        {
            TaskManager.Instance = null;
            WorkflowManager.Instance = null;
            DocumentManager.Instance = null;
            LicenseManager.Instance = null;
        }

        /// <summary>The workflow as the designer uploads it to the workflows folder; gives its file.</summary>
        internal string WriteWorkflow(WorkflowDefinition workflow)
        {
            string path = Path.Combine(WorkflowsDirectory, workflow.Name + ".CBEvlaNia");
            TextSerializer.ToFile(workflow, path);
            return path;
        }

        /// <summary>What WorkflowManager.LoadWorkflows holds once its licence check has passed: the given workflows.</summary>
        internal static void LoadBehindTheGate(params WorkflowDefinition[] workflows) =>
            typeof(WorkflowManager).GetField("m_Workflows", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(WorkflowManager.Instance, workflows);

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

        /// <summary>What ImportFromFolderAction.ImportDocument does with a file it has listed in the watched folder, the given field values set.</summary>
        internal static WfDocument Import(DocumentManager documents, WorkflowDefinition workflow, string watched, string fileName, params (Guid Field, string Value)[] fieldValues)
        {
            WfDocument document = documents.CreateDocument("[Server Import from Folder]", workflow, 0, 80);
            // The importer reserves the file by renaming it, and hands on the install folder's page for invalid files.
            File.Move(Path.Combine(watched, fileName), Path.Combine(watched, fileName + ".test_Reserved"));
            string invalidPdf = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer", "Invalid File.pdf");
            document.SetDiskDocument(DiskDocument.DocumentSource.Folder, documents.DocumentCreatedFilesDirectory(document.Id),
                documents.DocumentProcessedDirectory(document.Id), watched, "", new[] { fileName }, true, new Metadata(), invalidPdf, ".test_Reserved", 1);
            foreach (var fieldValue in fieldValues)
                document.SetFieldValue(fieldValue.Field, fieldValue.Value);
            documents.StartNewDocument(document, 0, 1);
            return document;
        }

        /// <summary>One turn of ProcessAction.Start once ValidateLicense has passed: open the queue's first document, apply, close (with the error when the action throws). Gives the action's result.</summary>
        internal int RunQueueOnce(ProcessAction queue) => RunQueueOnce(queue, out _);

        internal int RunQueueOnce(ProcessAction queue, out int delaySeconds)
        {
            WfDocument document = Documents.OpenFirstDocument(new MetaServer.Services.Workflows { All = true }, queue.ActionId, "[Server " + queue.Label + "]", new string[0], out int actionIndex);
            Assert.NotNull(document);
            void Set(string property, object value) => typeof(ProcessAction).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(queue, value);
            Set("DocumentManager", Documents);
            Set("LicenseManager", LicenseManager.Instance);
            Set("ActionIndex", actionIndex);
            Set("ActionSettings", document.WorkflowDefinition.Actions[actionIndex].DeepCopy<IActionSettings>());
            Set("Document", document);
            Set("DocumentEmailDirectory", Documents.DocumentEmailDirectory(document.Id));
            Set("DocumentCreatedFilesDirectory", Documents.DocumentCreatedFilesDirectory(document.Id));
            Set("SetCreatedFilesDirectory", Documents.DocumentCreatedFilesDirectory(document.SetInfo.Id));
            Set("DocumentProcessedDirectory", Documents.DocumentProcessedDirectory(document.Id));
            Set("DocumentForExportDirectory", Documents.DocumentForExportDirectory(document.Id));
            Set("DocumentActionTempDirectory", Documents.DocumentActionTempDirectory(document.Id, queue.ActionId, actionIndex));
            int validatedAs = -1; int[] attachments = null; string[] links = null;
            delaySeconds = 0;
            try
            {
                int result = queue.ApplyAction(ref validatedAs, ref attachments, ref links, ref delaySeconds);
                Documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, result, validatedAs, "", "", queue.ErrorNumber, "", new string[0], false, attachments, links);
                return result;
            }
            catch (Exception exception)
            {
                Documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, 0, -1, null, null, 0, "Action #(" + actionIndex + "), " + queue.Label + ": " + exception.Message, new string[0], false, null, null);
                return 0;
            }
        }

        /// <summary>Runs the action on its own thread as ActionHandler does until done() or the timeout, then stops it.</summary>
        internal static void RunUntil(IAction action, Func<bool> done, int seconds = 30)
        {
            var handler = new ActionHandler(action);
            handler.Start();
            try
            {
                for (int wait = 0; wait < seconds * 10 && !done(); wait++)
                    Thread.Sleep(100);
            }
            finally
            {
                handler.Stop();
                for (int wait = 0; wait < 300 && handler.IsAlive; wait++)
                    Thread.Sleep(100);
            }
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

        /// <summary>
        /// The screen on a thread of its own that gets no WinForms synchronization context: under Mono a server call made on a
        /// window's thread can wait for itself (see README), and the screen's call then ends only at its timeout.
        /// </summary>
        internal static void WithoutSynchronizationContext(Action open) => OnOwnThread(() =>
        {
            bool autoInstall = System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall;
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            try { open(); }
            finally { System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = autoInstall; }
        });
    }
}
