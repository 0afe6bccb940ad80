/*
 * Builds the object graph for a text summarization request from a worker rule's settings: a
 * display name, one input document and one task. The constructor does all the work. The classes
 * below only carry values, and their lower-case property names stand as written.
 */
using RaltaVik;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvlaNia.Actions.Extract.Format.AzureAISummarize {
    public class SummarizeInput {
        const string Summarization = "Summarization";
        public SummarizeInput(ExtractRuleFormatAzureAISummarize settings)
        {
            // Example: SummaryType "Abstractive" gives "Text Abstractive Summarization Task".
            displayName = "Text " + settings.SummaryType + " Summarization Task";
            Document document = new Document
            {
                id = "1",
                language = AzureAISummarize.LanguageCode(settings.Language),
                text = settings.InputText,
            };
            analysisInput = new AnalysisInput
            {
                documents = { document }
            };
            Task task = new Task
            {
                kind = settings.SummaryType + Summarization,
                taskName = "Text " + settings.SummaryType + " Summarization Task 1",
                parameters = new Parameters()
                {
                    sentenceCount = settings.Sentences + 1,
                    summaryLength = settings .SummaryType == ExtractRuleFormatSummarizeSetup.Abstractive ? AzureAISummarize.SummaryLength(settings.SummaryLength) : null,
                }
            };
            tasks = new List<Task> { task };
        }

        public string displayName { get; set; }
        public AnalysisInput analysisInput { get; set; }
        public List<Task> tasks { get; set; }
    }

    public class AnalysisInput {
        public AnalysisInput() {
            // Starts with an empty list because the collection initializer in SummarizeInput calls
            // Add on the existing list.
            documents = new List<Document>();
        }

        public List<Document> documents { get; set; }
    }

    public class Document {
        public string id { get; set; }
        public string language { get; set; }
        public string text { get; set; }
    }

    public class Parameters {
        public int sentenceCount { get; set; }
        public string summaryLength { get; internal set; }
    }

    public class Task {
        public string kind { get; set; }
        public string taskName { get; set; }
        public Parameters parameters { get; set; }
    }
}
