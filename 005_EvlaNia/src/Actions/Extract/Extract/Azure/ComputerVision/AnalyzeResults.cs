/*
 * Holds the analyzeResult part of an Azure Read reply as Json.NET fills it: the service and model
 * version strings, plus one ReadResult for each page.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.Azure.ComputerVision
{
    /// Text extraction result.
    internal class AnalyzeResults
    {
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        [JsonProperty(PropertyName = "modelVersion")]
        public string ModelVersion { get; set; }

        [JsonProperty(PropertyName = "readResults")]
        public IList<ReadResult> ReadResults { get; set; }
    }
}
