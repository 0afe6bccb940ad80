/*
 * Holds everything needed for one REST request: method, base URL, query parameters and headers,
 * the body in several forms, multipart upload options, timeout and retry counts, response caching,
 * the last response and a mapping of results to field ids. Serialize always writes format 2.
 * Deserialize also reads format 1, which lacks MultipartFileName, so that field keeps its default.
 * Setup opens RequestDialog on this instance and reports whether it was confirmed.
 */
using RaltaVik;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvlaNia.Document;

namespace EvlaNia.Actions.ExportToRestApi
{
    public class RequestSettings : ISerializable
    {
        public bool Enabled = true;
        public string Description = string.Empty;
        public HttpMethodType Method;
        public string BaseUrl = string.Empty;
        public QueryParameter[] QueryParameters = [];
        /// <summary>
        /// Each instance starts with four disabled header rows the user can switch on. The
        /// Authorization value has two parts, the second embedding the id of
        /// ExporterFieldsSettings.AccessToken.
        /// </summary>
        public QueryParameter[] Headers = [ new QueryParameter("", ["Authorization"],
                [ "Access token ", $"RFVa,{ExporterFieldsSettings.AccessToken.Id}"],false),
                new QueryParameter("Request content type", ["Content-Type"], ["application/json"], false),
                new QueryParameter("Expected response type", ["Accept"], ["application/json"], false),
                new QueryParameter("Client identifier", ["User-Agent"], ["MetaMan/1.0"], false) ];
        public BodyContentType BodyType;
        public string ContentType = "application/json";
        public string[] TextBody = [];
        /// <summary>
        /// Defaults to the fixed BodyInsert field, which the ExporterFields setter keeps present in
        /// every exporter field list.
        /// </summary>
        public Guid BodyInsertFieldId = ExporterFieldsSettings.BodyInsert.Id;
        public InsertFormatType BodyInsertFormat;
        public string[] BodyInsertText = [];
        public string[] BodyBase64 = [];
        public string MultipartFieldName = "file";
        /// <summary>
        /// Only format 2 stores this array; settings loaded from format 1 keep this four-element
        /// default.
        /// </summary>
        public string[] MultipartFileName = ["", "SoFN", "", "ExFE"];
        public bool MultipartNoChunk;
        public int MultipartChunkSize = 1048576; // in bytes (1024*1024)
        public FieldAndValue[] MultipartExtra = [];
        public int TimeoutSeconds = 30;
        public int RetryCount = 4;
        public int RetryDelaySeconds = 5;
        public bool ResponseCaching;
        public double CacheHours = 1;
        
        /// <summary>
        /// Saved nested inside this object through writer.Write and Read&lt;RequestResponse&gt;, so
        /// RequestResponse's own format 0 applies within this record.
        /// </summary>
        public RequestResponse Response = new RequestResponse();
        /// <summary>
        /// Keys are field ids and values are stored as strings; the dictionary is written whole as
        /// the last item of the record.
        /// </summary>
        public IDictionary<Guid, string> ResponseMapping = new Dictionary<Guid, string>(); // Values stored by fieldId.

        public Guid TypeId { get { return new Guid("{A15C87F0-95B0-4147-81B6-71CA5A1D24A8}"); } }
        public string Label { get { return "Rest Api Request"; } }
        /// <summary>
        /// Lists show the description, so a request with no description shows as blank.
        /// </summary>
        public override string ToString() => Description;
        public string Category { get { return "Settings"; } }
        
