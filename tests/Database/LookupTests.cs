// Lookup in a database (Extract's "Find Database Lookup" rule), through the product's ODBC connector against PostgreSQL.
using System;
using System.Collections.Generic;
using System.Linq;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Find.LookupDatabase;
using EvlaNia.Document;
using EvlaNia.Text;
using RaltaVik.Database;
using RaltaVik.Extensions;
using Tests.Extract;
using Xunit;

namespace Tests.Database
{
    public class LookupTests
    {
        private static readonly Guid Vat = Guid.NewGuid(), Name = Guid.NewGuid();

        private static WfDocument Doc(string vat)
        {
            var doc = new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition("Lookup") { Fields = new[] { new Field { Id = Vat, FieldLabel = "VAT" }, new Field { Id = Name, FieldLabel = "Name" } } }
            };
            doc.SetFieldValue(Vat, new Block(vat));
            return doc;
        }

        private static string Lookup(PostgresOdbc pg, string vat)
        {
            var doc = Doc(vat);
            doc.SetFieldValue(Name, new Block("(as extracted)"));
            var rule = new ExtractRuleLookupDatabase
            {
                Db = pg.Settings("vat"),
                LookupValue = new[] { "", "IxVa," + Vat },
                SearchMethod = ExtractRuleLookupDatabase.DbSearchMethod.IsEqual,
                FieldMapping = new Dictionary<Guid, string> { { Name, "name" } }
            };
            using (var db = new DbManager("Tests"))
                ExtractRuleTests.Run(rule, doc, db);
            return doc.FieldValues.GetValue(Name)?.Value?.Text(false);
        }

        [Fact]
        public void Lookup_FindsTheRowOfTheDocumentsValue()
        {
            using (var pg = new PostgresOdbc("vat varchar(20), name varchar(50)"))
            {
                pg.Execute("INSERT INTO " + pg.Table + " VALUES (?, ?), (?, ?)", "BE0123456789", "Acme NV", "NL999", "Other BV");
                Assert.Equal("Acme NV", Lookup(pg, "BE0123456789"));
            }
        }

        [Fact]
        public void Lookup_WithNoRowLeavesTheFieldAsItWas()
        {
            using (var pg = new PostgresOdbc("vat varchar(20), name varchar(50)"))
            {
                pg.Execute("INSERT INTO " + pg.Table + " VALUES (?, ?)", "NL999", "Other BV");
                Assert.Equal("(as extracted)", Lookup(pg, "BE0123456789"));
            }
        }
    }
}
