using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ArchiveLinkAPI;
using Xunit;

namespace Tests.ArchiveLink
{
    /// <summary>ArchiveLinkAPI's HTTP jobs against the content server stand-in.</summary>
    [Collection("ArchiveLink")]
    public class ContentClientTests
    {
        readonly ArchiveLinkFixture f;
        public ContentClientTests(ArchiveLinkFixture fixture) { f = fixture; }

        AlRepository Repository()
        {
            var client = new AlClient(f.Server.Url) { TempDir = f.Dir };
            return client.GetRepository("A1");
        }

        [Fact]
        public void ServerInfoListsTheRepositories()
        {
            var client = new AlClient(f.Server.Url);
            Assert.Equal("running", client.ServerStatus);
            Assert.Equal("0047", client.ProtocolVersion);
            Assert.Equal(new[] { "A1", "S1" }, client.Repositories.Keys.OrderBy(k => k).ToArray());
            Assert.Null(client.GetRepository("ZZ"));
        }

        [Fact]
        public void ServerInfoSentChunkedIsRead()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(() =>
            {
                HttpListenerResponse response = listener.GetContext().Response;
                response.SendChunked = true;
                response.ContentType = "text/plain";
                byte[] body = Encoding.ASCII.GetBytes("serverStatus=running;pVersion=0047;\r\ncontRep=C1;contRepStatus=running;pVersion=0047;\r\n");
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            });
            try { Assert.Equal(new[] { "C1" }, new AlClient("http://127.0.0.1:" + port + "/archive").Repositories.Keys.ToArray()); }
            finally { listener.Close(); }
        }

        [Fact]
        public void DocumentIsCreatedReadUpdatedAndDeleted()
        {
            AlRepository repo = Repository();
            AlDocument doc = repo.GetDocument();
            doc.GetComponent().DataFile = f.NewFile("put.txt", "first");
            doc.CreatePut();

            AlDocument update = repo.GetDocument(doc.ID);
            update.GetComponent().DataFile = f.NewFile("put2.txt", "second version");
            update.UpdatePut();

            AlDocument read = repo.GetDocument(doc.ID);
            read.Info();
            AlComponent info = read.Components.Single();
            Assert.Equal("data", info.Name);
            Assert.Equal(14, info.ContentLength);
            read.Get();
            Assert.Equal("second version", File.ReadAllText(read.Components.Single().DataFile));

            read.Delete();
            var gone = Assert.Throws<AlCommandException>(() => repo.GetDocument(doc.ID).GetComponent("data").Get());
            Assert.Equal(404, gone.Result.Status);
            Assert.Equal("component not found", gone.Result.XErrorDescription);
        }

        [Fact]
        public void ComponentsArePostedAppendedAndRead()
        {
            AlRepository repo = Repository();
            AlDocument doc = repo.GetDocument();
            doc.GetComponent("data").DataFile = f.NewFile("scan.pdf", "%PDF-1.4 scan");
            doc.GetComponent("note").DataFile = f.NewFile("note.txt", "note");
            doc.CreatePost();

            AlComponent note = repo.GetDocument(doc.ID).GetComponent("note");
            note.DataFile = f.NewFile("more.txt", " appended");
            note.Append();
            note.Info();
            Assert.Equal(13, note.ContentLength);
            Assert.Equal("text/plain", note.ContentType);
            note.Get();
            Assert.Equal("note appended", File.ReadAllText(note.DataFile));

            AlDocument replace = repo.GetDocument(doc.ID);
            replace.GetComponent("data").DataFile = f.NewFile("scan2.pdf", "%PDF-1.4 rescanned");
            replace.UpdatePost();
            AlComponent data = repo.GetDocument(doc.ID).GetComponent("data");
            data.Get();
            Assert.Equal("%PDF-1.4 rescanned", File.ReadAllText(data.DataFile));
        }

        [Fact]
        public void ServerErrorsComeBackAsCommandExceptions()
        {
            AlRepository repo = Repository();
            AlDocument doc = repo.GetDocument();
            doc.GetComponent().DataFile = f.NewFile("twice.txt", "twice");
            doc.CreatePut();
            var exists = Assert.Throws<AlCommandException>(() => doc.CreatePut());
            Assert.Equal(403, exists.Result.Status);
            Assert.Equal("document already exists", exists.Result.XErrorDescription);

            var down = new AlClient("http://127.0.0.1:1/archive");
            Assert.Throws<AlCommandException>(() => down.ServerInfo());
        }

        [Fact]
        public void RepositoryConfigurationIsReadUpdatedDeletedAndAdded()
        {
            File.WriteAllText(ConfigurationSectionExtensions.config.FilePath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>"
                + "<sectionGroup name=\"repositories\"><section name=\"arch-A1\" type=\"System.Configuration.NameValueSectionHandler, System\" /></sectionGroup></configSections>"
                + "<repositories><arch-A1><add key=\"name\" value=\"A1\" /><add key=\"url\" value=\"http://arch:8080/archive\" /></arch-A1></repositories></configuration>");
            ConfigurationSectionExtensions.config = System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(AlClient).Assembly.Location);

            AlRepository repo = AlRepository.getConfiguredRepository("arch-A1");
            Assert.Equal("A1", repo.Name);
            Assert.Equal("0047", repo.ProtocolVersion);
            repo.BarcodeProfile = "OPB";
            repo.UpdateConfiguration();
            Assert.Equal("OPB", AlRepository.getConfiguredRepository("arch-A1").BarcodeProfile);

            repo.DeleteFromConfiguration();
            Assert.Null(AlRepository.getConfiguredRepository("arch-A1"));
            repo.AddToConfiguration();
            Assert.Equal("http://arch:8080/archive", AlRepository.getConfiguredRepositories().Single().Client.URI.ToString());
            // A repository on an IP address has a key that is no XML name as it stands.
            AlRepository onIp = Repository();
            onIp.AddToConfiguration();
            Assert.Equal(f.Server.Url, AlRepository.getConfiguredRepository("127.0.0.1-A1").Client.URI.ToString());
            onIp.DeleteFromConfiguration();
            Assert.Null(AlRepository.getConfiguredRepository("127.0.0.1-A1"));
        }
    }
}
