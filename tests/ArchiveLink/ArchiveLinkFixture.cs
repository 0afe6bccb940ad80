using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using ArchiveLinkAPI;
using ArchiveLinkRFC;
using Xunit;

namespace Tests.ArchiveLink
{
    /// <summary>
    /// One SAP system stand-in (folder of tables, client 100, user TESTER) and one content server
    /// stand-in on 127.0.0.1 (repositories A1 without and S1 with signatures), shared by the tests.
    /// The ArchiveLink config store is pointed at the test folder.
    /// </summary>
    public class ArchiveLinkFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "altest-" + Guid.NewGuid().ToString("N"));
        public readonly ContentServer.ContentServer Server;
        readonly string system;

        public ArchiveLinkFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Environment.SetEnvironmentVariable("SAP_STANDIN_DIR", Path.Combine(Dir, "sap"));
            system = Directory.CreateDirectory(Path.Combine(Dir, "sap", "localhost_00")).FullName;
            File.WriteAllText(Path.Combine(system, "USR02.tab"), "100\tTESTER\tsecret\n");
            File.WriteAllText(Path.Combine(system, "CREP_HTTP.tab"),
                $"A1\t127.0.0.1\t/archive\t{port}\t\tX\t0047\nS1\t127.0.0.1\t/archive\t{port}\t\t\t0047\n");
            File.WriteAllText(Path.Combine(system, "TOADV.tab"), "ZINVOICE\tPDF\n");
            File.WriteAllText(Path.Combine(system, "BDS_BAR_IN.tab"), "100\tINT-1\tBUS2081\t5100000001\tZINVOICE\n");

            Server = new ContentServer.ContentServer(port, Path.Combine(Dir, "store"), "A1", "S1");
            Server.Start();

            typeof(ArchiveLinkCommon.ConfigurationSectionExtensions)
                .GetField("ConfigPath", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Path.Combine(Dir, "x-xonnect.config"));
        }

        public RFCConnection Connect()
        {
            RFCConnection connection = RFCConnection.GetDestination("100", "TESTER", "secret", "localhost", 0, "gw", "sapgw00", "EN");
            connection.LogonCheck();
            return connection;
        }

        public string[] Table(string name)
        {
            string file = Path.Combine(system, name + ".tab");
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        public string NewFile(string name, string content)
        {
            string file = Path.Combine(Dir, name);
            File.WriteAllText(file, content);
            return file;
        }

        /// <summary>What SAPOle.ArchiveDocument does behind the licence check: store the file under a new id.</summary>
        public string Archive(RFCConnection connection, string contRep, string file)
        {
            OACRepository contrep = new CREPHTTP(connection).read()[contRep];
            var client = new AlClient(contrep.URI) { UseSecurity = contrep.Signature, ProtocolVersion = contrep.Protocol };
            AlDocument doc = client.GetRepository(contRep).GetDocument(Guid.NewGuid().ToString("N").ToUpper());
            AlComponent data = doc.GetComponent();
            data.DataFile = file;
            data.SetSapDocumentType("PDF");
            doc.CreatePut();
            return doc.ID;
        }

        /// <summary>A PDF with one page per entry: a Code 39 barcode with that text, or a blank page for null.</summary>
        public string BarcodePdf(string name, params string[] pages)
        {
            string file = Path.Combine(Dir, name);
            using (var fs = new FileStream(file, FileMode.Create))
            using (var doc = new iTextSharp.text.Document())
            {
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                doc.Open();
                foreach (string text in pages)
                {
                    doc.NewPage();
                    if (text == null) { doc.Add(new iTextSharp.text.Paragraph("no barcode")); continue; }
                    var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.CODE_39, Options = { Width = 400, Height = 120, Margin = 20 } };
                    var png = new MemoryStream();
                    using (var bitmap = writer.Write(text)) bitmap.Save(png, ImageFormat.Png);
                    doc.Add(iTextSharp.text.Image.GetInstance(png.ToArray()));
                }
            }
            return file;
        }

        /// <summary>A throwaway DSA client certificate where AlCertificateHolder looks for it.</summary>
        public void MakeClientCertificate()
        {
            string target = Path.Combine(Path.GetDirectoryName(typeof(AlClient).Assembly.Location), "al-cert.p12");
            string key = Path.Combine(Dir, "k.pem"), cert = Path.Combine(Dir, "c.pem");
            Run($"dsaparam -genkey -out \"{key}\" 1024");
            Run($"req -new -x509 -key \"{key}\" -subj /CN=al-test -days 2 -out \"{cert}\"");
            Run($"pkcs12 -export -inkey \"{key}\" -in \"{cert}\" -passout \"pass:<p12-password>\" -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -out \"{target}\"");
        }

        static void Run(string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, error);
            }
        }

        public void Dispose()
        {
            Server.Stop();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("ArchiveLink")]
    public class ArchiveLinkCollection : ICollectionFixture<ArchiveLinkFixture> { }
}
