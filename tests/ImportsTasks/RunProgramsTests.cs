using System;
using System.IO;
using EvlaNia;
using EvlaNia.Actions.RunPrograms;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>A program of the Run Programs action, applied to a document as RunProgramsAction does (programSettings.Apply(ServerInfo, Document)).</summary>
    public class RunProgramsTests
    {
        // Evaluating the arguments needs the date/time menu parameters in Resources.resx that branch jobs-extract brings (02891e6); drop Skip after merging it.
        const string NeedsMenuParameters = "needs Resources.resx from jobs-extract (02891e6)";
        // A document at the server always carries its workflow.
        static WfDocument Document() => new WfDocument(DateTime.Now) { WorkflowDefinition = new WorkflowDefinition("Invoices") };

        [Fact(Skip = NeedsMenuParameters)]
        public void RunsTheProgramWithItsArgumentsInItsStartFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "it-run-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                var script = Path.Combine(folder, "job.sh");
                File.WriteAllText(script, "echo \"$1\" > ran.txt\n");
                var program = new RunProgramSettings { Program = "/bin/sh", Arguments = new[] { script + " done" }, StartIn = new[] { folder } };

                program.Apply(new ServerInfo(), Document());

                Assert.Equal("done", File.ReadAllText(Path.Combine(folder, "ran.txt")).Trim());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact(Skip = NeedsMenuParameters)]
        public void MissingProgramFailsWithItsSettings()
        {
            var program = new RunProgramSettings { Program = "/nonexistent/program", Arguments = new[] { "x" } };
            var ex = Assert.Throws<Exception>(() => program.Apply(new ServerInfo(), Document()));
            Assert.StartsWith("Run Program failed:", ex.Message);
            Assert.Contains("nonexistent", ex.Message);
        }
    }
}
