using System;
using System.IO;
using EvlaNia;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;
using EvlaNia.Tasks.Files.DeleteOld;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>The delete-old-files step as TaskScheduler applies it (Apply(serverInfo, taskTempDirectory, task)).</summary>
    public class DeleteOldFilesTests
    {
        [Fact]
        public void DeletesFilesOlderThanItsDaysAndEmptiedFolders()
        {
            var folder = Path.Combine(Path.GetTempPath(), "it-old-" + Guid.NewGuid());
            try
            {
                Directory.CreateDirectory(Path.Combine(folder, "a", "b"));
                Directory.CreateDirectory(Path.Combine(folder, "keep"));
                var old = Path.Combine(folder, "a", "b", "old.pdf");
                var recent = Path.Combine(folder, "keep", "recent.pdf");
                File.WriteAllText(old, "old");
                File.WriteAllText(recent, "new");
                File.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
                File.SetLastWriteTime(recent, DateTime.Now.AddDays(-20));

                ITaskActionSettings step = new TaskFileDeleteOldSettings { Folder = folder, Days = 30, RemoveEmptyFolders = true };
                step.Apply(new ServerInfo(), Path.GetTempPath(), new TaskDefinition("Cleanup"));

                Assert.False(File.Exists(old));
                Assert.False(Directory.Exists(Path.Combine(folder, "a")));
                Assert.True(File.Exists(recent));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MissingFolderFailsTheTask()
        {
            ITaskActionSettings step = new TaskFileDeleteOldSettings { Folder = Path.Combine(Path.GetTempPath(), "it-missing-" + Guid.NewGuid()) };
            Assert.Throws<DirectoryNotFoundException>(() => step.Apply(new ServerInfo(), Path.GetTempPath(), new TaskDefinition("Cleanup")));
        }
    }
}
