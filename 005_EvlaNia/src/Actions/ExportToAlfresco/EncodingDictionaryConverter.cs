using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// Writes a field mapping (CMIS property id to formula) as a JSON object whose names are the
    /// property ids URL-encoded, so ids such as "cm:title" or ones with spaces stay plain names;
    /// reading decodes them again.
    /// </summary>
    public class EncodingDictionaryConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(IDictionary<string, string[]>).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            foreach (KeyValuePair<string, string[]> kvp in (IDictionary<string, string[]>)value)
            {
                writer.WritePropertyName(Uri.EscapeDataString(kvp.Key));
                serializer.Serialize(writer, kvp.Value);
            }
            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var encoded = serializer.Deserialize<Dictionary<string, string[]>>(reader);
            return encoded?.ToDictionary(kvp => Uri.UnescapeDataString(kvp.Key), kvp => kvp.Value) ?? new Dictionary<string, string[]>();
        }
    }
}
