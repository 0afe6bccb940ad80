// Lookup in a database through the product's ODBC connector (the settings' default type): a data source
// name that is not set up. The lookups against PostgreSQL are in tests/Database.
using System;
using System.Collections.Generic;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Find.LookupDatabase;
using EvlaNia.Document;
using EvlaNia.Text;
using RaltaVik.Database;
using Xunit;

namespace Tests.Extract
{
    public class LookupDatabaseTests
    {
        private static readonly Guid Vat = Guid.NewGuid(), Name = Guid.NewGuid();

        [Fact]
        public void Lookup_UnknownDataSourceIsReported()
        {
            var doc = new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition("Lookup") { Fields = new[] { new Field { Id = Vat, FieldLabel = "VAT" }, new Field { Id = Name, FieldLabel = "Name" } } }
            };
            doc.SetFieldValue(Vat, new Block("BE0123456789"));
            var rule = new ExtractRuleLookupDatabase
            {
                Db = new DatabaseSettings { DbName = "NoSuchDsn", Table = new DbTableName("vendors", "vendors", ""), LookupField = "vat" },
                LookupValue = new[] { "", "IxVa," + Vat },
                SearchMethod = ExtractRuleLookupDatabase.DbSearchMethod.IsEqual,
                FieldMapping = new Dictionary<Guid, string> { { Name, "name" } }
            };
            using (var db = new DbManager("Tests"))
                Assert.Equal("Data source not found: NoSuchDsn", Assert.Throws<Exception>(() => ExtractRuleTests.Run(rule, doc, db)).Message);
        }
    }
}
