using System;
using System.IO;
using System.Linq;
using EvlaNia;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;
using EvlaNia.Tasks.DbBackup;
using EvlaNia.Tasks.DbCleanup;
using EvlaNia.Tasks.DbImport;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>The database backup, cleanup and import steps as TaskScheduler applies them, against the MetaServer's own CSV/SQLite store.</summary>
    // MetaServerDbManager.Instance is one per process, as for the scheduled task tests.
    [Collection("MetaServer")]
    public class DbTaskTests : IDisposable
    {
        readonly string m_Directory = Path.Combine(Path.GetTempPath(), "it-db-" + Guid.NewGuid());
        readonly string m_Temp;

        public DbTaskTests()
        {
            Directory.CreateDirectory(m_Directory);
            m_Temp = Directory.CreateDirectory(Path.Combine(m_Directory, "task")).FullName;
            File.WriteAllLines(Path.Combine(m_Directory, "Customers.csv"),
                new[] { "Name,City", "Johnson,Leeds", "Jones,York", "Smith,Leeds", "Brown,Hull" });
            MetaServerDbManager.Instance = null;
            new MetaServerDbManager(m_Directory);
        }

        public void Dispose()
        {
            MetaServerDbManager.Instance = null;
            GC.Collect();
            Directory.Delete(m_Directory, true);
        }

        [Fact]
        public void BackupCopiesTheDatabaseAsCsvOrSqlite()
        {
            var csv = Path.Combine(m_Temp, "backup.csv");
            var sqlite = Path.Combine(m_Temp, "backup.sqlite");
            new TaskDbBackupSettings { SourceDatabaseName = "Customers", TargetFileName = csv }.Apply(new ServerInfo(), m_Temp, new TaskDefinition("Backup"));
            new TaskDbBackupSettings { SourceDatabaseName = "Customers", TargetFileName = sqlite }.Apply(new ServerInfo(), m_Temp, new TaskDefinition("Backup"));

            Assert.Equal(File.ReadAllText(Path.Combine(m_Directory, "Customers.csv")), File.ReadAllText(csv));
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_Directory, "Customers.sqlite")), File.ReadAllBytes(sqlite));
        }

        [Fact]
        public void BackupOfAnUnknownDatabaseLeavesNoFile()
        {
            var csv = Path.Combine(m_Temp, "none.csv");
            new TaskDbBackupSettings { SourceDatabaseName = "Missing", TargetFileName = csv }.Apply(new ServerInfo(), m_Temp, new TaskDefinition("Backup"));
            Assert.False(File.Exists(csv));
        }

        [Fact]
        public void CleanupRulesRunInOrderOnTheBackedUpCsv()
        {
            ITaskActionSettings cleanup = new TaskDbCleanupSettings
            {
                DatabaseName = "Customers",
                Rules = new ICleanupRule[]
                {
                    new CleanupRuleEditDeleteDuplicates { FieldName = "City" },
                    new CleanupRuleEditDeleteRecords { FieldName = "Name", Values = new[] { "Brown" }, Enabled = false },
                    new CleanupRuleEditDeleteRecords { FieldName = "Name", Values = new[] { "Jones" } },
                }
            };
            cleanup.Apply(new ServerInfo(), m_Temp, new TaskDefinition("Cleanup"));

            var lines = File.ReadAllLines(Path.Combine(m_Temp, "Customers.csv")).Where(l => l.Length > 0).ToArray();
            Assert.Equal(new[] { "Name,City", "Johnson,Leeds", "Brown,Hull" }, lines.Select(l => l.Replace("\"", "")).ToArray());
        }
        [Fact]
        public void ImportReplacesTheDatabaseFromACsvAndDeletesTheSource()
        {
            var source = Path.Combine(m_Temp, "new.csv");
            File.WriteAllLines(source, new[] { "Name,City,Zip", "Adams,Bath,BA1" });
            ITaskActionSettings import = new TaskDbImportSettings { SourceFileName = source, TargetDatabaseName = "Customers", DeleteSource = true };
            import.Apply(new ServerInfo(), m_Temp, new TaskDefinition("Import"));

            Assert.False(File.Exists(source));
            Assert.Contains("Zip", MetaServerDbManager.Instance.GetFieldNames("Customers"));
        }

        [Fact]
        public void ImportSkipsASourceThatIsNotCsv()
        {
            var source = Path.Combine(m_Temp, "new.txt");
            File.WriteAllLines(source, new[] { "Name,City,Zip" });
            new TaskDbImportSettings { SourceFileName = source, TargetDatabaseName = "Customers", DeleteSource = true }.Apply(new ServerInfo(), m_Temp, new TaskDefinition("Import"));

            Assert.True(File.Exists(source));
            Assert.DoesNotContain("Zip", MetaServerDbManager.Instance.GetFieldNames("Customers"));
        }
    }
}
