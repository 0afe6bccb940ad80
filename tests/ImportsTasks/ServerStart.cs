using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Document;
using Tests.Server;

namespace Tests.ImportsTasks
{
    /// <summary>
    /// The server's managers as MetaServer.StartServer creates them (ServerQueue), the given workflows in its
    /// workflows folder and given to the workflow manager as LoadWorkflows gives them once the licence check
    /// has passed, so the importers and queues run behind that gate.
    /// </summary>
    internal sealed class ServerStart : ServerQueue
    {
        internal ServerStart(params WorkflowDefinition[] workflows)
        {
            try
            {
                StartManagers();
                foreach (var workflow in workflows)
                    WriteWorkflow(workflow);
                LoadBehindTheGate(workflows);
            }
            catch
            {
                Dispose();
                throw;
            }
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
    }
}
