using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using EvlaNia;
using MetaServer.Managers;
using MetaServer.Services;
using MiroNor;
using RaltaVik.Extensions;
using Tests.Server;
using Xunit;
using DesignerServer = EvlaNia.MetaServer.Server;

namespace Tests.Designer
{
    /// <summary>
    /// Workflow management as the designer does it: its own client (EvlaNia.MetaServer.Server, the WCF
    /// clients of EvlaNia.exe.config) against the server's WorkflowService and TransferService, hosted
    /// in-process on a free port over the server's bindings, with the server's managers as it starts them.
    /// No licence can be had: unlicensed the server loads no workflow; the other tests begin behind that
    /// gate, with the manager holding what it loads once the check has passed.
    /// </summary>
    [Collection("MetaServer")]
    public class WorkflowManagementTests : IDisposable
    {
        private readonly ServerQueue m_Server = new ServerQueue();
        private readonly string m_Root, m_Workflows;
        private readonly ServerAndDesigner m_Designer;
        private readonly string m_ServerUrl;

        public WorkflowManagementTests()
        {
            m_Root = m_Server.Root;
            m_Workflows = m_Server.WorkflowsDirectory;
            // Server and designer run in a domain of their own, configured as EvlaNia.exe is (its App.config names the
            // designer's client endpoints); the state WCF leaves on the threads that served the calls goes with it.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("EvlaNia", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "EvlaNia.exe.config") });
            m_Designer = (ServerAndDesigner)domain.CreateInstanceAndUnwrap(typeof(ServerAndDesigner).Assembly.FullName, typeof(ServerAndDesigner).FullName);
            m_ServerUrl = m_Designer.Start(m_Root);
        }

        public void Dispose()
        {
            // The domain is not unloaded: Mono's unloading ends the process while WCF's listener threads are in it.
            m_Designer.Stop();
            m_Server.Dispose();
        }

        public sealed class ServerAndDesigner : MarshalByRefObject
        {
            private ServiceHost[] m_Hosts;
            private string m_Workflows;

            /// <summary>The managers as the server creates them (no licence is present), its services on a free port; gives the server URL.</summary>
            public string Start(string root)
            {
                Directory.CreateDirectory(MetaServer.Environment.MsEnvironment.GetSpecialName(MetaServer.Environment.MsEnvironment.SpecialName.ModuleDataDirectory, "MetaServer"));
                m_Workflows = Path.Combine(root, "Workflows");
                ServerQueue.StartManagers(root);
                new TaskManager(Path.Combine(root, "Tasks")).Start();

                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                string serverUrl = "http://localhost:" + port + "/DorreNia/MetaServer/Services/";

                // The bindings MetaServer.OpenServices gives the two services.
                var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = { MaxStringContentLength = int.MaxValue, MaxArrayLength = int.MaxValue } };
                var streamedBinding = new BasicHttpBinding { TransferMode = TransferMode.Streamed, MaxReceivedMessageSize = long.MaxValue };
                m_Hosts = new[] { (typeof(WorkflowService), typeof(IWorkflowService), binding), (typeof(TransferService), typeof(ITransferService), streamedBinding),
                    (typeof(ServerInfoService), typeof(IServerInfoService), binding) }
                    .Select(s =>
                    {
                        var host = new ServiceHost(s.Item1, new Uri(serverUrl + s.Item1.Name + "/"));
                        host.AddServiceEndpoint(s.Item2, s.Item3, "");
                        host.Open();
                        return host;
                    }).ToArray();
                return serverUrl;
            }

            public void Stop()
            {
                foreach (ServiceHost host in m_Hosts ?? new ServiceHost[0])
                    host.Close();
                ServerQueue.StopManagers();
            }

            /// <summary>Runs one of the test class's flows in this domain; gives the failure, if any.</summary>
            public string Run(string flow, string serverUrl, string root)
            {
                try
                {
                    typeof(WorkflowManagementTests).GetMethod(flow, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { this, serverUrl, root });
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    return e.InnerException.ToString();
                }
            }

            /// <summary>What WorkflowManager.LoadWorkflows holds once its licence check has passed: the definitions in the workflows folder.</summary>
            public void PastTheLicenceGate() =>
                ServerQueue.LoadBehindTheGate(Directory.GetFiles(m_Workflows, "*.CBEvlaNia").Select(path => TextDeserializer.FromFile<WorkflowDefinition>(path)).ToArray());

