using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Discovery;
using EvlaNia.MetaServer;
using MetaServer.Environment;
using MetaServer.Managers;
using MetaServer.Services;

namespace MetaServer
{
    /// <summary>
    /// Starts and stops the workflow server: its managers, created in the order their
    /// constructors need, and the web services the clients call at
    /// http://host:8733/DorreNia/MetaServer/Services/.
    /// </summary>
    public static class MetaServer
    {
        public const string ServiceName = "MetaServer";

        private const string Label = "MetaServer";

        private static readonly object m_Lock = new object();
        private static readonly List<IManager> m_Managers = new List<IManager>();
        private static readonly List<ServiceHost> m_Hosts = new List<ServiceHost>();

        /// <summary>
        /// The address the clients call; each service listens below it.
        /// </summary>
        public static string ServicesUrl => "http://" + MsEnvironment.ComputerName + ":8733/DorreNia/MetaServer/Services/";

        /// <summary>
        /// Creates and starts the managers, then opens the web services if they are not open
        /// yet. The data folders lie below the server's data directory, the license below its
        /// program data directory.
        /// </summary>
        /// <param name="startServer">False leaves every action queue paused.</param>
        /// <param name="startImport">False leaves the importers paused.</param>
        /// <param name="maxLoadCount">The most documents loaded from disk at start.</param>
        public static void StartServer(bool startServer, bool startImport, int maxLoadCount = int.MaxValue)
        {
            lock (m_Lock)
            {
                string dataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, ServiceName);

                m_Managers.Clear();
                m_Managers.Add(new ServerMonitorManager());
                m_Managers.Add(new MetaServerDbManager(Path.Combine(dataDirectory, "DB")));
                m_Managers.Add(new MetaServerSqlManager());
                m_Managers.Add(new AzureResourceManager(Path.Combine(dataDirectory, "Resources")));
                m_Managers.Add(new EvlaNia.Actions.ExportToBox.BoxManager(Path.Combine(dataDirectory, "Box")));
                m_Managers.Add(new EvlaNia.Actions.ExportToEnadoc.EnadocManager(Path.Combine(dataDirectory, "Enadoc")));
                m_Managers.Add(new EvlaNia.Actions.ExportToRestApi.RestManager(Path.Combine(dataDirectory, "RestApi")));
                m_Managers.Add(new GmailManager(Path.Combine(dataDirectory, "Gmail")));
                m_Managers.Add(new EvlaNia.Office.OfficeManager(Path.Combine(dataDirectory, "Office")));
                m_Managers.Add(new Managers.OfficeManager(Path.Combine(dataDirectory, "Office")));
                m_Managers.Add(new EvlaNia.SharePoint.SharePointManager(Path.Combine(dataDirectory, "SharePoint")));
                foreach (IManager manager in m_Managers)
                {
                    manager.Start();
                }

                // The license is read by its constructor; the workflow manager's constructor asks
                // it for the queue counts, the document manager's reads the workflows, and the
                // workflow manager's start reads the documents.
                m_Managers.Add(new LicenseManager(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MetaServerLicenseDirectory, ServiceName)));
                var workflowManager = new WorkflowManager(Path.Combine(dataDirectory, "Workflows"), Path.Combine(dataDirectory, "Masters"), Path.Combine(dataDirectory, "Resources"), startServer, startImport);
                var documentManager = new DocumentManager(Path.Combine(dataDirectory, "Emails"), Path.Combine(dataDirectory, "Sets"), Path.Combine(dataDirectory, "Documents"), maxLoadCount);
                documentManager.Start();
                var taskManager = new TaskManager(Path.Combine(dataDirectory, "Tasks"));
                taskManager.Start();
                workflowManager.Start();
                m_Managers.AddRange(new IManager[] { documentManager, taskManager, workflowManager });

