/*
 * Presents a JSON document fetched from a URL as a read-only database connection. The document
 * must be an array of objects. Its field names are the scalar top-level keys together with the
 * property names one level inside nested objects. Each Find downloads and parses the whole
 * document again, then builds one row per object from the requested names, where "a~b" names
 * property b inside top-level object a. CsvValue is a standalone holder for a string and a flag.
 */
using RaltaVik.Database;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvlaNia.MetaServer
{
    public class CsvValue
    {
        public string Value = string.Empty;

        public bool HasEqualSign;

        public CsvValue()
        {
        }

        public CsvValue(string value, bool hasEqualSign = false)
        {
            Value = value;
            HasEqualSign = hasEqualSign;
        }

        public CsvValue(StringBuilder value, bool hasEqualSign) : this(value.ToString(), hasEqualSign)
        {
        }
    }

    public class JsonDatabase : IDbConnector
    {
        private readonly string m_DatabaseUrl;

        private readonly int m_TimeoutSeconds;

        public bool Connected => true;

        public JsonDatabase(string databaseUrl, int timeoutSeconds)
        {
            m_DatabaseUrl = databaseUrl;
            m_TimeoutSeconds = timeoutSeconds;
        }

        public static string[] GetJsonFieldNames(string databaseUrl, int timeoutSeconds)
        {
            return GetJsonFieldNames(LoadJson(databaseUrl, timeoutSeconds));
        }

        /// <summary>
        /// Collects names in first-seen order without duplicates. For example,
        /// [{"id":1,"addr":{"city":"x"}}] gives ["id","city"]: "addr" is left out because it has
        /// children. An array value adds nothing, since its children are not properties, while an
        /// empty object adds its own key.
        /// </summary>
        public static string[] GetJsonFieldNames(string json)
        {
            var fieldNames = new List<string>();
            var lines = JsonConvert.DeserializeObject<List<Dictionary<string, JToken>>>(json);
            var fields = lines.SelectMany(lineFields => lineFields);
            foreach (var field in fields)
            {
                if (!field.Value.HasValues)
                {
                    if (!fieldNames.Contains(field.Key))
                        fieldNames.Add(field.Key);
                    continue;
                }

                foreach (var o in field.Value.Children().Where(ch => ch is JProperty))
                {
                    var property = (JProperty) o;
                    var propertyName = property.Name;
                    if (!fieldNames.Contains(propertyName))
                        fieldNames.Add(propertyName);
                }
            }

            return fieldNames.ToArray();
        }

        private static string LoadJson(string databaseUrl, int timeout)
        {
            using (var client = new WebClient())
            {
                using (var stream = client.OpenRead(databaseUrl))
                {
                    // A positive timeout in seconds is converted to milliseconds; zero or a
                    // negative value is passed on as it is.
                    stream.ReadTimeout = timeout > 0 ? timeout * 1000 : timeout;
                    using (var reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Returns one row per JSON object, with one string per requested name in the same order.
        /// Names that are not found give "".
        /// </summary>
        public string[][] Find(bool filter, string[] filterFieldNames, int[] filterTypes, string[] filterValues,
            string recordFieldName, string recordFieldValue, DbSearchSettings searchSettings, FindCount count,
            string[] fieldNames)
        {
            var records = new List<string[]>();

            lock (m_DatabaseUrl)
            {
                var lines = JsonConvert.DeserializeObject<List<Dictionary<string, JToken>>>(LoadJson(m_DatabaseUrl,
                    m_TimeoutSeconds));

                foreach (var line in lines)
                {
                    var lineValues = new List<string>();
                    foreach (var fieldName in fieldNames)
                    {
                        var fieldValue = string.Empty;

                        var fields = fieldName.Split('~');

                        // If the first part is not a top-level key, the nested objects are
                        // searched in dictionary order for a property with that name, and the
                        // first match wins.
                        if (!line.TryGetValue(fields[0], out var value))
                        {
                            var found = false;
                            foreach (var subField in line.Values.Where(token => token.HasValues))
                            {
                                var properties = subField.Children().Where(ch => ch is JProperty);
                                foreach (var o in properties)
                                {
                                    var property = (JProperty) o;
                                    if (fields[0] != property.Name) continue;

                                    fieldValue = FieldValue((string) property.Value, searchSettings.HideDecimals);
                                    found = true;
                                    break;
                                }

                                if (found) break;
                            }
                        }
                        else if (1 == fields.Length) fieldValue = FieldValue((string) value, searchSettings.HideDecimals);
                        else if (2 == fields.Length)
                        {
                            var properties = value.Children().Where(ch => ch is JProperty);
                            foreach (var o in properties)
                            {
                                var property = (JProperty) o;
                                if (fields[1] != property.Name) continue;
                                fieldValue = FieldValue((string) property.Value, searchSettings.HideDecimals);
                                break;
                            }
                        }

                        lineValues.Add(fieldValue);
                    }

                    records.Add(lineValues.ToArray());
                }
            }

            return records.ToArray();
        }

        /// <summary>
        /// Null becomes "". With hideDecimals, plain decimals lose their fraction, so "-12.50"
        /// becomes "-12"; "12.", "1e5" and "12" are left unchanged.
        /// </summary>
        private string FieldValue(string fieldValue, bool hideDecimals)
        {
            fieldValue = fieldValue ?? "";
            if (hideDecimals)
            {
                var match = Regex.Match(fieldValue, @"^[+-]?[0-9]+\.[0-9]+$");
                if (match.Success) fieldValue = fieldValue.Split('.')[0];
            }

            return fieldValue;
        }

        public void Disconnect()
        {
        }

        public DbTableName[] GetTables(bool export)
        {
            // A single fixed table stands for the whole document.
            return new[] {new DbTableName("MetaServer Table", "MetaServer Table", "")};
        }

        public void VerifyFields(DbTableName table, string[] fields)
        {
        }

        public DbField[] GetQueryFields(DbTableName table)
        {
            return new DbField[0];
        }

        public DbField[] GetMapFields(DbTableName table)
        {
            lock (m_DatabaseUrl)
            {
                return GetJsonFieldNames(m_DatabaseUrl, m_TimeoutSeconds).Select(fieldName => new DbField(fieldName))
                    .ToArray();
            }
        }

        public DbField[] GetImageFields(DbTableName table)
        {
            return new DbField[0];
        }

        /// <summary>
        /// Fetches every row, with no filter, and applies only the decimal-hiding setting.
        /// </summary>
        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            return Find(table, false, null, new int[0], null, null, null,
                new DbSearchSettings {HideDecimals = hideDecimals, DigitsAfterDecimal = digitsAfterDecimal},
                FindCount.All, fields);
        }

        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes,
            string[] filterValues, DbField recordField, string recordFieldValue,
            DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            // A null recordField becomes a field with an empty name. Null filterFields or fields
            // then fall back to that single field, which yields one "" column per row.
            if (null == recordField) recordField = new DbField(string.Empty);

            if (null == filterFields) filterFields = new[] {recordField};

            if (null == fields) fields = new[] {recordField};

            var records =
                Find(filter, filterFields.Select(field => field.Name).ToArray(), filterTypes, filterValues,
                    recordField.Name, recordFieldValue, searchSettings, count,
                    fields.Select(field => field.Name).ToArray());

            return new DbRecords(fields, records);
        }

        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues,
            DbField imageField, string imageFileName, string[] dateFormat)
        {
        }
    }
}
