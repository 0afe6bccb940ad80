// The setup screens of the Azure AI rules, Extract Text (Azure AI Vision) and Extract Text (Azure AI Document
// Intelligence) with its form settings, opened with settings and confirmed with OK as in the designer: what was set
// stays. As they open they list the server's Azure resources (and the forms' models and master forms) through the
// designer's WCF clients, whose endpoints EvlaNia.exe.config holds: server and designer run in a domain configured as
// EvlaNia.exe is (tests/Designer), the server's resources pointing at the local stand-in stubs/AzureAiServer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using EvlaNia.Actions;
using EvlaNia.Controls;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.AzureLib;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik;
using Tests.Designer;
using Tests.Server;
using Xunit;

namespace Tests.Extract
{
    [Collection("MetaServer")]
    public class AzureSetupScreenTests : IDisposable
    {
        private readonly ServerQueue m_Server = new ServerQueue();
        private readonly AzureAiServer.AzureAiServer m_Azure;
        private readonly WorkflowManagementTests.ServerAndDesigner m_Designer;
        private readonly Designer m_Screens;
        private readonly string m_ServerUrl;

        public AzureSetupScreenTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            m_Azure = new AzureAiServer.AzureAiServer(port, "stand-in-key");
            m_Azure.Start();
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("EvlaNia", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "EvlaNia.exe.config") });
            m_Designer = (WorkflowManagementTests.ServerAndDesigner)domain.CreateInstanceAndUnwrap(typeof(WorkflowManagementTests.ServerAndDesigner).Assembly.FullName, typeof(WorkflowManagementTests.ServerAndDesigner).FullName);
            m_ServerUrl = m_Designer.Start(m_Server.Root);
            m_Screens = (Designer)domain.CreateInstanceAndUnwrap(typeof(Designer).Assembly.FullName, typeof(Designer).FullName);
        }

        public void Dispose()
        {
            // The domain is not unloaded (see tests/Designer).
            m_Screens.Stop();
            m_Designer.Stop();
            m_Azure.Stop();
            m_Server.Dispose();
        }

        /// <summary>The server's Azure resources and the designer's screens, in the domain configured as EvlaNia.exe.</summary>
        public sealed class Designer : MarshalByRefObject
        {
            public void Stop() => AzureResourceManager.Instance = null;

            /// <summary>Each screen's settings before it opened and after OK; a failure gives its text.</summary>
            public string[][] KeepWhatIsSet(string serverUrl, string root, string endpoint)
            {
                try
                {
                    // The screens show the resource's endpoint by downloading it (TransferService, streamed). The designer
                    // reads each download to its end but never closes the stream (Server.DownloadFile); under Mono the
                    // connection stays taken until the stream is collected, and with two per server taken the next call
                    // waits for the collector. Enough connections let the screens open at once.
                    System.Net.ServicePointManager.DefaultConnectionLimit = 100;
                    new AzureResourceManager(Path.Combine(root, "Resources"));
                    Guid Resource(AzureResourceSettings.AzureResourceType type, string apiVersion)
                    {
                        var resource = new AzureResourceSettings { Name = type.ToString(), ResourceType = type, ServerKey = "stand-in-key", ServerEndpoint = endpoint, ApiVersion = apiVersion };
                        AzureResourceManager.Instance.UploadAzureResource(true, resource);
                        return resource.ResourceId;
                    }
                    Guid vision = Resource(AzureResourceSettings.AzureResourceType.Vision, ""), forms = Resource(AzureResourceSettings.AzureResourceType.DocumentIntelligence, "2024-11-30");

                    Field text = new Field { Id = Guid.NewGuid(), FieldLabel = "Text" }, invoice = new Field { Id = Guid.NewGuid(), FieldLabel = "Invoice" };
                    var fields = new[] { text, invoice };
                    var appSettings = new AppSettings("Tests");
                    var serverInfo = new ServerInfo { Url = serverUrl };
                    Guid workflowId = Guid.NewGuid();
                    appSettings.TestFolder(workflowId, Directory.CreateDirectory(Path.Combine(root, "Test")).FullName);
                    var azure = new ExtractRuleExtractAzure { Description = "read", FieldId = text.Id, PageList = "2", ConvertToSearchable = false, ImageSelection = new ImageSelection(false, SelectionType.Page, RectangleF.Empty) };
                    azure.ExtractAzureSetupSettings.ServerSettings.AzureResource = vision;
                    var azureForm = new ExtractRuleExtractAzureForm { Description = "invoice" };
                    azureForm.ExtractAzureFormSetupSettings.ServerSettings.AzureResource = forms;
                    azureForm.ExtractAzureFormSetupSettings.ServerSettings.ReadModel = "prebuilt-document";   // Other Form: layout with key-value pairs
                    azureForm.ExtractAzureForm.FieldMapping = new Dictionary<Guid, string[]> { { text.Id, new[] { "FieldDocumentContent" } } };

                    string Text(ISerializable settings) => System.Text.Encoding.UTF8.GetString(TextSerializer.ToBytes(settings));
                    var screens = new (Func<string> Settings, Func<Form> Open)[]
                    {
                        (() => Text(azure), () => new ExtractRuleExtractAzureSetupDialog(appSettings, azure, "1", serverInfo, workflowId, new string[0], 0, "A4", 80, fields, true, 0)),
                        (() => Text(azureForm), () => new ExtractRuleExtractAzureFormSetupDialog(appSettings, azureForm, "2", serverInfo, workflowId, new string[0], 0, "A4", 80, fields, true, 0)),
                        (() => Text(azureForm.ExtractAzureForm) + Text(azureForm.ExtractAzureFormSetupSettings), () => new ExtractAzureFormSetupDialog(appSettings, azureForm.ExtractAzureForm, azureForm.ExtractAzureFormSetupSettings, serverInfo, workflowId, new string[0], 0, "A4", 80, fields, true)),
                    };
                    string[][] kept = null;
                    ServerQueue.WithoutSynchronizationContext(() => kept = screens.Select(screen =>
                    {
                        string before = screen.Settings();
                        using (Form dialog = screen.Open())
                            ExtractSetupScreenTests.ConfirmWithOk(dialog);
                        return new[] { before, screen.Settings() };
                    }).ToArray());
                    return kept;
                }
                catch (Exception e)
                {
                    return new[] { new[] { "", e.ToString() } };
                }
            }
        }

        [Fact]
        public void AzureSetupScreensKeepWhatIsSet()
        {
            string[][] screens = m_Screens.KeepWhatIsSet(m_ServerUrl, m_Server.Root, m_Azure.Endpoint);
            Assert.Equal(3, screens.Length);
            foreach (string[] screen in screens)
                Assert.Equal(screen[0], screen[1]);
        }
    }
}
