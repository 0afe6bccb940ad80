/*
 * Fetches the list of document classifiers or custom extraction models from an Azure Document
 * Intelligence resource and saves it as JSON in the action's temp directory. A subclass supplies
 * the API group through ApiGroupName and the parsing through Load. GetItemData builds the request
 * URL, fetches the JSON and passes it to Load, which fills the subclass's public list.
 * WriteResultsFile then calls Serialize to write the object to the results file, and the
 * subclass's static Deserialize reads it back later through GetJobResults. Names get a leading
 * mark ("+" for classifiers, "~" for custom extractors) and a parenthesised display trailer, and
 * the static helpers add or strip these.
 */
using EvlaNia.Actions.Extract.Extract.Azure.ComputerVision;
using EvlaNia.DebugInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ATendAzureName = EvlaNia.Actions.Extract.Extract.Azure.ExtractRuleExtractAzure;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Classifier
{
    /// <summary>
    /// ClassifierListBase provides basic, common results-file handling
    /// to subclasses.
    /// </summary>
    public class ClassifierListBase
    {
        protected string m_DocumentActionTempDirectory;
        protected AzureFormFileSettings m_AzureFormFileSettings;
        /// <summary>
        /// With a value of 1, the loop in Serialize makes two write attempts, with i at 1 and then
        /// at 0.
        /// </summary>
        protected const int RetryLimit = 1;

        /// <summary>
        /// Every subclass uses this same file name, so writing one kind of list replaces any list
        /// already saved in the same directory.
        /// </summary>
        protected static string GetResultsFileName(string documentActionTempDirectory)
        {
            return Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
        }

        public ClassifierListBase(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            m_DocumentActionTempDirectory = documentActionTempDirectory;
            m_AzureFormFileSettings = azureFormFileSettings;
        }

        protected static void AzureLog(string folder, string text)
        {
            Azure.AzureHelper.AzureLog(folder, EvlaNia.DebugInfo.ActivityLog.Tag.AzureForm, text);
        }

        public void GetItemData()
        {
            var serverSettings = m_AzureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings;

            string endPoint = string.Empty;
            string key = string.Empty;
            if (!string.IsNullOrEmpty(serverSettings.ServerEndpoint))
            {
                endPoint = serverSettings.ServerEndpoint.TrimEnd('/');
            }
            else if (!string.IsNullOrEmpty(serverSettings.ServerLocation))
            {
                endPoint = $"https://{serverSettings.ServerLocation}.api.cognitive.microsoft.com";
            }

            if (!string.IsNullOrEmpty(serverSettings.ServerKey))
            {
                key = serverSettings.ServerKey;
            }

            // Having both the endpoint and the key is a precondition. Missing either one stops the
            // call before any request is made.
            if (string.IsNullOrEmpty(endPoint) || string.IsNullOrEmpty(key))
            {
                throw new Exception("ClassifierListBase Internal error: GetItemData not supported when endpoint and key not provided");
            }

            var projectName = "documentintelligence";
            string error = "The remote server returned error (404) Not Found. Are you sure API Version " + serverSettings.ApiVersion + " is available in your region?";
            // For classifiers the URL becomes
            // "{endpoint}/documentintelligence/documentClassifiers/?api-version={ApiVersion}". The
            // 404 hint text is handed to the client together with the key and proxy.
            var client = new Client($"{endPoint}/{projectName}/{ApiGroupName()}/?api-version={serverSettings.ApiVersion}", key, serverSettings.Proxy, error);

            // An empty folder is passed when logging is off.
            var tempLogFileFolder = serverSettings.Log
                ? m_DocumentActionTempDirectory
                : string.Empty;
            AzureLog(tempLogFileFolder, "GetJsonBody");

            var jsonBody = string.Empty;
            try
            {
                jsonBody = client.GetJsonBody("application/json");
            }
            catch (System.Exception ex)
            {
                // If the handler returns without throwing, jsonBody stays empty and the check
                // below raises the "contained no items" exception instead.
                new Azure.AzureExceptionHelper
                {
                    DocumentActionTempDirectory = m_DocumentActionTempDirectory,
                    Client = client,
                    ParallelMode = false, // must report exceptions here so results-processing doesn't lose timing
                    TempLogFileFolder = tempLogFileFolder,
                    // The following fields get used for message-formatting only
                    AzureResourceNameForMessage = ATendAzureName.AzureResourceNameFromEndpoint(endPoint),
                    Type = Azure.AzureExceptionHelper.AzureType.ClassesAndModels
                }.ExceptionHandlerGetReadResult(ex);
            }

            if (string.IsNullOrEmpty(jsonBody))
            {
                throw new Exception($"Azure resource {ATendAzureName.AzureResourceNameFromEndpoint(endPoint)} contained no items for {ApiGroupName()}");
            }

            var jObject = JObject.Parse(jsonBody);
            // A response that parses to an object with no properties skips Load, which leaves the
            // list empty.
            if (jObject.HasValues)
            {
                Load(jObject);
            }
        }

        /// <summary>
        /// Returns the raw JSON text, and throws if Serialize has not yet written the file in this
        /// directory.
        /// </summary>
        protected static string GetJobResults(string documentActionTempDirectory)
        {
            /*
                * Subclasses call this method to read the resultsFile, and construct fully populated objects
                * from the call to Deserialize.
                */
            var resultsFile = GetResultsFileName(documentActionTempDirectory);
            if (!File.Exists(resultsFile))
            {
                throw new Exception($"ClassifierModelsList unable to deserialize--missing results file");
            }

            var results = File.ReadAllText(resultsFile);
            return results;
        }

        /// <summary>
        /// Json.NET writes only the public members by default, so the file holds the subclass's
        /// list and not the directory or settings fields. The first failed write sleeps two seconds
        /// and retries. A second failure rethrows the original exception.
        /// </summary>
        protected void Serialize(ALogger emergencyLog)
        {
            var resultsFile = GetResultsFileName(m_DocumentActionTempDirectory);
            if (!Directory.Exists(m_DocumentActionTempDirectory))
            {
                RaltaVik.Utilities.CreateDirectory(m_DocumentActionTempDirectory);
            }

            var json = JsonConvert.SerializeObject(this);
            for (var i = RetryLimit; i >= 0; --i)
            {
                try
                {
                    File.WriteAllText(resultsFile, json);
                }
                catch
                {
                    if (i != 0)
                    {
                        Thread.Sleep(2000);
                        continue;
                    }

                    throw;
                }

                // This runs only after a write has not thrown. If the file still cannot be found,
                // the emergency log is written and closed before the exception leaves.
                if (!File.Exists(resultsFile))
                {
                    emergencyLog.Append("ClassifierListBase GetItemData method exiting without results");
                    emergencyLog.Close();
                    throw new Exception(ExtractRuleExtractAzureForm.CreateExceptionMessage(m_AzureFormFileSettings, m_DocumentActionTempDirectory, "ClassifierListBase GetItemData method exiting without results"));
                }

                // A successful write ends the loop, so the file is written at most twice.
                break;
            }
        }

        /// <summary>
        /// Subclasses override this to call Serialize. The base version exists only to fail loudly
        /// when there is no override.
        /// </summary>
        public virtual void WriteResultsFile(ALogger emergencyLog)
        {
            throw new Exception("ClassifierListBase.WriteResultsFile override not found");
        }

        /// <summary>
        /// Parses the date with the current culture and keeps only the date part, formatted as
        /// four-digit year, month and day. Text that cannot be parsed, including an empty string,
        /// throws.
        /// </summary>
        protected static string FormatDate(string expirationDateTime)
        {
            if (!DateTime.TryParse(expirationDateTime, out var dt))
            {
                throw new Exception($"ClassifierListBase unable to parse expirationDateTime '{expirationDateTime}'");
            }

            return $"{dt:yyyy-MM-dd}";
        }

        /// <summary>
        /// Subclasses must override this to turn the service JSON into entries in their list.
        /// </summary>
        protected virtual void Load(JObject jObject)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Subclasses must override this to return the URL segment that follows
        /// "documentintelligence/".
        /// </summary>
        protected virtual string ApiGroupName()
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Holds document classifiers. The "+" mark and the " (classification" trailer let the Azure
    /// name and the display name be converted back and forth.
    /// </summary>
    public class ClassifierModelsList : ClassifierListBase
    {
        /*
            * Classifier 'id's can start with numbers, yet can't be displayed as such
            * to users, so need a mark.
            */
        private const string ClassifierIdMark = "+";

        public List<AzureFormModel> ClassifierModels = new List<AzureFormModel>();

        public ClassifierModelsList(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings) :
            base(documentActionTempDirectory, azureFormFileSettings)
        {
        }

        /// <summary>
        /// Rebuilds the list from the file that WriteResultsFile saved. Json.NET fills
        /// ClassifierModels, while the base fields stay unset.
        /// </summary>
        public static ClassifierModelsList Deserialize(string documentActionTempDirectory)
        {
            var results = GetJobResults(documentActionTempDirectory);
            var classifierModels = JsonConvert.DeserializeObject<ClassifierModelsList>(results);
            return classifierModels;
        }

        public override void WriteResultsFile(ALogger emergencyLog)
        {
            Serialize(emergencyLog);
        }

        /// <summary>
        /// Expects a "value" array of classifier entries. For classifierId "abc" with expiry date
        /// D, this gives AzureName "+abc" and DisplayName "abc (classification - exp. D)".
        /// </summary>
        protected override void Load(JObject jObject)
        {
            foreach (var model in jObject["value"])
            {
                string classifierId = Convert.ToString(model["classifierId"]);
                string expirationDateTime = Convert.ToString(model["expirationDateTime"]);
                string description = Convert.ToString(model["description"]);
                var azureName = ToAzureName(classifierId);
                var expDate = FormatDate(expirationDateTime);
                ClassifierModels.Add(new AzureFormModel
                {
                    AzureName = azureName,
                    Description = description,
                    ExpirationDate = expDate,
                    DisplayName = ClassifierDisplayName(azureName, expDate)
                });
            }
        }

        protected override string ApiGroupName()
        {
            return "documentClassifiers";
        }

        /// <summary>
        /// Removes exactly one leading "+". Ids without the mark are returned unchanged.
        /// </summary>
        public static string UnMarkClassifierId(string classifierId)
        {
            if (IsMarkedClassifierId(classifierId))
            {
                return classifierId.Remove(0, ClassifierIdMark.Length);
            }

            return classifierId;
        }

        public static bool IsMarkedClassifierId(string classifierId)
        {
            return classifierId.StartsWith(ClassifierIdMark);
        }

        private static readonly string ClassificationTrailerLead = " (classification";
        private static readonly string ClassificationTrailerLead2 = " - exp. ";

        /// <summary>
        /// Matches the trailer lead anywhere in the string, not only at the end.
        /// </summary>
        public static bool IsClassifierDisplayName(string id)
        {
            return id.Contains(ClassificationTrailerLead);
        }

        /// <summary>
        /// The expiry part is left out when expDate is null or empty, so "+abc" gives "abc
        /// (classification)".
        /// </summary>
        public static string ClassifierDisplayName(string markedId, string expDate = null)
        {
            return UnMarkClassifierId(markedId) + BuildClassificationTrailer(expDate);
        }

        private static string BuildClassificationTrailer(string expDate)
        {
            var expDate2 = string.IsNullOrEmpty(expDate)
                ? string.Empty
                : ClassificationTrailerLead2 + expDate;
            return ClassificationTrailerLead + expDate2 + ")";
        }

        /// <summary>
        /// Reverses ClassifierDisplayName. "abc (classification - exp. D)" first becomes "+abc
        /// (classification - exp. D)" and then "+abc". An id that is already marked is not marked
        /// twice.
        /// </summary>
        public static string ToAzureName(string classifierId)
        {
            if (!IsMarkedClassifierId(classifierId))
            {
                classifierId = ClassifierIdMark + classifierId;
            }

            return UnClassifierDisplayName(classifierId);
        }

        /// <summary>
        /// Cuts at the first ordinal occurrence of the trailer lead and drops everything from there
        /// on.
        /// </summary>
        private static string UnClassifierDisplayName(string id)
        {
            if (!IsClassifierDisplayName(id))
            {
                return id;
            }

            var i = id.IndexOf(ClassificationTrailerLead, StringComparison.Ordinal);
            return id.Substring(0, i);
        }
    }



    /// <summary>
    /// ExtractorModelsList encapsulates lists of (custom) Azure Document Intelligence 'extraction models'--
    /// term of art together 'custom form models'--objects.
    /// </summary>
    internal class ExtractorModelsList : ClassifierListBase
    {
        /*
            * Azure extractor 'id's can start with numbers, yet can't be displayed as such
            * to users, so need a mark.
            */
        private const string ExtractorMarkCustom = "~";

        /*
            * CM requires displaying the extractors on the web-site, yet we mustn't allow
            * custom extraction models to have the same name as prebuilt extraction models. (Azure
            * doesn't distinguish prebuilt from custom in the JSON.) Therefore we mark the prebuilt names, and remove
            * the names from the display.
            */
        private const string ExtractorMarkPrebuilt = "prebuilt-";

        /*
            * Members
            */
        public List<AzureFormModel> ExtractorModels = new List<AzureFormModel>();

        /// <summary>
        /// Holds custom extraction models marked with "~", using the same results-file flow as
        /// classifiers.
        /// </summary>
        public ExtractorModelsList(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
            : base(documentActionTempDirectory, azureFormFileSettings)
        {
        }

        /// <summary>
        /// Rebuilds ExtractorModels from the results file. The base fields are not restored.
        /// </summary>
        public static ExtractorModelsList Deserialize(string documentActionTempDirectory)
        {
            var results = GetJobResults(documentActionTempDirectory);
            var jobResults = JsonConvert.DeserializeObject<ExtractorModelsList>(results);
            return jobResults;
        }

        public override void WriteResultsFile(ALogger emergencyLog)
        {
            Serialize(emergencyLog);
        }

        /// <summary>
        /// Ids that start with "prebuilt-" are skipped, so only custom models are listed. The rest
        /// are marked, for example "inv" becomes AzureName "~inv" with DisplayName "inv (custom
        /// extraction - exp. D)".
        /// </summary>
        protected override void Load(JObject jObject)
        {
            if (jObject.HasValues)
            {
                foreach (var model in jObject["value"])
                {
                    string tempString = Convert.ToString(model["modelId"]);
                    if (!tempString.StartsWith(ExtractorMarkPrebuilt))
                    {
                        var expirationDateTime = Convert.ToString(model["expirationDateTime"]);
                        var description = Convert.ToString(model["description"]);
                        var azureName = ToAzureName(tempString);
                        var expDate = FormatDate(expirationDateTime);
                        ExtractorModels.Add(new AzureFormModel
                        {
                            AzureName = azureName,
                            Description = description,
                            ExpirationDate = expDate,
                            DisplayName = ExtractorDisplayName(azureName, expDate)
                        });
                    }
                }
            }
        }

        protected override string ApiGroupName()
        {
            return "documentModels";
        }

        public static bool IsMarkedCustomExtractor(string extractorId)
        {
            return extractorId.StartsWith(ExtractorMarkCustom);
        }

        static bool IsMarkedPrebuiltExtractor(string extractorId)
        {
            return extractorId.StartsWith(ExtractorMarkPrebuilt);
        }

        /// <summary>
        /// Removes only the "~" mark and leaves the "prebuilt-" prefix in place, unlike
        /// UnMarkExtractorId.
        /// </summary>
        public static string UnMarkCustomExtractor(string extractorId)
        {
            if (!IsMarkedCustomExtractor(extractorId))
            {
                return extractorId;
            }

            return extractorId.Remove(0, ExtractorMarkCustom.Length);
        }

        private static readonly string ExtractorTrailerLead = " (custom extraction";
        private static readonly string ExtractorTrailerLead2 = " - exp. ";

        public static bool IsExtractorDisplayName(string id)
        {
            return id.Contains(ExtractorTrailerLead);
        }

        /// <summary>
        /// "~inv" with no date gives "inv (custom extraction)".
        /// </summary>
        public static string ExtractorDisplayName(string markedId, string expDate = null)
        {
            return UnMarkCustomExtractor(markedId) + BuildExtractorTrailer(expDate);
        }

        private static string BuildExtractorTrailer(string expDate)
        {
            var expDate2 = string.IsNullOrEmpty(expDate)
                ? string.Empty
                : ExtractorTrailerLead2 + expDate;
            return ExtractorTrailerLead + expDate2 + ")";
        }

        /// <summary>
        /// Reverses ExtractorDisplayName. "inv (custom extraction - exp. D)" becomes "~inv".
        /// </summary>
        public static string ToAzureName(string extractorId)
        {
            // we mark names of custom extractors to distinguish from prebuilt
            if (!IsMarkedCustomExtractor(extractorId))
            {
                extractorId = ExtractorMarkCustom + extractorId;
            }

            return UnExtractorDisplayName(extractorId);
        }

        private static string UnExtractorDisplayName(string id)
        {
            if (!IsExtractorDisplayName(id))
            {
                return id;
            }

            // The name ends at the first ordinal occurrence of " (custom extraction".
            var i = id.IndexOf(ExtractorTrailerLead, StringComparison.Ordinal);
            return id.Substring(0, i);
        }

        /// <summary>
        /// At most one marking is removed, and the "~" check comes first, so "~prebuilt-x" becomes
        /// "prebuilt-x".
        /// </summary>
        public static string UnMarkExtractorId(string extractorId)
        {
            // remove our 'mark' if we added it
            if (IsMarkedCustomExtractor(extractorId))
            {
                return extractorId.Remove(0, ExtractorMarkCustom.Length);
            }

            // remove Azure's marking of prebuilt
            if (IsMarkedPrebuiltExtractor(extractorId))
            {
                return extractorId.Remove(0, ExtractorMarkPrebuilt.Length);
            }

            return extractorId;
        }
    }
}
