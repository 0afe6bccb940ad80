/*
 * Runs a format rule that replaces a field's text with a summary from the Azure text-analysis job
 * service. Apply checks the license and the apply condition. The instance Format then serializes
 * these settings, with the source text in InputText, into the action's temp directory; it runs an
 * external executable, waits for it, and reads the summary back from Results.CBMSOrganize. The
 * static Format, Summarize and the private chain below them do the other half: they deserialize
 * the settings and build the JSON request. They then reuse a cached answer during setup or submit
 * the job, poll until it finishes, and write the results file. The two halves meet through files
 * in the action's temp directory, so their file names and serialized layout must agree.
 */
using Google.Apis.Services;
using Microsoft.Win32;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.Text;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Caching;

namespace EvlaNia.Actions.Extract.Format.AzureAISummarize
{
    /// <summary>
    /// The public fields and properties are persisted by Serialize and Deserialize. Adding one
    /// means extending both methods at the same position.
    /// </summary>
    public class ExtractRuleFormatAzureAISummarize : ISerializable
    {
        /// <summary>
        /// Passed to SummarizeOutput on the summarizing side; when it is empty or null,
        /// GetAzureData and SendForAzureData skip the cache.
        /// </summary>
        public string BrowseFileName { get; set; }

        public Guid TypeId
        {
            get { return new Guid("{6D20292F-5616-4BEB-A4C9-0B3DF42164F3}"); }
        }

        public string Label
        {
            get { return "Format Azure AI Summarize"; }
        }

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Format Rule"; }
        }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        public string Settings(Field[] fields)
        {
            return Field.IdToLabel(fields, FieldId, "Field not found");
        }

        /// <summary>
        /// Holds the endpoint, key, proxy, logging switch and polling delay used by the request
        /// chain. API version, read model, endpoint and key also form part of the setup cache key.
        /// </summary>
        public AzureSummarizeServerSettings ServerSettings = new AzureSummarizeServerSettings();

        public Extract.ApplyConditionSettings ApplyCondition = new Extract.ApplyConditionSettings();

        public string Language = "Auto-Detect";

        public const string Abstractive = "Abstractive";
        /// <summary>
        /// Compared exactly with Abstractive when results are parsed. Any other value makes
        /// ParseResults read the extractive sentences instead of a summary.
        /// </summary>
        public string SummaryType = Abstractive;
        public int Sentences = 3;
        public int SummaryLength = 1; // 0=one sentence, 1=short, 2=medium, 3=long

        public Guid FieldId;
        public Guid SourceFieldId;
        /// <summary>
        /// Set by the instance Format just before serialization. On the summarizing side it picks
        /// the trace log name, allows the cache, and sets the retry count to zero.
        /// </summary>
        public bool CalledFromSetup;

        /// <summary>
        /// Sample text that is stored and serialized with the rule. The second constructor takes
        /// the setup's array by reference rather than copying it.
        /// </summary>
        public string[] Example = new string[]
        {
                "PDF/A Background",
                string.Empty,
                "PDF is a standard for encoding documents " +
		            "in an \"as printed\" form that is portable " +
                "between systems. However, the suitability " +
                "of a PDF file for archival preservation depends " +
                "on options chosen when the PDF is created: most " +
                "notably, whether to embed the necessary fonts for" +
                " rendering the document; whether to use encryption; and " +
                "whether to preserve additional information from the original" +
                " document beyond what is needed to print it.",
                string.Empty,
                "PDF/A was originally a new joint activity between the Association for " +
                "Suppliers of Printing, Publishing and Converting Technologies (NPES) and" +
                " the Association for Information and Image Management AIIM in conjunction" +
                " with Adobe to develop an international standard defining the use of the " +
                "Portable Document Format (PDF) for archiving documents. The goal was to " +
                "address the growing need to electronically archive documents in a way that " +
                "would ensure preservation of their contents over an extended period of time " +
                "and ensure that those documents would be able to be retrieved and rendered " +
                "with a consistent and predictable result in the future. This need exists in a " +
                "wide variety of government, industry and academic areas worldwide, including " +
                "legal systems, libraries, newspapers, and regulated industries.",
                string.Empty,
                "Description",
                string.Empty,
                "The PDF/A standard does not define an archiving strategy or the goals " +
                "of an archiving system. It identifies a \"profile\" for electronic " +
                "documents that ensures the documents can be reproduced exactly the " +
                "same way using various software in years to come. A key element to this " +
                "reproducibility is the requirement for PDF/A documents to be 100% " +
                "self-contained. All of the information necessary for displaying " +
                "the document in the same manner is embedded in the file. This includes, " +
                "but is not limited to, all content (text, raster images and vector " +
                "graphics), fonts, and color information. A PDF/A document is not " +
                "permitted to be reliant on information from external sources (e.g., " +
                "font programs and data streams), but may include annotations (e.g., " +
                "hypertext links) that link to external documents."
        }; 
        /// <summary>
        /// Filled by the instance Format from the source field just before serializing, so the
        /// summarizing side receives the text inside the settings.
        /// </summary>
        public string InputText = string.Empty;

