using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToBox;
using EvlaNia.Actions.ExportToWorkflow;
using EvlaNia.Actions.ImportFromWorkflow;
using Tests.Server;
using Xunit;
using static Tests.Exports.SetupScreenTests;

namespace Tests.Exports
{
    /// <summary>
    /// The export setup screens that ask the server when they open (Box: the user it keeps;
    /// REST API: its info; export to workflow: its workflows), against the server's managers in
    /// this process and its workflow, server info and transfer services hosted as
    /// MetaServer.StartServer hosts them, on a free port (ServerInfo.Url points at it).
    /// </summary>
    [Collection("MetaServer")]
    public class ServerSetupScreenTests : IDisposable
    {
        private readonly ServerQueue m_ServerQueue = new ServerQueue();
        private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo = new EvlaNia.MetaServer.ServerInfo { Url = $"http://localhost:{EmailExportTests.FreePort()}/DorreNia/MetaServer/Services/" };
        private readonly List<ServiceHost> m_Hosts = new List<ServiceHost>();

        public ServerSetupScreenTests()
        {
            ClientsFromTheProgramsConfiguration();
            // Under Mono a WCF call's connection may stay taken until the collector frees it; with the two a server
            // allows taken, the screen's next call waits for its timeout (seen once in a whole run). Enough connections.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            m_ServerQueue.StartManagers();
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = { MaxStringContentLength = int.MaxValue, MaxArrayLength = int.MaxValue } };
            Host(typeof(MetaServer.Services.WorkflowService), typeof(MetaServer.Services.IWorkflowService), "WorkflowService/", binding);
            Host(typeof(MetaServer.Services.ServerInfoService), typeof(MetaServer.Services.IServerInfoService), "ServerInfoService/", binding);
            Host(typeof(MetaServer.Services.TransferService), typeof(MetaServer.Services.ITransferService), "TransferService/",
                new BasicHttpBinding { TransferMode = TransferMode.Streamed, MaxReceivedMessageSize = long.MaxValue });
        }

        private void Host(Type service, Type contract, string name, BasicHttpBinding binding)
        {
            var host = new ServiceHost(service, new Uri(m_ServerInfo.Url + name));
            host.AddServiceEndpoint(contract, binding, "");
            ServerQueue.OnOwnThread(host.Open);
            m_Hosts.Add(host);
        }

        /// <summary>
        /// Once System.Web has read its settings in this process (HttpUtility, as the Box sign-in and
        /// the stand-ins use it), Mono reads every configuration section through ASP.NET's, which
        /// has no client endpoints: the program's own configuration (tests/App.config) is put back.
        /// </summary>
        private static void ClientsFromTheProgramsConfiguration()
        {
            const System.Reflection.BindingFlags Internal = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
            Type manager = typeof(System.Configuration.ConfigurationManager);
            if ("System.Web.Configuration.HttpConfigurationSystem" == manager.GetField("configSystem", Internal)?.GetValue(null)?.GetType().FullName)
                manager.GetMethod("ChangeConfigurationSystem", Internal).Invoke(null, new[] { Activator.CreateInstance(manager.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
        }

        public void Dispose()
        {
            foreach (var host in m_Hosts)
                ServerQueue.OnOwnThread(host.Close);
            BoxManager.Instance = null;
            m_ServerQueue.Dispose();
        }

        [Fact]
        public void WorkflowScreenListsTheServersWorkflowsAndKeepsWhatIsSet()
        {
            var reference = new Field { Id = Guid.NewGuid(), FieldLabel = "Reference" };
            var target = new WorkflowDefinition(Guid.NewGuid(), "Archive", true, DateTime.Now, "", new[] { reference }, "", false, false,
                new IActionSettings[] { new ImportFromWorkflowSettings { NextActionOffsets = new[] { new int[0], new int[0] } } });
            m_ServerQueue.WriteWorkflow(target);
            ServerQueue.LoadBehindTheGate(target);
            ServerQueue.WithoutSynchronizationContext(() => KeepsWhatIsSetOnceListed(new ExportToWorkflowSettings { Description = "Archive", WorkflowId = target.WorkflowId, WorkflowName = "Archive",
                FieldMapping = new Dictionary<string, string[]> { [reference.Id.ToString()] = Formula }, NextActionOffsets = new[] { new int[0], new int[0] } },
                s => new ExportToWorkflowSetupDialog(App, s, "11", m_ServerInfo, Guid.NewGuid(), "Invoices", SetupScreenTests.Fields), "lstWorkflow"));
        }

        [Fact]
        public void BoxScreenConnectsWithTheUserTheServerKeepsAndKeepsWhatIsSet()
        {
            // Box as BoxExportTests reaches it: its stand-in is the proxy of Box's fixed addresses, trusted by thumbprint.
            var box = new BoxServer.BoxServer(EmailExportTests.FreePort(), "YOUR_BOX_CLIENT_ID", "YOUR_BOX_CLIENT_SECRET");
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            var validation = ServicePointManager.ServerCertificateValidationCallback;
            box.Start();
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy(box.Url, true);
                string thumbprint = box.Certificate.Thumbprint;
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                    errors == System.Net.Security.SslPolicyErrors.None || new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate).Thumbprint == thumbprint;
                string boxDirectory = Path.Combine(m_ServerQueue.Root, "Box");
                new BoxManager(boxDirectory);
                BoxExportTests.SignIn();
                ClientsFromTheProgramsConfiguration();
                ServerQueue.WithoutSynchronizationContext(() => KeepsWhatIsSetOnceListed(new ExportToBoxSettings { Description = "Invoices", UserName = "scanner@example.test", TimeoutSeconds = 30, FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf, FolderPath = "All Files/Invoices",
                    DocumentName = Formula, DocumentDescription = Formula, TemplateId = "invoice", FieldMapping = new Dictionary<string, string[]> { ["invoiceNumber"] = Formula },
                    DocumentLink = SetupScreenTests.Invoice.Id, Company = false, NextActionOffsets = new[] { new int[0], new int[0] } },
                    s =>
                    {
                        var dialog = new ExportToBoxSetupDialog(App, s, "12", m_ServerInfo, SetupScreenTests.Fields, false);
                        // The screen makes the designer's own (client) BoxManager; the server, a process of its own, keeps its manager.
                        BoxManager.Instance = null;
                        new BoxManager(boxDirectory);
                        return dialog;
                    }, "lstTemplate"));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                ServicePointManager.ServerCertificateValidationCallback = validation;
                box.Stop();
            }
        }

        [Fact]
        public void RestApiScreenOpensWithTheServersInfoAndKeepsWhatIsSet()
        {
            ServerQueue.WithoutSynchronizationContext(() => KeepsWhatIsSet(new EvlaNia.Actions.ExportToRestApi.ExportToRestApiSettings { Description = "Invoices", FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf, StopOnError = false, Log = true, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } },
                s => new EvlaNia.Actions.ExportToRestApi.ExportToRestApiSetupDialog(App, s, "13", m_ServerInfo, new string[0], Guid.NewGuid(), "Invoices", new string[0], 0, "A4", 80,
                    new EvlaNia.Actions.Fields { AllFields = SetupScreenTests.Fields })));
        }
    }
}
