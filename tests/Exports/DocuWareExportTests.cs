using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvlaNia.Actions.ExportToDocuWare;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// DocuWare export through 020's ExportToDocuWareAction and the DocuWare client stand-in to
    /// the DocuWareServer stand-in started here (cabinet Invoices c1), which keeps what arrives.
    /// </summary>
    [Collection("MetaServer")]
    public class DocuWareExportTests : IDisposable
    {
        private readonly DocuWareServer.DocuWareServer m_Server = new DocuWareServer.DocuWareServer(EmailExportTests.FreePort(), "scanner", "secret", "Acme");
        private ServerRun m_Run;

        public DocuWareExportTests() { m_Server.Start(); }

        public void Dispose()
        {
            m_Run?.Dispose();
            m_Server.Stop();
        }

        private int Export(string password)
        {
            m_Run = new ServerRun(new ExportToDocuWareSettings
            {
                ServerUrl = m_Server.Url, UserName = "scanner", Password = password, Organization = "Acme",
                FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, CabinetId = "c1",
                DocumentName = new[] { "Invoice-", "IxVa," + ServerRun.InvoiceId },
                FieldMapping = new Dictionary<string, string[]> { ["INVOICE_NO"] = new[] { "", "IxVa," + ServerRun.InvoiceId }, ["AMOUNT"] = new[] { "125" } },
                DocumentLink = ServerRun.LinkId, NextActionOffsets = new[] { new int[0], new int[0] },
            });
            return m_Run.RunQueueOnce(new ExportToDocuWareAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
        }

        [Fact]
        public void DocuWareDocumentArrivesWithItsIndexFields()
        {
            int result = Export("secret");
            Assert.True(1 == result, m_Run.ErrorMessage);
            var document = Assert.Single(m_Server.Documents);
            Assert.Equal("c1", document.CabinetId);
            Assert.Equal("Invoice-4711.pdf", document.FileName);
            Assert.StartsWith("%PDF-1.4", Encoding.ASCII.GetString(document.Content));
            Assert.Equal("4711", (string)document.Fields.Single(field => (string)field["FieldName"] == "INVOICE_NO")["Item"]);
            Assert.Equal(125m, (decimal)document.Fields.Single(field => (string)field["FieldName"] == "AMOUNT")["Item"]);
            Assert.Equal(m_Server.Url + "/WebClient/Client/Document?did=1&fc=c1", m_Run.Document.FieldValues[ServerRun.LinkId].Value.Text(" ", "", " ", true));
        }

        [Fact]
        public void DocuWareRefusingTheLogonLeavesTheDocumentInError()
        {
            Assert.Equal(0, Export("wrong"));
            Assert.Contains("401", m_Run.ErrorMessage);
            Assert.Empty(m_Server.Documents);
        }
    }
}