        /// <summary>
        /// BrowseFileName starts as an empty string rather than null. The cache checks still test
        /// for both null and empty.
        /// </summary>
        public ExtractRuleFormatAzureAISummarize()
        {
            BrowseFileName = string.Empty;      // [WFMICR-1135] WfDocument.conv: Null BrowseFileName in v3.0.29 Formats (not in v3.1)
            Enabled = true;
            Description = string.Empty;
        }

        /// <summary>
        /// Builds a rule from setup choices. The server settings come from the resource, and every
        /// other value is copied from setupSettings.
        /// </summary>
        public ExtractRuleFormatAzureAISummarize(AzureResourceSettings resource, ExtractRuleFormatSummarizeSetup setupSettings)
        {
            ServerSettings = new AzureSummarizeServerSettings(resource);
            Enabled = setupSettings.Enabled;
            Description = setupSettings.Description;
            FieldId = setupSettings.FieldId;
            SourceFieldId = setupSettings.SourceFieldId;
            ApplyCondition = setupSettings.ApplyCondition;

            Language = setupSettings.Language;
            Sentences = setupSettings.Sentences;
            SummaryLength = setupSettings.SummaryLength;
            SummaryType = setupSettings.SummaryType;
            Example = setupSettings.Example;
            InputText = setupSettings.InputText;

            BrowseFileName = setupSettings.BrowseFileName;
            CalledFromSetup = setupSettings.CalledFromSetup;
        }

