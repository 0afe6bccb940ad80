using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvlaNia.Actions.ExportToWebServer;
using EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using MiroNor;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Export to web server (its Gouw7 web server) through 020's ExportToWebServerAction: the
    /// password sign-in and the upload go to the HttpReceiver stand-in started here, which issues
    /// the token and keeps what arrives.
    /// </summary>
    [Collection("MetaServer")]
    public class WebServerExportTests : IDisposable
    {
        private readonly HttpReceiver.HttpReceiver m_Server = new HttpReceiver.HttpReceiver(EmailExportTests.FreePort());
        private ServerRun m_Run;

        public WebServerExportTests()
        {
            m_Server.Start();
            m_Server.Reply("/token", 200, "{\"access_token\":\"token-1\",\"refresh_token\":\"refresh-1\",\"expires_in\":3600}");
        }

        public void Dispose()
        {
            m_Run?.Dispose();
            m_Server.Stop();
        }

        private int Export()
        {
            var gouw7 = new Gouw7Settings
            {
                Url = m_Server.Url + "token", UploadUrl = m_Server.Url + "documents", UserName = "scanner", Password = "secret", ClientId = "client", RetryDelaySeconds = 0,
                FieldMapping = new Dictionary<string, string[]> { ["externeIdentificatie"] = new[] { "", "IxVa," + ServerRun.InvoiceId }, ["documenttype"] = new[] { "Factuur" } },
            };
            m_Run = new ServerRun(new ExportToWebServerSettings
            {
                FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, WebServerId = gouw7.TypeId,
                WebServerSettings = new Dictionary<Guid, byte[]> { [gouw7.TypeId] = TextSerializer.ToBytes(gouw7) },
                NextActionOffsets = new[] { new int[0], new int[0] },
            });
            return m_Run.RunQueueOnce(new ExportToWebServerAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
        }

        [Fact]
        public void WebServerReceivesTheDocumentWithItsFields()
        {
            int result = Export();
            Assert.True(1 == result, m_Run.ErrorMessage);
            Assert.Equal(new[] { "/token", "/documents" }, m_Server.Received.Select(request => request.Path));
            var login = System.Web.HttpUtility.ParseQueryString(m_Server.Received[0].BodyText);
            Assert.Equal(new[] { "password", "client", "scanner", "secret" }, new[] { login["grant_type"], login["client_id"], login["username"], login["password"] });
            var upload = m_Server.Received[1];
            Assert.Equal("Bearer token-1", upload.Headers["Authorization"]);
            var parts = new HttpMultipartParser.MultipartFormDataParser(new MemoryStream(upload.Body)).Files;
            var data = JObject.Parse(Encoding.UTF8.GetString(((MemoryStream)parts.Single(part => part.Name == "data").Data).ToArray()));
            Assert.Equal("4711", (string)data["externeIdentificatie"]);
            Assert.Equal("Factuur", (string)data["documenttype"]);
            var document = parts.Single(part => part.Name == "document");
            Assert.StartsWith("%PDF-1.4", Encoding.ASCII.GetString(((MemoryStream)document.Data).ToArray()));
        }

        [Fact]
        public void WebServerRefusingTheDocumentLeavesItInError()
        {
            m_Server.Reply("/documents", 400, "{\"error\":\"unknown documenttype\"}");
            Assert.Equal(0, Export());
            Assert.Contains("(400)", m_Run.ErrorMessage);
        }

        [Fact]
        public void PostedIndexValuesArriveAsTheyAre()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "%PDF-1.4 document");
                EvlaNia.Actions.ExportToWebServer.WebServer.HttpWrapper.PostFile(m_Server.Url + "upload", "scanner", "secret", 30, "document", file, "application/pdf",
                    new Dictionary<string, string> { ["scandate"] = "2026/03/10", ["subject"] = "Invoice \"4711\"" });
                var parts = new HttpMultipartParser.MultipartFormDataParser(new MemoryStream(m_Server.Received.Single().Body)).Files;
                Assert.Equal("2026/03/10", Encoding.UTF8.GetString(((MemoryStream)parts.Single(part => part.Name == "scandate").Data).ToArray()));
                Assert.Equal("Invoice \"4711\"", Encoding.UTF8.GetString(((MemoryStream)parts.Single(part => part.Name == "subject").Data).ToArray()));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
