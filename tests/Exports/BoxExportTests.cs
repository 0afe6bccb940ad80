using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using EvlaNia.Actions.ExportToBox;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Box export through 020's ExportToBoxAction to the BoxServer stand-in. The code calls Box's
    /// fixed https addresses; the system proxy setting the code reads (WebRequest.DefaultWebProxy)
    /// points them at the stand-in, whose certificate is trusted by its thumbprint. The user signs
    /// in as the setup dialog's LoginDialog does (the stand-in's sign-in page plays the browser's
    /// part), and the server keeps the user's tokens in its BoxManager.
    /// </summary>
    [Collection("MetaServer")]
    public class BoxExportTests : IDisposable
    {
        private readonly BoxServer.BoxServer m_Server = new BoxServer.BoxServer(EmailExportTests.FreePort(), "YOUR_BOX_CLIENT_ID", "YOUR_BOX_CLIENT_SECRET");
        private readonly IWebProxy m_Proxy = WebRequest.DefaultWebProxy;
        private readonly System.Net.Security.RemoteCertificateValidationCallback m_Validation = ServicePointManager.ServerCertificateValidationCallback;
        private ServerRun m_Run;

        public BoxExportTests()
        {
            m_Server.Start();
            // Local addresses (the other stand-ins other tests reach meanwhile) stay direct.
            WebRequest.DefaultWebProxy = new WebProxy(m_Server.Url, true);
            string thumbprint = m_Server.Certificate.Thumbprint;
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == System.Net.Security.SslPolicyErrors.None || new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate).Thumbprint == thumbprint;
        }

        public void Dispose()
        {
            m_Run?.Dispose();
            BoxManager.Instance = null;
            WebRequest.DefaultWebProxy = m_Proxy;
            ServicePointManager.ServerCertificateValidationCallback = m_Validation;
            m_Server.Stop();
        }

        private int Export(bool signIn)
        {
            m_Run = new ServerRun(new ExportToBoxSettings
            {
                UserName = "scanner@example.test", RetryDelaySeconds = 0, FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf,
                FolderPath = "All Files/Invoices", DocumentName = new[] { "Invoice-", "IxVa," + ServerRun.InvoiceId },
                DocumentDescription = new[] { "Scanned invoice ", "IxVa," + ServerRun.InvoiceId }, TemplateId = "invoice",
                FieldMapping = new Dictionary<string, string[]> { ["invoiceNumber"] = new[] { "", "IxVa," + ServerRun.InvoiceId }, ["supplier"] = new[] { "globex" } },
                DocumentLink = ServerRun.LinkId, NextActionOffsets = new[] { new int[0], new int[0] },
            });
            // The setup screen opened earlier in this process leaves the designer's manager.
            BoxManager.Instance = null;
            new BoxManager(Path.Combine(m_Run.Root, "Box"));
            if (signIn)
                SignIn();
            return m_Run.RunQueueOnce(new ExportToBoxAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
        }

        /// <summary>The setup dialog's sign-in: the redirect query of the sign-in page goes to BoxConnector.NewTokens, which keeps the user in the manager.</summary>
        internal static void SignIn()
        {
            var request = (HttpWebRequest)WebRequest.Create(BoxConnector.LoginUrl);
            request.AllowAutoRedirect = false;
            string redirect;
            using (var response = (HttpWebResponse)request.GetResponse())
                redirect = response.Headers["Location"];
            Assert.StartsWith(BoxConnector.RedirectUrl, redirect);
            // A user whose earlier login has lapsed signs in again.
            var user = BoxManager.Instance.BoxUser("");
            user.NewTokens("lapsed", DateTime.Now, DateTime.MinValue, "lapsed");
            var connection = new BoxConnection();
            connection.Connect("EvlaNia", "", true, 30, 0, user, 0);
            Assert.True(BoxConnector.NewTokens(connection, new Uri(redirect).Query));
        }

        [Fact]
        public void BoxFileArrivesInItsFolderWithItsMetadata()
        {
            int result = Export(signIn: true);
            Assert.True(1 == result, m_Run.ErrorMessage);
            var file = Assert.Single(m_Server.Files);
            Assert.Equal("All Files/Invoices", m_Server.PathOf(file));
            Assert.Equal("Invoice-4711.PDF", file.Name);
            Assert.StartsWith("%PDF-1.4", Encoding.ASCII.GetString(file.Content));
            Assert.Equal("Scanned invoice 4711", file.Description);
            Assert.Equal("4711", (string)file.Metadata["invoiceNumber"]);
            Assert.Equal("Globex", (string)file.Metadata["supplier"]);
            Assert.Equal("https://app.box.com/file/" + file.Id + "?sb=/metadata", m_Run.Document.FieldValues[ServerRun.LinkId].Value.Text(" ", "", " ", true));
        }

        [Fact]
        public void BoxWithoutLoginLeavesTheDocumentInError()
        {
            Assert.Equal(0, Export(signIn: false));
            Assert.Equal("Action #(1), Export to Box: Your Box account requires a login. You can do this in the Action Setup dialog box.", m_Run.ErrorMessage);
            Assert.Empty(m_Server.Files);
        }
    }
}
