/*
 * Drives the external worker MS_RunVrsApp.exe through files in the worker's job folder: a job goes
 * out as one pipe-separated line in VrsWorkerJob.txt, and the answer is polled from
 * VrsWorkerJobResult.txt. WriteJobFileContents clears both files before each job so that an answer
 * from an earlier job is not picked up, and the private WriteJobFile publishes the job by renaming
 * a temp file. MessageTransmit waits for the answer, and VrsResultFromJob turns it into an
 * EditVrsResult or an exception. The public WriteJobFile writes a processing job without waiting.
 * Helpers shorten paths within the 128-character engine limit and check that XML settings are
 * well-formed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using RaltaVik;
using RaltaVik.Exceptions;
using Newtonsoft.Json;

// - Orchestrates the Galtarix Virtual ReScan SDK (VRS) to do Image Remediation

namespace EvlaNia.Actions.EditVrs
{
    public class VrsEngine
    {
        #region Public members

        public const string MsRunVrsAppExe = "MS_RunVrsApp.exe";

        /// <summary>
        /// Tokens are written into job and result lines by name through ToString, so renaming a
        /// member changes the file format.
        /// </summary>
        public enum VrsJobToken
        {
            FolderLocation,
            WaitForWorker,
            CallingProcessName,
            CallingProcessId,
            ProcessEditVrs,
            Item,
            PreserveVrsOutputTiff,
            ResultItemException,
            Quit
        }
        public static readonly int VrsWorkerImageCountMax = 25;
        public static readonly int VrsWorkerPdfPageSplitSize = 25;
        public const string VrsWorkerJobFilename = "VrsWorkerJob.txt";
        public const string VrsWorkerJobResultFilename = "VrsWorkerJobResult.txt";
        public const string ExternalExeExceptionFileName = "Exception.ZALSANORRunVrsApp";
        public const int MaxEngineFileNameLength = 128;

        /// <summary>
        /// Converts the assembly's CodeBase URI into a local folder path, unescaping sequences such
        /// as %20 back into spaces.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                UriBuilder codeBase = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                return Path.GetDirectoryName(Uri.UnescapeDataString(codeBase.Path));
            }
        }

        /// <summary>
        /// Serializes the settings to JSON and writes a ProcessEditVrs job; it returns without
        /// waiting for the worker's answer.
        /// </summary>
        public static void WriteJobFile(PrepareForVrsSettings prepareForVrsSettings, string pdfFileName, string pageList, string processImageSettings, 
            string stringId, string documentActionTempDirectory, VrsEngineState vrsEngineState, bool preserveVrsOutputTiff)
        {
            string json = JsonConvert.SerializeObject(prepareForVrsSettings);
            string entry = MakeJobContents(pageList, processImageSettings, stringId, preserveVrsOutputTiff, pdfFileName, documentActionTempDirectory, json);
            WriteJobFileContents(vrsEngineState, entry);
        }

        private static string MakeJobContents(string pageList, string processImageSettings, string stringId, bool preserveVrsOutputTiff, string pdfFileName, 
            string documentActionTempDirectory, string prepareForVrs)
        {
            // Builds ProcessEditVrs|pdf|imageSettings|stringId|tempDir|json|pageList|option;
            // pageList comes after the JSON even though it is the first parameter, and the last
            // field has no trailing pipe.
            string jobLine = $"{VrsJobToken.ProcessEditVrs}|";
            jobLine += $"{pdfFileName}|";
            jobLine += $"{processImageSettings}|";
            jobLine += $"{stringId}|";
            jobLine += $"{documentActionTempDirectory}|";
            jobLine += $"{prepareForVrs}|";
            jobLine += $"{pageList}|";
            jobLine += OptionString(VrsJobToken.PreserveVrsOutputTiff.ToString(), preserveVrsOutputTiff);

            return jobLine;
        }

        // Send quit message to MS_RunVrsApp.exe.

        public static void SendQuitMessage(VrsEngineState vrsEngineState)
        {
            MessageTransmit(vrsEngineState, string.Empty, "Quit External Program", $"{VrsJobToken.Quit}");
        }

        private static string OptionString(string optionName, bool optionValue)
        {
            // True gives PreserveVrsOutputTiff, and false gives NoPreserveVrsOutputTiff.
            return (optionValue ? string.Empty : "No") + optionName;
        }

        /// <summary>
        /// Creates the folder if needed, then deletes the old job and the old result file. The job
        /// must go because File.Move in WriteJobFile throws when the target exists; the result must
        /// go so the wait loop does not take an earlier answer for this job's.
        /// </summary>
        public static void WriteJobFileContents(VrsEngineState vrsEngineState, string jobContents)
        {
            string jobDestinationFolder = vrsEngineState.WorkerJobFolder;
            if (!Directory.Exists(jobDestinationFolder))
            {
                Utilities.CreateDirectory(jobDestinationFolder);
            }
            string jobPath = Path.Combine(jobDestinationFolder, VrsEngine.VrsWorkerJobFilename);
            if (File.Exists(jobPath))
            {
                File.Delete(jobPath);
            }
            string jobResultFile = Path.Combine(jobDestinationFolder, VrsEngine.VrsWorkerJobResultFilename);
            if (File.Exists(jobResultFile))
            {
                File.Delete(jobResultFile);
            }

            WriteJobFile(jobPath, jobContents);
        }

        /// <summary>
        /// A job wait probes up to 1940 / 5 = 388 times, about 32 minutes in all; a quit wait
        /// probes up to 5 / 1 = 5 times.
        /// </summary>
        private const int WaitForWorkerJobIntervalSeconds = 5;
        private const int WaitForWorkerJobTimeoutSeconds = 1940;

        private const int WaitForWorkerQuitTimeoutSeconds = 5;
        private const int WaitForWorkerQuitIntervalSeconds = 1;

        /// <summary>
        /// For a Quit job, waits up to about five seconds, stopping early once the worker exits or
        /// answers, and returns an empty result without reading the answer. Otherwise it throws if
        /// the worker exits or no answer arrives within the job timeout, and hands a found answer
        /// to VrsResultFromJob.
        /// </summary>
        private static EditVrsResult MessageTransmit(VrsEngineState vrsEngineState, string docStringId, string taskDescription, string jobContents)
        {
            string jobResultFile = Path.Combine(vrsEngineState.WorkerJobFolder, VrsEngine.VrsWorkerJobResultFilename);
            WriteJobFileContents(vrsEngineState, jobContents);

            if(jobContents.Contains($"{VrsJobToken.Quit}"))
            {
                int waitLoops1 = WaitForWorkerQuitTimeoutSeconds / WaitForWorkerQuitIntervalSeconds;
                for (int i1 = 0; i1 < waitLoops1; ++i1)
                {
                    if (vrsEngineState.WorkerProcess.HasExited || WaitForResultFileToAppear(jobResultFile, WaitForWorkerQuitIntervalSeconds))
                    {
                        break;
                    }
                }
                return new EditVrsResult();
            }

            int waitLoops = WaitForWorkerJobTimeoutSeconds / WaitForWorkerJobIntervalSeconds;
            bool resultFileAppeared = false;
            for (int i = 0; i < waitLoops; ++i)
            {
                if (WaitForResultFileToAppear(jobResultFile, WaitForWorkerJobIntervalSeconds))
                {
                    resultFileAppeared = true;
                    break;
                }
                // Also break out if worker process exits (provided result file couldn't have arrived before exit).

                if (vrsEngineState.WorkerProcess.HasExited)
                {
                    // Thrown only after a probe found no result file, so an answer written just
                    // before the worker exits is still used.
                    throw new Exception($"Error: {RunToken.VrsWorker} process vanished");
                }
            }

            if (!resultFileAppeared)
            {
                throw new Exception("VrsEngine: timeout waiting for worker to " + taskDescription);
            }

            return VrsResultFromJob(vrsEngineState, docStringId, taskDescription);
        }

        /// <summary>
        /// Reads the pipe-separated answer. A first token of ResultItemException marks failure,
        /// with the message in token 1 and a numeric code in token 2. An exception file from the
        /// worker takes precedence and is thrown with that code, or with -1 when the job did not
        /// fail. Otherwise a failure throws the token-1 message, and success parses token 0 as
        /// JSON.
        /// </summary>
        public static EditVrsResult VrsResultFromJob(VrsEngineState vrsEngineState, string docStringId, string taskDescription)
        {
            string jobFolder = vrsEngineState.WorkerJobFolder;
            string jobResultFile = Path.Combine(jobFolder, VrsEngine.VrsWorkerJobResultFilename);

            int taskSelectionCode = 0;
            bool taskFailed = false;
            string[] jobResultTokens = null;

            if (File.Exists(jobResultFile))
            {
                jobResultTokens = File.ReadAllText(jobResultFile).Split('|');
                if (VrsJobToken.ResultItemException.ToString() == jobResultTokens[0])
                {
                    taskFailed = true;
                    taskSelectionCode = Int32.Parse(jobResultTokens[2]);
                }
            }
            else
            {
                throw new Exception("VrsEngine: missing " + taskDescription + " job result file");
            }

            string exceptionFileLocation = Path.Combine(jobFolder, ExternalExeExceptionFileName);
            if (File.Exists(exceptionFileLocation))
            {
                Exception exception = ExternalExeException.Deserialize("EditVrs", MsRunVrsAppExe, docStringId, taskFailed ? taskSelectionCode : -1, exceptionFileLocation);
                // Deleted before throwing so that a later job does not report the same exception
                // again.
                Utilities.DeleteFile(exceptionFileLocation);

                throw exception;
            }

            if (taskFailed)
            {
                throw new Exception(jobResultTokens[1]);
            }

            return JsonConvert.DeserializeObject<EditVrsResult>(jobResultTokens[0]);
        }

        /// <summary>
        /// Shortens the input path and the output folder with GetShortPathName, then rebuilds the
        /// output path from the short folder plus the original file name. Only the folder is
        /// converted because GetShortPathName fails on paths that do not exist, and the output file
        /// may not exist yet. Either result longer than MaxEngineFileNameLength (128) throws.
        /// </summary>
        public static void ShortFilePaths(string inputImageFilePath,
                                          out string inputImageShortName,
                                          string outputImageFilePath,
                                          out string outputImageShortName)
        {
            // Convert directory path to GetShortPathName format.

            StringBuilder buf = new StringBuilder(2000);
            GetShortPathName(inputImageFilePath, buf, 2000);
            // An empty buffer is taken as failure, and the message includes the Win32 error text;
            // the call's return value is not checked.
            if (buf.Length <= 0)
            {
                string e = new Win32Exception(Marshal.GetLastWin32Error()).Message;
                throw new Exception("ProcessImage usage error: " + e + ": [" + inputImageFilePath + "].");
            }
            if (buf.Length > MaxEngineFileNameLength)
            {
                throw new Exception(string.Format("ProcessImage usage error: inputImageShortName.Length > {0} [{1}].", MaxEngineFileNameLength, buf));
            }
            inputImageShortName = buf.ToString();

            // Separate out the filename, convert the directory.

            string outputImageFileName = Path.GetFileName(outputImageFilePath);
            if (outputImageFileName == null)
            {
                throw new Exception("ProcessImage usage error: GetFileName returned null; parameter outputImageFilePath [" + outputImageFilePath + "].");
            }
            string outputDirectory = Path.GetDirectoryName(outputImageFilePath);

            StringBuilder buf1 = new StringBuilder(2000);
            GetShortPathName(outputDirectory, buf1, 2000);
            if (buf1.Length <= 0)
            {
                string e = new Win32Exception(Marshal.GetLastWin32Error()).Message;
                throw new Exception("ProcessImage usage error: " + e + ": [" + outputDirectory + "].");
            }

            // Reconstruct the output file location in GetShortPathName format.

            outputImageShortName = Path.Combine(buf1.ToString(), outputImageFileName);
            if (outputImageShortName.Length > MaxEngineFileNameLength)
            {
                throw new Exception(string.Format("ProcessImage usage error: outputImageShortName.Length > {0} [{1}].", MaxEngineFileNameLength, outputImageShortName));
            }
        }

        public enum RunToken
        {
            VrsWorker,
            GaltarixPdfCompression
        }

        /// <summary>
        /// Uses the wide-character entry point, so the buffer size passed is counted in characters.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetShortPathNameW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)]
            string pathName,
            [MarshalAs(UnmanagedType.LPTStr)]
            StringBuilder shortName,
            int cbShortName);

        #endregion

        #region Local member functions - Utility functions

        private static void WriteJobFile(string path, string contents)
        {
            // The worker expects an atomically visible file,
            // but File.WriteAllText within the calling process is not atomic.

            string temp = path + ".Temp.txt";
            File.WriteAllText(temp, contents);
            // The rename is what makes the file appear whole; it succeeds only because
            // WriteJobFileContents has already removed any file at the target path.
            File.Move(temp, path);
        }

        /// <summary>
        /// Returns true at once if the file exists; otherwise it sleeps for the full interval and
        /// checks once more. With a timeout of zero it is a single check.
        /// </summary>
        private static bool WaitForResultFileToAppear(string path, int timeoutSeconds)
        {
            // Quick probe to allow callers to probe for file existence with zero timeout.

            if (File.Exists(path))
            {
                return true;
            }

            Thread.Sleep(timeoutSeconds * 1000);
            return File.Exists(path);
        }

        /// <summary>
        /// Reads every node to the end so that any malformed input raises an exception, which is
        /// rethrown with the module name; well-formed input simply returns.
        /// </summary>
        public static void TestXmlSyntax(string moduleName, string xml)
        {
            using (XmlReader xmlReader = XmlReader.Create(new StringReader(xml)))
            {
                try
                {
                    while (xmlReader.Read());
                }
                catch (Exception e)
                {
                    throw new Exception(moduleName + ": XML settings not well-formed: [" + e.Message + "]");
                }
            }
        }

        #endregion
    }
}