                if (0 == m_Hosts.Count)
                {
                    OpenServices();
                }
            }
        }

        /// <summary>
        /// Stops the managers, the last started first. The web services stay open, so a client
        /// that stopped the server can start it again.
        /// </summary>
        public static void StopServer()
        {
            lock (m_Lock)
            {
                for (int i = m_Managers.Count; 0 < i--;)
                {
                    m_Managers[i].Stop();
                }
            }
        }

        /// <summary>
        /// Closes the web services, when the process ends.
        /// </summary>
        public static void CloseServices()
        {
            lock (m_Lock)
            {
                foreach (ServiceHost host in m_Hosts)
                {
                    host.Close();
                }
                m_Hosts.Clear();
            }
        }

        /// <summary>
        /// The lines every log and exception file of the server starts with.
        /// </summary>
        public static List<string[]> ServerValues(bool stopping = false)
        {
            WorkflowManager workflowManager = WorkflowManager.InstanceOrNull;
            return new List<string[]>
            {
                new[] { "Server", MsEnvironment.ComputerName },
                new[] { "Service", ServiceName + (stopping ? " (stopping)" : "") },
                new[] { "Started on", null == workflowManager ? "" : workflowManager.StartedOnUtc.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") },
            };
        }

        /// <summary>
        /// The server's temporary directory.
        /// </summary>
        public static string GetTempDirectory()
        {
            return MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, ServiceName);
        }

        /// <summary>
        /// A directory of the server's temporary directory, created when missing, e.g.
        /// "Import Email\&lt;workflow id&gt; &lt;action index&gt;".
        /// </summary>
        public static string GetTempDirectory(string component, string name)
        {
            string directory = Path.Combine(Path.Combine(GetTempDirectory(), component), name);
            RaltaVik.Utilities.CreateDirectory(directory);
            return directory;
        }

        /// <summary>
        /// A file name, not yet taken, in the component's temporary directory.
        /// </summary>
        public static string GetTempFileName(string component, string extension)
        {
            string directory = Path.Combine(GetTempDirectory(), component);
            RaltaVik.Utilities.CreateDirectory(directory);
            string pathName;
            do
            {
                pathName = Path.Combine(directory, Convert.ToString(Guid.NewGuid()) + extension);
            } while (File.Exists(pathName));

            return pathName;
        }

        /// <summary>
        /// Opens one host a service. The transfer service streams its files; the server info
        /// service also answers the clients' UDP discovery.
        /// </summary>
        private static void OpenServices()
        {
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = { MaxStringContentLength = int.MaxValue, MaxArrayLength = int.MaxValue } };
            var streamedBinding = new BasicHttpBinding { TransferMode = TransferMode.Streamed, MaxReceivedMessageSize = long.MaxValue };

            OpenService(typeof(WorkflowService), typeof(IWorkflowService), new Uri(ServicesUrl + "WorkflowService/"), binding);
            OpenService(typeof(LicenseService), typeof(ILicenseService), new Uri(ServicesUrl + "LicenseService/"), binding);
            OpenService(typeof(ServerInfoService), typeof(IServerInfoService), new Uri(ServicesUrl + "ServerInfoService/"), binding, true);
            OpenService(typeof(TransferService), typeof(ITransferService), new Uri(ServicesUrl + "TransferService/"), streamedBinding);
            OpenService(typeof(DatabaseService), typeof(IDatabaseService), new Uri(ServicesUrl + "DatabaseService/"), binding);
            OpenService(typeof(RestService), typeof(IRestService), new Uri(ServicesUrl + "RestService/"), binding);
        }

        private static void OpenService(Type service, Type contract, Uri address, Binding binding, bool discoverable = false)
        {
            var host = new ServiceHost(service, address);
            host.AddServiceEndpoint(contract, binding, "");
            // The clients' service references were made from this metadata (?wsdl).
            host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            if (discoverable)
            {
                host.Description.Behaviors.Add(new ServiceDiscoveryBehavior());
                host.Description.Endpoints.Add(new UdpDiscoveryEndpoint());
            }
            host.Open();
            m_Hosts.Add(host);
        }

        /// <summary>
        /// Closes the service's host and opens it again at the same address.
        /// </summary>
        internal static void RestartService(Type service)
        {
            lock (m_Lock)
            {
                ServiceHost host = m_Hosts.Find(h => h.Description.ServiceType == service);
                if (null != host)
                {
                    ServiceEndpoint endpoint = host.Description.Endpoints[0];
                    host.Close();
                    m_Hosts.Remove(host);
                    OpenService(service, endpoint.Contract.ContractType, host.BaseAddresses[0], endpoint.Binding);
                }
            }
        }
    }
}
