// Export to a database: 020's ExportToDatabaseAction on a document, writing into a PostgreSQL table through the ODBC connector.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Actions.Extract.Find.LookupDatabase;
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

        /// <summary>A database kind whose connection opens but cannot list its tables.</summary>
        private class NoTablesDb : IDbType, IDbConnector
        {
            public Guid ObjectTypeId => Guid.NewGuid();
            public string StringId => "NoTables";
            public override string ToString() => StringId;
            public string ServerLabel => "";
            public string DatabaseLabel => "Database";
            public string DatabaseToolTip => "";
            public string UserNameLabel => "";
            public string PasswordLabel => "";
            public string ExtraLabel => "";
            public string TableLabel => "Table";
            public string[] GetDatabaseNames(string serverUrl, bool noSingletons) => null;
            public IDbConnector Connect(string logDirectory, string serverUrl, EvlaNia.Dialogs.LicenseProxySettings proxy, string databaseName, string userName, string password, string extra, int timeoutSeconds) => this;
            public bool Connected => true;
            public void Disconnect() { }
            public DbTableName[] GetTables(bool export) => throw new Exception("permission denied for schema public");
            public void VerifyFields(DbTableName table, string[] fields) => throw new NotImplementedException();
            public DbField[] GetQueryFields(DbTableName table) => throw new NotImplementedException();
            public DbField[] GetMapFields(DbTableName table) => throw new NotImplementedException();
            public DbField[] GetImageFields(DbTableName table) => throw new NotImplementedException();
            public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal) => throw new NotImplementedException();
            public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields) => throw new NotImplementedException();
            public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat) => throw new NotImplementedException();
        }

        [Fact]
        public void SetupScreensShowAFailedTableListAndStayUnconnected()
        {
            var appSettings = new AppSettings("EvlaNia");
            foreach (var open in new Func<Form>[]
            {
                () => new ExportToDatabaseSetupDialog(appSettings, new ExportToDatabaseSettings(), "1", new ServerInfo(), new Field[0], false),
                () => new ExtractRuleLookupDatabaseSetupDialog(appSettings, new ExtractRuleLookupDatabase(), "1", new ServerInfo(), Guid.NewGuid(), "Orders", new Field[0]),
            })
            using (var dialog = open())
            {
                dialog.Show();
                var controls = Tests.Exports.SetupScreenTests.All(dialog).ToList();
                var type = controls.OfType<ComboBoxEdit>().Single(combo => "lstDbType" == combo.Name);
                type.Properties.Items.Add(new NoTablesDb());
                type.SelectedIndex = type.Properties.Items.Count - 1;
                controls.OfType<ComboBoxEdit>().Single(combo => "lstDbName" == combo.Name).Text = "invoices";
                string shown = null;
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(form => form != dialog).ToList())
                        {
                            shown = string.Join("|", Tests.Exports.SetupScreenTests.All(box).OfType<Label>().Select(label => label.Text));
                            box.Close();
                        }
                    };
                    timer.Start();
                    controls.OfType<SimpleButton>().Single(button => "btnConnect" == button.Name).PerformClick();
                }
                Assert.Equal("permission denied for schema public", shown);
                Assert.False(controls.Single(control => "btnOK" == control.Name).Enabled);
            }
        }
    }
}
