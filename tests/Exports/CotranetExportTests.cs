using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using EvlaNia.Actions.ExportToCotranet;
using EvlaNia.DebugInfo;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Cotranet export through CotranetConnector in the order ExportToCotranetAction calls it, to
    /// the CotranetServer stand-in started here (folder profile FP1, document profile DP1 with the
    /// fields 11 Numero, 12 Date, 13 Montant).
    /// </summary>
    [Collection("MetaServer")]
    public class CotranetExportTests : IDisposable
    {
        private readonly CotranetServer.CotranetServer m_Server = new CotranetServer.CotranetServer(EmailExportTests.FreePort(), "scan", "secret");
        private readonly string m_File = Path.GetTempFileName();

        public CotranetExportTests()
        {
            m_Server.Start();
            File.WriteAllText(m_File, "%PDF-1.4 facture");
        }

        public void Dispose()
        {
            m_Server.Stop();
            File.Delete(m_File);
        }

        [Fact]
        public void CotranetDocumentArrivesWithItsFields()
        {
            var connector = new CotranetConnector();
            try
            {
                connector.Open("MetaServer", new Log(), m_Server.Url, "scan", "secret", 30, 1);
                DocumentType documentType = connector.GetDocumentType("DP1");
                IndexField[] indexFields = connector.GetIndexFields("DP1");
                Assert.Contains(indexFields, field => field.Id == "11");
                Assert.False(connector.FileExists("/Racine", "4711", "4711.pdf"));
                connector.UploadFile("doc-1", Path.GetTempPath(), m_File, "/Racine/4711.pdf", "application/pdf", documentType, "FP1", "4711", indexFields,
                    new Dictionary<string, string> { ["11"] = "4711", ["13"] = "12.5" }, new string[0]);
                Assert.True(connector.FileExists("/Racine", "4711", "4711.pdf"));
            }
            finally
            {
                connector.Close();
            }
            var document = m_Server.Find("/Racine/4711");
            Assert.NotNull(document);
            Assert.Equal("DP1", document.ProfileId);
            Assert.Equal("%PDF-1.4 facture", System.Text.Encoding.UTF8.GetString(document.Files.Values.Single()));
            Assert.Contains("4711", document.Fields.ToString());
        }

        [Fact]
        public void CotranetDocumentArrivesInANewFolderUnderTheRoot()
        {
            var connector = new CotranetConnector();
            try
            {
                connector.Open("MetaServer", new Log(), m_Server.Url, "scan", "secret", 30, 1);
                DocumentType documentType = connector.GetDocumentType("DP1");
                IndexField[] indexFields = connector.GetIndexFields("DP1");
                connector.UploadFile("doc-1", Path.GetTempPath(), m_File, "/Racine/R&D/4711.pdf", "application/pdf", documentType, "FP1", "4711", indexFields,
                    new Dictionary<string, string> { ["11"] = "4711" }, new string[0]);
            }
            finally
            {
                connector.Close();
            }
            Assert.NotNull(m_Server.Find("/Racine/R&D/4711"));
        }

        [Fact]
        public void CotranetStopsOnTwoFilesOfTheSameName()
        {
            var settings = new ExportToCotranetSettings
            {
                Url = m_Server.Url, UserName = "scan", Password = "secret", RetryDelaySeconds = 0, FolderPath = "/Racine", FileName = new[] { "Facture" }, DocumentTypeId = "DP1", FolderTypeId = "FP1",
                FileSource = (int)(EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf | EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdf), NextActionOffsets = new[] { new int[0], new int[0] },
            };
            using (var run = new ServerRun(settings))
            {
                Task<int> export = Task.Run(() => run.RunQueueOnce(new ExportToCotranetAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean())));
                Assert.True(export.Wait(60000), "The export did not end within a minute.");
                Assert.Equal(0, export.Result);
                Assert.Equal("Action #(1), Export to Cotranet: Tentative d'exportation de plusieurs fichiers portant le même nom: Facture.PDF", run.ErrorMessage);
            }
        }

        [Fact]
        public void CotranetRefusesAWrongPassword()
        {
            Assert.ThrowsAny<Exception>(() => new CotranetConnector().Open("MetaServer", new Log(), m_Server.Url, "scan", "wrong", 30, 1));
        }
    }
}
