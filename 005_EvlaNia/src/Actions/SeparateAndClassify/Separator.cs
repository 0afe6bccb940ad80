/*
 * Sends a PDF to a Document Intelligence classifier with automatic splitting, polls until the
 * operation reaches a state the exception helper accepts, then turns the final JSON into
 * SeparateAzureResults. GetSeparationData drives the whole sequence: it builds the endpoint,
 * submits the file, waits, and polls. ParseStatus stores each parsed poll response in m_JObject,
 * and Load reads whatever response was stored last, so Load is only meaningful after at least one
 * successful ParseStatus. Error handling for both the submit and the polling calls is delegated to
 * an AzureExceptionHelper built around the same client.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json.Linq;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.AzureLib;
using EvlaNia.Actions.Extract.Extract.AzureForm.Classifier;

namespace EvlaNia.Actions.SeparateAndClassify
{
    /// <summary>
    /// Separate with Azure
    /// AzureDocSeparatorServer
    /// </summary>
    class Separator
    {
        /// <summary>
        /// Every log line from this class goes out under the AzureForm activity tag.
        /// </summary>
        protected static void AzureLog(string folder, string text)
        {
            AzureHelper.AzureLog(folder, DebugInfo.ActivityLog.Tag.AzureForm, text);
        }

        /// <summary>
        /// Each member matches one status string that ParseStatus accepts from the service.
        /// </summary>
        public enum OperationStatusCode
        {
            NotStarted,              // The analysis operation has not started
            Running,                 // The analysis operation is in progress
            Failed,                  // The analysis operation has failed
            Succeeded                // The analysis operation has succeeded
        }

        /// <summary>
        /// Last parsed poll response, written by ParseStatus and read by GetString and Load.
        /// </summary>
        JObject m_JObject;

        private readonly string     m_DocumentActionTempDirectory;
        private readonly AzureFormFileSettings    m_AzureFormFileSettings;

        /// <summary>
        /// Constructor
        /// </summary>
        public Separator
        (
            string                  documentActionTempDirectory,
            AzureFormFileSettings   azureFormFileSettings
        )
        {
            m_DocumentActionTempDirectory = documentActionTempDirectory;
            m_AzureFormFileSettings = azureFormFileSettings;
        }

        /// <summary>
        /// GetSeparationData
        /// </summary>
        public SeparateAzureResults GetSeparationData()
        {
            var log = DebugInfo.ALogger.GetALogger();
            log.Append("Entering GetSeparationData");

            var serverSettings = m_AzureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings;

            var serverEndpoint = string.Empty;
            var serverKey = string.Empty;

            if (!string.IsNullOrEmpty(serverSettings.ServerEndpoint))
            {
                serverEndpoint = serverSettings.ServerEndpoint.TrimEnd('/');
            }
            else if (!string.IsNullOrEmpty(serverSettings.ServerLocation))
            {
                serverEndpoint = "https://" + serverSettings.ServerLocation + ".api.cognitive.microsoft.com";
            }

            if (!string.IsNullOrEmpty(serverSettings.ServerKey))
            {
                serverKey = serverSettings.ServerKey;
            }

            // Both values are required; if either is still empty, the request cannot be sent, so
            // the method fails before any network call.
            if (string.IsNullOrEmpty(serverEndpoint) || string.IsNullOrEmpty(serverKey))
            {
                throw new Exception("ClassifyAzure.Separator Internal error: GetItemData not supported when endpoint and key not provided");
            }

            const string serviceName = "documentintelligence";

            // Message text handed to the client for use when the service answers 404.
            var remainder = $"The remote server returned error (404) Not Found. Are you sure API Version {serverSettings.ApiVersion} is available in your region?";

            string classifierId = ClassifierModelsList.UnMarkClassifierId(serverSettings.ReadModel);

            // The URL targets the classifier's analyze operation, and split=auto asks the service
            // to split the file into separate documents.
            var client = new Extract.Extract.Azure.ComputerVision.Client(serverEndpoint + "/" + serviceName + "/documentClassifiers/" + classifierId + ":analyze?_overload=classifyDocument&api-version=2024-11-30&split=auto", serverKey, serverSettings.Proxy, remainder);

            // retryCount is passed by reference so the helper can change it across attempts. The
            // submit loop leaves only on a successful Read, or when the helper throws.
            int retryCount = 3;
            // Set when any submit attempt failed, so that recovery is noted in the log at the end.
            bool handledError = false;
            // An empty folder is passed to AzureLog when the Log setting is off.
            string tempLogFileFolder = serverSettings.Log ? m_DocumentActionTempDirectory : String.Empty;
            string azureResourceName = ExtractRuleExtractAzure.AzureResourceNameFromEndpoint(serverEndpoint);
            var aeh = new AzureExceptionHelper
            {
                AzureResourceNameForMessage = azureResourceName,
                CalledFromSetup = false,
                Client = client,
                DocumentActionTempDirectory = m_DocumentActionTempDirectory,
                ParallelMode = false,
                TempLogFileFolder = tempLogFileFolder,
                Type = AzureExceptionHelper.AzureType.ClassesAndModels
            };

            var delaySeconds = serverSettings.GetResultDelaySeconds;
            while (true)
            {
                AzureLog(tempLogFileFolder, string.Format("Read  initial then Sleep({0} sec)", delaySeconds));
                try
                {
                    client.Read(m_AzureFormFileSettings.PdfFileName, "application/octet-stream");
                    break;
                }
                catch (Exception x)
                {
                    aeh.CheckException(x);
                    aeh.ExceptionHandler(x, ref retryCount);
                    handledError = true;
                }
            }

            // Gives the service the configured delay before the first status request.
            Thread.Sleep(delaySeconds * 1000);
            OperationStatusCode opcode;
            while (true)
            {
                // Reset on each pass. If GetReadResult fails and the helper does not throw, the
                // empty string makes JObject.Parse fail below, which surfaces as a
                // FatalAzureException.
                string operationLocation = string.Empty;
                try
                {
                    operationLocation = client.GetReadResult("application/json; charset=UTF-8").PageJsonResponse;
                }
                catch (Exception x)
                {
                    aeh.ExceptionHandlerGetReadResult(x);
                }

                try
                {
                    opcode = ParseStatus(operationLocation);
                    AzureLog(tempLogFileFolder, $@"Get   {opcode}");

                    // The helper decides from the status name whether polling is finished; any
                    // other status waits 3 seconds and polls again.
                    if (aeh.GoodGetReadResult(opcode.ToString()))
                    {
                        break;
                    }

                    AzureLog(tempLogFileFolder, $@"Get   {opcode} then Sleep({3} sec)");
                    Thread.Sleep(3000);
                }
                catch (Exception e)
                {
                    throw new FatalAzureException
                    (
                        $@"Unable to parse Azure JSON result, message: '{e.Message}'"
                    );
                }
            }

            // The logger is closed only on this path, after a submit error was recovered from.
            if (handledError)
            {
                log.Append("Successfully resolved error");
                log.Close();
            }

            // Builds the results from the response that the final ParseStatus call stored.
            return Load();
        }

        /// <summary>
        /// GetString
        /// </summary>
        private string GetString(string name)
        {
            // A missing property yields an empty string rather than null, so an absent status
            // reaches the default case in ParseStatus.
            return Convert.ToString(m_JObject[name]);
        }

        /// <summary>
        /// ParseStatus
        /// </summary>
        private OperationStatusCode ParseStatus(string pageJsonResponse)
        {
            // Kept in the field so that Load can read the final successful response without
            // parsing it again.
            m_JObject = JObject.Parse(pageJsonResponse);
            string status = GetString("status");

            OperationStatusCode operationStatusCode;

            // Matching is exact and case-sensitive; any other value, including an empty one,
            // throws.
            switch (status)
            {
                case "failed":
                    operationStatusCode = OperationStatusCode.Failed;
                    break;

                case "notStarted":
                    operationStatusCode = OperationStatusCode.NotStarted;
                    break;

                case "running":
                    operationStatusCode = OperationStatusCode.Running;
                    break;

                case "succeeded":
                    operationStatusCode = OperationStatusCode.Succeeded;
                    break;

                default:
                    throw new Exception($@"AzureAISummarize.GetStatus: unable to recognize status: '{status}'");
            }

            return operationStatusCode;
        }

        /// <summary>
        /// Load
        /// </summary>
        private SeparateAzureResults Load()
        {
            var resultsContent = new SeparateAzureResults();

            // An empty JSON object gives an empty result list instead of failing on the property
            // lookups.
            if (m_JObject.HasValues)
            {
            // Go thru 3 level property hierarchy: Analyze result / Documents / Boundary regions
            foreach (JToken jdoc in m_JObject["analyzeResult"]["documents"])
            {
                string docType = Convert.ToString(jdoc["docType"]);
                double confidence = Convert.ToDouble(jdoc["confidence"]);

                JToken boundingRegions = jdoc["boundingRegions"];

                var pageIndexes = new List<int>();
                foreach (JToken jbr in boundingRegions)
                {
                    // The service numbers pages from 1, so each is shifted to zero-based, e.g.
                    // bounding regions on pages 1 and 2 give indexes [0, 1].
                    pageIndexes.Add(Convert.ToInt32(jbr["pageNumber"]) - 1);
                }

                var sar = new SeparateAzureResult
                {
                    DocType = docType,
                    PageIndexes = pageIndexes,
                    Confidence = (int)(confidence * 100)
                };
                // Results keep the order in which the service listed the documents.
                resultsContent.Add(sar);
            }
            }

            return resultsContent;
        }

        public void WriteResultsFile(DebugInfo.ALogger emergencyLog)
        {
        }
    }
}
