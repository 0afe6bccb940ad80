// Lookup in a database (Extract's "Find Database Lookup" rule), through the product's ODBC connector against PostgreSQL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Find.LookupDatabase;
using EvlaNia.Document;
using EvlaNia.Text;
using RaltaVik.Database;
using RaltaVik.Database.SqlFormats;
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

        private static string Lookup(PostgresOdbc pg, string vat, string lookupField = "vat")
        {
            var doc = Doc(vat);
            doc.SetFieldValue(Name, new Block("(as extracted)"));
            var rule = new ExtractRuleLookupDatabase
            {
                Db = pg.Settings(lookupField),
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

        [Fact]
        public void Lookup_AFilterAfterABlankOneFiltersTheRows()
        {
            using (var pg = new PostgresOdbc("vat varchar(20), country varchar(2), name varchar(50)"))
            {
                pg.Execute("INSERT INTO " + pg.Table + " VALUES (?, ?, ?), (?, ?, ?)", "BE0123456789", "NL", "Acme NL", "BE0123456789", "BE", "Acme NV");
                var doc = Doc("BE0123456789");
                var settings = pg.Settings("vat");
                settings.FilterTable = new FilterTableSettings { Filter = true, Fields = new[] { "", "country" }, Types = new[] { 0, 0 }, Values = new[] { new string[0], new[] { "BE" } } };
                var rule = new ExtractRuleLookupDatabase { Db = settings, LookupValue = new[] { "", "IxVa," + Vat }, SearchMethod = ExtractRuleLookupDatabase.DbSearchMethod.IsEqual, FieldMapping = new Dictionary<Guid, string> { { Name, "name" } } };
                using (var db = new DbManager("Tests"))
                    ExtractRuleTests.Run(rule, doc, db);
                Assert.Equal("Acme NV", doc.FieldValues.GetValue(Name).Value.Text(false));
            }
        }

        [Fact]
        public void Lookup_OnASeparatePageOfTheSecondFile()
        {
            using (var pg = new PostgresOdbc("file varchar(20), name varchar(50)"))
            {
                pg.Execute("INSERT INTO " + pg.Table + " VALUES (?, ?), (?, ?)", "a.pdf", "First", "b.pdf", "Second");
                // A document of two files, of 2 and 3 pages; its page 4 (index 3) is the second file's.
                var doc = Doc("");
                doc.DiskDocument.DiskFiles = new[] { new DiskFile("a.pdf", "a.pdf", "a.pdf", 2, 2, 2), new DiskFile("b.pdf", "b.pdf", "b.pdf", 3, 3, 3) };
                var rule = new ExtractRuleLookupDatabase { Db = pg.Settings("file"), LookupValue = new[] { "", "SoFN" }, SearchMethod = ExtractRuleLookupDatabase.DbSearchMethod.IsEqual, FieldMapping = new Dictionary<Guid, string> { { Name, "name" } } };
                var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lookup-" + Guid.NewGuid().ToString("N"))).FullName;
                File.WriteAllText(Path.Combine(dir, "a.pdf"), "%PDF-1.4");
                using (var db = new DbManager("Tests"))
                    rule.Apply(null, db, new EvlaNia.MetaServer.ServerInfo { Info = { ["SI.IsMetric"] = "True" } }, null, false, false, new EvlaNia.Evaluate.SeparatePageInfo { PageIndex = 3 }, new DocumentDirectories(dir, dir, ""), doc);
                Directory.Delete(dir, true);
                Assert.Equal("Second", doc.FieldValues.GetValue(Name).Value.Text(false));
            }
        }

        [Fact]
        public void Lookup_FindsANumberAsLongAsTheColumnsWidth()
        {
            using (var pg = new PostgresOdbc("num int4, name varchar(50)"))
            {
                pg.Execute("INSERT INTO " + pg.Table + " VALUES (?, ?), (?, ?)", 1234567890, "Acme NV", 7, "Other BV");
                Assert.Equal("Acme NV", Lookup(pg, "1234567890", "num"));
            }
        }

        [Fact]
        public void FindString_RowNumEscapesOnlyTheStandardLikeWildcards()
        {
            var vat = new DbField("vat");
            string Find(CountFormat countFormat) => new global::RaltaVik.Database.MetaServer.DataSource().FindString(new SqlFormat(BracketFormat.None, CaseFormat.Upper, QualifyFormat.Default, TerminatorFormat.None, countFormat),
                                                                                                                     new DbTableName("t", "t", ""), false, null, null, null, vat, "A#1?_%", null, FindCount.Maxi, new[] { vat });
            Assert.Contains("LIKE 'A#1?\\_\\%%'", Find(CountFormat.RowNum));
            Assert.Contains("LIKE 'A\\#1\\?\\_\\%%'", Find(CountFormat.Limit));
        }
    }
}
