/*
 * Lists the custom items of an Azure resource (models, classes, extractors and fields) by running
 * a separate MS_Organize.exe process. MakeCustomItemsFile writes a job file into the temp
 * directory with the given command, format version 1 and settings that carry only the server
 * settings and are flagged as coming from setup. It then starts MS_Organize.exe on that directory
 * and waits for it to finish. Each GetCustom* pair reads such a job back: the reader overload
 * checks the version and closes the reader, then the settings overload runs GetItemData on a list
 * object and writes that object's results file. Every failure in GetItemData goes through one
 * shared handler that always throws, so no results file is written after an error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.AzureForm.Classifier;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public partial class ExtractRuleExtractAzureForm
    {
        public static void MakeCustomItemsFile(AzureFormServerSettings serverSettings, string documentActionTempDirectory, string msOrganizeCommand)
        {
            // The job sits at a fixed file name inside the temp directory, and that directory is
            // the only location passed to the process below.
            string documentFileName = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");
            var callerContext = new AzureFormContext { Caller = AzureFormContext.CallerId.ExtractRuleExtractAzureForm };
            // CalledFromSetup is set on its own line because the initializer sets only Caller.
            // Elsewhere in this class the setup flag turns off Azure retries and turns on the
            // analyze-result cache.
            callerContext.CalledFromSetup = true;
            // Listing needs only the server settings. The PDF name, page list, browse name and
            // page processing are set to empty values rather than left null.
            var azureFormFileSettings = new AzureFormFileSettings
            {
                CallerContext = callerContext,
                ModuleId = "Admin",
                PdfFileName = string.Empty,
                PageList = string.Empty,
                PageSettings = new AzureFormPageSettings
                {
                    ExtractAzureFormSettings = new ExtractAzureFormSettings
                    {
                        ServerSettings = serverSettings
                    }
                },
                PageProcessing = Array.Empty<VrsPageProcessing>(),
                BrowseFileName = string.Empty
            };
            // The file holds the command string, then format version 1, then the settings. The
            // GetCustom* reader overloads below check that version and read the settings in this
            // order.
            using (var output = new TextSerializer(documentFileName))
            {
                output.Write(msOrganizeCommand);
                output.Write(1);
                azureFormFileSettings.Serialize(output);
            }

            string resultsFilePath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Removes any results file left by an earlier run, so the file found after this run
            // belongs to it.
            Utilities.DeleteFile(resultsFilePath);
            // GetTempPath ends with a backslash and Trim removes it, so after the prefix test the
            // remainder cut off below starts with a separator.
            string tempPath = Path.GetTempPath().Trim('\\');
            string moduleDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The argument is a flag digit followed by the directory relative to its base. With
            // temp path C:\Temp and directory C:\Temp\Job7 it is "1\Job7". A directory outside the
            // temp path gets "0" followed by the part after the module data directory.
            string arguments = documentActionTempDirectory.StartsWith(tempPath)
                ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
                : "0" + documentActionTempDirectory.Substring(moduleDataDirectory.Length);
            var organizeProcess = new Process();
            organizeProcess.StartInfo.FileName = "MS_Organize.exe";
            organizeProcess.StartInfo.Arguments = arguments;
            organizeProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            organizeProcess.StartInfo.UseShellExecute = false;
            using (Process process = organizeProcess)
            {
                process.Start();
                // Blocks the caller until the process ends; no timeout is set.
                process.WaitForExit();
                if (0 != process.ExitCode)
                {
                    // Any nonzero exit code throws. The exception is built from the executable
                    // name, the exit code and the results file path.
                    throw ExternalExeException.Deserialize("", process.StartInfo.FileName, "document.StringId", process.ExitCode, resultsFilePath);
                }
            }
        }

        /// <summary>
        /// Reads a job body after its command. Format version 1 is required, and any other version
        /// throws before the settings are read. The reader is closed before the long-running
        /// listing starts.
        /// </summary>
        public static void GetCustomModels(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            var serializerVersion = reader.ReadInt32();
            if (1 != serializerVersion)
            {
                throw new DeserializeException("ExtractAzureGetModels", label, serializerVersion);
            }

            var azureFormFileSettings = reader.Read<AzureFormFileSettings>();
            reader.Close();
            GetCustomModels(documentActionTempDirectory, azureFormFileSettings);
        }

        /// <summary>
        /// The emergency trace log is opened after the list object is constructed and is handed to
        /// WriteResultsFile at the end. The catch hands the exception to
        /// GetCustomItemExceptionHandler, which closes the log and throws.
        /// </summary>
        public static void GetCustomModels(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            ALogger emergencyLog = ALogger.GetALogger();

            var classifierModelsList = new ClassifierModelsList(documentActionTempDirectory, azureFormFileSettings);
            emergencyLog.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureFormTrace, true);

            try
            {
                emergencyLog.Append("Calling GetItemData");
                classifierModelsList.GetItemData();
            }
            catch(Exception e)
            {
                // The handler never returns, so WriteResultsFile below runs only after GetItemData
                // has succeeded.
                GetCustomItemExceptionHandler(documentActionTempDirectory, azureFormFileSettings, emergencyLog, e);
            }

            classifierModelsList.WriteResultsFile(emergencyLog);
        }

        /// <summary>
        /// Follows the same version-1 check as the models overload; the label only identifies the
        /// job in the DeserializeException.
        /// </summary>
        public static void GetCustomClasses(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            var serializerVersion = reader.ReadInt32();
            if (1 != serializerVersion)
            {
                throw new DeserializeException("ExtractAzureGetClasses", label, serializerVersion);
            }
            var azureFormFileSettings = reader.Read<AzureFormFileSettings>();
            reader.Close();
            GetCustomClasses(documentActionTempDirectory, azureFormFileSettings);
        }

        /// <summary>
        /// Follows the same flow as GetCustomModels, with a classes list object.
        /// </summary>
        public static void GetCustomClasses(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            ALogger emergencyLog = ALogger.GetALogger();

            var classifierClassesList = new ClassifierClassesList(documentActionTempDirectory, azureFormFileSettings);
            emergencyLog.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureFormTrace, true);

            try
            {
                emergencyLog.Append("Calling GetItemData");
                classifierClassesList.GetItemData();
            }
            catch (Exception e)
            {
                GetCustomItemExceptionHandler(documentActionTempDirectory, azureFormFileSettings, emergencyLog, e);
            }

            classifierClassesList.WriteResultsFile(emergencyLog);
        }

        /// <summary>
        /// Gets the custom extractors.
        /// </summary>
        /// <param name="documentActionTempDirectory">The document action temp directory.</param>
        /// <param name="label">The label.</param>
        /// <param name="reader">The reader.</param>
        /// <exception cref="DeserializeException">ExtractAzureGetExtractors</exception>
        public static void GetCustomExtractors(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            // Any version other than 1 throws before the settings are read.
            var serializerVersion = reader.ReadInt32();
            if (1 != serializerVersion)
            {
                throw new DeserializeException("ExtractAzureGetExtractors", label, serializerVersion);
            }

            var azureFormFileSettings = reader.Read<AzureFormFileSettings>();
            reader.Close();
            GetCustomExtractors(documentActionTempDirectory, azureFormFileSettings);
        }

        /// <summary>
        /// Gets the custom extractors.
        /// </summary>
        /// <param name="documentActionTempDirectory">The document action temp directory.</param>
        /// <param name="azureFormFileSettings">The azure form file settings.</param>
        public static void GetCustomExtractors(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            // Follows the same log, try and results order as the other listing methods, with the
            // extractor models list.
            ALogger emergencyLog = ALogger.GetALogger();

            var extractorModelsList = new ExtractorModelsList(documentActionTempDirectory, azureFormFileSettings);
            emergencyLog.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureFormTrace, true);

            try
            {
                emergencyLog.Append("Calling GetItemData");
                extractorModelsList.GetItemData();
            }
            catch (Exception e)
            {
                GetCustomItemExceptionHandler(documentActionTempDirectory, azureFormFileSettings, emergencyLog, e);
            }

            extractorModelsList.WriteResultsFile(emergencyLog);
        }

        /// <summary>
        /// Logs the base exception message, then closes both the emergency log and the AzureForm
        /// activity log before building the message from that activity log. An AzureOrangeException
        /// becomes a DontStopQueueException, and any other exception becomes a plain Exception.
        /// Both keep the original as the inner exception, matching the failure path in
        /// CallAzureAnalyzeForm.
        /// </summary>
        private static void GetCustomItemExceptionHandler(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings, ALogger emergencyLog, Exception e)
        {
            emergencyLog.Append("Exception caught: base message: " + e.GetBaseException().Message);
            emergencyLog.Close();
            ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.AzureForm, true);
            var exceptionMessage =
                CreateExceptionMessage(azureFormFileSettings, documentActionTempDirectory, e.Message);
            if (e is AzureOrangeException)
            {
                throw new DontStopQueueException(exceptionMessage, e);
            }
            else
            {
                throw new Exception(exceptionMessage, e);
            }
        }

        /// <summary>
        /// This is the field-listing counterpart of the reader overloads above, with the same
        /// version-1 requirement.
        /// </summary>
        public static void GetCustomFields(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            var serializerVersion = reader.ReadInt32();
            if (1 != serializerVersion)
            {
                throw new DeserializeException("ExtractAzureGetCustomFields", label, serializerVersion);
            }

            var azureFormFileSettings = reader.Read<AzureFormFileSettings>();
            reader.Close();
            GetCustomFields(documentActionTempDirectory, azureFormFileSettings);
        }

        /// <summary>
        /// Gets the custom fields.
        /// </summary>
        /// <param name="documentActionTempDirectory">The document action temp directory.</param>
        /// <param name="azureFormFileSettings">The azure form file settings.</param>
        public static void GetCustomFields(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            // Runs the same sequence for the fields list. A failure skips the results file,
            // because the handler always throws.
            ALogger emergencyLog = ALogger.GetALogger();

            var extractorFieldsList = new ExtractorFieldsList(documentActionTempDirectory, azureFormFileSettings);
            emergencyLog.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureFormTrace, true);

            try
            {
                emergencyLog.Append("Calling GetItemData");
                extractorFieldsList.GetItemData();
            }
            catch (Exception e)
            {
                GetCustomItemExceptionHandler(documentActionTempDirectory, azureFormFileSettings, emergencyLog, e);
            }

            extractorFieldsList.WriteResultsFile(emergencyLog);
        }
    }
}
