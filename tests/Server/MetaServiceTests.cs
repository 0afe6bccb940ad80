using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// MetaService.exe as the README starts it, from its folder with no arguments: its WindowsService runs the server in
    /// the foreground until Ctrl+C, here typed into a terminal of its own (script), on a data drive of its own.
    /// The server's services answer on its fixed port, as in ServerPathTests: the same collection.
    /// </summary>
    [Collection("MetaServer")]
    public class MetaServiceTests
    {
        [Fact]
        public void ServerAnswersUntilCtrlCStopsIt()
        {
            string drive = Path.Combine(Path.GetTempPath(), "metaservice-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("script", "-qfc \"mono MetaService.exe\" /dev/null")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["DORRENIA_DRIVE"] = drive;
            using (Process service = Process.Start(start))
            {
                // The next line it writes, within a minute.
                string Line()
                {
                    var read = service.StandardOutput.ReadLineAsync();
                    Assert.True(read.Wait(60000), "MetaService wrote no line within a minute.");
                    return read.Result;
                }
                try
                {
                    string line;
                    while ((line = Line()) != null && !line.Contains("MetaServer started at "))
                    {
                    }
                    Assert.NotNull(line);
                    var client = new EvlaNia.WorkflowService.WorkflowServiceClient(new BasicHttpBinding(),
                        new EndpointAddress("http://localhost:8733/DorreNia/MetaServer/Services/WorkflowService/"));
                    // Unlicensed, the server loads no workflow.
                    Assert.Empty(client.ListWorkflowIds());
                    client.Close();

                    service.StandardInput.Write('\u0003');
                    service.StandardInput.Flush();
                    Assert.Equal("MetaServer stopped.", Line()?.Trim());
                    service.StandardInput.Close();
                    Assert.True(service.WaitForExit(30000));
                }
                finally
                {
                    // Its server ends with its terminal.
                    if (!service.HasExited)
                        service.Kill();
                    Directory.Delete(drive, true);
                }
            }
        }
    }
}
