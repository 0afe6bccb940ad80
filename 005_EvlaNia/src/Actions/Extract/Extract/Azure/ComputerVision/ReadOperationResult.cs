/*
 * Maps the JSON body that GetReadResult returns: the operation status, the created and
 * last-updated times kept as raw strings, and, under analyzeResult, the recognized text.
 */
using Newtonsoft.Json;

namespace EvlaNia.Actions.Extract.Extract.Azure.ComputerVision
{
    /// Result of the async read GET operation call.
    internal class ReadOperationResult
    {
        [JsonProperty(PropertyName = "status")]
        public OperationStatusCodes Status { get; set; }

        [JsonProperty(PropertyName = "createdDateTime")]
        public string CreatedDateTime { get; set; }

        [JsonProperty(PropertyName = "lastUpdatedDateTime")]
        public string LastUpdatedDateTime { get; set; }

        [JsonProperty(PropertyName = "analyzeResult")]
        public AnalyzeResults AnalyzeResult { get; set; }
    }
}
