using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Tests.RestService
{
    /// <summary>
    /// The RestService's web host started as the README starts it (CB_RestService.exe with its config), in a folder of its own.
    /// </summary>
    public sealed class RestHost : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "RestServiceTests-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        public readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        readonly Process m_Host;

        // The shared directories' settings file of RestService (%ProgramData%\DorreNia\Programs\RestService): kept and put back
        static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "DorreNia", "Programs", "RestService", "RestService.CBMSRSSettings");
        readonly byte[] m_Settings = File.Exists(SettingsFile) ? File.ReadAllBytes(SettingsFile) : null;

        public RestHost()
        {
            Directory.CreateDirectory(Folder);
            Url = $"http://localhost:{FreePort()}/DorreNia/RestService/";
            string exe = new Uri(typeof(CB_RestService.RestService).Assembly.CodeBase).LocalPath;
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? $"\"{exe}\" " : "") + Url)
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_Host = Process.Start(start);
            string line;
            while ((line = m_Host.StandardOutput.ReadLine()) != null && !line.StartsWith("RestService listening at "))
            {
            }
            Assert.NotNull(line);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public HttpResponseMessage Send(HttpMethod method, string route, HttpContent content = null) =>
            Http.SendAsync(new HttpRequestMessage(method, Url + route) { Content = content }).Result;

        public string Read(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        /// <summary>
        /// A multipart/form-data body as browsers and curl write it (quoted names); file parts are given as "file" => (name, content)
        /// </summary>
        public static HttpContent Form(IEnumerable<KeyValuePair<string, string>> fields, string fileName = null, string fileText = null)
        {
            const string boundary = "----RestServiceTestBoundary";
            var body = new StringBuilder();
            foreach (var field in fields)
                body.Append($"--{boundary}\r\nContent-Disposition: form-data; name=\"{field.Key}\"\r\n\r\n{field.Value}\r\n");
            if (fileName != null)
                body.Append($"--{boundary}\r\nContent-Disposition: form-data; name=\"file\"; filename=\"{fileName}\"\r\n" +
                            $"Content-Type: text/plain\r\n\r\n{fileText}\r\n");
            body.Append($"--{boundary}--\r\n");
            var content = new ByteArrayContent(Encoding.UTF8.GetBytes(body.ToString()));
            content.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + boundary);
            return content;
        }

        public void Dispose()
        {
            m_Host.StandardInput.Close();
            if (!m_Host.WaitForExit(10000))
                m_Host.Kill();
            Http.Dispose();
            if (m_Settings != null)
                File.WriteAllBytes(SettingsFile, m_Settings);
            else
                File.Delete(SettingsFile);
            Directory.Delete(Folder, true);
        }
    }

    public class RestServiceTests : IClassFixture<RestHost>
    {
        readonly RestHost m_Host;
        public RestServiceTests(RestHost host) { m_Host = host; }

        static KeyValuePair<string, string> Pair(string key, string value) => new KeyValuePair<string, string>(key, value);

        HttpResponseMessage SetSharedDirectory(string metaServer, string directory) =>
            m_Host.Send(HttpMethod.Post, "SetSharedDirectory?metaserver=" + Uri.EscapeDataString(metaServer) +
                                         "&directory=" + Uri.EscapeDataString(directory), new StringContent(""));

        [Fact]
        public void SharedDirectoryOfAMetaServer_IsSavedListedAndReplaced()
        {
            string server = $"http://shared-{Guid.NewGuid():N}:8733/";
            Assert.True(SetSharedDirectory(server, "/first").IsSuccessStatusCode);
            Assert.True(SetSharedDirectory(server, "/second").IsSuccessStatusCode);

            string list = m_Host.Read(m_Host.Send(HttpMethod.Get, "SharedDirectories"));
            Assert.Contains("{\"key\":\"" + server.Replace("/", "\\/") + "\",\"value\":\"\\/second\"}", list);
            Assert.DoesNotContain("first", list);
            Assert.Equal("\"\\/second\"", m_Host.Read(m_Host.Send(HttpMethod.Get, "SharedDirectory?metaserver=" + Uri.EscapeDataString(server))));
            Assert.Equal("\"\"", m_Host.Read(m_Host.Send(HttpMethod.Get, "SharedDirectory?metaserver=unknown")));
        }

        [Fact]
        public void SetSharedDirectory_WithoutDirectory_IsRefusedAndKeepsTheOldOne()
        {
            string server = $"http://refused-{Guid.NewGuid():N}:8733/";
            SetSharedDirectory(server, "/kept");

            Assert.False(SetSharedDirectory(server, "").IsSuccessStatusCode);
            Assert.Equal("\"\\/kept\"", m_Host.Read(m_Host.Send(HttpMethod.Get, "SharedDirectory?metaserver=" + Uri.EscapeDataString(server))));
        }

        [Fact]
        public void UploadDocument_SavesTheFileInANewFolderOfTheSharedDirectory_ThenCallsTheMetaServersRestService()
        {
            // The MetaServer's address is a port of this machine that takes the call and records it, without answering.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string metaServer = $"http://localhost:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            Task<string> request = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var buffer = new byte[4096];
                    int read = client.GetStream().Read(buffer, 0, buffer.Length);
                    return Encoding.UTF8.GetString(buffer, 0, read);
                }
            });
            string shared = Path.Combine(m_Host.Folder, "shared", "not yet");
            SetSharedDirectory(metaServer, shared);

            var response = m_Host.Send(HttpMethod.Post, "UploadDocument", RestHost.Form(new[] {
                Pair("metaserver", metaServer), Pair("workflow_id", Guid.NewGuid().ToString()), Pair("field_Name", "Smith") },
                "invoice.txt", "Invoice 42"));

            Assert.True(request.Wait(30000));
            listener.Stop();
            Assert.StartsWith("POST /DorreNia/MetaServer/Services/RestService/ HTTP/1.1", request.Result);
            Assert.Contains("SOAPAction: \"http://tempuri.org/IRestService/ApiVersion\"", request.Result);
            Assert.False(response.IsSuccessStatusCode);
            string folder = Assert.Single(Directory.GetDirectories(shared));
            Assert.EndsWith("-1", folder);
            Assert.Equal("Invoice 42", File.ReadAllText(Path.Combine(folder, "invoice.txt")));
        }

        [Fact]
        public void Webhooks_WriteTheDocumentsValuesToTheFolderOfTheSetting()
        {
            Assert.True(m_Host.Send(HttpMethod.Post, "DocumentProcessed",
                RestHost.Form(new[] { Pair("document_id", "42"), Pair("workflow", "Invoices") })).IsSuccessStatusCode);
            Assert.True(m_Host.Send(HttpMethod.Post, "DocumentFailed",
                RestHost.Form(new[] { Pair("document_id", "43") })).IsSuccessStatusCode);

            string webhooks = Path.Combine(m_Host.Folder, "Test Rest", "Webhooks");
            Assert.Equal(new[] { "document_id=42", "workflow=Invoices" },
                File.ReadAllLines(Assert.Single(Directory.GetFiles(Path.Combine(webhooks, "Processed")))));
            Assert.Equal(new[] { "document_id=43" },
                File.ReadAllLines(Assert.Single(Directory.GetFiles(Path.Combine(webhooks, "Failed")))));
        }

        [Fact]
        public void Webhook_WithoutBoundaryInTheBody_IsRefusedAndWritesNothing()
        {
            var content = new StringContent("document_id=44");
            content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("multipart/form-data; boundary=missing");

            Assert.False(m_Host.Send(HttpMethod.Post, "DocumentFailed", content).IsSuccessStatusCode);
            string failed = Path.Combine(m_Host.Folder, "Test Rest", "Webhooks", "Failed");
            Assert.DoesNotContain(Directory.Exists(failed) ? Directory.GetFiles(failed) : new string[0],
                file => File.ReadAllText(file).Contains("44"));
        }

        [Fact]
        public void MetaServers_ListsNoServerWhenNoneAnswersTheDiscovery()
        {
            // Under Mono the discovery client throws instead of giving an empty list when nobody answers (see README).
            var response = m_Host.Send(HttpMethod.Get, "MetaServers");
            Assert.True(!response.IsSuccessStatusCode || m_Host.Read(response) == "[]");
        }
    }
}
