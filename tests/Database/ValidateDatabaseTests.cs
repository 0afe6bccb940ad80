// A database field in validation, checked the way the server's Check Validity action asks it (no control shown).
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Actions.Validate.Fields.Database;
using EvlaNia.Document;
using EvlaNia.Text;
using Xunit;

namespace Tests.Database
{
    public class ValidateDatabaseTests
    {
        private static readonly Guid Vendor = Guid.NewGuid();

        private static Validity Check(ValidateDatabase field, string value) =>
            field.CheckValidity(new Dictionary<Guid, object> { { Shared.ModuleLabel, "Tests" } },
                new Dictionary<Guid, FieldValue> { { Vendor, new FieldValue(new Block(value)) } });

        [Fact]
        public void DatabaseFieldPassesAValueInTheTableAndRefusesOneThatIsNot()
        {
            using (var pg = new PostgresOdbc("name varchar(50)"))
            {
                pg.Execute("INSERT INTO " + pg.Table + " VALUES (?), (?), (?)", "Acme NV", "Contoso", "Contoso");
                var field = new ValidateDatabase { m_FieldId = Vendor, Enabled = true, Db = pg.Settings("name") };
                Assert.Equal(Validity.Valid, Check(field, "Acme NV"));

                Assert.Equal(Validity.Invalid, Check(field, "Initech"));
                Assert.NotEmpty(field.ErrorText);
                // Two rows hold the value.
                Assert.Equal(Validity.MultipleHits, Check(field, "Contoso"));
            }
        }

        [Fact]
        public void DatabaseFieldKeepsEachFilterInItsOwnSlot()
        {
            using (var pg = new PostgresOdbc("name varchar(50), region integer, country varchar(2)"))
            {
                pg.Execute("INSERT INTO " + pg.Table + " VALUES (?, ?, ?), (?, ?, ?), (?, ?, ?)", "Acme NV", 1, "BE", "Contoso", 2, "NL", "Contoso", 2, "NL");
                var db = pg.Settings("name");
                // Only the second filter is set: the country must be NL.
                db.FilterTable = new global::RaltaVik.Database.FilterTableSettings
                {
                    Filter = true, Fields = new[] { "", "country", "" }, Types = new[] { 0, 0, 0 },
                    Values = new[] { new string[0], new[] { "NL" }, new string[0] }
                };
                var field = new ValidateDatabase { m_FieldId = Vendor, Enabled = true, Db = db };
                // The screen prepares the field with the server's information before it checks it.
                field.Preprocess(new Dictionary<Guid, object>(), new EvlaNia.MetaServer.ServerInfo(), new Dictionary<Guid, FieldValue>(), new Dictionary<Guid, FieldValue>());
                Assert.Equal(Validity.Invalid, Check(field, "Acme NV"));

                // A number filter in the first slot: the names found are still sorted as text.
                db = pg.Settings("name");
                db.FilterTable = new global::RaltaVik.Database.FilterTableSettings
                {
                    Filter = true, Fields = new[] { "region" }, Types = new[] { 0 }, Values = new[] { new[] { "2" } }
                };
                field = new ValidateDatabase { m_FieldId = Vendor, Enabled = true, Db = db };
                field.Preprocess(new Dictionary<Guid, object>(), new EvlaNia.MetaServer.ServerInfo(), new Dictionary<Guid, FieldValue>(), new Dictionary<Guid, FieldValue>());
                Assert.Equal(Validity.MultipleHits, Check(field, "Contoso"));
            }
        }
    }
}
