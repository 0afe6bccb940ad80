using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using EvlaNia.Dialogs;
using Newtonsoft.Json.Linq;

namespace RaltaVik.Database.Azure
{
    /// <summary>
    /// Read-only database over one model of the cloud document-recognition service (AzureDb): its
    /// document types are the records, and the map fields are the document types (no TableId) each
    /// followed by its own fields (TableId = the document type). A classifier model has document
    /// types only. Writes are ignored.
    /// </summary>
    public class AzureConnector : IDbConnector
    {
        private readonly string m_Endpoint;
        private readonly LicenseProxySettings m_Proxy;
        private readonly string m_Key;
        private readonly string m_ApiVersion;
        private readonly string m_Model;
        private readonly int m_TimeoutSeconds;

        public AzureConnector(string logDirectory, string endpoint, LicenseProxySettings proxy, string key, string userName, string apiVersion, string model, int timeoutSeconds)
        {
            m_Endpoint = (endpoint ?? string.Empty).TrimEnd('/');
            m_Proxy = proxy;
            m_Key = key;
            m_ApiVersion = apiVersion;
            m_Model = model;
            m_TimeoutSeconds = timeoutSeconds;
        }

        public bool Connected => true;

        public void Disconnect()
        {
        }

        /// <summary>
        /// The ids of the resource's models and, marked with "+" as the extraction settings do, its
        /// classifiers; with customOnly the prebuilt models are left out.
        /// </summary>
        public string[] GetModels(bool customOnly)
        {
            var models = List("documentModels").Select(model => (string)model["modelId"]).Where(id => !customOnly || !id.StartsWith("prebuilt-"));
            var classifiers = List("documentClassifiers").Select(classifier => "+" + (string)classifier["classifierId"]);
            return models.Concat(classifiers).OrderBy(id => id).ToArray();
        }

        public DbTableName[] GetTables(bool export)
        {
            return new[] { new DbTableName(m_Model, m_Model, "") };
        }

        public void VerifyFields(DbTableName table, string[] fields)
        {
        }

        public DbField[] GetQueryFields(DbTableName table)
        {
            return GetMapFields(table).Where(field => string.IsNullOrEmpty(field.TableId)).ToArray();
        }

        public DbField[] GetMapFields(DbTableName table)
        {
            var fields = new List<DbField>();
            foreach (JProperty docType in DocTypes())
            {
                fields.Add(new DbField(docType.Name, docType.Name, typeof(string), "string", -1, false));
                if (docType.Value["fieldSchema"] is JObject fieldSchema)
                {
                    fields.AddRange(fieldSchema.Properties().Select(field => new DbField(docType.Name + "." + field.Name, field.Name, typeof(string), (string)field.Value["type"] ?? "string", -1, false, docType.Name)));
                }
            }
            return fields.ToArray();
        }

        public DbField[] GetImageFields(DbTableName table)
        {
            return new DbField[0];
        }

        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            return Find(table, false, null, new int[0], null, null, null, null, FindCount.All, fields);
        }

        /// <summary>
        /// One line per document type (each column holds its name), or the one whose name equals
        /// recordFieldValue when a record field is given.
        /// </summary>
        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            var names = DocTypes().Select(docType => docType.Name).Where(name => recordField == null || string.Equals(name, recordFieldValue, StringComparison.OrdinalIgnoreCase));
            return new DbRecords(fields, names.Select(name => fields.Select(field => name).ToArray()).ToArray());
        }

        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
        {
        }

        private IEnumerable<JProperty> DocTypes()
        {
            // A model id marked with "+" is a classifier.
            JObject model = m_Model.StartsWith("+") ? Get("documentClassifiers/" + m_Model.Substring(1)) : Get("documentModels/" + m_Model);
            return model["docTypes"] is JObject docTypes ? docTypes.Properties() : Enumerable.Empty<JProperty>();
        }

        private IEnumerable<JToken> List(string group)
        {
            for (string url = Url(group); url != null; )
            {
                JObject page = GetUrl(url);
                foreach (JToken item in page["value"] ?? new JArray())
                    yield return item;
                url = (string)page["nextLink"];
            }
        }

        private string Url(string path)
        {
            return $"{m_Endpoint}/documentintelligence/{path}?api-version={m_ApiVersion}";
        }

        private JObject Get(string path)
        {
            return GetUrl(Url(path));
        }

        private JObject GetUrl(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Headers.Add("Ocp-Apim-Subscription-Key", m_Key);
            request.Timeout = 0 < m_TimeoutSeconds ? m_TimeoutSeconds * 1000 : 100000;
            request.Proxy = null;
            if (m_Proxy != null)
            {
                switch (m_Proxy.Type)
                {
                    case ActivationShared.ActivationAgent.ProxyType.Default:
                        request.Proxy = WebRequest.DefaultWebProxy;
                        break;
                    case ActivationShared.ActivationAgent.ProxyType.FromSettings:
                        request.Proxy = new WebProxy(new Uri($"{m_Proxy.Host}:{m_Proxy.Port}"), true, null, new NetworkCredential(m_Proxy.UserName, m_Proxy.Password));
                        break;
                }
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }
    }
}
