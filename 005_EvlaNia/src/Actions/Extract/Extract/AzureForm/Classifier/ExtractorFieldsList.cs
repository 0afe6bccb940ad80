/*
 * Fetches the field schema of a single extraction model, the one named by the ReadModel server
 * setting, and saves it as a list of AzureFormField entries. It uses the base GetItemData and
 * results-file flow.
 */
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;
using EvlaNia.DebugInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Classifier
{
    internal class ExtractorFieldsList : ClassifierListBase
    {
        public List<AzureFormField> AzureFormFields = new List<AzureFormField>();

        public ExtractorFieldsList(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
            : base(documentActionTempDirectory, azureFormFileSettings)
        {
        }

        public static ExtractorFieldsList Deserialize(string documentActionTempDirectory)
        {
            var results = GetJobResults(documentActionTempDirectory);
            var jobResults = JsonConvert.DeserializeObject<ExtractorFieldsList>(results);
            return jobResults;
        }

        public override void WriteResultsFile(ALogger emergencyLog)
        {
            Serialize(emergencyLog);
        }

        protected override void Load(JObject jObject)
        {
            var helper = new DynamicFieldsSchema();
            var list = helper.ParseFieldSchemaKeys(jObject);
            // The parser returns a flat list in groups of four: Azure name, display name, field
            // type and description. A count that is not a multiple of four would index past the
            // end.
            for (var i = 0; i < list.Count;)
            {
                AzureFormFields.Add(new AzureFormField
                {
                    AzureName = list[i],
                    DisplayName = list[i + 1],
                    FieldType = list[i + 2],
                    Description = list[i + 3]
                });
                i += 4;
            }
        }

        protected override string ApiGroupName()
        {
            // The "~" mark is stripped from ReadModel, so "~inv" gives "documentModels/inv".
            var extractor = m_AzureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings.ReadModel;
            return $"documentModels/{ExtractorModelsList.UnMarkCustomExtractor(extractor)}";
        }
    }
}
