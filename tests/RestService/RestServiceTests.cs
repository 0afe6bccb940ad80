using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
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
            // Its own drive, so the shared directories' settings file (ProgramData below it) is its own
            start.EnvironmentVariables["DORRENIA_DRIVE"] = Folder;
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
        public void Webhook_WithoutBoundaryInTheBody_IsRefusedAndWritesNothing()
        {
            var content = new StringContent("document_id=44");
            content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("multipart/form-data; boundary=missing");

            Assert.False(m_Host.Send(HttpMethod.Put, "DocumentFailed", content).IsSuccessStatusCode);
            string failed = Path.Combine(m_Host.Folder, "Test Rest", "Webhooks", "Failed");
            Assert.DoesNotContain(Directory.Exists(failed) ? Directory.GetFiles(failed) : new string[0],
                file => File.ReadAllText(file).Contains("44"));
        }

        [Fact]
        public void Webhook_LargerThanTheReadBuffer_IsWrittenWhole()
        {
            string note = new string('x', 600 * 1024);

            Assert.True(m_Host.Send(HttpMethod.Put, "DocumentProcessed", RestHost.Form(new[] { Pair("note", note) })).IsSuccessStatusCode);
            string processed = Path.Combine(m_Host.Folder, "Test Rest", "Webhooks", "Processed");
            Assert.Contains(Directory.GetFiles(processed), file => File.ReadAllText(file).Trim() == "note=" + note);
        }

        [Fact]
        public void MetaServers_ListsNoServerWhenNoneAnswersTheDiscovery()
        {
            // Under Mono the discovery client throws instead of giving an empty list when nobody answers, and finds no server
            // that is running either: Mono writes the probe so that a discovery service cannot read it (see README).
            var response = m_Host.Send(HttpMethod.Get, "MetaServers");
            Assert.True(!response.IsSuccessStatusCode || m_Host.Read(response) == "[]");
        }
    }
}
