using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Document;
using MetaServer.Actions;
using MetaServer.Managers;
using MiroNor;

namespace Tests.ImportsTasks
{
    /// <summary>
    /// The server's managers as MetaServer.StartServer creates them, on a data drive of their own. No licence
    /// can be had: the workflows are given to the workflow manager as LoadWorkflows gives them once the
    /// licence check has passed, so the importers and queues run behind that gate.
    /// </summary>
    internal sealed class ServerStart : IDisposable
    {
        // The server's settings are read once per process from the data drive: the drive stays, each start has a folder on it.
        static readonly string Drive = Path.Combine(Path.GetTempPath(), "it-server-" + Guid.NewGuid().ToString("N"));
        internal readonly string Root = Path.Combine(Drive, Guid.NewGuid().ToString("N"));
        internal readonly DocumentManager Documents;
        internal readonly WorkflowManager Workflows;

        internal ServerStart(params WorkflowDefinition[] workflows)
        {
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", Drive);
            try
            {
                string workflowsDirectory = Directory.CreateDirectory(Path.Combine(Root, "Workflows")).FullName;
                new LicenseManager(Directory.CreateDirectory(Path.Combine(Root, "License")).FullName);
                Workflows = new WorkflowManager(workflowsDirectory, Path.Combine(Root, "Masters"), Path.Combine(Root, "Resources"), true, true);
                foreach (var workflow in workflows)
                    TextSerializer.ToFile(workflow, Path.Combine(workflowsDirectory, workflow.Name + ".CBEvlaNia"));
                typeof(WorkflowManager).GetField("m_Workflows", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Workflows, workflows);
                Documents = new DocumentManager(Path.Combine(Root, "Emails"), Path.Combine(Root, "Sets"), Path.Combine(Root, "Documents"), int.MaxValue);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            TaskManager.Instance = null;
            WorkflowManager.Instance = null;
            DocumentManager.Instance = null;
            LicenseManager.Instance = null;
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", null);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>A workflow as the designer saves it: the email alert first, then the given actions.</summary>
        internal static WorkflowDefinition Workflow(string name, EmailAlertSettings alert, params IActionSettings[] actions)
        {
            var all = new IActionSettings[actions.Length + 1];
            all[0] = alert ?? new EmailAlertSettings { NextActionOffsets = new[] { new int[0], new int[0] } };
            actions.CopyTo(all, 1);
            return new WorkflowDefinition(Guid.NewGuid(), name, true, DateTime.Now, "", new Field[0], "", false, false, all) { Active = true };
        }

        /// <summary>An email alert to the given SMTP receiver.</summary>
        internal static EmailAlertSettings Alert(SmtpReceiver.SmtpReceiver receiver) => new EmailAlertSettings
        {
            Enabled = true,
            From = "server@example.test",
            To = "admin@example.test",
            SmtpServer = new SmtpServer(SmtpServer.ServerTypeIndex.Smtp, "127.0.0.1", 0, receiver.Port, "alerts", "secret", 10, SmtpServer.AuthenticationMethod.PlainText, false),
            NextActionOffsets = new[] { new int[0], new int[0] }
        };

        internal static SmtpReceiver.SmtpReceiver StartSmtpReceiver()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var receiver = new SmtpReceiver.SmtpReceiver(port) { UserName = "alerts", Password = "secret" };
            receiver.Start();
            return receiver;
        }

        /// <summary>The once-a-day licence check an importer or the scheduler makes has passed today.</summary>
        internal static void PassDailyLicenceCheck(object action) =>
            action.GetType().GetField("m_LicenseCheck", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(action, DateTime.Today);

        /// <summary>One turn of ProcessAction.Start once ValidateLicense has passed: open the queue's first document, apply, close.</summary>
        internal void RunQueueOnce(MetaServer.Actions.Actions.ProcessAction queue)
        {
            WfDocument document = Documents.OpenFirstDocument(new MetaServer.Services.Workflows { All = true }, queue.ActionId, "[Server " + queue.Label + "]", new string[0], out int actionIndex);
            if (null == document)
                throw new InvalidOperationException("No document waits for " + queue.Label);
            void Set(string property, object value) => typeof(MetaServer.Actions.Actions.ProcessAction).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(queue, value);
            Set("DocumentManager", Documents);
            Set("ActionIndex", actionIndex);
            Set("ActionSettings", document.WorkflowDefinition.Actions[actionIndex]);
            Set("Document", document);
            Set("DocumentEmailDirectory", Documents.DocumentEmailDirectory(document.Id));
            Set("DocumentCreatedFilesDirectory", Documents.DocumentCreatedFilesDirectory(document.Id));
            Set("SetCreatedFilesDirectory", Documents.DocumentCreatedFilesDirectory(document.SetInfo.Id));
            Set("DocumentProcessedDirectory", Documents.DocumentProcessedDirectory(document.Id));
            Set("DocumentForExportDirectory", Documents.DocumentForExportDirectory(document.Id));
            Set("DocumentActionTempDirectory", Documents.DocumentActionTempDirectory(document.Id, queue.ActionId, actionIndex));
            int validatedAs = -1; int[] attachments = null; string[] links = null; int delay = 0;
            try
            {
                int result = queue.ApplyAction(ref validatedAs, ref attachments, ref links, ref delay);
                Documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, result, validatedAs, "", "", queue.ErrorNumber, "", new string[0], false, attachments, links);
            }
            catch (Exception exception)
            {
                Documents.CloseDocument(document, "[Server " + queue.Label + "]", actionIndex, 0, -1, null, null, 0, "Action #(" + actionIndex + "), " + queue.Label + ": " + exception.Message, new string[0], false, null, null);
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
    }
}
