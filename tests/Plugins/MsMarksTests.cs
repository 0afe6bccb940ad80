using System;
using System.Diagnostics;
using System.IO;
using MiroNor;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_Marks.exe run as the plug-in protocol runs it (no EvlaNia class starts it): the request Document.CBMSMarks
    /// in a folder under the temp path, "1" and that folder, failures in Results.CBMSMarks. The SAP connection test
    /// and the upload go through KGSActivatorL.SAPSYSClass to ArchiveLink.SAPOle (on the SAP and content-server
    /// stand-ins), whose licence check refuses the key MS_Marks sends.
    /// </summary>
    [Collection("ArchiveLink")]
    public class MsMarksTests
    {
        readonly Tests.ArchiveLink.ArchiveLinkFixture fixture;

        public MsMarksTests(Tests.ArchiveLink.ArchiveLinkFixture fixture)
        {
            this.fixture = fixture;
        }

        static Exception Run(string label, Action<TextSerializer> write)
        {
            string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MsMarks" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                using (var writer = new TextSerializer(Path.Combine(directory, "Document.CBMSMarks")))
                {
                    writer.Write(label);
                    writer.Write(1);
                    write(writer);
                }
                string temp = Path.GetTempPath().Trim('\\');
                using (var process = new Process { StartInfo = { FileName = "MS_Marks.exe", Arguments = "1" + directory.Substring(temp.Length), UseShellExecute = false } })
                {
                    process.Start();
                    process.WaitForExit();
                    Assert.False(File.Exists(Path.Combine(directory, "Document.CBMSMarks")));
                    Assert.NotEqual(0, process.ExitCode);
                    return ExternalExeException.Deserialize(label, process.StartInfo.FileName, process.ExitCode, Path.Combine(directory, "Results.CBMSMarks"));
                }
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void TestConnectionIsRefusedByTheLicenceCheck()
        {
            var exception = Run("TestConnection", w =>
            {
                w.Write("100"); w.Write("TESTER"); w.Write("secret"); w.Write("localhost"); w.Write(0); w.Write("gw"); w.Write("sapgw00"); w.Write("EN");
            });
            Assert.IsType<ExternalExeException>(exception);
            Assert.Contains("Unable to connect to SAP, error Invalid Licence Key", exception.Message);
        }

        [Fact]
        public void UploadOpensTheSapConnectionAndIsRefusedAtTheStore()
        {
            string file = fixture.NewFile("marks.pdf", "%PDF-1.4 marks");
            var exception = Run("UploadFile", w =>
            {
                w.Write(""); w.Write("100"); w.Write("TESTER"); w.Write("secret"); w.Write("localhost"); w.Write(0); w.Write("gw"); w.Write("sapgw00"); w.Write("EN");
                w.Write(file); w.Write("PDF"); w.Write("A1"); w.Write((int)ArchivingScenario.EarlyBarcode); w.Write(false); w.Write(false); w.Write("EXT-1"); w.Write("");
            });
            Assert.Contains("Unable to export to SAP, error Invalid Licence Key", exception.Message);
        }
    }
}
