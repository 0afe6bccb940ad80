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
    /// The export setup screens that ask the server when they open, against the server's
    /// managers in this process and its workflow, server info and transfer services hosted as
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
            KeepsWhatIsSetOnceListed(new ExportToWorkflowSettings { Description = "Archive", WorkflowId = target.WorkflowId, WorkflowName = "Archive",
                FieldMapping = new Dictionary<string, string[]> { [reference.Id.ToString()] = Formula }, NextActionOffsets = new[] { new int[0], new int[0] } },
                s => new ExportToWorkflowSetupDialog(App, s, "11", m_ServerInfo, Guid.NewGuid(), "Invoices", SetupScreenTests.Fields), "lstWorkflow");
        }
    }
}
