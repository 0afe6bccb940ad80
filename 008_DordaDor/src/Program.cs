using System;
using DordaDor.Common;
using System.IO;
using Newtonsoft.Json.Linq;
using DordaDor.Exceptions;
using DordaDor.Extensions;

namespace DordaDor
{
    /// <summary>
    /// Entry point of the helper; reports failure through the exit code and a serialized exception
    /// file rather than through output.
    /// </summary>
    static class Program
    {
        enum ExitCode: int
        {
            Success,
            Failed,
        }

        [STAThread]
        static void Main()
        {
        	try {
                Environment.ExitCode = (int)ExitCode.Success;
                var commandLine = Environment.CommandLine;

                // Skips the executable path, quoted or not, so only the arguments remain; for a
                // quoted path the extra 2 skips the closing quote and the following space.
                if('\"' == commandLine[0])
                {
                    commandLine = commandLine.Substring(2 + commandLine.Substring(1).IndexOf('\"'));
                }
                else
                {
                    var index = commandLine.IndexOf(' ');
                    if(-1 != index)
                        commandLine = commandLine.Substring(1 + index);
                }
                commandLine = commandLine.Trim();
                // The first argument character picks the base folder: '0' selects the fixed data
                // folder, anything else the user temp folder. The folder name follows the selector
                // and the separator that callers leave in front of it (none where the temp path ends in one).
                var temporaryPath = Path.Combine((commandLine[0] == '0') ? ModuleDataDataDirectory("MetaServer") : Path.GetTempPath(), commandLine.Substring(1).TrimStart('\\', '/'));
                try {
                    var documentFilename = Path.Combine(temporaryPath, "Document.ZALSANORAnyCPU");
                    var documentActionSettings = JObject.Parse(File.ReadAllText(documentFilename));
                    // The job file is deleted once read, so a rerun in the same folder fails at
                    // the read instead of repeating the job.
                    Utilities.DeleteFile(documentFilename);
                    var label = documentActionSettings.GetString("Processing");
                    switch (label)
                    {
                        case "ConvertImageToPdf":
                            ConvertToPdf.Apply(temporaryPath, label, documentActionSettings);
                            break;
                        case "RasterizePage":
                            RasterizePage.Apply(temporaryPath, label, documentActionSettings);
                            break;
                        default:
                            throw new Exception("DordaDor " + label);
                    }
                } catch (Exception ex) {
                    try  {
                        // The exception is written for the server to read; if that also fails it
                        // is swallowed so the rethrow still sets the failure exit code.
                        ExternalExeException.Serialize(ex, Path.Combine(temporaryPath, "Results.ZALSANORAnyCPU"));
                    } catch {
                    }
                    throw;
                }
            } catch {
            	Environment.ExitCode = (int)ExitCode.Failed;
            }
        }

        static string ModuleDataDataDirectory(string param)
        {
            // The name is compared in lower case, so any casing of "MetaServer" gets the fixed
            // path, below the folder named by DORRENIA_DRIVE where it is set, as the server's.
            if ("metaserver" == param.ToLower())
                return null == Environment.GetEnvironmentVariable("DORRENIA_DRIVE") ? "C:\\DorreNia\\MsData" : Path.Combine(Environment.GetEnvironmentVariable("DORRENIA_DRIVE"), "DorreNia", "MsData");
            return Path.Combine(ModuleDataDirectory(param), "Data");
        }

        static string ModuleDataDirectory(string param)
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DorreNia\\Programs"), param);
        }
    }
}
