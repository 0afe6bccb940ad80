/*
 * Connects to a SharePoint site through its SOAP web services and offers list, content type,
 * field, upload and lookup operations over them. Open must run first: it builds the Copy, Dws,
 * Lists and SiteData proxies with shared credentials and an optional cookie container, caches the
 * visible libraries and sets Connected, and the later methods rely on those proxies and the stored
 * log. UploadFile makes sure the target folder chain exists, converts index values to the column
 * types, copies the file in with those values, then sets the item's content type in a separate
 * batch update. Find resolves a list title and column display names to internal names before it
 * queries one value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using RaltaVik.Extensions;
using EvlaNia.Common;
using EvlaNia.DebugInfo;
using EvlaNia.Text;
using EvlaNia.SP.Copy;
using EvlaNia.SP.Lists;
using EvlaNia.SP.SiteData;

namespace EvlaNia.SharePoint.Basic
{
    public class BasicSharePointConnector : ISharePointConnector
    {
        public bool Connected { get; private set; }

        public string UserName { get; private set; }

        private EvlaNia.DebugInfo.Log m_Log;
        private Uri m_Uri;

        private Copy m_Copy;
        private EvlaNia.SP.Dws.Dws m_Dws;
        private Lists         m_Lists;
        private SiteData      m_SiteData;

        /// <summary>
        /// Starts empty, so GetLibraries returns an empty array rather than null before a
        /// successful Open.
        /// </summary>
        private Library[]     m_Libraries = new Library[] { };

        public void Open(EvlaNia.DebugInfo.Log log, Uri uri, string userName, string password, string domain,
                         int timeoutSeconds)
        {
            // Clears Connected before anything else, so a failed reopen leaves the connector
            // marked disconnected even after an earlier success; the fields of the earlier
            // connection are overwritten step by step below.
            Close();

            // Holds a label for the step in progress, and the catch blocks put it in front of the
            // exception message: an error while building the Lists proxy reads "Lists: ...", and
            // an error while loading libraries reads "GetListCollection: ...".
            string where = string.Empty;
            try
            {
                m_Log = log;
                m_Uri = uri;
                UserName = userName;
                where = "NetworkCredential: ";
                m_Log.Write("Credentials", uri + "\r\n" + userName);
                NetworkCredential nc = new NetworkCredential(userName, password, domain);
                CookieContainer cc = null;
                where = string.Empty;
                // Tries the online sign-in first; if it throws, the cookie container stays null
                // and every proxy runs with the network credential alone, which the Mode log entry
                // records as on-premises.
                try
                {
                    cc = new Online.OnlineHelper(log, m_Uri, userName, password).CookieContainer;
                }
                catch(Exception ex)
                {
                    string exception = ex.Message;
                }

                m_Log.Write("Mode", cc == null ? "On-premises" : "Online");

                where = "Copy: ";
                // Only this proxy is given the timeout, converted from seconds to milliseconds,
                // e.g. 30 becomes 30000.
                m_Copy = new Copy
                {
                    Url = m_Uri + "/_vti_bin/Copy.asmx",
                    Credentials = nc,
                    CookieContainer = cc,
                    Timeout = timeoutSeconds * 1000
                };

                where = "Dws: ";
                m_Dws = new EvlaNia.SP.Dws.Dws
                {
                    Url = m_Uri + "/_vti_bin/Dws.asmx",
                    Credentials = nc,
                    CookieContainer = cc
                };

                where = "Lists: ";
                m_Lists = new Lists
                {
                    Url = m_Uri + "/_vti_bin/Lists.asmx",
                    Credentials = nc,
                    CookieContainer = cc
                };

                where = "SiteData: ";
                m_SiteData = new SiteData
                {
                    Url = m_Uri + "/_vti_bin/SiteData.asmx",
                    Credentials = nc,
                    CookieContainer = cc
                };

                where = "GetListCollection: ";
                // Loading the libraries is the first real call to the server, so connection and
                // credential failures surface here; Connected becomes true only after it returns.
                m_Libraries = LoadLibraries();
                Connected = true;
            }
            catch (WebException ex)
            {
                // A 403 reply is reported as bad credentials and a 404 as a wrong URL; any other
                // status, or a WebException with no response at all, falls through to the
                // step-labelled message.
                if (ex.Response != null)
                {
                    HttpStatusCode statusCode = ((HttpWebResponse) ex.Response).StatusCode;
                    if (statusCode == HttpStatusCode.Forbidden)
                        throw new Exception("Invalid user name or password.", ex);
                    else
                        if (statusCode == HttpStatusCode.NotFound)
                            throw new Exception("No SharePoint server found at this URL.", ex);
                }
                throw new Exception(where + ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new Exception(where + e.Message, e);
            }
        }

        /// <summary>
        /// Only clears the flag; the proxies, the log and the cached libraries stay in place until
        /// the next Open replaces them.
        /// </summary>
        public void Close()
        {
            if (Connected)
            {
                Connected = false;
            }
        }

        /// <summary>
        /// Reads every list from the Lists service and keeps those whose Hidden attribute is false
        /// and whose numeric BaseType is 0, 1, 3, 4 or 5, so 2 and any other value are dropped.
        /// Each list node must carry Hidden and BaseType, or the attribute lookup yields null and
        /// the call throws; each kept list becomes a Library built from its Name, Title and
        /// BaseType.
        /// </summary>
        private Library[] LoadLibraries()
        {
            m_Log.Write("LoadLibrary_Request", "Libraries");
            Library[] Libraries = m_Lists.GetListCollection().ChildNodes.Cast<XmlNode>()
                .Select(node => new { node, attributes = node.Attributes }).Where(
                    a => !Convert.ToBoolean(a.attributes["Hidden"].Value))
                .Select(a => new {a, baseType = Convert.ToInt32(a.attributes["BaseType"].Value)}).Where(
                    a =>
                        3 == a.baseType || 1 == a.baseType || a.baseType == (int) BaseType.GenericList ||
                        5 == a.baseType || 4 == a.baseType)
                .Select(
                    a => new Library(a.a.attributes["Name"].Value, a.a.attributes["Title"].Value, (Library.BaseTpe)a.baseType)).ToArray();
            m_Log.Write("LoadLibrary_Reply", Libraries.Select(
                library => "Name: " + library.Name + "\tId: " + library.Id + "\tBaseType: " + library.BaseType).ToArray());
            return Libraries;
        }

        /// <summary>
        /// Returns the array cached by the last successful Open without contacting the server.
        /// </summary>
        public Library[] GetLibraries()
        {
            return m_Libraries;
        }

        /// <summary>
        /// Asks the Lists service for the list and keeps only the last segment of its RootFolder
        /// attribute, e.g. "/sites/team/Docs" gives "Docs".
        /// </summary>
        public string RootFolder(Library library)
        {
            return Path.GetFileName(m_Lists.GetList(library.Name).Attributes["RootFolder"].Value);
        }

        /// <summary>
        /// Keeps only the content types whose ID starts with "0x0101" and returns them as ID and
        /// name pairs in server order. Any failure, including a missing ID or Name attribute, is
        /// logged and becomes an empty array, so an error and a library with no matching types give
        /// the same result.
        /// </summary>
        public ContentType[] GetContentTypes(Library library)
        {
            try
            {
                m_Log.Write("GetContentTypes_Request", "ContentTypes");
                XmlNode node = m_Lists.GetListContentTypes(library.Name, String.Empty);
                ContentType[] ContentTypes = node.ChildNodes.Cast<XmlNode>().
                    Select(node_ => new {node = node_, id = node_.Attributes["ID"].Value}).
                    Where(a => a.id.StartsWith("0x0101")).
                    Select(a => new ContentType(a.id, a.node.Attributes["Name"].Value)).ToArray();

                m_Log.Write("GetContentTypes_Reply", ContentTypes.Select(
                    contentType => "Name: " + contentType.Name + "\tId: " + contentType.Id).ToArray());

                return ContentTypes;
            }
            catch (Exception ex)
            {
                m_Log.Write("GetContentTypes_Error", ex.Message);
                return new ContentType[] { };
            }
        }

        /// <summary>
        /// Collects the fields of one content type that take a value: fields named ContentType or
        /// FileLeafRef are skipped, and so are fields whose ReadOnly attribute parses as true,
        /// while a missing ReadOnly counts as writable. A failure outside the per-field loop
        /// returns an empty array without writing to the log.
        /// </summary>
        public IndexField[] GetIndexFields(Library library, ContentType contentType)
        {
            try
            {
                m_Log.Write("GetIndexFields_Request", new List<(string, string)>() { ("Library", library.Name), ("Content type", contentType.Name) });
                // Keyed by display name, so the result comes back sorted by display name, and a
                // second field with the same display name makes Add throw.
                SortedList<string, IndexField> list = new SortedList<string, IndexField>();
                XmlNode listContentType = m_Lists.GetListContentType(library.Name, contentType.Id);
                IEnumerable<XmlAttributeCollection> IndexFieldAttributes = listContentType["Fields"].ChildNodes.Cast<XmlNode>().Select(node => node.Attributes).Where(
                        attributes => "ContentType" != attributes["Name"].Value && "FileLeafRef" != attributes["Name"].Value && (attributes["ReadOnly"] == null || !Convert.ToBoolean(attributes["ReadOnly"].Value)));

                // The empty catch drops any field whose IndexField constructor throws or whose
                // display name repeats, keeping the first, without failing the whole call.
                foreach (XmlAttributeCollection attributes in IndexFieldAttributes)
                    try
                    {
                        list.Add(attributes["DisplayName"].Value, new IndexField(attributes));
                    }
                    catch
                    {
                    }
                m_Log.Write("GetIndexFields_Reply", list.Values.Select(
                    field => "Name: " + field.Name + "\tId: " + field.Id + "\tInternal name: " + field.InternalName + "\tType: " + field.FieldType + "\tMax length: " + field.MaxLength).ToArray());

                return list.Select(kvp => kvp.Value).ToArray();
            }
            catch
            {
                return new IndexField[] { };
            }
        }

        /// <summary>
        /// Uploads one local file to sharePointFileName, a path relative to the site URL whose
        /// first folder segment is replaced by libraryRootFolder when folders are created. The
        /// steps run in a fixed order: make sure the folders exist, build typed column values from
        /// indexData, copy the file with those values, then look up the new item's ID and set its
        /// content type by name.
        /// </summary>
        public void UploadFile(bool noChunk, int chunkSize,
                               string sourceFileName, Library library, string libraryRootFolder,
                               ContentType contentType, IndexField[] contentTypeIndexFields,
                               string sharePointFileName, IDictionary<string, Block> indexData, string[] dateFormat)
        {
            // Example: "Docs/A/B/report.pdf" gives container "Docs/A/B", and the check below asks
            // whether "B" exists inside "Docs/A"; the chain is walked segment by segment only when
            // it does not.
            string containerName = Path.GetDirectoryName(sharePointFileName).Replace('\\', '/');
            if (!GetFolder(Path.GetDirectoryName(containerName).Replace('\\', '/'), Path.GetFileName(containerName)))
            {
                // Segment 0 is skipped and libraryRootFolder used in its place, so for "Docs/A/B"
                // with root folder "Lib" the loop checks "Lib/A" and then "Lib/A/B", creating each
                // one that is missing. Empty or whitespace-only segments, as a double slash
                // produces, are ignored.
                string[] host = containerName.Split('/');
                string container = libraryRootFolder;
                for (int i = 1; i < host.Length; i++)
                {
                    string folderName = host[i].Trim();
                    if (0 < folderName.Length)
                    {
                        // Rejects a segment holding any character from
                        // Path.GetInvalidFileNameChars before any server call is made for it.
                        if (-1 != folderName.IndexOfAny(Path.GetInvalidFileNameChars()))
                            throw new Exception("Invalid folder name: '" + folderName + "'");

                        if (!GetFolder(container, folderName))
                        {
                            CreateFolder(container, folderName);
                            // Reads the folder back after creating it, because CreateFolder does
                            // not read the service reply; a folder that still does not appear
                            // stops the upload.
                            if (!GetFolder(container, folderName))
                                throw new Exception("The newly created folder '" + folderName + "' does not show.");
                        }
                        // Trim('/') drops the leading slash when libraryRootFolder is empty, so ""
                        // plus "A" gives "A", not "/A".
                        container = (container + "/" + folderName).Trim('/');
                    }
                }
            }
            // Pairs each indexData key with the content type field whose Id equals it; keys with
            // no matching field are dropped, and the breaks stop at the first match.
            List<FieldInformation> IndexFields = new List<FieldInformation>();
            foreach (KeyValuePair<string, Block> data in indexData)
                foreach (IndexField field in contentTypeIndexFields)
                    if (field.Id == data.Key)
                    {
                        // Enum.Parse throws for a type name that FieldType lacks, and this call
                        // sits outside the try, so that error reaches the caller without the
                        // column name.
                        FieldType fieldType = (FieldType)Enum.Parse(typeof(FieldType), field.FieldType);
                        // A value whose text is empty sends no FieldInformation for that column.
                        if (string.IsNullOrEmpty(data.Value.Text(" ", "", " ", true)))
                            break;
                        try
                        {
                            IndexFields.Add(
                                new FieldInformation
                                {
                                    DisplayName = field.Name,
                                    InternalName = field.InternalName,
                                    Id = new Guid(field.Id),
                                    Type = fieldType,
                                    Value = Value(fieldType, data.Value, field.MaxLength, dateFormat)
                                });
                            break;
                        }
                        catch (Exception ex)
                        {
                            // Wraps conversion errors with the column name, its type and the
                            // value, e.g. an Integer column given "1.5" reports that column,
                            // Integer and the parse message.
                            throw new Exception(string.Format("Column '{0}', of type '{1}': {2}: '{3}'", field.Name, fieldType, ex.Message, data.Value), ex);
                        }
                    }
            // Trailing slashes on the site URL are trimmed, so exactly one slash separates it from
            // the file path.
            string sharePointTarget = m_Uri.ToString().Trim('/') + "/" + sharePointFileName;
            m_Log.Write("Copy_Request", sharePointTarget);
            // The whole file is read into memory and sent in one CopyIntoItems call; the same
            // target URL is resolved to an item ID further down.
            uint result = m_Copy.CopyIntoItems(sourceFileName, new[] { sharePointTarget }, IndexFields.ToArray(),
                               File.ReadAllBytes(sourceFileName), out CopyResult[] copyResults);
            // Success needs both a zero return and a Success code on the first and only
            // destination; either failure is logged and thrown with the server's message.
            if (result != 0 || copyResults[0].ErrorCode != CopyErrorCode.Success)
            {
                m_Log.Write("Copy_Error", new List<(string, string)>()
                    {
                        ("FileName", sharePointTarget),
                        ("Result", result.ToString()),
                        ("Error code", copyResults[0].ErrorCode.ToString()),
                        ("Error message", copyResults[0].ErrorMessage)
                    });
                throw new Exception(string.Format("Error {0}, {1}: Cannot update document '{2}': {3}",
                                                    result, copyResults[0].ErrorCode, sharePointFileName,
                                                    copyResults[0].ErrorMessage));
            }
            m_Log.Write("Copy_Reply", new List<(string, string)>()
                {
                    ("FileName", sharePointTarget),
                    ("Result", result.ToString()),
                    ("Error code", copyResults[0].ErrorCode.ToString()),
                    ("Error message", copyResults[0].ErrorMessage)
                });

            m_Log.Write("GetURLSegments_Request", sharePointTarget);
            // Resolves the uploaded file's URL to its item ID; the boolean result is only logged,
            // and strItmID is used as returned.
            bool getURLSegments = m_SiteData.GetURLSegments(sharePointTarget, out string strWebID, out string strBucketID, out string strListID, out string strItmID);
            m_Log.Write("GetURLSegments_Reply", getURLSegments.ToString());

            // Builds a one-method Batch that updates the item's ContentType field by name; the
            // name goes through EscapeValue because it is placed into InnerXml, so "R&D" becomes
            // "R&amp;D" instead of breaking the parse.
            XmlElement xmlBatch = new XmlDocument().CreateElement("Batch");
            xmlBatch.SetAttribute("OnError", "Continue");
            xmlBatch.SetAttribute("ListVersion", "1");
            xmlBatch.SetAttribute("ViewName", "");
            xmlBatch.InnerXml = string.Format("<Method ID='1' Cmd='Update'>" +
                                                "  <Field Name='ID'>{0}</Field>" +
                                                "  <Field Name='ContentType'>{1}</Field>" +
                                                "</Method>", strItmID, EscapeValue(contentType.Name ?? ""));
            m_Log.Write("SetContentType_Request", new List<(string, string)>() 
                { ("File name", sharePointTarget), ("Request", xmlBatch.InnerXml) });
            // The reply is written to the log and not inspected, so per-item errors reported
            // inside it raise no exception.
            XmlNode updateReply = m_Lists.UpdateListItems(library.Name, xmlBatch);
            m_Log.Write("SetContentType_Reply", new List<(string, string)>()
                {
                    ("File name", sharePointTarget),
                    ("Library", library.Name),
                    ("Reply", updateReply.InnerXml)
                });
        }

        /// <summary>
        /// Lists the contents of container through SiteData and reports whether any entry's URL
        /// equals container/folderName, ignoring case under the current culture. A non-zero return
        /// code or a null list counts as not found.
        /// </summary>
        private bool GetFolder(string container, string folderName)
        {
            string fullFolderName = container + "/" + folderName;
            m_Log.Write("GetFolder_Request", fullFolderName);

            _sFPUrl[] FPUrls;
            bool Result = m_SiteData.EnumerateFolder(container, out FPUrls) == 0 && FPUrls != null
                          && FPUrls.Any(
                              url =>
                              0 ==
                              String.Compare(fullFolderName, url.Url, StringComparison.CurrentCultureIgnoreCase));
            m_Log.Write("GetFolder_Reply", new List<(string, string)>()
                {
                    ("Folder", fullFolderName),
                    ("Exists", Result.ToString())
                });
            return Result;
        }

        /// <summary>
        /// Creates container/folderName through the Dws service; the reply is not read and the log
        /// always records Created as true, so callers check with GetFolder.
        /// </summary>
        private void CreateFolder(string container, string folderName)
        {
            string fullFolderName = container + "/" + folderName;
            m_Log.Write("CreateFolder_Request", fullFolderName);

            m_Dws.CreateFolder(fullFolderName);
            m_Log.Write("CreateFolder_Reply", new List<(string, string)>()
                {
                    ("Folder", fullFolderName),
                    ("Created", true.ToString())
                });
        }

        /// <summary>
        /// Turns a Block into the text that CopyIntoItems receives for one column type; conversion
        /// failures throw, and UploadFile wraps them with the column name.
        /// </summary>
        private static string Value(FieldType fieldType, Block value, int maxLength, string[] dateFormat)
        {
            switch (fieldType)
            {
                case FieldType.Note:
                    // Note is the only case that passes "\r\n" as the first Text argument; every
                    // other case passes " ".
                    return value.Text("\r\n", "", " ", true);

                case FieldType.Text:
                    // A negative maxLength turns the check off; with maxLength 255 a 256-character
                    // value throws, while exactly 255 passes.
                    if (-1 < maxLength && value.Text(" ", "", " ", true).Length > maxLength)
                        throw new Exception(string.Format("Value exceeds the maximum length: {0}", maxLength));

                    return value.Text(" ", "", " ", true);

                case FieldType.DateTime:
                    // Parses the text with the given formats through ToDate and writes it with the
                    // invariant culture in a fixed year-month-day, 'T',
                    // hours-minutes-seconds-milliseconds pattern, whatever the machine's culture.
                    return value.Text(" ", "", " ", true).ToDate(dateFormat).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);

                case FieldType.Currency:
                    // Reads the number in the current culture and writes it in the invariant one,
                    // e.g. under a culture with a comma decimal separator "12,50" becomes "12.50".
                    return Convert.ToDecimal(value.Text(" ", "", " ", true), System.Globalization.CultureInfo.CurrentCulture).ToString(
                        System.Globalization.CultureInfo.InvariantCulture);

                case FieldType.Boolean:
                    // Only "1", "true" or "yes", in any letter case, count as true; any other
                    // text, "no" and "0" included, gives FALSE.
                    if (0 == string.Compare("1", value.Text(" ", "", " ", true), StringComparison.OrdinalIgnoreCase) ||
                       0 == string.Compare("true", value.Text(" ", "", " ", true), StringComparison.OrdinalIgnoreCase) ||
                       0 == string.Compare("yes", value.Text(" ", "", " ", true), StringComparison.OrdinalIgnoreCase))
                        return "TRUE";

                    return "FALSE";

                case FieldType.Number:
                    // Zero maps null or empty text to "0"; Convert.ToDecimal then parses with the
                    // current culture, and the result is written invariantly.
                    return Convert.ToDecimal(Zero(value.Text(" ", "", " ", true))).ToString(System.Globalization.CultureInfo.InvariantCulture);

                case FieldType.Integer:
                    // Convert.ToInt32 rejects fractions and values outside the Int32 range, so
                    // "1.5" or "3000000000" throw.
                    return Convert.ToInt32(Zero(value.Text(" ", "", " ", true))).ToString(System.Globalization.CultureInfo.InvariantCulture);

                default:
                    // Other field types pass the space-joined text through unchanged.
                    return value.Text(" ", "", " ", true);
            }
        }

        private static string Zero(string value)
        {
            return string.IsNullOrEmpty(value) ? "0" : value;
        }

        /// <summary>
        /// Looks up one cell: finds a visible list of base type 0 titled tableName, maps both
        /// display names to internal field names, and returns columnName's value from the first row
        /// whose lookup field equals lookupValue, or an empty string if none matches. Each call
        /// queries the server again; nothing is cached.
        /// </summary>
        public string Find(string tableName, string lookupName, string lookupValue, string columnName)
        {
            string table = Table(tableName);
            return Value(table, Field(table, lookupName), lookupValue, Field(table, columnName));
        }

        /// <summary>
        /// The title comparison is exact and case-sensitive and the first match wins; a missing
        /// Hidden counts as visible through Attribute, but BaseType, Title and Name must be
        /// present.
        /// </summary>
        private string Table(string tableName)
        {
            foreach (XmlNode node in m_Lists.GetListCollection().ChildNodes)
                if (!Attribute(node.Attributes, "Hidden", false))
                {
                    int baseType = Convert.ToInt32(node.Attributes["BaseType"].Value);
                    if (0 == baseType && node.Attributes["Title"].Value == tableName)
                        return node.Attributes["Name"].Value;
                }

            throw new Exception("Table not found: " + tableName);
        }

        /// <summary>
        /// Returns defaultValue when the attribute is absent; a present value other than "true" or
        /// "false" in any case makes Convert.ToBoolean throw.
        /// </summary>
        private static bool Attribute(XmlAttributeCollection attributes, string name, bool defaultValue)
        {
            XmlAttribute attribute = attributes[name];
            return attribute != null ? Convert.ToBoolean(attribute.Value) : defaultValue;
        }

        /// <summary>
        /// Walks the children of the first child of the GetList reply and returns the Name of the
        /// first node whose DisplayName matches exactly. An empty tableName skips the search and
        /// throws the same not-found error.
        /// </summary>
        private string Field(string tableName, string lookupName)
        {
            if (!string.IsNullOrEmpty(tableName))
                foreach (XmlNode node in m_Lists.GetList(tableName).ChildNodes[0].ChildNodes)
                {
                    XmlAttributeCollection attributes = node.Attributes;
                    if (attributes["DisplayName"].Value == lookupName)
                        return attributes["Name"].Value;
                }

            throw new Exception("Field not found: " + lookupName);
        }

        /// <summary>
        /// Builds a CAML query that compares filterFieldName with filterValue as text, asks only
        /// for columnName, and returns that column from the first row. The Where builder nests
        /// several expressions in And: two give &lt;And&gt; e0 e1 &lt;/And&gt;, three give
        /// &lt;And&gt;&lt;And&gt; e0 e1 &lt;/And&gt; e2 &lt;/And&gt;; here the list always holds
        /// one, so the result is &lt;Where&gt;&lt;Eq&gt;...&lt;/Eq&gt;&lt;/Where&gt;.
        /// </summary>
        private string Value(string table, string filterFieldName, string filterValue, string columnName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement query = doc.CreateElement("Query");
            if (!string.IsNullOrEmpty(filterFieldName))
            {
                List<string> expression = new List<string>();

                expression.Add(
                    string.Format("<Eq>\r\n" +
                                    "<FieldRef Name='{0}' />\r\n" +
                                    "<Value Type='Text'>{1}</Value>\r\n" +
                                  "</Eq>\r\n", filterFieldName, EscapeValue(filterValue)));
                string Where = "";
                if (0 < expression.Count)
                {
                    Where = "<Where>\r\n";
                    for (int i = 1; i < expression.Count; i++)
                        Where += "<And>\r\n";
                    for (int i = 0; i < expression.Count; i++)
                    {
                        Where += expression[i];
                        if (0 < i)
                            Where += "</And>\r\n";
                    }

                    Where += "</Where>\r\n";
                }
                query.InnerXml = Where;
            }
            XmlElement viewFields = doc.CreateElement("ViewFields");
            viewFields.InnerXml = viewFields.InnerXml + "<FieldRef Name='" + columnName + "' />\r\n";
            XmlElement queryOptions = doc.CreateElement("QueryOptions");
            queryOptions.InnerXml = "<IncludeMandatoryColumns>FALSE</IncludeMandatoryColumns>\r\n" +
                                    "<DateInUtc>TRUE</DateInUtc>\r\n";
            XmlNode nd = m_Lists.GetListItems(table, null, query, viewFields, Convert.ToString(0),
                                                   queryOptions, null);

            // Rows arrive as z:row elements under rs:data; the value is read from the row
            // attribute named "ows_" plus the internal column name, and a missing attribute or a
            // reply with no row yields an empty string.
            foreach (XmlNode n in nd)
            {
                if ("rs:data" == n.Name)
                    foreach (XmlNode n1 in n.ChildNodes)
                    {
                        if ("z:row" == n1.Name)
                        {
                            return n1.Attributes["ows_" + columnName]?.Value ?? "";
                        }
                    }
            }

            return "";
        }

        /// <summary>
        /// Replaces the five XML special characters with entity references. The ampersand goes
        /// first so that entities added by later entries are not escaped again: "a&lt;b" becomes
        /// "a&amp;lt;b", whereas handling &amp; last would give "a&amp;amp;lt;b".
        /// </summary>
        private static string EscapeValue(string value)
        {
            string[][] convertTable = {
                                        new [] { "&", "&amp;" },
                                        new [] { "<", "&lt;" },
                                        new [] { ">", "&gt;" },
                                        new [] { "\"", "&quot;" },
                                        new [] { "'", "&apos;" }
                                      };
            foreach (string[] entry in convertTable)
                value = value.Replace(entry[0], entry[1]);

            return value;
        }
        /// <summary>
        /// Numeric list base types as compared with the BaseType attribute: None is -1, and the
        /// rest count up from GenericList at 0 to Issue at 5.
        /// </summary>
        private enum BaseType
        {
            None = -1,
            GenericList,
            DocumentLibrary,
            Unused,
            DiscussionBoard,
            Survey,
            Issue
        }
    }
}
