// Stand-in for the DocuWare Platform .NET client (DocuWare.Platform.ServerClient): the types and
// members the product calls. ServiceConnection.Create logs on at the platform address it is given
// (POST Account/Logon, the cookie it sets goes with every later call); the organizations, the file
// cabinets with their fields and the document upload (the index fields as JSON and the files as
// multipart form data) go to that address, where stubs/DocuWareServer answers on 127.0.0.1. The
// document queries the setup dialog reads back still refuse: no caller on the export path needs them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DocuWare.Platform.ServerClient
{
    public enum DWProductTypes
    {
        Unknown = 0,
        PlatformService = 1,
        DocuWareWebClient = 2
    }

    public enum DWFieldType
    {
        String = 0,
        Int = 1,
        Decimal = 2,
        Memo = 3,
        Date = 4,
        DateTime = 5,
        Keywords = 6,
        Table = 7
    }

    public enum ItemChoiceType
    {
        String = 0,
        Int = 1,
        Decimal = 2,
        Memo = 3,
        Date = 4,
        DateTime = 5,
        Keywords = 6,
        Table = 7
    }

    internal static class NoServer
    {
        internal static NotSupportedException Error() => new NotSupportedException("No DocuWare server can be reached: the DocuWare platform client is a stand-in here.");
    }

    public class ServiceConnection
    {
        private readonly HttpClient m_Client;

        private ServiceConnection(HttpClient client)
        {
            m_Client = client;
        }

        public static ServiceConnection Create(Uri uri, string userName, string password, string organization = null, DWProductTypes? licenseType = null,
                                               HttpMessageHandler httpClientHandler = null, ProductInfoHeaderValue[] userAgent = null)
        {
            var client = new HttpClient(httpClientHandler ?? new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(uri.ToString().TrimEnd('/') + "/") };
            var logon = new Dictionary<string, string> { ["UserName"] = userName, ["Password"] = password, ["Organization"] = organization ?? "" };
            client.PostAsync("Account/Logon", new FormUrlEncodedContent(logon)).Result.EnsureSuccessStatusCode();
            return new ServiceConnection(client);
        }

        internal T Get<T>(string path)
        {
            HttpResponseMessage response = m_Client.GetAsync(path).Result;
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }

        internal T Post<T>(string path, HttpContent content)
        {
            HttpResponseMessage response = m_Client.PostAsync(path, content).Result;
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }

        public Organization[] Organizations
        {
            get
            {
                Organization[] organizations = Get<Organization[]>("Organizations");
                foreach (Organization organization in organizations) organization.Connection = this;
                return organizations;
            }
        }

        public FileCabinet GetFileCabinet(string fileCabinetId)
        {
            FileCabinet cabinet = Get<FileCabinet>("FileCabinets/" + Uri.EscapeDataString(fileCabinetId));
            cabinet.Connection = this;
            return cabinet;
        }

        public Task<DocumentsQueryResult> GetFromDocumentsForDocumentsQueryResultAsync(string fileCabinetId, int? count = null) => throw NoServer.Error();

        public void Disconnect()
        {
            m_Client.PostAsync("Account/Logoff", new StringContent("")).Wait();
            m_Client.Dispose();
        }
    }

    public class Organization
    {
        [JsonIgnore] internal ServiceConnection Connection;
        public string Id { get; set; }
        public string Name { get; set; }

        public FileCabinets GetFileCabinetsFromFilecabinetsRelation()
        {
            FileCabinets cabinets = Connection.Get<FileCabinets>("FileCabinets?orgid=" + Uri.EscapeDataString(Id ?? ""));
            foreach (FileCabinet cabinet in cabinets.FileCabinet) cabinet.Connection = Connection;
            return cabinets;
        }
    }

    public class FileCabinets
    {
        public List<FileCabinet> FileCabinet { get; set; } = new List<FileCabinet>();
    }

    public class FileCabinetFieldBase
    {
        public string DBFieldName { get; set; }
        public string DisplayName { get; set; }
        public DWFieldType DWFieldType { get; set; }
    }

    public class FileCabinetField : FileCabinetFieldBase
    {
        public List<FileCabinetFieldBase> TableFieldColumns { get; set; } = new List<FileCabinetFieldBase>();
    }

    public class FileCabinet
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsBasket { get; set; }
        public string AssignedCabinetId { get; set; }
        public List<FileCabinetField> Fields { get; set; } = new List<FileCabinetField>();

        [JsonIgnore] internal ServiceConnection Connection;

        public Document UploadDocument(Document document, FileInfo[] files)
        {
            using (var content = new MultipartFormDataContent())
            {
                content.Add(new StringContent(JsonConvert.SerializeObject(document), System.Text.Encoding.UTF8, "application/json"), "document");
                foreach (FileInfo file in files)
                    content.Add(new ByteArrayContent(File.ReadAllBytes(file.FullName)), "file[]", file.Name);
                return Connection.Post<Document>("FileCabinets/" + Uri.EscapeDataString(Id) + "/Documents", content);
            }
        }
    }

    public class DocumentIndexFieldKeywords
    {
        public List<string> Keyword { get; set; } = new List<string>();
    }

    public class DocumentIndexFieldTableRow
    {
        public List<DocumentIndexField> ColumnValue { get; set; } = new List<DocumentIndexField>();
    }

    public class DocumentIndexFieldTable
    {
        public List<DocumentIndexFieldTableRow> Row { get; set; } = new List<DocumentIndexFieldTableRow>();
    }

    public class DocumentIndexField
    {
        public string FieldName { get; set; }
        public ItemChoiceType ItemElementName { get; set; }
        public object Item { get; set; }

        private static DocumentIndexField Field(string fieldName, ItemChoiceType type, object item) => new DocumentIndexField { FieldName = fieldName, ItemElementName = type, Item = item };

        public static DocumentIndexField Create(string fieldName, string value) => Field(fieldName, ItemChoiceType.String, value);
        public static DocumentIndexField Create(string fieldName, int value) => Field(fieldName, ItemChoiceType.Int, value);
        public static DocumentIndexField Create(string fieldName, decimal value) => Field(fieldName, ItemChoiceType.Decimal, value);
        public static DocumentIndexField Create(string fieldName, DateTime value) => Field(fieldName, ItemChoiceType.DateTime, value);
        public static DocumentIndexField Create(string fieldName, DocumentIndexFieldKeywords value) => Field(fieldName, ItemChoiceType.Keywords, value);
        public static DocumentIndexField CreateDate(string fieldName, DateTime value) => Field(fieldName, ItemChoiceType.Date, value.Date);
    }

    public class DocumentIndexFields
    {
        public List<DocumentIndexField> Field { get; set; } = new List<DocumentIndexField>();
    }

    public class Document
    {
        public int Id { get; set; }
        public List<DocumentIndexField> Fields { get; set; } = new List<DocumentIndexField>();

        public DocumentIndexFields GetDocumentIndexFieldsFromFieldsRelation() => throw NoServer.Error();
    }

    public class DocumentsQueryResult
    {
        public List<Document> Items { get; set; } = new List<Document>();
        public string NextRelationLink { get; set; }

        public Task<DocumentsQueryResult> GetDocumentsQueryResultFromNextRelationAsync() => throw NoServer.Error();
    }
}
