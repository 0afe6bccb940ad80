using System;
using System.Collections.Generic;
using System.IO;
using EvlaNia.Actions.ImportFromWebService;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using EvlaNia.Actions.RunPrograms;
using EvlaNia.MetaServer;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>The Run Programs queue applying its programs to a document (programSettings.Apply(ServerInfo, Document)), started in their folder with their arguments.</summary>
    [Collection("MetaServer")]
    public class RunProgramsTests
    {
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
                    var error = server.Documents.DeserializeDocument(server.Documents.DocumentFileName(id)).Validated.ErrorMessage;
                    Assert.StartsWith("Action #(2), Run Programs: Run Program failed:", error);
                    Assert.Contains("nonexistent", error);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
