using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using EvlaNia.Actions.ExportToEnadoc;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Enadoc export through 020's ExportToEnadocAction to the EnadocServer stand-in (library
    /// Finance 5, tag profile Invoices 7). The user signs in as the setup dialog's LoginDialog does
    /// (the stand-in's login page plays the browser's part), and the server keeps the user's tokens
    /// in its EnadocManager.
    /// </summary>
    [Collection("MetaServer")]
    public class EnadocExportTests : IDisposable
    {
        private readonly EnadocServer.EnadocServer m_Server = new EnadocServer.EnadocServer(EmailExportTests.FreePort(), "client", "secret");
        private ServerRun m_Run;

        public EnadocExportTests()
        {
            // The setup screens opened earlier in this process leave the designer's manager.
            EnadocManager.Instance = null;
            m_Server.Start();
        }

        public void Dispose()
        {
            m_Run?.Dispose();
            EnadocManager.Instance = null;
            m_Server.Stop();
        }

        private ExportToEnadocSettings Settings() => new ExportToEnadocSettings
        {
            ServerUrl = m_Server.Url, OnPremise = true, ClientId = "client", ClientSecret = "secret", RedirectUrl = "http://127.0.0.1/login_success.html",
            UserName = "scanner@example.test", RetryDelaySeconds = 0,
            FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, TagProfileId = 7, LibraryId = 5,
            DocumentName = new[] { "Invoice ", "IxVa," + ServerRun.InvoiceId },
            FieldMapping = new Dictionary<int, string[]> { [21] = new[] { "", "IxVa," + ServerRun.InvoiceId }, [22] = new[] { "globex" } },
            DocumentLink = ServerRun.LinkId, NextActionOffsets = new[] { new int[0], new int[0] },
        };

        /// <summary>The setup dialog's sign-in: the login page's redirect query goes to EnadocConnector.NewTokens, which keeps the user in the manager.</summary>
        private void SignIn(ExportToEnadocSettings settings)
        {
            string url;
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string login = (string)JObject.Parse(client.UploadString(m_Server.Url + "/api/v3/authorization/url", "ClientId=client&RedirectUri=" + Uri.EscapeDataString(settings.RedirectUrl)))["url"];
                url = HttpUtility.HtmlDecode(Regex.Match(client.DownloadString(login), "url=([^\"]+)\"").Groups[1].Value);
            }
            // A user whose earlier login has lapsed signs in again.
            var user = EnadocManager.Instance.EnadocUser("");
            user.NewTokens("lapsed", DateTime.Now, DateTime.MinValue, "lapsed");
            var connection = new EnadocConnection();
            connection.Connect("EvlaNia", "", true, settings.ServerUrl, settings.EipUrl, settings.ClientId, settings.ClientSecret, settings.RedirectUrl, 30, 0, user);
            Assert.True(EnadocConnector.NewTokens(connection, new Uri(url).Query));
        }

        [Fact]
        public void EnadocDocumentArrivesWithItsIndexes()
        {
            var settings = Settings();
            m_Run = new ServerRun(settings);
            new EnadocManager(Path.Combine(m_Run.Root, "Enadoc"));
            SignIn(settings);

            int result = m_Run.RunQueueOnce(new ExportToEnadocAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
            Assert.True(1 == result, m_Run.ErrorMessage);
            var document = Assert.Single(m_Server.Documents);
            Assert.Equal("Invoice 4711", document.Name);
            Assert.Equal("application/pdf", document.ContentType);
            Assert.StartsWith("%PDF-1.4", System.Text.Encoding.ASCII.GetString(document.Content));
            Assert.Equal("4711", (string)document.Indexes.Single(index => (int)index["id"] == 21)["value"]);
            Assert.Equal(302, (int)document.Indexes.Single(index => (int)index["id"] == 22)["referenceId"]);
            Assert.Equal(m_Server.Url + "/documents/1", m_Run.Document.FieldValues[ServerRun.LinkId].Value.Text(" ", "", " ", true));
        }

        [Fact]
        public void EnadocWithoutLoginLeavesTheDocumentInError()
        {
            var settings = Settings();
            m_Run = new ServerRun(settings);
            new EnadocManager(Path.Combine(m_Run.Root, "Enadoc"));
            Assert.Equal(0, m_Run.RunQueueOnce(new ExportToEnadocAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal("Action #(1), Export to Enadoc: Your Enadoc account requires a login. You can do this in the Action Setup dialog box.", m_Run.ErrorMessage);
            Assert.Empty(m_Server.Documents);
        }
    }
}