            /// <summary>The workflow list as the designer's workflow management dialog reads it: ids, then each header.</summary>
            public string[] Names(string serverUrl) => DesignerServer.ListWorkflowIds(serverUrl).Select(id => DesignerServer.WorkflowHeader(serverUrl, id).Name).ToArray();

            /// <summary>The task list as the task management dialog reads it: each header's name and state.</summary>
            public string[] Tasks(string serverUrl) => DesignerServer.ListTaskIds(serverUrl).Select(id => DesignerServer.TaskHeader(serverUrl, id)).Select(task => task.Name + (task.Enabled ? " on" : " off")).ToArray();

            /// <summary>One of the designer's calls to the server (EvlaNia.MetaServer.Server).</summary>
            public object Call(string method, params object[] args)
            {
                try
                {
                    return typeof(DesignerServer).GetMethod(method).Invoke(null, args);
                }
                catch (TargetInvocationException e)
                {
                    throw new InvalidOperationException(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                }
            }
        }

        private void PastTheLicenceGate() => m_Designer.PastTheLicenceGate();

        private string[] Files() => Directory.GetFiles(m_Workflows, "*.CBEvlaNia").Select(Path.GetFileNameWithoutExtension).OrderBy(name => name).ToArray();

        [Fact]
        public void UnlicensedTheServerListsNoWorkflowAndANewOneOnlyBecomesAFile()
        {
            var id = (Guid)m_Designer.Call("CreateWorkflow", m_ServerUrl, "Invoices", "incoming", Guid.Empty);

            WorkflowDefinition written = TextDeserializer.FromFile<WorkflowDefinition>(Path.Combine(m_Workflows, "Invoices.CBEvlaNia"));
            Assert.Equal((id, "Invoices", "incoming", false), (written.WorkflowId, written.Name, written.Description, written.Enabled));
            Assert.Empty(m_Designer.Names(m_ServerUrl));
            // Not loaded, so it cannot be renamed.
            Assert.Throws<InvalidOperationException>(() => m_Designer.Call("RenameWorkflow", m_ServerUrl, id, "Bills"));
            Assert.Equal(new[] { "Invoices" }, Files());
        }

        [Fact]
        public void NewRenameAndDeleteChangeTheWorkflowList()
        {
            var id = (Guid)m_Designer.Call("CreateWorkflow", m_ServerUrl, "Invoices", "", Guid.Empty);
            PastTheLicenceGate();
            Assert.Equal(new[] { "Invoices" }, m_Designer.Names(m_ServerUrl));

            // A copy takes the source's actions under a new id.
            var copy = (Guid)m_Designer.Call("CreateWorkflow", m_ServerUrl, "Orders", "", id);
            PastTheLicenceGate();
            Assert.NotEqual(id, copy);
            Assert.Equal(new[] { "Invoices", "Orders" }, m_Designer.Names(m_ServerUrl).OrderBy(name => name));
            Assert.Throws<InvalidOperationException>(() => m_Designer.Call("CreateWorkflow", m_ServerUrl, "Orders", "", Guid.Empty));

            m_Designer.Call("RenameWorkflow", m_ServerUrl, id, "Bills");
            PastTheLicenceGate();
            Assert.Equal(new[] { "Bills", "Orders" }, Files());
            Assert.Equal(id, TextDeserializer.FromFile<WorkflowDefinition>(Path.Combine(m_Workflows, "Bills.CBEvlaNia")).WorkflowId);

            m_Designer.Call("DeleteWorkflow", m_ServerUrl, copy);
            PastTheLicenceGate();
            Assert.Equal(new[] { "Bills" }, m_Designer.Names(m_ServerUrl));
            Assert.Equal(new[] { "Bills" }, Files());
        }

