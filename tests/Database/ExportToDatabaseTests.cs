// Export to a database: 020's ExportToDatabaseAction on a document, writing into a PostgreSQL table through the ODBC connector.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EvlaNia;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using EvlaNia.Actions;
using MetaServer.Managers;
using MetaServer.Actions.Actions;
using RaltaVik;
using RaltaVik.Database;
using Xunit;

namespace Tests.Database
{
    [Collection("MetaServer")]
    public class ExportToDatabaseTests
    {
        private static readonly Guid Invoice = Guid.NewGuid(), Amount = Guid.NewGuid();

        private static void Export(ExportToDatabaseSettings settings, string invoice, string amount)
        {
            // The server's data drive (DORRENIA_DRIVE), where the action logs its warnings, as for the server tests.
            using var server = new Tests.Server.ServerQueue();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "db-export-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(dir, "in.pdf"), "%PDF-1.4");
            var doc = new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition("Export") { Fields = new[] { new Field { Id = Invoice, FieldLabel = "Invoice" }, new Field { Id = Amount, FieldLabel = "Amount" } } }
            };
            doc.DiskDocument.DiskFiles = new[] { new DiskFile("in.pdf", "in.pdf", "in.pdf", 1, 1, 1) };
            doc.SetFieldValue(Invoice, new Block(invoice));
            doc.SetFieldValue(Amount, new Block(amount));

            var action = new ExportToDatabaseAction(new ServerInfo(), new QueueProgress(1), 0, new RefBoolean());
            void Set(string property, object value) => typeof(ProcessAction).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(action, value);
            Set("ActionSettings", settings);
            Set("Document", doc);
            Set("DocumentProcessedDirectory", dir);
            int validatedAs = -1; int[] attachments = null; string[] links = null; int delay = 0;
            try { Assert.Equal(1, action.ApplyAction(ref validatedAs, ref attachments, ref links, ref delay)); }
            finally { action.Close(); Directory.Delete(dir, true); }
        }

        [Fact]
        public void ExportInsertsTheDocumentsRowThenUpdatesIt()
        {
            using (var pg = new PostgresOdbc("invoice varchar(20), vendor varchar(50), amount numeric(10,2)"))
            {
                var settings = new ExportToDatabaseSettings
                {
                    Db = pg.Settings("invoice"), FieldId = Invoice,
                    FieldMapping = new Dictionary<string, string[]> { { "vendor", new[] { "Acme NV" } }, { "amount", new[] { "", "IxVa," + Amount } } }
                };
                Export(settings, "INV-1", "12.50");
                Assert.Equal(new[] { new[] { "INV-1", "Acme NV", "12.50" } }, pg.Rows("invoice, vendor, amount", "invoice"));

                Export(settings, "INV-1", "99");
                Assert.Equal(new[] { new[] { "INV-1", "Acme NV", "99.00" } }, pg.Rows("invoice, vendor, amount", "invoice"));
            }
        }

        [Fact]
        public void ExportToAnUnknownDataSourceFails()
        {
            var settings = new ExportToDatabaseSettings
            {
                Db = new DatabaseSettings { DbName = "NoSuchDsn", Table = new DbTableName("invoices", "invoices", ""), LookupField = "invoice" },
                FieldId = Invoice, FieldMapping = new Dictionary<string, string[]> { { "vendor", new[] { "Acme NV" } } }
            };
            Assert.Equal("Data source not found: NoSuchDsn", Assert.ThrowsAny<Exception>(() => Export(settings, "INV-1", "1")).Message);
        }
    }
}
