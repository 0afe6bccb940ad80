using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToRestApi;
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate.Values;
using EvlaNia.Text;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// REST API export: each request goes out through HttpWrapper.SendRequest with a request
    /// evaluator over the document, as ExportToRestApiAction sends it, to the HttpReceiver
    /// stand-in started here, which keeps what arrived.
    /// </summary>
    public class RestApiExportTests : IDisposable
    {
        private static readonly Guid InvoiceId = Guid.NewGuid();
        private readonly HttpReceiver.HttpReceiver m_Server = new HttpReceiver.HttpReceiver(EmailExportTests.FreePort());
        private readonly string m_File = Path.GetTempFileName();

        public RestApiExportTests()
        {
            m_Server.Start();
            File.WriteAllText(m_File, "%PDF-1.4 document");
        }

        public void Dispose()
        {
            m_Server.Stop();
            File.Delete(m_File);
        }

        private RequestResponse Send(RequestSettings settings)
        {
            var document = new WfDocument(DateTime.Now) { WorkflowDefinition = new EvlaNia.WorkflowDefinition() };
            document.FieldValues[InvoiceId] = new FieldValue(new Block("4711"));
            var selectedFile = new SelectedFile("", "", "", "invoice", ".PDF", m_File, 1, 1) { SelectedFileName = m_File };
            var evaluator = new EvaluateRequest();
            evaluator.Evaluate("", new EvlaNia.MetaServer.ServerInfo(), document, selectedFile);
            return HttpWrapper.SendRequest(settings, "", evaluator, selectedFile, new Log(), 0);
        }

        [Fact]
        public void RestRequestCarriesTheFieldsAndTheFile()
        {
            var response = Send(new RequestSettings
            {
                Method = HttpMethodType.POST,
                BaseUrl = m_Server.Url + "documents",
                BodyType = BodyContentType.Text,
                TextBody = new[] { "{\"invoice\":\"", "IxVa," + InvoiceId, "\"}" },
            });
            Assert.True(response.IsSuccess, response.ErrorMessage);
            var request = Assert.Single(m_Server.Received);
            Assert.Equal("POST", request.Method);
            Assert.Equal("/documents", request.Path);
            Assert.Equal("{\"invoice\":\"4711\"}", request.BodyText);

            // Not chunked: Mono's chunked request stream ends the body on the empty write before the file.
            Assert.True(Send(new RequestSettings { Method = HttpMethodType.PUT, BaseUrl = m_Server.Url + "files", BodyType = BodyContentType.DocumentFile, MultipartNoChunk = true }).IsSuccess);
            Assert.Equal("%PDF-1.4 document", m_Server.Received.Last().BodyText);
        }

        [Fact]
        public void RestMultipartUploadIsReadBackWhole()
        {
            Assert.True(Send(new RequestSettings { Method = HttpMethodType.POST, BaseUrl = m_Server.Url + "files", BodyType = BodyContentType.MultipartFormData, MultipartNoChunk = true }).IsSuccess);
            var file = new HttpMultipartParser.MultipartFormDataParser(new MemoryStream(m_Server.Received.Single().Body)).Files.Single();
            Assert.Equal("file", file.Name);
            Assert.Equal("%PDF-1.4 document", Encoding.ASCII.GetString(((MemoryStream)file.Data).ToArray()));
        }

        [Fact]
        public void RestRefusalComesBackAsAFailedResponse()
        {
            m_Server.Reply("/documents", 400, "{\"error\":\"unknown invoice\"}");
            var response = Send(new RequestSettings { Method = HttpMethodType.POST, BaseUrl = m_Server.Url + "documents", BodyType = BodyContentType.None });
            Assert.False(response.IsSuccess);
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        }

        [Fact]
        public void RefreshKeepsTheRefreshTokenTheServerDoesNotRenew()
        {
            m_Server.Reply("/token", 200, "{\"access_token\":\"access-2\",\"expires_in\":3600}");
            var user = new RestUser { AccessToken = "access-1", RefreshToken = "refresh-1", AccessExpiration = DateTime.Now.AddMinutes(-1) };
            Assert.True(RestConnector.RefreshTokens(new OAuth2Settings { TokenUrl = m_Server.Url + "token", ClientId = "client" }, user, new Log()));
            Assert.Equal(("access-2", "refresh-1"), (user.AccessToken, user.RefreshToken));
        }
    }
}