        [Fact]
        public void ActivatingIsRefusedBeyondTheLicensedCountDeletingIsApplied()
        {
            var keep = (Guid)m_Designer.Call("CreateWorkflow", m_ServerUrl, "Invoices", "", Guid.Empty);
            var drop = (Guid)m_Designer.Call("CreateWorkflow", m_ServerUrl, "Orders", "", Guid.Empty);
            PastTheLicenceGate();

            // The management dialog's check (apply false), then the workflows view's apply: no workflow is licensed.
            Assert.Equal(new[] { 1, 0, 0 }, (int[])m_Designer.Call("ChangeWorkflows", m_ServerUrl, false, new Guid[0], new[] { keep }));
            Assert.Equal(new[] { 1, 0, 0 }, (int[])m_Designer.Call("ChangeWorkflows", m_ServerUrl, true, new Guid[0], new[] { keep }));
            Assert.False(TextDeserializer.FromFile<WorkflowDefinition>(Path.Combine(m_Workflows, "Invoices.CBEvlaNia")).Enabled);

            Assert.Empty((int[])m_Designer.Call("ChangeWorkflows", m_ServerUrl, true, new[] { drop }, new Guid[0]));
            Assert.Equal(new[] { "Invoices" }, Files());
        }

        [Fact]
        public void APublishedDefinitionReplacesTheWorkflowAndDownloadsAsPublished()
        {
            var id = (Guid)m_Designer.Call("CreateWorkflow", m_ServerUrl, "Invoices", "", Guid.Empty);
            PastTheLicenceGate();

            // Publish: the designer writes its definition (renamed, described, one more action) and uploads it.
            string publishing = Path.Combine(m_Root, "Publishing.CBEvlaNia");
            WorkflowDefinition created = TextDeserializer.FromFile<WorkflowDefinition>(Path.Combine(m_Workflows, "Invoices.CBEvlaNia"));
            int index = created.Actions.Length;
            var actions = WorkflowDefinition.InsertAction(created.Actions, new EvlaNia.Actions.ExportToFolder.ExportToFolderSettings { FileDiskDirectory = "Out", NextActionOffsets = new[] { new int[0], new int[0], new int[0] } }, ref index, false);
            new WorkflowDefinition(id, "Supplier invoices", false, DateTime.Now, "published", created.Fields, "", false, false, actions).ToFile(publishing);
            m_Designer.Call("UploadWorkflowDefinition", m_ServerUrl, false, id, publishing);
            PastTheLicenceGate();
            Assert.Equal(new[] { "Supplier invoices" }, Files());

            string downloaded = Path.Combine(m_Root, "Downloaded.CBEvlaNia");
            m_Designer.Call("DownloadWorkflowDefinition", m_ServerUrl, id, downloaded);
            WorkflowDefinition loaded = TextDeserializer.FromFile<WorkflowDefinition>(downloaded);
            Assert.Equal((id, "Supplier invoices", "published"), (loaded.WorkflowId, loaded.Name, loaded.Description));
            Assert.Equal("Out", loaded.Actions.OfType<EvlaNia.Actions.ExportToFolder.ExportToFolderSettings>().Single().FileDiskDirectory);

            // An upload for a workflow the server does not hold is refused.
            Assert.Throws<InvalidOperationException>(() => m_Designer.Call("UploadWorkflowDefinition", m_ServerUrl, false, Guid.NewGuid(), publishing));
        }
    
        [Fact]
        public void TaskManagementActivatesAndDeletesTheTasksMarked()
        {
            var nightly = (Guid)m_Designer.Call("CreateTask", m_ServerUrl, "Nightly", "", Guid.Empty);
            var weekly = (Guid)m_Designer.Call("CreateTask", m_ServerUrl, "Weekly", "copied", nightly);
            Assert.Equal(new[] { "Nightly off", "Weekly off" }, m_Designer.Tasks(m_ServerUrl));

            // The task management dialog's OK: Nightly marked for deletion, Weekly's Active box ticked.
            m_Designer.Call("ChangeTasks", m_ServerUrl, new[] { nightly }, new[] { weekly }, new Guid[0]);
            Assert.Equal(new[] { "Weekly on" }, m_Designer.Tasks(m_ServerUrl));
            Assert.Equal(new[] { "Weekly" }, Directory.GetFiles(Path.Combine(m_Root, "Tasks"), "*.CBMSTask").Select(Path.GetFileNameWithoutExtension));

            // A task no longer on the server is refused.
            Assert.Throws<InvalidOperationException>(() => m_Designer.Call("ChangeTasks", m_ServerUrl, new Guid[0], new Guid[0], new[] { nightly }));
        }

