using System;
using System.IO;
using MiroNor;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_Marks' SAP connection test and upload, as its Main dispatches the request Document.CBMSMarks: each goes
    /// through KGSActivatorL.SAPSYSClass to ArchiveLink.SAPOle (on the SAP and content-server stand-ins), whose
    /// licence check refuses the key MS_Marks sends.
    /// </summary>
    [Collection("ArchiveLink")]
    public class MsMarksTests
    {
        readonly Tests.ArchiveLink.ArchiveLinkFixture fixture;

        public MsMarksTests(Tests.ArchiveLink.ArchiveLinkFixture fixture)
        {
            this.fixture = fixture;
        }

        static TextDeserializer Request(Action<TextSerializer> write)
        {
            var stream = new MemoryStream();
            using (var writer = new TextSerializer(stream))
            {
                write(writer);
            }
            return new TextDeserializer(stream.ToArray());
        }

        [Fact]
        public void TestConnectionIsRefusedByTheLicenceCheck()
        {
            var reader = Request(w =>
            {
                w.Write("TestConnection");
                w.Write(1);
                w.Write("100"); w.Write("TESTER"); w.Write("secret"); w.Write("localhost"); w.Write(0); w.Write(""); w.Write(""); w.Write("EN");
            });
            string label = reader.ReadString();
            var exception = Assert.Throws<Exception>(() => MS_Marks.SapConnector.TestConnection(Path.GetTempPath(), label, reader));
            Assert.Equal("Unable to connect to SAP, error Invalid Licence Key", exception.Message);
        }

        [Fact]
        public void UploadOpensTheSapConnectionAndIsRefusedAtTheStore()
        {
            string file = fixture.NewFile("marks.pdf", "%PDF-1.4 marks");
            string directory = Directory.CreateDirectory(Path.Combine(fixture.Dir, "marks")).FullName;
            var reader = Request(w =>
            {
                w.Write("UploadFile");
                w.Write(1);
                w.Write(""); w.Write("100"); w.Write("TESTER"); w.Write("secret"); w.Write("localhost"); w.Write(0); w.Write("gw"); w.Write("sapgw00"); w.Write("EN");
                w.Write(file); w.Write("PDF"); w.Write("A1"); w.Write((int)ArchivingScenario.EarlyBarcode); w.Write(false); w.Write(false); w.Write("EXT-1"); w.Write("");
            });
            string label = reader.ReadString();
            var exception = Assert.Throws<Exception>(() => MS_Marks.SapConnector.UploadFile(directory, label, reader));
            Assert.Equal("Unable to export to SAP, error Invalid Licence Key", exception.Message);
            Assert.False(File.Exists(Path.Combine(directory, "Results.CBMSMarks")));
        }
    }
}
