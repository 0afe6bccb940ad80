// Delete from a database: 020's MSDeleteDatabaseAction removes the MetaServer database that its setting names for the document.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.MetaServer;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using RaltaVik;
using Xunit;

namespace Tests.Database
{
    // The MetaServer database manager is one per process, as in tests/ImportsTasks/DbTaskTests.
    [Collection("MetaServer")]
    public class MSDeleteDatabaseTests
    {
        [Fact]
        public void DeleteRemovesTheDatabaseNamedByTheDocument()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "db-delete-" + Guid.NewGuid().ToString("N"))).FullName;
            var batch = Guid.NewGuid();
            File.WriteAllLines(Path.Combine(dir, "Batch-B17.csv"), new[] { "Name,City", "Acme,Ghent" });
            File.WriteAllLines(Path.Combine(dir, "Customers.csv"), new[] { "Name,City", "Jones,York" });
            MetaServerDbManager.Instance = null;
            new MetaServerDbManager(dir);
            try
            {
                Assert.Contains("City", MetaServerDbManager.Instance.GetFieldNames("Batch-B17"));
                var doc = new WfDocument(DateTime.Now) { WorkflowDefinition = new WorkflowDefinition("Delete") { Fields = new[] { new Field { Id = batch, FieldLabel = "Batch" } } } };
                doc.SetFieldValue(batch, new Block("B17"));

                var action = new MSDeleteDatabaseAction(new ServerInfo(), new QueueProgress(1), 0, new RefBoolean());
                void Set(string property, object value) => typeof(ProcessAction).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(action, value);
                Set("ActionSettings", new MSDeleteDatabaseSettings { Database = new[] { "Batch-", "IxVa," + batch } });
                Set("Document", doc);
                int validatedAs = -1; int[] attachments = null; string[] links = null; int delay = 0;
                Assert.Equal(1, action.ApplyAction(ref validatedAs, ref attachments, ref links, ref delay));

                Assert.False(File.Exists(Path.Combine(dir, "Batch-B17.csv")));
                Assert.False(File.Exists(Path.Combine(dir, "Batch-B17.sqlite")));
                Assert.True(File.Exists(Path.Combine(dir, "Customers.csv")));
            }
            finally
            {
                MetaServerDbManager.Instance = null;
                GC.Collect();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UpdateOfAColumnTheDatabaseLacksFailsForTheClient()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "db-update-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllLines(Path.Combine(dir, "Customers.csv"), new[] { "Name,City", "Jones,York" });
            MetaServerDbManager.Instance = null;
            new MetaServerDbManager(dir);
            try
            {
                // A database field's new record as the designer sends it to the server's service:
                // the failed update reaches the client instead of a normal return.
                Assert.ThrowsAny<Exception>(() => new global::MetaServer.Services.DatabaseService().UpdateDb("Customers", "Name", "Smith", new Dictionary<string, string> { { "Town", "Hull" } }));
            }
            finally
            {
                MetaServerDbManager.Instance = null;
                GC.Collect();
                Directory.Delete(dir, true);
            }
        }
    }
}
