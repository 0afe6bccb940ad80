/*
 * Interprets the JSON that a text-analysis job returns when it is polled. ParseStatus parses one
 * response into m_JObject and maps its "status" string to OperationStatusCode. ParseResults then
 * reads the first task item's results from that same object and throws if errors are reported. It
 * stores the model version and a Block of summary lines, which GetResultModelVersion and
 * GetResultBlock hand back. Static helpers turn enum descriptions, summary-length codes and
 * language names into request values.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
namespace EvlaNia.Actions.Extract.Format.AzureAISummarize
{
    // Documentation: https://learn.microsoft.com/en-us/rest/api/language/analyze-text/submit-job?view=rest-language-2024-11-01&tabs=HTTP
    public class AzureAISummarize
    {
        /// <summary>
        /// Each member's Description text is the API version placed in requests, read back through
        /// GetEnumDescription.
        /// </summary>
        public enum ApiVersion
        {
            [Description("2024-11-01")]      GA_2411,
        }

        public enum LogToken
        {
            ApiVersion,
            ModelVersion
        }

        /// <summary>
        /// Mirrors the job status strings that ParseStatus recognizes.
        /// </summary>
        public enum OperationStatusCode
        {
            NotStarted,
            Running,
            Failed,
            Succeeded
        }

        private JObject m_JObject;
        EvlaNia.Text.Block m_Block;
        string m_ResultModelVersion;

        /// <summary>
        /// Reads the DescriptionAttribute of the member whose name matches the value. Every value
        /// passed needs that attribute: without it GetCustomAttribute returns null and the
        /// .Description access throws.
        /// </summary>
        public static string GetEnumDescription(Enum enumVal)
        {
            return enumVal.GetType().GetMember(enumVal.ToString())[0].GetCustomAttribute<DescriptionAttribute>().Description;
        }

        /// <summary>
        /// Valid only after ParseStatus has set m_JObject; until then the field is null.
        /// </summary>
        public bool HasValues()
        {
            return m_JObject.HasValues;
        }

        /// <summary>
        /// Indexing throws or yields null if the response lacks a tasks.items array or has fewer
        /// entries than index.
        /// </summary>
        public JToken GetTaskItemsToken(int index = 0)
        {
            return m_JObject["tasks"]["items"][index];
        }

        public EvlaNia.Text.Block GetResultBlock()
        {
            return m_Block;
        }

        public string GetResultModelVersion()
        {
            return m_ResultModelVersion;
        }

        string GetString(string name)
        {
            return Convert.ToString(m_JObject[name]);
        }

        /// <summary>
        /// Each call replaces the parsed object, so the last polled response is the one
        /// ParseResults reads. The match is case-sensitive: "Succeeded" with a capital S, or any
        /// status not listed, throws.
        /// </summary>
        public OperationStatusCode ParseStatus(string pageJsonResponse)
        {
            m_JObject = JObject.Parse(pageJsonResponse);
            string statusString = GetString("status");
            switch (statusString)
            {
                case "failed":
                    return OperationStatusCode.Failed;
                case "notStarted":
                    return OperationStatusCode.NotStarted;
                case "running":
                    return OperationStatusCode.Running;
                case "succeeded":
                    return OperationStatusCode.Succeeded;
                default:
                    throw new Exception("AzureAISummarize.GetStatus: unable to recognize status: '" + statusString + "'");
            }
        }

        /// <summary>
        /// Expects ParseStatus to have loaded a finished response. Only the first task item and its
        /// first document are read.
        /// </summary>
        public void ParseResults(bool abstractive)
        {
            JToken task0 = GetTaskItemsToken(0);
            JToken results = task0[nameof(results)];
            if (results["errors"].HasValues)
            {
                string errors = results["errors"].ToString();
                // Collapses runs of whitespace, so an indented, multi-line JSON error list ends up
                // on one line of the exception message.
                errors = Regex.Replace(errors, @"\s+", " ");
                throw new Extract.Azure.FatalAzureException("Azure unable to summarize. Additional info: " + errors);
            }
            JToken modelVersion = results["modelVersion"];
            m_ResultModelVersion = Convert.ToString(modelVersion);
            JToken document_0 = results["documents"][0];

            m_Block = new EvlaNia.Text.Block();
            // Abstractive results give one line, the first summary's text. Extractive results give
            // one line per returned sentence, in response order.
            if (abstractive)
            {
                JToken summary_0 = document_0["summaries"][0];
                m_Block.AddLine(new EvlaNia.Text.Line(Convert.ToString(summary_0["text"])));
            }
            else
            {
                JToken sentences = document_0["sentences"];
                foreach (JToken sentence in sentences)
                {
                    m_Block.AddLine(new EvlaNia.Text.Line(Convert.ToString(sentence["text"])));
                }
            }
        }

        /// <summary>
        /// Maps the stored setting 0–3 to the request's length names; for example 1 becomes "short"
        /// and 3 becomes "long". Any other number throws.
        /// </summary>
        internal static string SummaryLength(int summaryLength)
        {
            switch (summaryLength)
            {
                case 0:
                    return "oneSentence";
                case 1:
                    return "short";
                case 2:
                    return "medium";
                case 3:
                    return "long";
                default:
                    throw new Exception(string.Format("Unable to recognize summaryLength '{0}'", summaryLength));
            }
        }

        /// <summary>
        /// Names must match exactly. Any name not listed, including null, falls to the default case
        /// and throws.
        /// </summary>
        public static string LanguageCode(string language)
        {
            switch(language)
            {
                case "Auto-Detect":
                    return string.Empty;
                case "Chinese-Simplified":
                    return "zh-hans";
                case "English":
                    return "en";
                case "French":
                    return "fr";
                case "German":
                    return "de";
                case "Hebrew":
                    return "he";
                case "Italian":
                    return "it";
                case "Japanese":
                    return "ja";
                case "Korean":
                    return "ko";
                case "Polish":
                    return "pl";
                case "Portuguese":
                    return "pt";
                case "Spanish":
                    return "es";
                default:
                    throw new Exception("Unable to recognize language '" + language + "'");
            }
        }
    }
}
