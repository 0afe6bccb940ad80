/*
 * Lookup and store helpers for Guid-keyed FieldValue dictionaries and string-valued dictionaries,
 * where a missing key yields a default instead of an exception. Two string overloads treat a
 * 38-character braced GUID as a field reference and return that field's text, passing any other
 * text through as a literal. Settings dictionaries of byte arrays are handed to the MiroNor
 * serializer.
 */
using System;
using System.Collections.Generic;
using RaltaVik.Exceptions;
using EvlaNia.Document;

namespace RaltaVik.Extensions
{
    public static class IDictionaryExtension
    {
        public static object GetValue(this IDictionary<Guid, object> dictionary, Guid key, object defaultValue)
        {
            if (!dictionary.TryGetValue(key, out object value)) return defaultValue;
            return value;
        }

        public static FieldValue GetValue(this IDictionary<Guid, FieldValue> dictionary, Guid key)
        {
            // A missing key gives a new FieldValue, never null.
            if (!dictionary.TryGetValue(key, out FieldValue value)) return new FieldValue();
            return value;
        }

        /// <summary>
        /// A call with only a string binds to the overload below instead, because C# prefers a
        /// candidate with no omitted optional arguments.
        /// </summary>
        public static string GetValue(this IDictionary<Guid, FieldValue> dictionary, string tag, bool emptyStringIfTagNotFound = false)
        {
            // Text that does not start with "{" is a literal; text that does start with it but is
            // not a 38-character braced string throws.
            if (tag.StartsWith("{"))
            {
                if (tag.EndsWith("}") && 38 == tag.Length)
                {
                    foreach (var fieldValue in dictionary)
                    {
                        // A linear scan that compares the tag text against each key formatted with
                        // braces.
                        if (tag == "{" + fieldValue.Key.ToString() + "}") return fieldValue.Value.Value.Text(false);
                    }
                    if (emptyStringIfTagNotFound) return string.Empty;
                    throw new System.Exception("Field not found: " + tag);
                }
                throw new System.Exception("Invalid field: " + tag);
            }

            return tag;
        }

        public static string GetValue(this IDictionary<Guid, FieldValue> dictionary, string valueOrFieldId)
        {
            if (valueOrFieldId.StartsWith("{") && valueOrFieldId.EndsWith("}") && 38 == valueOrFieldId.Length)
            {
                // Parsed as a Guid here, so the lookup is by key rather than by text; a missing
                // field throws FieldNotFoundException.
                Guid fieldId = new Guid(valueOrFieldId);
                if (!dictionary.TryGetValue(fieldId, out FieldValue fldValue))
                    throw new FieldNotFoundException(fieldId);
                return fldValue.Value.Text(" ", "", " ", true);
            }

            return valueOrFieldId;
        }

        public static void SetValue(this IDictionary<Guid, FieldValue> dictionary, Guid key, FieldValue value)
        {
            // Adds or overwrites, so a repeated key keeps the last value.
            if (dictionary.ContainsKey(key))
                dictionary[key] = value;
            else
                dictionary.Add(key, value);
        }

        public static string Read<TKey>(this IDictionary<TKey, string> dictionary, TKey key, string defaultValue)
        {
            if (!dictionary.TryGetValue(key, out string value)) return defaultValue;
            return value;
        }

        public static void Write<TKey>(this IDictionary<TKey, string> dictionary, TKey key, string value)
        {
            if (dictionary.ContainsKey(key))
                dictionary[key] = value;
            else
                dictionary.Add(key, value);
        }

        /// <summary>
        /// serializable initialized from the settings stored under its type, or a new instance of
        /// its type when none are stored (TextDeserializer.Deserialize).
        /// </summary>
        public static MiroNor.ISerializable Deserialize(this IDictionary<Guid, byte[]> settings, MiroNor.ISerializable serializable)
        {
            return MiroNor.TextDeserializer.Deserialize(settings, serializable);
        }

        /// <summary>
        /// Stores the settings under their type (TextSerializer.Serialize).
        /// </summary>
        public static void Serialize(this IDictionary<Guid, byte[]> settings, MiroNor.ISerializable serializable)
        {
            MiroNor.TextSerializer.Serialize(settings, serializable);
        }
    }
}
