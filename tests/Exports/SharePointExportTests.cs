using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvlaNia.Actions.ExportToSharePoint;
using EvlaNia.DebugInfo;
using EvlaNia.SharePoint;
using EvlaNia.SharePoint.Basic;
using EvlaNia.Text;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// SharePoint export with basic sign-in (Authentication 1) through BasicSharePointConnector in
    /// the order ExportToSharePointAction calls it, to the SharePointServer stand-in started here
    /// (library "Documents", content type "Invoice").
    /// </summary>
    public class SharePointExportTests : IDisposable
    {
        private const string InvoiceNumberId = "{2E0A3D1B-7C44-4B1E-8F6A-0D9C3B5A7E11}";
        private readonly SharePointServer.SharePointServer m_Server = new SharePointServer.SharePointServer(EmailExportTests.FreePort(), "scan", "secret");
        private readonly string m_File = Path.GetTempFileName();

        public SharePointExportTests()
        {
            m_Server.Start();
            File.WriteAllText(m_File, "%PDF-1.4 invoice");
        }

        public void Dispose()
        {
            m_Server.Stop();
            File.Delete(m_File);
        }

        private void Export(string invoiceNumber)
        {
            Export(new Dictionary<string, Block> { [InvoiceNumberId] = new Block(invoiceNumber) }, new string[0]);
        }

        private void Export(Dictionary<string, Block> values, string[] dateFormats)
        {
            ISharePointConnector connector = new BasicSharePointConnector();
            try
            {
                connector.Open(new Log(), new Uri(m_Server.Url), "scan", "secret", "", 30);
                Library library = connector.GetLibraries().First(lib => lib.ToString() == "Documents");
                string rootFolder = connector.RootFolder(library);
                ContentType contentType = connector.GetContentTypes(library).First(ct => ct.Name == "Invoice");
                IndexField[] indexFields = connector.GetIndexFields(library, contentType);
                Assert.Contains(indexFields, field => field.Id == InvoiceNumberId);
                connector.UploadFile(false, 65536, m_File, library, rootFolder, contentType, indexFields, rootFolder + "/2026/4711.pdf",
                    values, dateFormats);
            }
            finally
            {
                connector.Close();
            }
        }

        [Fact]
        public void SharePointFileArrivesWithItsColumns()
        {
            Export("4711");
            var stored = m_Server.Find("Shared Documents/2026/4711.pdf");
            Assert.NotNull(stored);
            Assert.Equal("Invoice", stored.ContentType);
            Assert.Equal("4711", stored.Fields["InvoiceNumber"]);
            Assert.Equal("%PDF-1.4 invoice", System.Text.Encoding.UTF8.GetString(stored.Content));
        }

        [Fact]
        public void SharePointDateKeepsItsYearUnderAThaiCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                Export(new Dictionary<string, Block> { [InvoiceNumberId] = new Block("4711"), ["{5B9E2C7F-1A3D-4F8B-9C6E-2D4A7B1E3F52}"] = new Block("20260304") },
                    new[] { "", "FmDa,YYYYMMDD" });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.StartsWith("2026-03-04T00:00:00", m_Server.Find("Shared Documents/2026/4711.pdf").Fields["InvoiceDate"]);
        }

        [Fact]
        public void SharePointRefusesAWrongPasswordAndATooLongValue()
        {
            Assert.ThrowsAny<Exception>(() => new BasicSharePointConnector().Open(new Log(), new Uri(m_Server.Url), "scan", "wrong", "", 30));
            Assert.ThrowsAny<Exception>(() => Export(new string('9', 21)));
        }
    }
}
