using System;
using System.Collections.Generic;
using System.IO;
using EvlaNia.Actions.ImportFromWebService;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using EvlaNia;
using EvlaNia.Actions.RunPrograms;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>A program of the Run Programs action, applied to a document as RunProgramsAction does (programSettings.Apply(ServerInfo, Document)).</summary>
    [Collection("MetaServer")]
    public class RunProgramsTests
    {
        // A document at the server always carries its workflow.
        static WfDocument Document() => new WfDocument(DateTime.Now) { WorkflowDefinition = new WorkflowDefinition("Invoices") };

        [Fact]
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

        [Fact]
        public void MissingProgramFailsWithItsSettings()
        {
            var program = new RunProgramSettings { Program = "/nonexistent/program", Arguments = new[] { "x" } };
            var ex = Assert.Throws<Exception>(() => program.Apply(new ServerInfo(), Document()));
            Assert.StartsWith("Run Program failed:", ex.Message);
            Assert.Contains("nonexistent", ex.Message);
        }
    
        [Fact]
        public void QueueRunsTheEnabledProgramsInOrderAndAFailureStopsTheRest()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "it-run-" + Guid.NewGuid())).FullName;
            var script = Path.Combine(folder, "job.sh");
            File.WriteAllText(script, "echo \"$1\" >> ran.txt\n");
            RunProgramSettings Program(string argument, bool enabled = true, string program = "/bin/sh") =>
                new RunProgramSettings { Enabled = enabled, Program = program, Arguments = new[] { script + " " + argument }, StartIn = new[] { folder } };
            var programs = new RunProgramsSettings
            {
                Programs = new[] { Program("first"), Program("skipped", false), Program("second"), Program("x", program: "/nonexistent/program"), Program("never") },
                NextActionOffsets = new[] { new int[0], new int[0] }
            };
            var workflow = ServerStart.Workflow("Programs", null, new ImportFromWebServiceSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } }, programs);
            var upload = Directory.CreateDirectory(Path.Combine(folder, "In")).FullName;
            File.WriteAllText(Path.Combine(upload, "order.pdf"), "%PDF-1.4 order");
            try
            {
                using (var server = new ServerStart(workflow))
                {
                    var id = server.Documents.CreateDocument(workflow.WorkflowId, upload, new[] { "order.pdf" }, new Dictionary<string, string>(), out _);
                    server.RunQueueOnce(new RunProgramsAction(new ServerInfo(), new QueueProgress(2), 50, new RefBoolean()));

                    Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(Path.Combine(folder, "ran.txt")));
                    Assert.StartsWith("Action #(2), Run Programs: Run Program failed:", server.Documents.DeserializeDocument(server.Documents.DocumentFileName(id)).Validated.ErrorMessage);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
