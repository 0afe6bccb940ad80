// Plain stand-in for the DocuWare Platform .NET client (DocuWare.Platform.ServerClient): the types
// and members the product calls. No DocuWare server can be had here, so ServiceConnection.Create
// refuses to connect, and every call that would go to a server refuses the same way. The index
// field values the product builds before an upload are plain data and work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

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
        private ServiceConnection()
        {
        }

        public static ServiceConnection Create(Uri uri, string userName, string password, string organization = null, DWProductTypes? licenseType = null,
                                               HttpMessageHandler httpClientHandler = null, ProductInfoHeaderValue[] userAgent = null)
        {
            throw NoServer.Error();
        }

        public Organization[] Organizations => throw NoServer.Error();

        public FileCabinet GetFileCabinet(string fileCabinetId) => throw NoServer.Error();

        public Task<DocumentsQueryResult> GetFromDocumentsForDocumentsQueryResultAsync(string fileCabinetId, int? count = null) => throw NoServer.Error();

        public void Disconnect()
        {
        }
    }

    public class Organization
    {
        public FileCabinets GetFileCabinetsFromFilecabinetsRelation() => throw NoServer.Error();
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

        public Document UploadDocument(Document document, FileInfo[] files) => throw NoServer.Error();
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