        [Fact]
        public void TheServerAnswersTheDesignersGroupNamesWithoutAFault()
        {
            // The designer's client as Server.ADGroupNames calls it on each connect (that wrapper logs a fault and gives none);
            // no directory answers, so the server gives the client's groups, sorted.
            var client = new EvlaNia.WorkflowService.WorkflowServiceClient(new BasicHttpBinding(), new EndpointAddress(m_ServerUrl + "WorkflowService/"));
            Assert.Equal(new[] { "Admins", "Users" }, client.ADGroupNames(new[] { "Users", "Admins" }, "user"));
            client.Close();
        }

        [Fact]
        public void ServerCoresDialogSavesTheCoresOnTheServer()
        {
            string failure = m_Designer.Run(nameof(SaveCores), m_ServerUrl, m_Root);
            Assert.True(null == failure, failure);
        }

        /// <summary>
        /// The server cores dialog (server settings) as the ribbon's Cores button opens it: the pages converted in
        /// parallel chosen and OK clicked; the server then gives the new value, and the dialog shows it when opened again.
        /// </summary>
        private static void SaveCores(ServerAndDesigner side, string serverUrl, string root)
        {
            Exception error = null;
            var thread = new System.Threading.Thread(() =>
            {
                // No WinForms synchronization context on this thread: the WCF calls complete without a message loop.
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
                try
                {
                    string before = DesignerServer.ServerInfo(serverUrl).Info["SI.MaxSearchablePagesInParallel"];
                    string chosen = "4" == before ? "5" : "4";
                    using (var dialog = new EvlaNia.Dialogs.ServerCoresDialog(null, DesignerServer.ServerInfo(serverUrl)))
                    {
                        Assert.Equal(before, PagesInParallel(dialog).EditValue);
                        PagesInParallel(dialog).EditValue = chosen;
                        typeof(EvlaNia.Dialogs.ServerCoresDialog).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
                    }
                    Assert.Equal(chosen, DesignerServer.ServerInfo(serverUrl).Info["SI.MaxSearchablePagesInParallel"]);
                    using (var dialog = new EvlaNia.Dialogs.ServerCoresDialog(null, DesignerServer.ServerInfo(serverUrl)))
                        Assert.Equal(chosen, PagesInParallel(dialog).EditValue);
                    DesignerServer.SetServerInfo(serverUrl, "SI.MaxSearchablePagesInParallel", before);
                }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (null != error)
                throw new InvalidOperationException(error.ToString());
        }

        private static DevExpress.XtraEditors.ComboBoxEdit PagesInParallel(EvlaNia.Dialogs.ServerCoresDialog dialog) =>
            (DevExpress.XtraEditors.ComboBoxEdit)typeof(EvlaNia.Dialogs.ServerCoresDialog).GetField("lstPagesInParallel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);

        [Fact]
        public void ValidationSavesTheFieldsTheDesignerSends()
        {
            string failure = m_Designer.Run(nameof(ValidateAndSave), m_ServerUrl, m_Root);
            Assert.True(null == failure, failure);
        }

        /// <summary>
        /// A document imported into a workflow whose next action is validation; the designer opens it from the
        /// validation queue, changes a field and closes it ("Close Document": saved, kept in the queue), as
        /// ValidationControl does; opened again, it shows the saved value.
        /// </summary>
        private static void ValidateAndSave(ServerAndDesigner side, string serverUrl, string root)
        {
            var field = new EvlaNia.Actions.Field { Id = Guid.NewGuid(), FieldLabel = "Invoice number" };
            // "*Close Document" leads back to the validation itself.
            var validate = new EvlaNia.Actions.Validate.ValidateSettings { NextActionOffsets = new[] { new int[0], new[] { 0 }, new int[0], new int[0], new int[0], new int[0], new int[0] } };
            EvlaNia.Document.WfDocument document = ImportInto(side, root, validate, field);

            // The designer's side.
            var id = new EvlaNia.WorkflowService.RemoteDocumentId { ActionId = validate.TypeId, Id = document.Id };
            EvlaNia.WorkflowService.RemoteDocument opened = DesignerServer.OpenDocument(serverUrl, DesignerServer.DocumentHeader(serverUrl, id), "tester", new string[0]);
            IDictionary<Guid, EvlaNia.Document.FieldValue> values = FieldValues(opened.DocumentActionSettings);
            values[field.Id] = new EvlaNia.Document.FieldValue(new EvlaNia.Text.Block("INV-2026-17"));
            byte[] settings;
            using (var stream = new MemoryStream())
            using (var writer = new TextSerializer(stream))
            {
                // ValidationControl.SetDocumentActionSettings: version 1, then the field values.
                writer.Write(1);
                EvlaNia.Document.WfDocument.SerializeFieldValues(writer, values);
                settings = stream.ToArray();
            }
            DesignerServer.CloseDocument(serverUrl, opened, "tester", false, 1, -1, "designer", "tester", 0, "", false, null, null, settings);

            opened = DesignerServer.OpenDocument(serverUrl, DesignerServer.DocumentHeader(serverUrl, id), "tester", new string[0]);
            Assert.Equal("INV-2026-17", FieldValues(opened.DocumentActionSettings)[field.Id].Value.Text());
            DesignerServer.CloseDocument(serverUrl, opened, "tester", false, 1, -1, "designer", "tester", 0, "", false, null, null, null);
        }

        /// <summary>The field values of an opened document's settings, as ValidationControl.GetFieldValues reads them.</summary>
        private static IDictionary<Guid, EvlaNia.Document.FieldValue> FieldValues(byte[] documentActionSettings)
        {
            using (var reader = new TextDeserializer(documentActionSettings))
            {
                Assert.Equal(1, reader.ReadInt32());
                return EvlaNia.Document.WfDocument.DeserializeFieldValues(reader);
            }
        }

        /// <summary>
        /// A workflow importing from a folder into the given action, and a document imported into it as
        /// ImportFromFolderAction.ImportDocument does with a listed file, past its licence check.
        /// </summary>
        private static EvlaNia.Document.WfDocument ImportInto(ServerAndDesigner side, string root, EvlaNia.Actions.IActionSettings next, params EvlaNia.Actions.Field[] fields)
        {
            string watched = Directory.CreateDirectory(Path.Combine(root, "In")).FullName;
            var import = new EvlaNia.Actions.ImportFromFolder.ImportFromFolderSettings { WatchedDirectory = watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var workflow = new WorkflowDefinition(Guid.NewGuid(), "Invoices", true, DateTime.Now, "", fields, "", false, false, new[] { import, next });
            workflow.ToFile(Path.Combine(root, "Workflows", "Invoices.CBEvlaNia"));
            side.PastTheLicenceGate();
            ServerQueue.WriteOnePagePdf(Path.Combine(watched, "scan.pdf"));
            return ServerQueue.Import(DocumentManager.Instance, workflow, watched, "scan.pdf");
        }

        [Fact]
        public void TheOrganizerSavesThePagesMovedIntoAnotherDocument()
        {
            string failure = m_Designer.Run(nameof(OrganizeAndSave), m_ServerUrl, m_Root);
            Assert.True(null == failure, failure);
        }

        /// <summary>
        /// A three-page batch separated into one document waits in the organizer; the designer opens it, moves
        /// the last page into a document of its own and closes it ("*Close Document") with the documents as
        /// OrganizerControl writes them; opened again, it shows the two documents.
        /// </summary>
        private static void OrganizeAndSave(ServerAndDesigner side, string serverUrl, string root)
        {
            var organize = new EvlaNia.Actions.Organize.OrganizeSettings { NextActionOffsets = new[] { new int[0], new[] { 0 }, new int[0], new int[0], new int[0], new int[0], new int[0] } };
            EvlaNia.Document.WfDocument document = ImportInto(side, root, organize);
            // What the separation before the organizer left.
            DocumentManager.Instance.SaveSeparateDocuments(document.Id, new EvlaNia.Document.SeparateDocuments(new[] { new EvlaNia.Document.SeparateDocument { PageIndexes = new[] { 0, 1, 2 }, Rotations = new[] { 0, 0, 0 } } }));

            var id = new EvlaNia.WorkflowService.RemoteDocumentId { ActionId = organize.TypeId, Id = document.Id };
            EvlaNia.WorkflowService.RemoteDocument opened = DesignerServer.OpenDocument(serverUrl, DesignerServer.DocumentHeader(serverUrl, id), "tester", new string[0]);
            EvlaNia.Document.SeparateDocument batch = Separation(opened.DocumentActionSettings).Documents.Single();
            Assert.Equal(new[] { 0, 1, 2 }, batch.PageIndexes);
            var moved = new EvlaNia.Document.SeparateDocuments(new[]
            {
                new EvlaNia.Document.SeparateDocument { PageIndexes = new[] { 0, 1 }, Rotations = new[] { 0, 0 } },
                new EvlaNia.Document.SeparateDocument { PageIndexes = new[] { 2 }, Rotations = new[] { 90 } },
            });
            byte[] settings;
            using (var stream = new MemoryStream())
            using (var writer = new TextSerializer(stream))
            {
                // OrganizerControl.SetDocumentActionSettings: version 3, then the documents.
                writer.Write(3);
                writer.Write(moved);
                settings = stream.ToArray();
            }
            DesignerServer.CloseDocument(serverUrl, opened, "tester", false, 1, -1, "designer", "tester", 0, "", false, null, null, settings);

            opened = DesignerServer.OpenDocument(serverUrl, DesignerServer.DocumentHeader(serverUrl, id), "tester", new string[0]);
            EvlaNia.Document.SeparateDocument[] saved = Separation(opened.DocumentActionSettings).Documents;
            Assert.Equal(new[] { new[] { 0, 1 }, new[] { 2 } }, saved.Select(d => d.PageIndexes));
            Assert.Equal(90, saved[1].Rotations.Single());
            DesignerServer.CloseDocument(serverUrl, opened, "tester", false, 1, -1, "designer", "tester", 0, "", false, null, null, null);
        }

        /// <summary>The documents of an opened organizer document's settings (version 2: field values, then the documents).</summary>
        private static EvlaNia.Document.SeparateDocuments Separation(byte[] documentActionSettings)
        {
            using (var reader = new TextDeserializer(documentActionSettings))
            {
                Assert.Equal(2, reader.ReadInt32());
                EvlaNia.Document.WfDocument.DeserializeFieldValues(reader);
                return reader.Read<EvlaNia.Document.SeparateDocuments>();
            }
        }

        [Fact]
        public void SeparateScreenShowsThePageOfTheFocusedExtractRule()
        {
            string failure = m_Designer.Run(nameof(FocusSeparateRule), m_ServerUrl, m_Root);
            Assert.True(null == failure, failure);
        }

        /// <summary>
        /// The separate action's setup screen on a three-page test document, opened on its first page: focusing an Extract
        /// Text rule that reads page 2 shows page 2.
        /// </summary>
        private static void FocusSeparateRule(ServerAndDesigner side, string serverUrl, string root)
        {
            Tests.Server.ServerQueue.WithoutSynchronizationContext(() =>
            {
                string folder = Directory.CreateDirectory(Path.Combine(root, "Test")).FullName;
                using (var pdf = new DevExpress.Pdf.PdfDocumentProcessor())
                {
                    pdf.CreateEmptyDocument(Path.Combine(folder, "batch.pdf"));
                    for (int page = 0; page < 3; page++)
                        pdf.AddNewPage(new DevExpress.Pdf.PdfRectangle(0, 0, 595, 842));
                    pdf.SaveDocument(Path.Combine(folder, "batch.pdf"));
                }
                var appSettings = new global::RaltaVik.AppSettings("Tests");
                Guid workflowId = Guid.NewGuid();
                appSettings.TestFolder(workflowId, folder);
                var settings = new EvlaNia.Actions.Separate.SeparateDocumentSettings { Rules = new EvlaNia.Actions.Extract.IExtractRule[]
                    { new EvlaNia.Actions.Extract.Find.WithRegularExpression.ExtractRuleFindWithRegEx(), new EvlaNia.Actions.Extract.Extract.Text.ExtractRuleExtractText { PageList = "2" } } };
                using (var dialog = new EvlaNia.Actions.Separate.SeparateDocumentSetupDialog(appSettings, settings, "2", new EvlaNia.MetaServer.ServerInfo { Url = serverUrl },
                    new string[0], workflowId, "Batches", new string[0], 0, "A4", 80, new EvlaNia.Actions.Fields(new EvlaNia.Actions.Field[0])))
                {
                    T Control<T>(string name) => (T)typeof(EvlaNia.Actions.Separate.SeparateDocumentSetupDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    var rules = Control<DevExpress.XtraTreeList.TreeList>("lstRules");
                    rules.FocusedNode = rules.Nodes[0];
                    Assert.Equal("Page 1 / 3", Control<System.Windows.Forms.Control>("grpPage").Text);
                    rules.FocusedNode = rules.Nodes[1];
                    Assert.Equal("Page 2 / 3", Control<System.Windows.Forms.Control>("grpPage").Text);
                }
            });
        }
    }
}