        /// <summary>
        /// Reads the fields in exactly the order Serialize writes them after its version number,
        /// and returns a new instance instead of filling this one. Only version 1 is known; any
        /// other value throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch(version)
            {
                case 1:
                    return new ExtractRuleFormatAzureAISummarize()
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ServerSettings = reader.Read<AzureSummarizeServerSettings>(),
                        FieldId = reader.ReadGuid(),
                        SourceFieldId = reader.ReadGuid(),
                        ApplyCondition = reader.Read<Extract.ApplyConditionSettings>(),
                        Language = reader.ReadString(),
                        Sentences = reader.ReadInt32(),
                        SummaryLength = reader.ReadInt32(),
                        SummaryType = reader.ReadString(),
                        Example = reader.ReadArrayStrings(),
                        InputText = reader.ReadString(),
                        BrowseFileName = reader.ReadString(),
                        CalledFromSetup = reader.ReadBoolean()
                    };
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(this.GetType(), version);                
            }
         
        }

        /// <summary>
        /// The leading 1 is the layout version that Deserialize switches on. A field added here
        /// must be read at the same position there.
        /// </summary>
        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(1);
            writer.Write(Enabled);
            writer.Write(Description);

            writer.Write(ServerSettings);

            writer.Write(FieldId);
            writer.Write(SourceFieldId);
            writer.Write(ApplyCondition);

            writer.Write(Language);
            writer.Write(Sentences);
            writer.Write(SummaryLength);
            writer.Write(SummaryType);
            writer.Write(Example);
            writer.Write(InputText);

            writer.Write(BrowseFileName);
            writer.Write(CalledFromSetup);
        }

        public void Apply(DebugInfo.Log log, RaltaVik.Database.DbManager db, EvlaNia.MetaServer.ServerInfo serverInfo, Activation.LicenseInfo licenseInfo, bool setup, bool extract, Evaluate.SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, EvlaNia.Document.WfDocument document)
        {
            // The license is required only outside setup.
            if (!setup)
            {
                licenseInfo.RequiresLicense(Activation.LicenseInfo.MsModule.AzureSummarize);
            }

            // A document with no disk files, or one the apply condition rejects, is left
            // unchanged.
            if (document.DiskDocument.DiskFiles.Length == 0) return;

            if (!ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo))
            {
                return;
            }

            string fullFieldText = document.DiskDocument.DiskFiles[0].ProcessedFileName;

            if (ServerSettings.Log)
            {
                ActivityLog.Open(
                    documentDirectories.DocumentActionTempDirectory, 
                    ActivityLog.Tag.AzureSummarize, 
                    db.ModuleId, 
                    "AzureSummarize", 
                    "AzureSummarize API", 
                    false);
            }

            // The source field's block is summarized and the result is stored under FieldId. The
            // source field itself is not written.
            EvlaNia.Text.Block sourceBlock = document.FieldValues.GetValue(SourceFieldId).Value;
            EvlaNia.Text.Block resultBlock;
            this.Format(setup, sourceBlock, out resultBlock, documentDirectories, document);
            EvlaNia.Document.FieldValue resultFile = new EvlaNia.Document.FieldValue();
            resultFile.Value = resultBlock;

            document.FieldValues.SetValue(FieldId, resultFile);
            ActivityLog.Close(documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.AzureSummarize, true);
        }

        /// <summary>
        /// Hands the work to an external executable and blocks until it ends. The method writes the
        /// settings file, clears any old results file, and starts the process with an argument
        /// naming the temp directory. It then reads the results file the process leaves behind.
        /// </summary>
        public void Format(bool setup, EvlaNia.Text.Block inputBlock, out EvlaNia.Text.Block outputBlock, DocumentDirectories documentDirectories, EvlaNia.Document.WfDocument document)
        {
            string documentActionTempDirectory = documentDirectories.DocumentActionTempDirectory;
            string serializePath = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");

            // These two assignments must come before Serialize, because they carry the setup flag
            // and the text to the summarizing side.
            CalledFromSetup = setup;
            InputText = inputBlock.Text(" ", string.Empty, " ", true);

            using (MiroNor.TextSerializer writer = new MiroNor.TextSerializer(serializePath))
            {
                // Writes a tag string and a version before the settings, which start with their
                // own version 1. The static Format reads the int after the tag and then the
                // settings.
                writer.Write("FormatAzureAISummarize");
                writer.Write(1);
                Serialize(writer);
            }

            string resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Deleting first ensures that any results file read later was produced by this run.
            RaltaVik.Utilities.DeleteFile(resultsPath);

            // GetTempPath ends with a backslash, which is trimmed so the prefix test and the cut
            // fall on the directory boundary. With temp path C:\Temp and action directory
            // C:\Temp\job7, the argument becomes "1\job7". A directory outside the temp path is
            // instead cut by the length of the module data path and prefixed with "0".
            string tempPath = System.IO.Path.GetTempPath().Trim(new char[] { '\\' }); //remove trailing slash
            string metaServerModulesTempPath = Environment.MsEnvironment.GetSpecialName(
                Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            string organizeArg = (documentActionTempDirectory.StartsWith(tempPath))
                ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
                : "0" + documentActionTempDirectory.Substring(metaServerModulesTempPath.Length);

            using (System.Diagnostics.Process MSOrganizeProc = new System.Diagnostics.Process())
            {
                MSOrganizeProc.StartInfo.FileName = "MS_Organize.exe";
                MSOrganizeProc.StartInfo.Arguments = organizeArg;
                MSOrganizeProc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                // The executable is started directly rather than through the shell. Its name has
                // no path, so it is located by the normal process search order.
                MSOrganizeProc.StartInfo.UseShellExecute = false;

                MSOrganizeProc.Start();
                // WaitForExit has no timeout here, so this thread waits as long as the process
                // runs.
                MSOrganizeProc.WaitForExit();

                // A nonzero exit code becomes an exception that ExternalExeException.Deserialize
                // builds using the results path.
                if (MSOrganizeProc.ExitCode != 0)
                    throw RaltaVik.Exceptions.ExternalExeException.Deserialize(
                        string.Empty,
                        MSOrganizeProc.StartInfo.FileName,
                        document.StringId,
                        MSOrganizeProc.ExitCode,
                        resultsPath);
            }

            // The results file holds a serialized AzureText, the type that WriteResultsFile
            // writes.
            AzureText azureText = MiroNor.TextDeserializer.FromFile<AzureText>(resultsPath);

            // A missing or empty summary raises an error instead of producing an empty field.
            if (azureText.Text == null || 0 >= azureText.Text.LineCount)
            {
                throw new Exception("Azure AI Summarize internal error: empty summary text");
            }

            outputBlock = new Block(azureText.Text.Lines);
        }

        /// <summary>
        /// Entry point for the summarizing side. It expects a reader positioned after the tag that
        /// the instance Format writes. It reads the version and then the settings, and closes the
        /// reader before the long-running request starts. Only version 1 is accepted.
        /// </summary>
        public static void Format(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 1)
            {
                ExtractRuleFormatAzureAISummarize data = reader.Read<ExtractRuleFormatAzureAISummarize>();
                reader.Close();
                ExtractRuleFormatAzureAISummarize.Summarize(documentActionTempDirectory, data);
            }
            else
            {
                throw new RaltaVik.Exceptions.DeserializeException("FormatAzureAISummarize", label, version);
            }
        }

        public static void Summarize(string documentActionTempDirectory, ExtractRuleFormatAzureAISummarize settings)
        {
            // The trace log is opened before any request, so failures further down can be appended
            // to it.
            ALogger emergencyLog = ALogger.GetALogger();
            // Admin log is for setup. MetaServer log is for Extract and/or Organize
            emergencyLog.Open(documentActionTempDirectory, settings.CalledFromSetup ? "Admin" : "MetaServer", ActivityLog.Tag.AzureSummarizeTrace, true);

            CallAzureAnalyze(
                settings,
                documentActionTempDirectory,
                emergencyLog);

            // no return value: results already written to files
        }

        /// <summary>
        /// Runs the request and translates failures. On any exception it records the base message,
        /// closes both logs, and rethrows with a message naming the endpoint and the API version.
        /// Only a successful run reaches WriteResultsFile.
        /// </summary>
        private static void CallAzureAnalyze(
            ExtractRuleFormatAzureAISummarize settings,
            string documentActionTempDirectory,
            ALogger emergencyLog
            )
        {
            OcrLib.OcrText azureText = new OcrLib.OcrText();

            try
            {
                AzureAnalyze(
                    documentActionTempDirectory,
                    settings,
                    ref azureText);
            }
            catch (Exception exception)
            {
                emergencyLog.Append("Exception caught: base message: " + exception.GetBaseException().Message);
                emergencyLog.Close();
                ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.AzureSummarize, true);

                // Built after the logs are closed. It uses whatever API version
                // AzureAnalyzeInStream has already recorded in the activity log.
                string errorMessage = CreateExceptionMessage(settings, documentActionTempDirectory, exception.Message);

                if (exception is Extract.Azure.AzureOrangeException)
                {   // Azure OrangeException always results in retry, but exception contains message and stack trace
                    throw new RaltaVik.Exceptions.DontStopQueueException(errorMessage, exception);
                }
                else
                {
                    throw new Exception(errorMessage, exception);
                }
            }

            // write results file
            WriteResultsFile(settings, documentActionTempDirectory, azureText, emergencyLog);
        }

        //------------------------

        private static void AzureAnalyze(string documentActionTempDirectory, ExtractRuleFormatAzureAISummarize settings,
            ref OcrLib.OcrText azureText)
        {
            ALogger emergencyLog = ALogger.GetALogger();

            emergencyLog.Append("Entering AzureAnalyze");
            EvlaNia.Text.Block textBlock = GetAzureData(documentActionTempDirectory, settings);

            // Relies on azureText.Text being non-null; the summary lines are appended to it.
            azureText.Text.AddLines(textBlock.Lines);
            emergencyLog.Append("Exiting AzureAnalyze normally");
        }

        //-----------------------

        private static EvlaNia.Text.Block GetAzureData(string documentActionTempDirectory, ExtractRuleFormatAzureAISummarize settings)
        {
            // Carries the browse file name and temp directory, which the cache helpers and
            // SendForAzureData use.
            SummarizeOutput summarizeOutput = new SummarizeOutput(settings.BrowseFileName, documentActionTempDirectory);

            EvlaNia.Text.Block result = null;

            ALogger emergencyLog = ALogger.GetALogger();
            string tempLogFileFolder = settings.ServerSettings.Log ? documentActionTempDirectory : string.Empty;

            SummarizeInput summarizeInput = new SummarizeInput(settings);
            // This JSON is both the request that gets sent and part of the cache key. Any settings
            // change that alters it will miss the cache.
            string summarizeInputString = JsonConvert.SerializeObject(summarizeInput);

            // The cache is consulted only in setup with a browse file. A miss, which returns null,
            // or any other case falls through to a live request.
            if (settings.CalledFromSetup && !string.IsNullOrEmpty(settings.BrowseFileName)) // [WFMICR-1135] WfDocument.conv: Null BrowseFileName in v3.0.29 Formats (not in v3.1): null check added
            {
                result = LoadAzureData(settings, summarizeInputString, emergencyLog, tempLogFileFolder, summarizeOutput);
            }

            if (result == null)
            {
                result = SendForAzureData(settings, summarizeInputString, emergencyLog, tempLogFileFolder, summarizeOutput);
            }

            return result;
        }

        //--------------------

        private static EvlaNia.Text.Block LoadAzureData(ExtractRuleFormatAzureAISummarize settings,
            string summarizeInputString,
            ALogger emergencyLog, string tempLogFileFolder,
            SummarizeOutput summarizeOutput)
        {
            EvlaNia.Text.Block result = null;

            AzureSummarizeServerSettings serverSettings = settings.ServerSettings;
            // The key is set before LoadFromCache. SaveToCache runs later only under the same
            // condition that made this method run first, so the key is already set by then.
            summarizeOutput.SummarizeDataKey = new SummarizeDataKey()
            {
                ApiVersion = serverSettings.ApiVersion,
                ReadModel = serverSettings.ReadModel,
                ServerEndpoint = serverSettings.ServerEndpoint,
                ServerKey = serverSettings.ServerKey,
                SummarizeInputString = summarizeInputString
            };

            byte[] bytes = summarizeOutput.LoadFromCache();
            if (bytes != null)
            {
                result = summarizeOutput.ToBlock(bytes);
            }

            return result;
        }

        //--------------------

        private static EvlaNia.Text.Block SendForAzureData(
            ExtractRuleFormatAzureAISummarize settings,
            string summarizeInputString,
            ALogger emergencyLog, string tempLogFileFolder,
            SummarizeOutput summarizeOutput)
        {
            string filePathText = Path.Combine(summarizeOutput.DocumentActionTempDirectory, @"summaryFile.json.txt");
            // The request is written to a file because the client submits a file path rather than
            // a string.
            File.WriteAllText(filePathText, summarizeInputString);

            EvlaNia.Text.Block result = AzureAnalyzeFile(
                summarizeOutput.DocumentActionTempDirectory,
                filePathText,
                settings);

            // A live result is cached only under the same setup-and-browse-file condition that
            // allowed the lookup.
            if (settings.CalledFromSetup && !string.IsNullOrEmpty(settings.BrowseFileName))     // [WFMICR-1135] WfDocument.conv: Null BrowseFileName in v3.0.29 Formats (not in v3.1): null check added
            {
                summarizeOutput.SaveToCache(result);
            }

            return result;
        }

        //---------------------

        private static EvlaNia.Text.Block AzureAnalyzeFile(string documentActionTempDirectory, string localFile, ExtractRuleFormatAzureAISummarize azureFormFileSettings)
        {
            ALogger emergencyLog = ALogger.GetALogger();

            emergencyLog.Append("Entering AzureAnalyzeFormFile");
            AzureSummarizeServerSettings azureServerSettings = azureFormFileSettings.ServerSettings;

            string serverEndpoint = string.Empty;
            string subscriptionKey = string.Empty;

            // A trailing '/' on the endpoint is dropped so the appended
            // '/language/analyze-text/jobs' path gets no doubled slash. A missing endpoint or key
            // stops the run before any request is made.
            if (!string.IsNullOrEmpty(azureServerSettings.ServerEndpoint))
            {
                serverEndpoint = azureServerSettings.ServerEndpoint.TrimEnd(new Char[] { '/' });
            }
            if (!string.IsNullOrEmpty(azureServerSettings.ServerKey))
            {
                subscriptionKey = azureServerSettings.ServerKey;
            }
            if (string.IsNullOrEmpty(serverEndpoint) || string.IsNullOrEmpty(subscriptionKey))
            {
                throw new Exception("To use Format Text (Azure AI Summarize) to process text, please enter your company's Subscription ID in the Format (Azure AI Summarize) rules.");
            }

            // Only read model 0 is handled here; any other value throws.
            if (azureServerSettings.ReadModel != 0)
            {
                throw new Exception(string.Format(
                    "azureServerSettings.ReadModel expected 0, found {0}",
                    azureServerSettings.ReadModel));
            }

            // Documentation: https://learn.microsoft.com/en-us/rest/api/language/analyze-text/submit-job?view=rest-language-2024-11-01&tabs=HTTP
            string postInputOutput = AzureAISummarize.GetEnumDescription(AzureAISummarize.ApiVersion.GA_2411);

            string defaultErrorMessage = "The remote server returned error (404) Not Found. Are you sure API Version " + postInputOutput + " is available in your region?";

            Extract.Azure.ComputerVision.Client client = new Extract.Azure.ComputerVision.Client(
                serverEndpoint + @"/language/analyze-text/jobs?api-version=" + postInputOutput,
                subscriptionKey,
                azureServerSettings.Proxy,
                defaultErrorMessage);

            // Setup gets no retries and other runs get three. The count is passed by reference to
            // the exception helper, which decides whether a failure is rethrown.
            int attemptsLeft = azureFormFileSettings.CalledFromSetup ? 0 : 3;
            string tempLogFileFolder = azureServerSettings.Log ? documentActionTempDirectory : string.Empty;

            string azureResourceNameForMessage = ExtractRuleExtractAzure.AzureResourceNameFromEndpoint(serverEndpoint);

            AzureExceptionHelper exceptionHelper = new AzureExceptionHelper()
            {
                AzureResourceNameForMessage = azureResourceNameForMessage,
                Client = client,
                DocumentActionTempDirectory = documentActionTempDirectory,
                ParallelMode = false,
                TempLogFileFolder = tempLogFileFolder,
                Type = AzureExceptionHelper.AzureType.Summarize
            };

            EvlaNia.Text.Block analyzeResult = new EvlaNia.Text.Block();

            bool encounteredAzureServiceException = false;
            bool exit = false;
            // The loop ends after one successful call. Orange and fatal exceptions propagate at
            // once. Any other exception goes to the helper, and if the helper returns, the whole
            // submit-and-poll sequence runs again.
            while (!exit)
            {
                exit = true;  // almost always a "normal" exit from this loop
                try
                {
                    AzureAnalyzeInStream(documentActionTempDirectory,
                        azureFormFileSettings,
                        client,
                        postInputOutput,
                        localFile,
                        azureResourceNameForMessage,
                        ref analyzeResult);
                }
                catch (Extract.Azure.AzureOrangeException azureServiceException)
                {   // this error cannot be recovered by retrying
                    AzureLog(tempLogFileFolder, "Orange Exception! " + azureServiceException.GetBaseException().Message);
                    throw;
                }
                catch (Extract.Azure.FatalAzureException fatalAzureException)
                {   // this error cannot be recovered by retrying
                    AzureLog(tempLogFileFolder, "Fatal Exception! " + fatalAzureException.GetBaseException().Message);
                    throw;
                }
                catch (System.Exception exception)
                {
                    exceptionHelper.ExceptionHandler(exception, ref attemptsLeft);
                    encounteredAzureServiceException = true;    // Azure "recoverable" issue
                    exit = false;                 // *NOT* a "normal" exit from this loop
                }
            }

            // The trace log is closed here only when an error was met and a later attempt
            // succeeded.
            if (encounteredAzureServiceException)
            {   // only reached upon a successful retry
                emergencyLog.Append("Successfully resolved error");
                emergencyLog.Close();
            }

            return analyzeResult;
        }

        /// <summary>
        /// Submits the job, waits the configured delay, then polls until the helper accepts the
        /// status. It checks and parses the final response, and assigns analyzeResult only when
        /// every step succeeds.
        /// </summary>
        private static void AzureAnalyzeInStream(
            string documentActionTempDirectory,
            ExtractRuleFormatAzureAISummarize settings,
            Extract.Azure.ComputerVision.Client client,
            string apiVersion,
            string localFile,
            string azureResourceNameForMessage,
            ref EvlaNia.Text.Block analyzeResult)
        {
            ALogger emergencyLog = ALogger.GetALogger();

            emergencyLog.Append("Entering AzureAnalyzeInStream");
            string tempLogFileFolder = settings.ServerSettings.Log ? documentActionTempDirectory : string.Empty;

            AzureExceptionHelper exceptionHelper = new AzureExceptionHelper()
            {
                AzureResourceNameForMessage = azureResourceNameForMessage,
                CalledFromSetup = settings.CalledFromSetup,
                Client = client,
                DocumentActionTempDirectory = documentActionTempDirectory,
                ParallelMode = false,
                TempLogFileFolder = tempLogFileFolder,
                Type = AzureExceptionHelper.AzureType.Summarize
            };

            //Read initial state
            int getResultDelaySeconds = settings.ServerSettings.GetResultDelaySeconds;
            AzureLog(tempLogFileFolder, string.Format("Read  initial then Sleep({0} sec)", getResultDelaySeconds));

            try
            {
                emergencyLog.Append("calling client.Read()");
                client.Read(localFile, "application/json");
            }
            catch (Exception ex)
            {
                // A submission failure is rethrown as a plain Exception carrying only the helper's
                // message text.
                throw new Exception(exceptionHelper.CheckException(ex));
            }

            // For example, a GetResultDelaySeconds of 5 gives a 5000 ms pause before the first
            // poll.
            System.Threading.Thread.Sleep(getResultDelaySeconds * 1000);

            AzureAISummarize results = new AzureAISummarize();
            AzureAISummarize.OperationStatusCode statusCode;

            // Polls until GoodGetReadResult accepts the status name, waiting a fixed 3 seconds
            // between polls. The loop itself has no poll limit.
            while (true)
            {
                string pageJsonResponse = string.Empty;
                try
                {
                    emergencyLog.Append("calling client.GetReadResult(), client.OperationLocationUri: " + client.OperationLocationUri);
                    pageJsonResponse = client.GetReadResult("application/json; charset=UTF-8").PageJsonResponse;  // acceptValue
                }
                catch (Exception exception)
                {
                    exceptionHelper.ExceptionHandlerGetReadResult(exception);
                }

                try
                {
                    statusCode = results.ParseStatus(pageJsonResponse);
                    AzureLog(tempLogFileFolder, string.Format("Get   {0}", statusCode));
                    if (exceptionHelper.GoodGetReadResult(statusCode.ToString()))
                    {
                        break;
                    }
                    AzureLog(tempLogFileFolder, string.Format("Get   {0} then Sleep({1} sec)", statusCode, 3));
                    System.Threading.Thread.Sleep(3000);
                }
                catch (Exception exception)
                {
                    // Any exception in this block, including one from the helper's status check,
                    // becomes a FatalAzureException, which AzureAnalyzeFile rethrows without
                    // retrying.
                    throw new FatalAzureException("Unable to parse Azure JSON result, message: '" + exception.Message + "'"); // Cannot continue further
                }
            }

            emergencyLog.Append("examineResults");

            // statusCode is always assigned at this point, because the loop only breaks after
            // ParseStatus has returned.
            if (!results.HasValues())
            {
                AzureLog(tempLogFileFolder, "Throwing null ReadOperationResult!");
                throw new Exception("null ReadOperationResult!");
            }

            // Any accepted status other than Succeeded throws a plain Exception, which
            // AzureAnalyzeFile passes to the retry helper.
            if (AzureAISummarize.OperationStatusCode.Succeeded != statusCode)
            {
                throw new Exception(string.Format(
                    "Azure AI Summarize operation unsuccessful: results.Status: {0}",
                    statusCode));
            }

            results.ParseResults(Abstractive == settings.SummaryType);

            string modelVersion = results.GetResultModelVersion();

            // Records the model and API versions in the activity log's key-value list, where
            // CreateExceptionMessage later finds the API version. The log line below is written
            // only when that record reports success.
            List<KeyValuePair<string, string>> nameValueList =
                new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>(
                        string.Format("{0}", AzureHelper.LogToken.ModelVersion), modelVersion),
                    new KeyValuePair<string, string>(
                        string.Format("{0}", AzureHelper.LogToken.ApiVersion), apiVersion)
                };
            if (AzureHelper.AzureWriteKeyValueList(
                        documentActionTempDirectory,
                        ActivityLog.Tag.AzureSummarize,
                        nameValueList)
                    )
            {
                AzureLog(tempLogFileFolder, "Model Version: " + modelVersion + ", API Version: " + apiVersion);
            }

            analyzeResult = results.GetResultBlock();

            // An empty result block is treated as an error.
            if (0 >= analyzeResult.LineCount)
            {
                AzureLog(tempLogFileFolder, "Throwing null AnalyzeResult");
                throw new Exception("null FormRecognizer AnalyzeResult");
            }
        }

        //-------------------------

        private static void WriteResultsFile(ExtractRuleFormatAzureAISummarize settings,
            string documentActionTempDirectory, OcrLib.OcrText azureText, ALogger emergencyLog)
        {
            // Copies the lines into a fresh block and writes them, marked Ocr = true, to
            // Results.CBMSOrganize. That is the file the instance Format deletes beforehand and
            // reads afterwards.
            EvlaNia.Text.Block block = new EvlaNia.Text.Block();
            block.AddLines(azureText.Text.Lines);

            AzureInformation azureInformation = new AzureInformation()
            {
                Ocr = true
            };

            AzureText results = new AzureLib.AzureText();
            results.Text = block;
            results.AzureInformation = azureInformation;

            string resultsPath = Path.Combine(documentActionTempDirectory, @"Results.CBMSOrganize");
            TextSerializer.ToFile<AzureText>(results, resultsPath);

            // Success is judged only by the file existing; its content is not read back.
            if (File.Exists(resultsPath) == false)
            {
                emergencyLog.Append("Azure AI Summarize method exiting without results");
                emergencyLog.Close();

                throw new Exception(CreateExceptionMessage(settings, documentActionTempDirectory, "Azure AI Summarize method exiting without results"));
            }
        }

        private static string CreateExceptionMessage(ExtractRuleFormatAzureAISummarize settings,
            string documentActionTempDirectory, string baseMessage)
        {
            // Reads the API version that AzureAnalyzeInStream recorded, or uses "not reported" if
            // the failure came before that record. For example, endpoint E and base text "timeout"
            // give "Error occurred calling Azure AI Summarize: Server URL=[E], API Version=[not
            // reported] timeout".
            ActivityLogNameValueDict dict = new ActivityLogNameValueDict(
                    documentActionTempDirectory,
                    ActivityLog.Tag.AzureSummarize);
            Dictionary<string, string> valuePairs = dict.NameValueDict;
            string apiVersion = valuePairs.ContainsKey(string.Format("{0}", AzureHelper.LogToken.ApiVersion))
                    ? valuePairs[string.Format("{0}", AzureHelper.LogToken.ApiVersion)]
                    : "not reported";

            string errorMessage = "Error occurred calling Azure AI Summarize" +
                ": Server URL=[" + settings.ServerSettings.ServerEndpoint +
                "], API Version=[" + apiVersion + "] " + baseMessage;
            return errorMessage;
        }

        /// <summary>
        /// Writes only when a folder is given. Callers pass an empty string when ServerSettings.Log
        /// is off, which makes every call do nothing.
        /// </summary>
        public static void AzureLog(string tempLogFileFolder, string logTextLine)
        {
            if (!string.IsNullOrEmpty(tempLogFileFolder))
            {
                ActivityLog.Append(tempLogFileFolder, ActivityLog.Tag.AzureSummarize,
                    logTextLine, true);
            }
        }
    }
}