        internal string Settings(Field[] fields) => BaseUrl;


        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Formats 1 and 2 are both accepted; the case chosen must match the layout the data
            // was written with.
            int format = reader.ReadInt32();
            switch (format)
            {
                // Same read order as format 2 except that MultipartFileName is absent, so
                // MultipartNoChunk follows MultipartFieldName directly.
                case 1:
                    return new RequestSettings()
                    {   // order must be the same as in Serialize
                        Enabled = reader.ReadBoolean(), Description = reader.ReadString(),
                        Method = (HttpMethodType)reader.ReadInt32(), BaseUrl = reader.ReadString(),
                        QueryParameters = reader.ReadArray<QueryParameter>(), Headers = reader.ReadArray<QueryParameter>(),
                        BodyType = (BodyContentType)reader.ReadInt32(), ContentType = reader.ReadString(),
                        TextBody = reader.ReadArrayStrings(),
                        BodyInsertFieldId = reader.ReadGuid(), BodyInsertFormat = (InsertFormatType)reader.ReadInt32(),
                        BodyInsertText = reader.ReadArrayStrings(), BodyBase64 = reader.ReadArrayStrings(),
                        MultipartFieldName = reader.ReadString(), MultipartNoChunk = reader.ReadBoolean(),
                        MultipartChunkSize = reader.ReadInt32(), MultipartExtra = reader.ReadArray<FieldAndValue>(),
                        TimeoutSeconds = reader.ReadInt32(), RetryCount = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(),
                        ResponseCaching = reader.ReadBoolean(), CacheHours = reader.ReadDouble(), Response = reader.Read<RequestResponse>(),
                        ResponseMapping = reader.ReadDictionaryGuidString()
                    };
                // Mirrors the current Serialize order item for item.
                case 2:
                    return new RequestSettings()
                    {   // order must be the same as in Serialize
                        Enabled = reader.ReadBoolean(), Description = reader.ReadString(),
                        Method = (HttpMethodType)reader.ReadInt32(), BaseUrl = reader.ReadString(),
                        QueryParameters = reader.ReadArray<QueryParameter>(), Headers = reader.ReadArray<QueryParameter>(),
                        BodyType = (BodyContentType)reader.ReadInt32(), ContentType = reader.ReadString(),
                        TextBody = reader.ReadArrayStrings(),
                        BodyInsertFieldId = reader.ReadGuid(), BodyInsertFormat = (InsertFormatType)reader.ReadInt32(),
                        BodyInsertText = reader.ReadArrayStrings(), BodyBase64 = reader.ReadArrayStrings(),
                        MultipartFieldName = reader.ReadString(), MultipartFileName = reader.ReadArrayStrings(),
                        MultipartNoChunk = reader.ReadBoolean(), MultipartChunkSize = reader.ReadInt32(), 
                        MultipartExtra = reader.ReadArray<FieldAndValue>(), TimeoutSeconds = reader.ReadInt32(),
                        RetryCount = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(),
                        ResponseCaching = reader.ReadBoolean(), CacheHours = reader.ReadDouble(), Response = reader.Read<RequestResponse>(),
                        ResponseMapping = reader.ReadDictionaryGuidString()
                    };
                default:
                    // Any other format number throws, including data from a layout this class does
                    // not know.
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), format);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Adding or reordering a field needs a new format number and a matching Deserialize
            // case, and the older cases must stay for stored data.
            writer.Write(2); // format
            writer.Write(Enabled); writer.Write(Description);
            writer.Write((int)Method); writer.Write(BaseUrl);
            writer.Write(QueryParameters); writer.Write(Headers);
            writer.Write((int)BodyType); writer.Write(ContentType); writer.Write(TextBody);
            writer.Write(BodyInsertFieldId); writer.Write((int)BodyInsertFormat); writer.Write(BodyInsertText);
            writer.Write(BodyBase64); writer.Write(MultipartFieldName);  writer.Write(MultipartFileName);
            writer.Write(MultipartNoChunk); writer.Write(MultipartChunkSize); 
            writer.Write(MultipartExtra);
            writer.Write(TimeoutSeconds); writer.Write(RetryCount); writer.Write(RetryDelaySeconds);
            // Response is written as one nested record, but its Exception does not survive the
            // round trip.
            writer.Write(ResponseCaching); writer.Write(CacheHours); writer.Write(Response);
            writer.Write(ResponseMapping);
        }

        /// <summary>
        /// The using block disposes the dialog after it closes; the result is true only when the
        /// dialog returns OK.
        /// </summary>
        internal bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, WfDocument document, SelectedFile selectedFile,
            ExportToRestApiSettings restApiSettings, ExporterFieldsSettings exporterSettings, Fields fields)
        {
            using (RequestDialog dlg = new RequestDialog(appSettings, this, serverInfo, document, selectedFile, restApiSettings, exporterSettings, fields))
                return (DialogResult.OK == dlg.ShowDialog(parent));
        }
    }
}
