/*
 * Reads a stored classifier listing from the service's job results and keeps only the
 * document-type names of the classifier whose ID matches the configured read model. Deserialize
 * rebuilds an instance from the saved results text. Load fills Classes from a parsed response
 * object. WriteResultsFile persists the instance through the base Serialize, and ApiGroupName
 * supplies the group name the base class works with.
 */
using EvlaNia.DebugInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Classifier
{
    internal class ClassifierClassesList : ClassifierListBase
    {
        /// <summary>
        /// Document-type names of the matched classifier, in the order their properties appear
        /// under docTypes; empty until Load finds a match.
        /// </summary>
        public List<string> Classes = new List<string>();

        public ClassifierClassesList(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
            : base(documentActionTempDirectory, azureFormFileSettings)
        {
        }

        public static ClassifierClassesList Deserialize(string documentActionTempDirectory)
        {
            string data = GetJobResults(documentActionTempDirectory);
            ClassifierClassesList classifierClassesList = JsonConvert.DeserializeObject<ClassifierClassesList>(data);
            return classifierClassesList;
        }

        public override void WriteResultsFile(ALogger emergencyLog)
        {
            Serialize(emergencyLog);
        }

        /// <summary>
        /// Load must run once per instance, since a non-empty Classes list is treated as a second
        /// load and rejected. If no entry under value matches the read model, Classes stays empty
        /// and no error is raised.
        /// </summary>
        protected override void Load(JObject jObject)
        {
            if (Classes.Count > 0)
            {
                throw new Exception($"{nameof(ClassifierClassesList)}: internal error: unexpected Classes in memory");
            }

            IJEnumerable<JToken> classifierValueList = jObject["value"];
            foreach (JToken classifier in classifierValueList)
            {
                string classifierId = Convert.ToString(classifier["classifierId"]);
                // The read model setting is first passed through UnMarkClassifierId, then compared
                // with the response's classifierId by ordinal string equality.
                if (classifierId == ClassifierModelsList.UnMarkClassifierId(m_AzureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings.ReadModel))
                {
                    // Any failure here is replaced by one parsing exception naming the classifier,
                    // and the original message is not kept. This includes a docTypes value that is
                    // not an object or that has no properties.
                    try
                    {
                        JObject docTypes = (JObject)classifier["docTypes"];
                        Classes.AddRange(docTypes.Properties().Select(p => p.Name));
                        if (Classes.Count <= 0)
                        {
                            throw new Exception($"{nameof(ClassifierClassesList)}: fatal error: unable to find any docTypes for class {classifierId}");
                        }
                    }
                    catch (Exception)
                    {
                        throw new Exception($"{nameof(ClassifierClassesList)}: fatal error: exception occurred parsing docTypes for class {classifierId}");
                    }
                    // Only the first matching classifier is read.
                    break;
                }
            }
            // for document classification we only need to load the 'classifierId' which matches the readModel
        }

        protected override string ApiGroupName() { return "documentClassifiers"; }
    }
}
