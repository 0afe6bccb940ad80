using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvlaNia.Actions.ExportToAlfresco;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Alfresco export through AlfrescoConnector in the order ExportToAlfrescoAction calls it, to
    /// the CmisServer stand-in started here (type D:ex:invoice, aspect P:cm:titled).
    /// </summary>
    public class AlfrescoExportTests : IDisposable
    {
        private readonly CmisServer.CmisServer m_Server = new CmisServer.CmisServer(EmailExportTests.FreePort(), "admin", "secret");
        private readonly string m_Directory = Path.Combine(Path.GetTempPath(), "alfresco-" + Guid.NewGuid().ToString("N"));

        public AlfrescoExportTests()
        {
            m_Server.Start();
            Directory.CreateDirectory(m_Directory);
        }

        public void Dispose()
        {
            m_Server.Stop();
            Directory.Delete(m_Directory, true);
        }

        [Fact]
        public void AlfrescoDocumentArrivesWithItsFields()
        {
            string file = Path.Combine(m_Directory, "4711.pdf");
            File.WriteAllText(file, "%PDF-1.4 invoice");
            var connector = new AlfrescoConnector();
            try
            {
                connector.Open("", new Uri(m_Server.Url), "admin", "secret", AuthorizationMode.Ticket, 30);
                ContentType contentType = connector.GetContentType("D:ex:invoice");
                var indexFields = new List<IndexField>(connector.GetIndexFields(contentType.Xml, true));
                Aspect[] aspects = connector.GetAspects(new[] { "P:cm:titled" });
                indexFields.AddRange(connector.GetIndexFields(aspects[0].Xml, true));
                Assert.Contains(indexFields, field => field.Id == "ex:number");
                Assert.Contains(indexFields, field => field.Id == "cm:title");
                connector.UploadFile("doc-1", m_Directory, file, contentType, aspects, "/Invoices/2026/4711.pdf", "application/pdf", "Invoice 4711",
                    new Dictionary<string, string> { ["ex:number"] = "4711", ["cm:title"] = "Acme invoice" }, new string[0], false, 65536, false);
            }
            finally
            {
                connector.Close();
            }
            var stored = m_Server.Find("/Invoices/2026/4711.pdf");
            Assert.NotNull(stored);
            Assert.Equal("D:ex:invoice", stored.TypeId);
            Assert.Equal("%PDF-1.4 invoice", Encoding.UTF8.GetString(stored.Content));
            Assert.Equal("4711", stored.Properties["ex:number"]);
            Assert.Equal("Acme invoice", stored.Properties["cm:title"]);
        }

        [Fact]
        public void AlfrescoDocumentExportedAgainIsUpdatedWithItsFields()
        {
            string file = Path.Combine(m_Directory, "4711.pdf");
            var connector = new AlfrescoConnector();
            try
            {
                connector.Open("", new Uri(m_Server.Url), "admin", "secret", AuthorizationMode.Ticket, 30);
                ContentType contentType = connector.GetContentType("D:ex:invoice");
                Aspect[] aspects = connector.GetAspects(new[] { "P:cm:titled" });
                File.WriteAllText(file, "%PDF-1.4 invoice");
                connector.UploadFile("doc-1", m_Directory, file, contentType, aspects, "/Invoices/4711.pdf", "application/pdf", "Invoice 4711",
                    new Dictionary<string, string> { ["ex:number"] = "4711", ["cm:title"] = "Acme invoice" }, new string[0], false, 65536, false);
                string firstId = m_Server.Find("/Invoices/4711.pdf").Id;
                File.WriteAllText(file, "%PDF-1.4 invoice corrected");
                connector.UploadFile("doc-2", m_Directory, file, contentType, aspects, "/Invoices/4711.pdf", "application/pdf", "Invoice 4711",
                    new Dictionary<string, string> { ["ex:number"] = "4711-B", ["cm:title"] = "Acme invoice corrected" }, new string[0], false, 65536, false);
                var stored = m_Server.Find("/Invoices/4711.pdf");
                Assert.Equal(firstId, stored.Id);
                Assert.Equal("%PDF-1.4 invoice corrected", Encoding.UTF8.GetString(stored.Content));
                Assert.Equal("4711-B", stored.Properties["ex:number"]);
                Assert.Equal("Acme invoice corrected", stored.Properties["cm:title"]);
            }
            finally
            {
                connector.Close();
            }
        }

        [Fact]
        public void AlfrescoRefusesAWrongPassword()
        {
            Assert.ThrowsAny<Exception>(() => new AlfrescoConnector().Open("", new Uri(m_Server.Url), "admin", "wrong", AuthorizationMode.Ticket, 30));
        }
    }
}
