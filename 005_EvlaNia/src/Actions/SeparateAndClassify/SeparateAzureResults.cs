/*
 * Holds the per-document classification results of a separation run and moves them to and from a
 * JSON text file with Newtonsoft.Json. Serialize creates the target folder when needed and writes
 * the whole object in one pass. Deserialize reads a file written that way back into a new
 * instance.
 */
using System.Collections.Generic;
using System.IO;
using RaltaVik;
using Newtonsoft.Json;

namespace EvlaNia.Actions.SeparateAndClassify
{
    /// <summary>
    /// Result of Azure Separate and Classify command encapsulated in a JSON file
    /// </summary>
    public class SeparateAzureResults
    {
        /// <summary>
        /// With a limit of 1 the write loop runs for retries 1 and 0, so the file is written at
        /// most twice with a 2 second pause between, and a second failure is rethrown to the
        /// caller.
        /// </summary>
        private const int RetryLimit = 1;
        public List<SeparateAzureResult> Results = new List<SeparateAzureResult>();

        internal void Add(SeparateAzureResult separateAzureResult)
        {
            Results.Add(separateAzureResult);
        }

        public static SeparateAzureResults Deserialize(string resultsFileName)
        {
            // A missing file is reported with its own message rather than a file-not-found error
            // from the read.
            if (!File.Exists(resultsFileName))
            {
                throw new System.Exception("SeparateAzureResults unable to deserialize--missing json.txt file");
            }

            return JsonConvert.DeserializeObject<SeparateAzureResults>(File.ReadAllText(resultsFileName));
        }

        public void Serialize(string resultsFileName)
        {
            var resultsFilenameDirectory = Path.GetDirectoryName(resultsFileName);
            if (!Directory.Exists(resultsFilenameDirectory))
            {
                Utilities.CreateDirectory(resultsFilenameDirectory);
            }

            var jsonString = JsonConvert.SerializeObject(this);
            for (var retries = RetryLimit; retries >= 0; retries--)
            {
                try
                {
                    File.WriteAllText(resultsFileName, jsonString);
                    break;
                }
                catch
                {
                    if (retries == 0)
                    {
                        throw;
                    }

                    System.Threading.Thread.Sleep(2000);
                }
            }
        }
    }

    /// <summary>
    /// Result of Azure Separate and Classify command encapsulated in a JSON file
    /// </summary>
    public class SeparateAzureResult
    {
        public string DocType { get; set; } = null;
        public List<int> PageIndexes { get; set; } = null; // Zero-based
        /// <summary>
        /// A whole percentage, truncated from the service's fractional score, e.g. 0.876 is stored
        /// as 87.
        /// </summary>
        public int Confidence { get; set; } = 0;
    }
}
