/*
 * Connects to a document-management server's REST API under /rest/ged to browse folders, document
 * types and index fields and to upload files as documents. Open stores the server address and
 * credentials and authenticates; after that, each request goes through SendRequest, which first
 * calls RefreshToken and then sends a GET or POST with the access token in the query string. An
 * upload runs UploadFile, then Upload, which rewrites the path and formats the index values in
 * FormattedIndexData, then UploadDocument, which edits an existing document or creates the missing
 * folders and a new document. The token, its expiry and the static RootFolder are shared state
 * that RefreshToken rewrites, and Open must run first because every method writes to the log it
 * sets.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToCotranet.Json;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.ExportToCotranet
{
    /// <summary>
    /// Holds one session at a time: the server address, credentials, current token and its local
    /// expiry time.
    /// </summary>
    public class CotranetConnector
    {
        /// <summary>
        /// Chooses between HttpWrapper.Get and the two POST forms in SendRequest.
        /// </summary>
        private enum RequestType
        {
            Get, Post
        };

        public string ModuleLabel;
        private Log m_Log;
        public bool Connected;
        /// <summary>
        /// Passed only to the document create and edit calls in UploadDocument; the other requests
        /// do not use it.
        /// </summary>
        public int TimeoutSeconds;
        /// <summary>
        /// Wait between retries of a closed connection, with a floor of one second: 0 gives 1000 ms
        /// and 3 gives 3000 ms.
        /// </summary>
        public int RetryDelaySeconds;
        private string m_Url;
        /// <summary>
        /// An empty token, or an expiry at DateTime.MinValue, makes the next RefreshToken
        /// authenticate again.
        /// </summary>
        private string m_Token = string.Empty;
        private DateTime m_TokenExpiration = DateTime.MinValue;
        private string m_CotranetVersion;
        /// <summary>
        /// Minimum API version the server must report, compared with System.Version, so each part
        /// is numeric: "1.0.10" counts as newer than "1.0.2".
        /// </summary>
        public static string ApiExpectedVersion = "1.0.2";
        private string m_ApiVersion;
        private string m_UserName;
        private string m_Password;
        public string ServerName;
        public string ServerVersion;
        /// <summary>
        /// Static, so every connector instance shares it; each successful authentication replaces
        /// it with a folder named after the server's "ROOT" item, and Upload uses its Name as the
        /// first path segment.
        /// </summary>
        public static Folder RootFolder { get; private set; } = new Folder("/Racine", "ROOT", "/");

        /// <summary>
        /// Authenticates right away, so bad credentials or a server that is too old throw here and
        /// leave Connected false.
        /// </summary>
        public void Open(string moduleLabel, Log log, string url, string userName, string password, int timeoutSeconds, int retryDelaySeconds)
        {
            Close();
            ModuleLabel = moduleLabel;
            m_Log = log;
            m_Url = url;
            m_UserName = userName;
            m_Password = password;
            // Runs before the timeout and retry delay are assigned, so any retry during it uses
            // the values left by the previous Open, or zero on a new instance, which the
            // one-second floor covers.
            RefreshToken();
            Connected = true;
            TimeoutSeconds = timeoutSeconds;
            RetryDelaySeconds = retryDelaySeconds;
        }

        /// <summary>
        /// Clears the address, credentials and token only when connected; the log and module label
        /// stay set.
        /// </summary>
        public void Close()
        {
            if (Connected)
            {
                Connected = false;
                m_Url = m_UserName = m_Password = m_Token = string.Empty;
                m_TokenExpiration = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Resolves "path/documentName" to a server item and then looks for the file name among
        /// that document's files; a path the server reports as invalid gives false without an
        /// exception.
        /// </summary>
        public bool FileExists(string path, string documentName, string fileName)
        {
            JsonFolder jsonFolder = GetJsonFolder(path + '/' + documentName);
            return jsonFolder != null && DocumentFileExists(jsonFolder.Id, fileName);
        }

        /// <summary>
        /// Reads the "files" array of the document and compares each "fileName" with an exact,
        /// case-sensitive match, stopping at the first hit.
        /// </summary>
        private bool DocumentFileExists(string documentId, string fileName)
        {
            m_Log.Write("GetDocumentFileNames_Request", "");
            JEnumerable<JToken> responseChildren = JToken.Parse(PostRequest("GetDocument", "/rest/ged/docbase/getDocument", "{" + Quote("id") + ":" + documentId + "}")
                )["files"].Children();
            bool fileExists = false;
            foreach (JToken child in responseChildren)
            {
                string name = child["fileName"].ToString();
                if (fileName == name)
                {
                    fileExists = true;
                    break;
                }
            }
            m_Log.Write("GetDocumentFileNames_Reply",
                new List<(string, string)>
                    {("DocumentId", documentId), ("FileName", fileName), ("Found", fileExists.ToString())});
            return fileExists;
        }

        public Folder[] GetFolderTypes(string folderId)
        {
            m_Log.Write("GetFolderTypes_Request", "");
            List<Folder> folders = new List<Folder>();
            // GetRequest appends the parameters right after "?access_token=...", so they must
            // start with '&'.
            JEnumerable<JToken> jsonResponse = JToken.Parse(GetRequest("FolderTypes", "/rest/ged/docbase/topicProfile/creationRestrictions", "&topicId=" + folderId)).Children();
            foreach (JToken childJToken in jsonResponse)
            {
                Folder folder = JsonConvert.DeserializeObject<Folder>(Convert.ToString(childJToken));
                folders.Add(folder);
            }
            m_Log.Write("GetFolderTypes_Reply", "Types", folders.Select(dt => dt.Name));
            return folders.ToArray();
        }

        /// <summary>
        /// Sends one extra request per returned type to read its use type, so n restrictions cost n
        /// + 1 requests.
        /// </summary>
        public DocumentType[] GetDocumentTypes(string folderId)
        {
            m_Log.Write("GetDocumentTypes_Request", "");
            List<DocumentType> documentTypes = new List<DocumentType>();
            JEnumerable<JToken> jsonResponse = JToken.Parse(GetRequest("FolderTypes", "/rest/ged/docbase/documentProfile/creationRestrictions", "&topicId=" + folderId)).Children();
            foreach (JToken childJToken in jsonResponse)
            {
                DocumentType documentType = JsonConvert.DeserializeObject<DocumentType>(Convert.ToString(childJToken));
                documentType = GetDocumentType(documentType.Id); // Get additional info
                // Only types for files are accepted
                if("document" == documentType.UseType)
                    documentTypes.Add(documentType);
            }
            m_Log.Write("GetDocumentTypes_Reply", "Types", documentTypes.Select(dt => dt.Name));
            return documentTypes.ToArray();
        }

        /// <summary>
        /// The result keeps the id that was passed in; only the name, identifier field and use type
        /// come from the reply, and the log shows the identifier field under "Title".
        /// </summary>
        public DocumentType GetDocumentType(string documentTypeId)
        {
            m_Log.Write("GetDocumentType_Request", "");
            DocumentTypeInfo documentTypeInfo = JsonConvert.DeserializeObject<DocumentTypeInfo>(PostRequest("DocumentType", "/rest/ged/docbase/documentProfile", "{" + Quote("id") + ":" + Quote(Escape(documentTypeId)) + "}"));
            DocumentType documentType = new DocumentType(documentTypeId, documentTypeInfo.Name);
            documentType.IdentifierFieldId = documentTypeInfo.IdentifierFieldId;
            documentType.UseType = documentTypeInfo.UseType;
            m_Log.Write("GetDocumentType_Reply", new List<(string, string)>
            {
                ("Id", documentType.Id),
                ("Name", documentType.Name),
                ("Title", documentType.IdentifierFieldId),
                ("Type", documentType.UseType)
            });
            return documentType;
        }

        /// <summary>
        /// Keeps only fields of the eight types that FormattedIndexData knows how to format, so any
        /// mapped value for another type is later dropped.
        /// </summary>
        public IndexField[] GetIndexFields(string documentTypeId)
        {
            m_Log.Write("GetIndexFields_Request", "");
            List<IndexField> indexFields = new List<IndexField>();
            JEnumerable<JToken> jsonResponse = JToken.Parse(PostRequest("IndexFields", "/rest/ged/docbase/documentProfileFields", "{" + Quote("id") + ":" + Quote(Escape(documentTypeId)) + "}")).Children();
            foreach (JToken childJToken in jsonResponse)
            {
                IndexField indexField = JsonConvert.DeserializeObject<IndexField>(Convert.ToString(childJToken));
                // A listed type breaks out of the switch and reaches Add; any other type hits
                // continue and is skipped.
                switch (indexField.Type)
                {
                    case "date":
                    case "mail":
                    case "text":
                    case "datetime":
                    case "textarea":
                    case "numeric (integer)":
                    case "numeric (decimal)":
                    case "url":
                        break;
                    default:
                        continue;
                }
                indexFields.Add(indexField);
            }
            m_Log.Write("GetIndexFields_Reply", "Fields", indexFields.Select(dt => dt.Name));
            return indexFields.ToArray();
        }

        /// <summary>
        /// Lists the TOPIC children of a folder, without the trash, and sorts them by name with the
        /// default string comparer.
        /// </summary>
        public Folder[] GetFolders(Folder folder)
        {
            List<JsonFolder> jsonFolderItems = GetJsonFolderItems(folder.Id);
            Folder[] subFolders = (
                from jsonFolder in jsonFolderItems
                select new Folder(name: jsonFolder.Name, id: jsonFolder.Id, parentPath: folder.Path)
            ).OrderBy(subFolder => subFolder.Name).ToArray();

            return subFolders;
        }

        /// <summary>
        /// Folder names have to be unique.
        /// So this request expects an itemName and returns the matching <see cref="JsonFolder">JsonFolders</see>, that should contain 0 or 1 item.
        /// When request finds nothing, no exception.
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="itemName"></param>
        /// <param name="listDocuments"></param>
        /// <returns>Matching folders</returns>
        private List<JsonFolder> GetJsonFolderItems(string folderId, string itemName = null, bool listDocuments = false)
        {
            m_Log.Write("GetFolders_Request", new List<(string, string)> { ("FolderId", folderId), ("FolderName", itemName ?? "null") });
            List<JsonFolder> jsonFolders = new List<JsonFolder>();
            // The filter is ["ASSET"] when documents are wanted and ["TOPIC"] otherwise, so one
            // call never returns both kinds.
            JEnumerable<JToken> jsonResponse = JToken.Parse(PostRequest("FolderItems", "/rest/ged/docbase/topicContent", "{" + Quote("id") + ":" + Quote(Escape(folderId)) + "," + Quote("filter") + ":" + (listDocuments ? "[" + Quote("ASSET") + " ]" : "[" + Quote("TOPIC") + " ]") + "}")).Children();
            foreach (JToken childToken in jsonResponse)
            {
                JsonFolder folder = JsonConvert.DeserializeObject<JsonFolder>(Convert.ToString(childToken));
                // With no name every item but the one with id "TRASH" is kept; with a name, only
                // items whose name matches ignoring case are kept, trash included.
                if (null == itemName)
                {
                    if ("TRASH" != folder.Id) // List all, but trash
                        jsonFolders.Add(folder);
                }
                else if (0 == string.Compare(itemName, folder.Name, true))
                    jsonFolders.Add(folder);
            }
            m_Log.Write("GetFolders_Reply", "Folder", jsonFolders.Select(folder => folder.Name));
            return jsonFolders;
        }

        /// <summary>
        /// Logs any failure of the upload and rethrows it with throw, which keeps the original
        /// stack trace; documentName becomes the title passed to Upload.
        /// </summary>
        public void UploadFile(string stringId, string documentActionTempDirectory, string sourceFileName, string exportFileName, string mimeType, DocumentType documentType, string folderTypeId, string documentName, IndexField[] indexFields, IDictionary<string, string> mappedValues, string[] dateFormat)
        {
            try
            {
                Upload(stringId, documentActionTempDirectory, sourceFileName, exportFileName, mimeType, documentType, folderTypeId, documentName, indexFields, mappedValues, dateFormat);
            }
            catch (Exception exception)
            {
                m_Log.Write("Exception", exception);
                throw;
            }
        }

        /// <summary>
        /// Refreshes the token, replaces the export root with the server root name, splits off the
        /// file name, formats the index values and uploads.
        /// </summary>
        private void Upload(string stringId, string documentActionTempDirectory, string sourceFileName, string exportFileName, string mimeType, DocumentType documentType, string folderTypeId, string title, IndexField[] indexFields, IDictionary<string, string> mappedValues, string[] dateFormat)
        {
            RefreshToken();
            string[] parts = exportFileName.Split('/');
            // A leading '/' gives an empty first part, so parts[1] is the root segment: with a
            // root name "Base", "/Export/A/doc.pdf" becomes "/Base/A/doc.pdf", giving fileName
            // "doc.pdf" and path "/Base/A".
            if (2 <= parts.Length)
            {
                // replace root name with the server's root folder name
                parts[1] = RootFolder.Name;
                exportFileName = string.Join("/", parts);
            }
            // With no '/' in the name, the file name is the whole string and the Substring length
            // on the next line is -1, which throws.
            string fileName = parts[parts.Length-1];
            string path = exportFileName.Substring(0, exportFileName.Length - fileName.Length - 1).Replace('\\', '/');
            m_Log.Write("FormatIndexFields", new List<(string, string)> { ("Count", mappedValues.Count.ToString()) });
            IDictionary<string, string> formattedIndexData = FormattedIndexData(indexFields, mappedValues, dateFormat);
            m_Log.Write("IndexFields", new List<(string, string)> { ("Count", formattedIndexData.Count.ToString()) });
            m_Log.Write("UploadFile", new List<(string, string)> { ("Name", exportFileName), ("Path", path), ("FileName", fileName) });
            UploadDocument(sourceFileName, path, title, fileName, mimeType, folderTypeId, documentType.Id, formattedIndexData);
            m_Log.Write("FileUploaded", new List<(string, string)> { ("Name", exportFileName) });
            m_Log.Write("UploadComplete", new List<(string, string)> { ("Name", exportFileName) });
        }

        /// <summary>
        /// Turns each mapped value into a JSON literal, keyed by field id, ready for JsonIndexData.
        /// Keys without a matching template field are ignored. Text, mail, textarea and url values
        /// are escaped and quoted, so an empty value stays as "". Empty date, datetime and number
        /// values are left out. Numbers are read in the current culture and written in the
        /// invariant culture: under a culture with a decimal comma, "3,5" becomes 3.5.
        /// </summary>
        private static IDictionary<string, string> FormattedIndexData(IndexField[] templateIndexFields, IDictionary<string, string> mappedValues, string[] dateFormat)
        {
            IDictionary<string, string> formattedValues = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kvp in mappedValues)
            {
                IndexField templateIndexField = templateIndexFields.FirstOrDefault(indexField => indexField.Id == kvp.Key);
                if (null != templateIndexField)
                {
                    try
                    {
                        switch (templateIndexField.Type)
                        {
                            case "date":
                                if (string.IsNullOrEmpty(kvp.Value))
                                    break;
                                // The value is parsed by the ToDate extension with the given
                                // formats, then written as yyyy-MM-dd in the invariant culture.
                                formattedValues.Add(kvp.Key, Quote(Escape(kvp.Value.ToDate(dateFormat).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture))));
                                break;
                            case "mail":
                            case "text":
                                formattedValues.Add(kvp.Key, Quote(Escape(kvp.Value)));
                                break;
                            case "datetime":
                                if (string.IsNullOrEmpty(kvp.Value))
                                    break;
                                formattedValues.Add(kvp.Key, Quote(Escape(kvp.Value.ToDate(dateFormat).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture))));
                                break;
                            case "textarea":
                                formattedValues.Add(kvp.Key, Quote(Escape(kvp.Value)));
                                break;
                            case "numeric (integer)":
                                if (string.IsNullOrEmpty(kvp.Value))
                                    break;
                                formattedValues.Add(kvp.Key, Convert.ToInt32(kvp.Value, CultureInfo.CurrentCulture).ToString());
                                break;
                            case "numeric (decimal)":
                                if (string.IsNullOrEmpty(kvp.Value))
                                    break;
                                formattedValues.Add(kvp.Key, Convert.ToDouble(kvp.Value, CultureInfo.CurrentCulture).ToString("G17", CultureInfo.InvariantCulture));
                                break;
                            case "url":
                                formattedValues.Add(kvp.Key, Quote(Escape(kvp.Value)));
                                break;
                            default:
                                // Only reached for a type other than the eight handled here.
                                throw new Exception("Unexpected field type: " + templateIndexField.Type);
                        }
                    }
                    catch (Exception exception)
                    {
                        // Wraps any conversion or type error with the field's name, keeping the
                        // original as the inner exception.
                        throw new Exception("Field " + templateIndexField.Name + ": " + exception.Message, exception);
                    }
                }
            }

            return formattedValues;
        }

        /// <summary>
        /// Edits the document found at "path/documentName" or, when none exists or the name is
        /// empty, creates the missing folders and a new document, then returns the "id" from the
        /// reply. Only errors whose message contains "The underlying connection was closed:" are
        /// retried. Other errors are logged and rethrown at once. Each retry repeats the lookup, so
        /// a folder created during a failed attempt is found the next time and not created twice.
        /// </summary>
        private string UploadDocument(string sourceFileName, string path, string documentName, string fileName, string mimeType, string folderTypeId, string documentTypeId, IDictionary<string, string> indexData)
        {
            int retry = 0;
            while (true)
            {
                // Stays empty in the error details when the edit path ran or the failure came
                // before GetFolderId returned.
                string folderId = "";
                try
                {
                    JsonFolder jsonFolder = string.IsNullOrEmpty(documentName) ? null
                        : GetJsonFolder(path + '/' + documentName);
                    string json;
                    if (null != jsonFolder)
                    {
                        // An existing item that is not a document blocks the upload; this error is
                        // not a closed connection, so it is rethrown without retry.
                        if ("ASSET" != jsonFolder.ItemClass)
                            throw new Exception("Impossible de créer le fichier " + fileName + ", la destination contient déjà un élément portant ce nom.");
                        json = HttpWrapper.UpdateDocument(m_Url + "/rest/ged/docbase/editDocument?access_token=" + m_Token,
                            sourceFileName, Escape(fileName), mimeType, JsonIndexData(indexData), TimeoutSeconds,
                            jsonFolder.Id);
                    }
                    else
                    {
                        folderId = GetFolderId(path, folderTypeId);
                        m_Log.Write("FolderId", new List<(string, string)> { ("Folder Id", folderId) });
                        json = HttpWrapper.CreateDocument(m_Url + "/rest/ged/docbase/createDocument?access_token=" + m_Token,
                            sourceFileName, Escape(fileName), mimeType, JsonIndexData(indexData), TimeoutSeconds, folderId,
                            documentTypeId);
                    }

                    m_Log.Write("UploadDocument_End", "");
                    string id = JToken.Parse(json)["id"].ToString();
                    return id;
                }
                catch (Exception exception)
                {
                    retry += 1;
                    m_Log.Write("UploadDocumentException_" + retry, exception);
                    if (!exception.Message.Contains("The underlying connection was closed:"))
                    {
                        LogException.WriteException(ModuleLabel, null, "CotranetConnector", "UploadDocumentException_" + retry, exception, 
                            new List<(string label, string value)>
                            {
                                ("File name", fileName),
                                ("FolderId", folderId),
                                ("DocumentType", documentTypeId)
                            });
                        throw;
                    }
                    // The sleep comes before the count check, so the sixth failure also waits
                    // before it throws; in all there are at most six attempts.
                    Thread.Sleep(Math.Max(1000, RetryDelaySeconds * 1000));
                    if (5 < retry)
                        throw;
                    m_Log.Write("UploadDocument_Retry", "");
                }
            }
        }

        /// <summary>
        /// Builds a JSON array of {"id": key, "value": value} objects as text. Keys are written as
        /// they are, without quotes, and values must already be JSON literals. Each item after the
        /// first is preceded by "}," that closes the one before it, and listEnd closes the last; an
        /// empty dictionary gives "[", an empty line and "]", an empty array.
        /// </summary>
        private string JsonIndexData(IDictionary<string, string> indexData)
        {
            List<string> lines = new List<string>();
            lines.Add("[");
            string itemSeparator = "";
            string listEnd = "";
            foreach (KeyValuePair<string, string> keyValuePair in indexData)
            {
                lines.Add(itemSeparator);
                lines.Add("{");
                lines.Add(Quote("id") + ":" + keyValuePair.Key + ",");
                lines.Add(Quote("value") + ": " + keyValuePair.Value);
                itemSeparator = "},";
                listEnd = "}";
            }

            lines.Add(listEnd);
            lines.Add("]");
            return string.Join("\r\n", lines);
        }

        /// <summary>
        /// Reads the "name" of an item by id; RefreshToken uses it to name the root folder.
        /// </summary>
        private string GetFolderName(string folderId)
        {
            m_Log.Write("GetFolderName_Request", new List<(string, string)>{("Id", folderId)});
            string foldername = JToken.Parse(GetRequest("Path", "/rest/ged/docbase/topicName/" + folderId))["name"].ToString();
            m_Log.Write("GetFolderName_Reply", new List<(string, string)> { ("Id", folderId), ("Name", foldername) });
            return foldername;
        }

        /// <summary>
        /// Returns null when the server answers with the invalid-path message, so callers can treat
        /// a missing path as "not found"; any other error still throws.
        /// </summary>
        private JsonFolder GetJsonFolder(string path)
        {
            m_Log.Write("GetJsonFolder_Request", new List<(string, string)> { ("Path", path) });
            string validError = "Input path is not valid or cannot be read.";
            // SendRequest returns null instead of throwing when the error message contains
            // validError.
            string parameters = PostRequest("Path", "/rest/ged/docbase/itemIdFromPath", "{" + Quote("path") + ":" + Quote(Escape(path)) + "}", validError);
            if (null == parameters)
            {
                m_Log.Write("GetJsonFolder_Reply", new List<(string, string)> {("Message", validError)});
                return null;
            }
            JsonFolder jsonFolder = JsonConvert.DeserializeObject<JsonFolder>(parameters);
            m_Log.Write("GetJsonFolder_Reply", new List<(string, string)>
            {
                ("Id", jsonFolder.Id),
                ("Name", jsonFolder.Name),
                ("Type", jsonFolder.ItemClass)
            });
            return jsonFolder;
        }

        public string GetFolderId(string exportPath, string folderTypeId = "")
        {
            string exportFolderPath = exportPath;
            JsonFolder jsonFolder;
            // This walks up from the full path until it finds a folder that exists, dropping one
            // segment each time. It stops after the root has been tested, so the root is never
            // removed. For example, "/Root/A/B" tests "/Root/A/B", then "/Root/A", then "/Root".
            do
            {
                jsonFolder = GetJsonFolder(exportFolderPath);
                if (null != jsonFolder)
                    break; // valid folder
                // Path.GetDirectoryName uses the platform separator, so backslashes are turned
                // back into '/' before the next lookup.
                exportFolderPath = Path.GetDirectoryName(exportFolderPath).Replace("\\", "/");
            } while (1 < exportFolderPath.TrimEnd('/').Split('/').Length);
            // Reached only when no segment of the path exists on the server.
            if (null == jsonFolder)
                throw new Exception("Invalid destination path: " + exportPath);

            string folderId = jsonFolder.Id;
            // The part after the found prefix starts with '/', so index 0 is empty and skipped:
            // when "/Root/A" exists, "/Root/A/B/C" leaves "/B/C", which creates B under A and then
            // C under B, each new id becoming the next parent. When the full path exists, the
            // remainder is empty and nothing is created.
            string[] subFolders = exportPath.Substring(exportFolderPath.Length).Split('/');
            for (int index = 1; index < subFolders.Length; index++)
            {
                string subFolder = subFolders[index].Trim();
                folderId = CreateFolder(folderId, subFolder, folderTypeId);
            }

            return folderId;
        }

        private string CreateFolder(string parentId, string itemName, string folderTypeId)
        {
            m_Log.Write("CreateFolder_Request", new List<(string, string)>{ ("ParentId", parentId), ("FolderName", itemName), ("FolderTypeId", folderTypeId) });
            // The folder name is URL encoded for the query string; the ids are inserted as they
            // are.
            string folderId = JToken.Parse(PostRequest("CreateFolder", "/rest/ged/docbase/createTopic", "&location=" + parentId + "&topicName=" + Uri.EscapeDataString(itemName) + "&topicProfile=" + folderTypeId))["id"].ToString();
            m_Log.Write("CreateFolder_Reply", new List<(string, string)>
            {
                ("ParentId", parentId),
                ("FolderName", itemName),
                ("FolderTypeId", folderTypeId),
                ("FolderId", folderId)
            });
            return folderId;
        }

        /// <summary>
        /// Parameters are appended to the URL after the token, so they must start with '&amp;'.
        /// </summary>
        private string GetRequest(string label, string url, string parameters = "")
        {
            return SendRequest(label, RequestType.Get, url, parameters);
        }

        /// <summary>
        /// A body starting with '{' is sent as JSON; anything else is appended to the URL as query
        /// text.
        /// </summary>
        private string PostRequest(string label, string url, string json = "", string validError = "")
        {
            return SendRequest(label, RequestType.Post, url, "", json, validError);
        }

        /// <summary>
        /// The token is refreshed once before the loop, not between retries. Each log entry is
        /// labelled "Get" + label, whether the request is a GET or a POST. The validError check
        /// comes before the retry count, so a known "not found" reply uses no retry and is not
        /// reported through LogException. Closed connections are retried up to six attempts in all,
        /// as in UploadDocument.
        /// </summary>
        private string SendRequest(string label, RequestType requestType, string url, string parameters="", string json="", string validError="")
        {
            m_Log.Write(("Get" + label + "_Request"), new List<(string, string)>
            {
                ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                ("Url", m_Url),
                ("User", m_UserName),
                ("TokenExpiration", m_TokenExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff"))
            });
            RefreshToken();
            int retry = 0;
            while (true)
            {
                try
                {
                    string responseBody = (RequestType.Get == requestType)
                        ? HttpWrapper.Get(m_Url + url + "?access_token=" + m_Token + parameters)
                        : (json.StartsWith("{") ? HttpWrapper.PostJson(m_Url + url + "?access_token=" + m_Token, json)
                            : HttpWrapper.Post(m_Url + url + "?access_token=" + m_Token + json));
                    m_Log.Write("Get" + label + "_Reply", responseBody);
                    return responseBody;
                }
                catch (Exception exception)
                {
                    if(!string.IsNullOrEmpty(validError) && exception.Message.Contains(validError))
                    {
                        m_Log.Write("Get" + label + "_Reply", "");
                        return null;
                    }
                    retry += 1;
                    m_Log.Write($"Get{label}Exception_{retry}", exception);
                    if (!exception.Message.Contains("The underlying connection was closed:"))
                    {
                        LogException.WriteException(ModuleLabel, null, "CotranetConnector", $"Get{label}_{retry}", exception, 
                            new List<(string label, string value)>
                            {
                                ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                                ("Url", m_Url),
                                ("User", m_UserName),
                                ("TokenExpiration", m_TokenExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff"))
                            });
                        throw;
                    }
                    Thread.Sleep(Math.Max(1000, RetryDelaySeconds * 1000));
                    if (5 < retry)
                        throw;
                    m_Log.Write("Get" + label + "_Retry", "");
                }
            }
        }

        /// <summary>
        /// Does nothing while a token is set and not yet past its expiry time.
        /// </summary>
        private void RefreshToken()
        {
            if (string.IsNullOrEmpty(m_Token) || DateTime.Now > m_TokenExpiration)
            {
                // Clearing first means a failed refresh leaves the token empty, so the next call
                // tries to authenticate again.
                m_CotranetVersion = m_ApiVersion = m_Token = string.Empty;
                m_Log.Write("Token_Request", new List<(string, string)>
                    {("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Url", m_Url), ("User", m_UserName)});
                JToken info = JToken.Parse(HttpWrapper.Get(m_Url + "/rest/ged/product/info"));
                m_CotranetVersion = info["version"].ToString();
                m_ApiVersion = info["apiVersion"].ToString();
                // An older API version stops the connection before any credentials are sent.
                if (new Version(m_ApiVersion) < new Version(ApiExpectedVersion))
                    throw new Exception("Version d'API inattendue: " + m_ApiVersion);
                // DateParseHandling.None keeps "expirationDate" as the raw string, so the
                // ParseExact below sees the server's text unchanged.
                JToken authenticationAttempt = JsonConvert.DeserializeObject<JToken>(HttpWrapper.PostJson(m_Url + "/rest/authentication/authenticationToken",
                                                        "{" + Quote("login") + ":" + Quote(Escape(m_UserName)) + "," + Quote("password") + ":" + Quote(Escape(m_Password)) + "}"), 
                    new JsonSerializerSettings {DateParseHandling = DateParseHandling.None});
                string status = authenticationAttempt["status"].ToString();
                switch (status)
                {
                    case "SUCCESS":
                        m_Token = authenticationAttempt["token"].ToString();
                        // The "Z" is removed and the parsed value has an unspecified kind, which
                        // ToLocalTime treats as UTC; 600 seconds are taken off first, so an expiry
                        // of 12:00:00 UTC is treated as 11:50:00 UTC, in local time.
                        m_TokenExpiration = DateTime.ParseExact(authenticationAttempt["expirationDate"].ToString().Replace("Z", ""), "yyyy-MM-ddTHH:mm:ss", null).AddSeconds(-600).ToLocalTime();
                        // GetFolderName goes through SendRequest, which calls RefreshToken again;
                        // that inner call returns at once only because the token and expiry were
                        // set on the lines above.
                        RootFolder = new Folder(GetFolderName("ROOT"), "ROOT", "/");
                        m_Log.Write("Token_Reply", new List<(string, string)> { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Version", m_CotranetVersion), ("ApiVersion", m_ApiVersion), ("Url", m_Url), ("User", m_UserName), ("Token", "***"), ("TokenExpiration", m_TokenExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")) });
                        break;
                    case "EXPIRED_PASSWORD":
                        throw new Exception("Le mot de passe est expiré");
                    case "USER_DISABLED":
                        throw new Exception("L'utilisateur a été désactivé");
                    // Any status other than the three named ones gives a general connection error.
                    default:
                        throw new Exception("Impossible de se connecter au serveur");
                }
            }
        }

        /// <summary>
        /// Escapes a value for use inside a JSON string. The backslash is replaced first so that
        /// the backslashes added later are not doubled, '/' becomes "\/", and backspace, form feed,
        /// newline, return and tab get their short escapes. A null value throws.
        /// </summary>
        private static string Escape(string value)
        {
            return value.
                Replace("\\", "\\\\").
                Replace("\"", "\\\"").
                Replace("/", "\\/").
                Replace("\b", "\\b").
                Replace("\f", "\\f").
                Replace("\n", "\\n").
                Replace("\r", "\\r").
                Replace("\t", "\\t");
        }

        /// <summary>
        /// Adds double quotes without escaping, so callers pass text through Escape first when it
        /// may hold quotes or backslashes.
        /// </summary>
        private static string Quote(string value)
        {
            return '"' + value + '"';
        }
    }
}
