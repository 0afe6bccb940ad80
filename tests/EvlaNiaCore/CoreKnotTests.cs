// Tests of core paths: RaltaVik Utilities, the MetaServer SQLite database, Evaluate, TextType and Environment.
using System;
using System.Collections.Generic;
using System.IO;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;
using EvlaNia.TextType;
using RaltaVik;
using RaltaVik.Database;
using Xunit;

namespace Tests.EvlaNiaCore
{
    // Sets DORRENIA_DRIVE for the process, as the server tests do: not run beside them.
    [Collection("MetaServer")]
    public class CoreKnotTests : IDisposable
    {
        private readonly string m_Directory = Path.Combine(Path.GetTempPath(), "core-knot-" + Guid.NewGuid().ToString("N"));

        public CoreKnotTests()
        {
            Directory.CreateDirectory(m_Directory);
        }

        public void Dispose()
        {
            Directory.Delete(m_Directory, true);
        }

        private SqliteDatabase CustomerDatabase()
        {
            string csv = Path.Combine(m_Directory, "Customers.csv");
            File.WriteAllLines(csv, new[] { "Name;City", "Johnson;Leeds", "Jones;York", "Smith;Leeds" });
            SqliteDatabase.ConvertCsv(csv);
            return new SqliteDatabase(Path.ChangeExtension(csv, ".sqlite"));
        }

        [Fact]
        public void DatabaseSearchFindsRecordsStartingWithTheValue()
        {
            var db = CustomerDatabase();
            try
            {
                string[][] lines = db.Find(false, null, new int[0], null, "Name", "Jo", new DbSearchSettings { SearchMethod = DbSearchMethod.StartsWith }, FindCount.Multiple, new[] { "Name", "City" });
                Assert.Equal(new[] { "Johnson|Leeds", "Jones|York" }, Array.ConvertAll(lines, line => string.Join("|", line)));
                Assert.Empty(db.Find(false, null, new int[0], null, "Name", "Brown", new DbSearchSettings(), FindCount.Multiple, new[] { "Name" }));
            }
            finally
            {
                db.Disconnect();
            }
        }

        [Fact]
        public void FuzzySearchRanksTheClosestNameFirst()
        {
            var db = CustomerDatabase();
            try
            {
                string[][] lines = db.Find(false, null, new int[0], null, "Name", "Jonson", new DbSearchSettings { SearchMethod = DbSearchMethod.Fuzzy }, FindCount.All, new[] { "Name" });
                Assert.Equal("Johnson", lines[0][0]);
            }
            finally
            {
                db.Disconnect();
            }
        }

        [Fact]
        public void DatabaseSearchReportsAFailedQueryInsteadOfNoMatch()
        {
            var db = CustomerDatabase();
            try
            {
                Assert.Single(db.Find(false, null, new int[0], null, "Name", "Jones", new DbSearchSettings(), FindCount.Exact, new[] { "Name", "City" }));
                // The table is rebuilt with another column while the search still knows City.
                db.Disconnect();
                string csv = Path.Combine(m_Directory, "Customers.csv");
                File.WriteAllLines(csv, new[] { "Name;Town", "Jones;York" });
                SqliteDatabase.ConvertCsv(csv);
                Assert.ThrowsAny<Exception>(() => db.Find(false, null, new int[0], null, "Name", "Jones", new DbSearchSettings(), FindCount.Exact, new[] { "Name", "City" }));
            }
            finally
            {
                db.Disconnect();
            }
        }

        [Fact]
        public void DoRetryRetriesFileErrorsAndGivesTheFirstOneWhenTheyLast()
        {
            int calls = 0;
            Func<int> flaky = () => { if (++calls < 3) throw new IOException("locked " + calls); return calls; };
            Assert.Equal(3, Utilities.DoRetry<int>(1, 1, 4, flaky));

            calls = 0;
            Func<int> locked = () => { throw new IOException("locked " + ++calls); };
            var e = Assert.Throws<IOException>(() => Utilities.DoRetry<int>(1, 1, 2, locked));
            Assert.Equal("locked 1", e.Message);
            Assert.Equal(3, calls);
        }

        [Fact]
        public void DoRetryDoesNotRetryOtherErrors()
        {
            int calls = 0;
            Func<int> broken = () => { calls++; throw new InvalidOperationException("broken"); };
            Assert.Throws<InvalidOperationException>(() => Utilities.DoRetry<int>(1, 1, 4, broken));
            Assert.Equal(1, calls);
        }

        [Fact]
        public void CopyFileRefusesAnExistingDestinationWithoutOverwrite()
        {
            string source = Path.Combine(m_Directory, "a.txt"), destination = Path.Combine(m_Directory, "sub", "b.txt");
            File.WriteAllText(source, "new");
            Utilities.CopyFile(source, destination);
            Assert.Equal("new", File.ReadAllText(destination));
            File.WriteAllText(source, "newer");
            Assert.Throws<IOException>(() => Utilities.CopyFile(source, destination));
            Utilities.CopyFile(source, destination, true);
            Assert.Equal("newer", File.ReadAllText(destination));
        }

        [Fact]
        public void WeekNumbersFollowIso8601()
        {
            var format = new EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text);
            // 1 January 2021 is a Friday: it belongs to week 53 of 2020; 4 January 2021 starts week 1.
            Assert.Equal("53", format.Evaluate(new[] { "", "FmDa,WW", "" }, new DateTime(2021, 1, 1)).Text(" ", "", " ", true));
            Assert.Equal("01", format.Evaluate(new[] { "", "FmDa,WW", "" }, new DateTime(2021, 1, 4)).Text(" ", "", " ", true));
            Assert.Equal("1", format.Evaluate(new[] { "", "FmDa,W", "" }, new DateTime(2024, 12, 30)).Text(" ", "", " ", true));
        }

        [Fact]
        public void IbanCheckDigitsAreVerified()
        {
            ITextType iban = new EvlaNia.TextType.Format.TextTypeIban();
            var noFields = new Dictionary<Guid, FieldValue>();
            Assert.Equal(string.Empty, iban.IsValid(noFields, "DE89370400440532013000"));
            Assert.NotEqual(string.Empty, iban.IsValid(noFields, "DE88370400440532013000"));
            Assert.NotEqual(string.Empty, iban.IsValid(noFields, "DE8937040044053201300"));
        }

        [Fact]
        public void ServerDataFolderLiesOnTheDriveTheSettingNames()
        {
            string saved = System.Environment.GetEnvironmentVariable("DORRENIA_DRIVE");
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", m_Directory);
            try
            {
                Assert.Equal(Path.Combine(m_Directory, "DorreNia", "MsData"), MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer"));
                Assert.Equal(Path.Combine(Path.Combine(m_Directory, "ProgramData"), "DorreNia\\Programs", "Admin"), MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDirectory, "Admin"));
                string temp = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "core-knot-temp");
                Assert.True(Directory.Exists(temp));
                Directory.Delete(temp);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", saved);
            }
        }
    }
}
