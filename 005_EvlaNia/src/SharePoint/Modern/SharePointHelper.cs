/*
 * Wraps the REST API of one SharePoint site behind an HttpClient that carries a bearer token. The
 * token is fetched once at construction through the MSAL web-view helper. Each method builds its
 * endpoint from the site's authority, its server-relative path and an /_api/web route, sends GET,
 * POST or PATCH with JSON, and parses the reply with JObject. The Library and ContentType objects
 * returned by the listing methods feed later calls: Library.Name becomes a getByTitle segment and
 * ContentType.Id a getById segment. UploadFileAsync writes the file bytes, in one request or in
 * chunks, and then merges the content type and metadata into the file's list item. Login stands
 * apart, forcing an interactive sign-in and returning its result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Threading;
using EvlaNia.SP.Copy;

namespace EvlaNia.SharePoint.Modern
{
    /// <summary>
    /// All state is set in the constructor and only read afterwards, so one instance serves one
    /// site with one token.
    /// </summary>
    public class SharePointHelper
    {
        /// <summary>
        /// Shared by every request; its default headers carry the bearer token and ask for JSON
        /// replies.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly Uri _siteUri;
        private readonly string _siteRelativeUrl;

        /// <summary>
        /// Delegated scopes for the token: read and write on all sites, plus offline_access, which
        /// asks for a refresh token.
        /// </summary>
        private static readonly string[] Scopes = {
            "https://microsoft.sharepoint.com/AllSites.Read",
            "https://microsoft.sharepoint.com/AllSites.Write",
            "offline_access"
        };

        /// <summary>
        /// Passed unchanged, with RedirectUrl, to every MsalWebViewHelper this class creates.
        /// </summary>
        private const string ClientId = "00000000-0000-0000-0000-000000000000";
        private const string RedirectUrl = "http://localhost";

        /// <summary>
        /// Blocks on the token task with .Result, so construction waits for sign-in, and a failure
        /// surfaces as an AggregateException before any field is set.
        /// </summary>
        public SharePointHelper(Uri siteUri, string userName)
        {
            var msalHelper = MsalWebViewHelper(siteUri, userName);
            string accessToken = msalHelper.GetAuthTokenAsync(false).Result;
            _siteUri = siteUri;
            _siteRelativeUrl = _siteUri.AbsolutePath;

            _httpClient = new HttpClient();
            _httpClient.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("Bearer", accessToken);
            _httpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Shared by the constructor and Login, so both build the helper with the same manager
        /// instance, client id, redirect URL and scopes.
        /// </summary>
        internal static MsalWebViewHelper MsalWebViewHelper(Uri uri, string userName)
        {
            return new MsalWebViewHelper(SharePointManager.Instance, ClientId, uri, RedirectUrl, Scopes, userName);
        }

        /// <summary>
        /// Keeps lists that are not hidden and whose BaseType is 0, 1, 4 or 5. Each Library gets
        /// the Id wrapped in braces, the Title, and BaseType cast to Library.BaseTpe.
        /// </summary>
        public async Task<List<Library>> GetLibrariesAsync()
        {
            string relativeUrl = _siteRelativeUrl + "/_api/web/lists" +
                "?$filter=Hidden eq false and (BaseType eq 1 or BaseType eq 0 or BaseType eq 4 or BaseType eq 5)";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);
            HttpResponseMessage response = await _httpClient.GetAsync(endpointUri);
            string temp = await response.Content.ReadAsStringAsync();
            // The body is read before the status is checked; a non-success status then throws
            // HttpRequestException and nothing is parsed.
            response.EnsureSuccessStatusCode();
            JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());
            List<Library> ret = new List<Library>();
            // The reply's "value" array holds one object per list; a reply without it makes the
            // loop throw.
            foreach (JToken docLibrary in json["value"])
                ret.Add(new Library("{" + docLibrary["Id"] + "}", docLibrary["Title"].ToString(), (Library.BaseTpe)Convert.ToInt32(docLibrary["BaseType"])));
            return ret;
        }

        /// <summary>
        /// Returns only content types of the library whose StringId starts with 0x0101, each as its
        /// StringId and Name.
        /// </summary>
        public async Task<List<ContentType>> GetContentTypesAsync(Library library)
        {
            string relativeUrl = _siteRelativeUrl + "/_api/web/lists/getByTitle('" + library.Name + "')" +
                "/contenttypes?$filter=startswith(StringId,'0x0101')";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);
            HttpResponseMessage response = await _httpClient.GetAsync(endpointUri);
            response.EnsureSuccessStatusCode();
            JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());
            List<ContentType> ret = new List<ContentType>();
            foreach (JToken contentType in json["value"])
                ret.Add(new ContentType(contentType["StringId"].ToString(), contentType["Name"].ToString()));
            return ret;
        }

        /// <summary>
        /// Describes each writable field of the content type as the attributes of a detached XML
        /// Field element wrapped in an IndexField. Results are keyed by Title in a SortedList, so
        /// the returned list comes out in title order rather than server order.
        /// </summary>
        public async Task<List<IndexField>> GetIndexFieldsAsync(Library library, ContentType contentType)
        {
            string relativeUrl = _siteRelativeUrl + "/_api/web/lists/getByTitle('" + library.Name + "')" +
                "/contenttypes/getById('" + contentType.Id + "')/fields";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);
            HttpResponseMessage response = await _httpClient.GetAsync(endpointUri);
            response.EnsureSuccessStatusCode();
            JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());
            SortedList<string, IndexField> ret = new SortedList<string, IndexField>();
            XmlDocument xmlDoc = new XmlDocument();
            foreach (JToken documentFieldInfo in json["value"])
            {
                string internalName = documentFieldInfo["InternalName"].ToString();
                // These two internal names are left out of the result even when they are writable.
                if (internalName == "ContentType" || internalName == "FileLeafRef")
                {
                    continue;
                }
                // A field with no ReadOnlyField property counts as writable.
                if (documentFieldInfo["ReadOnlyField"] != null && (bool)documentFieldInfo["ReadOnlyField"])
                {
                    continue;
                }
                // Any exception for one field skips only that field. This covers a missing Title,
                // Id or TypeAsString, and an Add whose title is already a key, so a second field
                // with the same title is dropped.
                try
                {
                    var s = xmlDoc.CreateElement("Field");
                    s.SetAttribute("DisplayName", documentFieldInfo["Title"].ToString());
                    s.SetAttribute("Name", documentFieldInfo["InternalName"].ToString());
                    s.SetAttribute("ID", "{" + documentFieldInfo["Id"] + "}");
                    s.SetAttribute("Type", documentFieldInfo["TypeAsString"].ToString()); // compatible with DocuWare names                    
                    // Only fields whose JSON has MaxLength get that attribute.
                    var maxLength = documentFieldInfo["MaxLength"];
                    if (maxLength != null)
                    {
                        s.SetAttribute("MaxLength", maxLength.ToString());
                    }
                    ret.Add(documentFieldInfo["Title"].ToString(), new IndexField(s.Attributes)); // we use title because FileLeafRef used to be alwasy the filename
                }
                catch
                {
                }
            }
            // Values come out in key order, that is, sorted by title.
            return ret.Values.ToList<IndexField>();
        }

        /// <summary>
        /// Fetches only the ContentType field of the content type and returns it as an IndexField,
        /// or null when the filter matches nothing. Unlike GetIndexFieldsAsync, its ID attribute
        /// has no braces and it carries no MaxLength.
        /// </summary>
        public async Task<IndexField> GetContentTypeFieldAsync(Library library, ContentType contentType)
        {
            string relativeUrl = $"{_siteRelativeUrl}/_api/web/lists/getByTitle('{library.Name}')/contenttypes/getById('{contentType.Id}')/fields?$filter=InternalName eq 'ContentType'";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);
            HttpResponseMessage response = await _httpClient.GetAsync(endpointUri);
            response.EnsureSuccessStatusCode();
            JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());
            // Count() enumerates the children of "value", so an empty array gives 0 and the method
            // returns null.
            if (json["value"].Count() > 0)
            {
                JToken field = json["value"][0];             
                XmlDocument xmlDoc = new XmlDocument();
                var attr = xmlDoc.CreateElement("Field").Attributes;
                attr.Append(CreateAttribute(xmlDoc, "DisplayName", field["Title"].ToString()));
                attr.Append(CreateAttribute(xmlDoc, "Name", field["InternalName"].ToString()));
                attr.Append(CreateAttribute(xmlDoc, "ID", field["Id"].ToString()));
                attr.Append(CreateAttribute(xmlDoc, "Type", field["TypeAsString"].ToString()));
                return new IndexField(attr);
            }
            return null;
        }

        /// <summary>
        /// Returns only the last segment of the library's root folder path: "/sites/team/Shared
        /// Documents" yields "Shared Documents".
        /// </summary>
        public async Task<string> GetRootFolderAsync(Library library)
        {
            string relativeUrl = _siteRelativeUrl + "/_api/web/lists/getByTitle('" + library.Name + "')?$select=RootFolder/ServerRelativeUrl&$expand=RootFolder";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);
            HttpResponseMessage response = await _httpClient.GetAsync(endpointUri);
            response.EnsureSuccessStatusCode();
            JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());
            var path = json["RootFolder"]["ServerRelativeUrl"].ToString();
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Returns false both when the folder does not exist and when the check itself fails. That
        /// covers a non-success status, a network error, or a reply whose "value" cannot be parsed
        /// or cast to bool.
        /// </summary>
        public async Task<bool> FolderExistsAsync(string containerPath, string folderName)
        {
            // containerPath is joined with "/" as given, so it must already be server-relative and
            // have no trailing slash.
            string fullPath = containerPath + "/" + folderName;
            string relativeUrl = _siteRelativeUrl + "/_api/web/GetFolderByServerRelativeUrl('" + fullPath + "')/Exists";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);

            try
            {
                HttpResponseMessage response = await _httpClient.GetAsync(endpointUri);
                if (!response.IsSuccessStatusCode)
                    return false;

                JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());
                return (bool)json["value"];
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the folder containerPath/folderName by posting its server-relative URL to the
        /// folders collection. Any non-success status throws.
        /// </summary>
        public async Task CreateFolderAsync(string containerPath, string folderName)
        {
            string fullPath = containerPath + "/" + folderName;
            string relativeUrl = _siteRelativeUrl + "/_api/web/folders";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);

            JObject payload = new JObject
            {
                ["ServerRelativeUrl"] = fullPath
            };

            HttpContent httpContent = new StringContent(payload.ToString(), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _httpClient.PostAsync(endpointUri, httpContent);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Uploads the bytes with Files/add, then reads the file's list item, then merges the
        /// content type and metadata into it. destServerRelativePath must contain '/': without one,
        /// LastIndexOf gives -1 and Substring throws before anything is sent.
        /// </summary>
        public async Task UploadFileAsync(bool noChunk, int chunkSize, string sourceFilePath, Library library, string destServerRelativePath, string contentTypeName, FieldInformation[] metadata)
        {
            string fileName = Path.GetFileName(destServerRelativePath);
            long fileSize = new FileInfo(sourceFilePath).Length;
            string folderPath = destServerRelativePath.Substring(0, destServerRelativePath.LastIndexOf('/'));
            JObject json;
            // Files no larger than chunkSize, or any file when noChunk is set, go up in one request
            // read fully into memory. For example, with chunkSize 1048576, a 500000-byte file goes
            // in one piece and a 3000000-byte file goes in three chunks.
            if (noChunk || fileSize <= chunkSize)
                json = await UploadFileBytesAsync(folderPath, fileName, File.ReadAllBytes(sourceFilePath));
            else
            {
                // The chunked path first adds an empty file to get its UniqueId, and every chunk
                // call addresses the file by that id.
                json = await UploadFileBytesAsync(folderPath, fileName, new byte[0]);
                string uniqueId = json["UniqueId"].ToString();
                using (FileStream fs = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
                {
                    // One uploadId ties together the start, continue and finish calls of this
                    // file.
                    Guid uploadId = Guid.NewGuid();
                    string fileRef = "";
                    // The one buffer is reused for every chunk; ByteArrayContent is given
                    // bytesRead, so only the bytes just read are sent.
                    byte[] buff = new byte[chunkSize];
                    int bytesRead = 0;
                    while (0 < (bytesRead = fs.Read(buff, 0, buff.Length)))
                    {
                        ByteArrayContent byteContent = new ByteArrayContent(buff, 0, bytesRead);
                        byteContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                        // An empty fileRef means the first chunk, so startupload is called. A
                        // chunk that brings Position to Length calls finishupload, and any other
                        // chunk calls continueupload. With 3000000 bytes and chunkSize 1048576,
                        // the calls are start, then continue at 1048576, then finish at 2097152.
                        string restMethod = fileRef == "" ? "startupload" : fs.Length == fs.Position ? "finishupload" : "continueupload";
                        string relativeUrl = string.Format("{0}/_api/web/GetFileById('{1}')/{2}(uploadId=guid'{3}'{4})",
                                                            _siteRelativeUrl, uniqueId, restMethod, uploadId, fileRef);
                        var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);
                        HttpResponseMessage response = await _httpClient.PostAsync(endpointUri, byteContent);
                        response.EnsureSuccessStatusCode();
                        // The offset for the next call is the stream position, which equals the
                        // bytes sent so far.
                        fileRef = string.Format(",fileOffset={0}", fs.Position);
                    }
                }
            }
            // In both paths json is the Files/add reply, so this is the added file's
            // server-relative path; the chunk replies are never parsed.
            string serverRelativeUrl = json["ServerRelativeUrl"].ToString();

            string itemRelativeUrl = _siteRelativeUrl + "/_api/web/GetFileByServerRelativePath(decodedurl='" + serverRelativeUrl + "')/ListItemAllFields";
            var itemUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + itemRelativeUrl);

            // The item must be readable before any update; a failure here throws before metadata
            // is written.
            HttpResponseMessage itemResponse = await _httpClient.GetAsync(itemUri);
            itemResponse.EnsureSuccessStatusCode();
            JObject itemData = JObject.Parse(await itemResponse.Content.ReadAsStringAsync());

            // Update metadata using the ListItemAllFields endpoint
            string listItemAllFieldsRelativeUrl = _siteRelativeUrl +
                "/_api/web/GetFileByServerRelativePath(decodedurl='" + serverRelativeUrl + "')/ListItemAllFields";

            var listItemAllFieldsUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + listItemAllFieldsRelativeUrl);

            string eventualResult = listItemAllFieldsUri.ToString();

            // contentTypeName goes into ContentTypeId unchanged, so the value passed must be a
            // content type id string.
            JObject payload = new JObject
            {
                ["ContentTypeId"] = contentTypeName
            };

            foreach (var field in metadata)
            {
                // MultiChoice values (joined with ',' in Value) are sent as a JSON array. Every
                // other type is sent as the single string in Value.
                payload[field.InternalName] = field.Type == EvlaNia.SP.Copy.FieldType.MultiChoice ? JToken.FromObject(field.Value.Split(',')) : field.Value;
            }

            // Create a PATCH request for updating item metadata
            HttpRequestMessage updateRequest = new HttpRequestMessage(new HttpMethod("PATCH"), eventualResult);
            // MERGE updates only the fields in the payload, and IF-MATCH * applies it whatever the
            // item's current ETag.
            updateRequest.Headers.Add("X-HTTP-Method", "MERGE");
            updateRequest.Headers.Add("IF-MATCH", "*");
            HttpContent updateContent = new StringContent(payload.ToString(), Encoding.UTF8, "application/json");
            updateRequest.Content = updateContent;

            // Execute the update request
            HttpResponseMessage updateResponse = await _httpClient.SendAsync(updateRequest);
            // The body is checked before the status: any non-empty body is thrown as the error
            // text, so only an empty reply counts as success.
            string ret = await updateResponse.Content.ReadAsStringAsync();
            if(!string.IsNullOrEmpty(ret))
                throw new Exception("SharePoint failed to upload the document: " + ret);
            updateResponse.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Adds or replaces (overwrite=true) fileName in folderPath and returns the parsed file
        /// object, which UploadFileAsync reads for UniqueId and ServerRelativeUrl. An empty array
        /// gives a zero-length file.
        /// </summary>
        public async Task<JObject> UploadFileBytesAsync(string folderPath, string fileName, byte[] bytes)
        {
            string relativeUrl = _siteRelativeUrl + "/_api/web/GetFolderByServerRelativeUrl('" + folderPath + "')/Files/add(url='" + fileName + "',overwrite=true)";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);

            ByteArrayContent byteContent = new ByteArrayContent(bytes);
            byteContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

            HttpResponseMessage uploadResponse = await _httpClient.PostAsync(endpointUri, byteContent);
            uploadResponse.EnsureSuccessStatusCode();

            return JObject.Parse(await uploadResponse.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Turns documentUrl into a server-relative path and returns the list item Id read from
        /// "value". With site "/sites/team", "Docs/a.pdf" becomes "/Docs/a.pdf" and then
        /// "/sites/team/Docs/a.pdf".
        /// </summary>
        public async Task<string> GetDocumentItemIdAsync(string documentUrl)
        {
            try
            {
                // Ensure document URL is properly formatted
                if (!documentUrl.StartsWith("/"))
                {
                    documentUrl = "/" + documentUrl;
                }

                // If we have a site relative URL, make sure it's included
                if (!documentUrl.StartsWith(_siteRelativeUrl, StringComparison.OrdinalIgnoreCase) &&
                    _siteRelativeUrl != "/" && !string.IsNullOrEmpty(_siteRelativeUrl))
                {
                    documentUrl = _siteRelativeUrl + documentUrl;
                }

                string relativeUrl = _siteRelativeUrl + "/_api/web/GetFileByServerRelativeUrl('" + documentUrl + "')/ListItemAllFields/Id";
                var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);

                var response = await _httpClient.GetAsync(endpointUri);
                var responseContent = await response.Content.ReadAsStringAsync();
                response.EnsureSuccessStatusCode();

                var json = JObject.Parse(responseContent);
                return json["value"].ToString();
            }
            catch (HttpRequestException ex)
            {
                // Add debugging information
                Console.WriteLine($"Error retrieving document item ID: {ex.Message}");
                Console.WriteLine($"Document URL: {documentUrl}");
                throw;
            }
        }

        /// <summary>
        /// Returns the StringId of the first content type in the library whose Name matches the
        /// filter. It throws a plain Exception when none does.
        /// </summary>
        public async Task<string> GetContentTypeIdInHexByNameAsync(Library library, string contentTypeName)
        {
            string relativeUrl = _siteRelativeUrl + "/_api/web/lists/getByTitle('" + library.Name + "')/contenttypes?$filter=Name eq '" + contentTypeName + "'";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);

            HttpResponseMessage response = await _httpClient.GetAsync(endpointUri);
            string temp = await response.Content.ReadAsStringAsync();
            response.EnsureSuccessStatusCode();
            JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());

            if (json["value"] != null && json["value"].Count() > 0)
            {
                return json["value"][0]["StringId"].ToString();
            }

            throw new Exception($"Content type '{contentTypeName}' not found");
        }

        /// <summary>
        /// Resolves the name to an id first, with its own request that throws if the name is
        /// unknown. It then merges ContentTypeId into the item addressed by its list item id.
        /// </summary>
        public async Task UpdateContentTypeAsync(Library library, string itemId, string contentTypeName)
        {
            // First get the content type ID from the name
            string contentTypeId = await GetContentTypeIdInHexByNameAsync(library, contentTypeName);

            string relativeUrl = _siteRelativeUrl + "/_api/web/lists/getByTitle('" + library.Name + "')/items(" + itemId + ")";
            var endpointUri = new Uri(_siteUri.GetLeftPart(UriPartial.Authority) + relativeUrl);

            JObject payload = new JObject();
            payload["ContentTypeId"] = contentTypeId;

            System.Console.WriteLine($"Updating item {itemId} with content type ID: {contentTypeId}");

            HttpRequestMessage updateRequest = new HttpRequestMessage(new HttpMethod("PATCH"), endpointUri);
            updateRequest.Headers.Add("X-HTTP-Method", "MERGE");
            updateRequest.Headers.Add("IF-MATCH", "*");
            HttpContent updateContent = new StringContent(payload.ToString(), Encoding.UTF8, "application/json");
            updateRequest.Content = updateContent;

            HttpResponseMessage updateResponse = await _httpClient.SendAsync(updateRequest);
            // The body is logged before the status check, so the server's error text shows even
            // when EnsureSuccessStatusCode throws next.
            System.Console.WriteLine("Debug response UpdateContentType: " + await updateResponse.Content.ReadAsStringAsync());
            updateResponse.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// The attribute is created by xmlDoc so it can be appended to an element of that same
        /// document.
        /// </summary>
        private XmlAttribute CreateAttribute(XmlDocument xmlDoc, string name, string value)
        {
            var att = xmlDoc.CreateAttribute(name);
            att.Value = value;
            return att;
        }

        /// <summary>
        /// Runs ForceUserLoginAsync on a thread-pool thread raised to Highest priority and blocks
        /// the caller until it ends. The string it yields is returned, with the user name passed as
        /// empty. Blocking on the Task.Run task keeps the login's continuations off the caller's
        /// synchronization context.
        /// </summary>
        internal static string Login(string serverUrl)
        {
            string document = "";
            Task.Run(() =>
            {
                Thread.CurrentThread.Priority = ThreadPriority.Highest;
                var msalHelper = MsalWebViewHelper(new Uri(serverUrl), "");
                var doc = msalHelper.ForceUserLoginAsync().GetAwaiter().GetResult();
                document = doc;
            }).GetAwaiter().GetResult();
            return document;
        }
    }
}
