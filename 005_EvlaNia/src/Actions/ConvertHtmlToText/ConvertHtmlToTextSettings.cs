/*
 * Converts an HTML string to text by passing it to the external helper executable through the same
 * Document.CBMSOrganize request file and Results.CBMSOrganize result file used by the PDF
 * conversion, and returns the text read back from the result.
 */
using System;
using System.Diagnostics;
using System.IO;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;

namespace EvlaNia.Actions.ConvertHtmlToText

{
    public class ConvertHtmlToTextSettings
    {
        public static string Apply(string bodyHtml, string tempDirectory)
        {
            using (var writer = new TextSerializer(Path.Combine(tempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("ConvertHtmlToText");
                writer.Write(1);
                writer.Write(bodyHtml);
            }

            var resultsPath = Path.Combine(tempDirectory, "Results.CBMSOrganize");

            Utilities.DeleteFile(resultsPath);

            var tempPath = Path.GetTempPath().Trim(new[] { '\\' });

            // Only directories under the system temp folder are accepted, because the argument is
            // always built with the 1 prefix, meaning relative to that folder.
            if (!tempDirectory.StartsWith(tempPath))
            {
                throw new Exception("Temp folder is not in Windows' temp path: " + tempDirectory);
            }

            // Example: temp path C:\Temp\ is trimmed to C:\Temp, which turns C:\Temp\Job7 into
            // 1\Job7.
            var path = "1" + tempDirectory.Substring(tempPath.Length);

            //Execute process
            using (var process = new Process
            {
                StartInfo =
                {
                    FileName = "MS_Organize.exe",
                    Arguments = path,
                    WindowStyle = ProcessWindowStyle.Normal,
                    UseShellExecute = false
                }
            }
                )
            {
                process.Start();
                // Waits with no time limit; a nonzero exit code becomes an exception built from
                // the result file, with an empty document id.
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw ExternalExeException.Deserialize("ConvertHtmlToText", process.StartInfo.FileName, "", process.ExitCode, resultsPath);
                }
            }

            using (var reader = new TextDeserializer(resultsPath))
            {
                var label = reader.ReadString();
                var version = reader.ReadInt32();
                if ("Processed" != label || 1 != version)
                {
                    throw new DeserializeException("ConvertHtmlToText", label, version);
                }
                // After Processed and version 1, the result file holds the converted text as one
                // string, which is returned.
                return reader.ReadString();
            }
        }
    }
}
