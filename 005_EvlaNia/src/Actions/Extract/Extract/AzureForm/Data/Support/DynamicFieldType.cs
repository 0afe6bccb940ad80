/*
 * Reads the name, declared type and description of one JSON property by wrapping its text in
 * braces. A token printed as "Total": {"type": ...} thus becomes a one-entry object that
 * deserializes into a dictionary keyed by that name.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    public class DynamicFieldType
    {
        public static string GetPropertyName(JToken jToken, out FieldType fieldType)
        {
            Dictionary<string, DynamicFieldType> valueType = JsonConvert.DeserializeObject<Dictionary<string, DynamicFieldType>>($"{{{jToken}}}");
            fieldType = valueType.ElementAt(0).Value.type;
            return valueType.ElementAt(0).Key;
        }
        /// <summary>
        /// Parses the same way and returns only the description, which stays null when the property
        /// has none.
        /// </summary>
        public static string GetPropertyDescription(JToken jToken)
        {
            Dictionary<string, DynamicFieldType> valueType = JsonConvert.DeserializeObject<Dictionary<string, DynamicFieldType>>($"{{{jToken}}}");
            return valueType.ElementAt(0).Value.description;
        }
        public FieldType type { get; set; }
        public string description { get; set; }
    }
}
