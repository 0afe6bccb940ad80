// The "Sync MetaServer Database" task as TaskScheduler applies it: a PostgreSQL table, read through the ODBC connector,
// becomes a CSV database in the task folder.
using System;
using System.IO;
using EvlaNia;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;
using EvlaNia.Tasks.DbSync;
using RaltaVik.Database;
using Xunit;

namespace Tests.Database
{
    public class DbSyncTaskTests
    {
        [Fact]
        public void SyncCopiesTheTablesColumnsIntoACsvDatabase()
        {
            var temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "db-sync-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                using (var pg = new PostgresOdbc("name varchar(50), city varchar(50), id integer"))
                {
                    pg.Execute("INSERT INTO " + pg.Table + " VALUES (?, ?, ?), (?, ?, ?)", "Acme NV", "Ghent", 1, "Contoso", "Leeds", 2);
                    var db = pg.Settings("");
                    ITaskActionSettings sync = new TaskDbSyncSettings
                    {
                        Db = new DatabaseConnectionSettings(db), Table = db.Table, TargetDatabaseName = "Vendors", Fields = new[] { "city", "name" }
                    };
                    sync.Apply(new ServerInfo(), temp, new TaskDefinition("Sync"));
                }
                Assert.Equal(new[] { "city,name", "Ghent,Acme NV", "Leeds,Contoso" }, File.ReadAllLines(Path.Combine(temp, "Vendors.csv")));
            }
            finally { Directory.Delete(temp, true); }
        }
    }
}
