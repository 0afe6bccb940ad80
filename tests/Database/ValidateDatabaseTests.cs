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
    }
}
