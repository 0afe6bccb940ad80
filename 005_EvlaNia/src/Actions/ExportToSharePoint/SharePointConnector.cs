/*
 * Connects to a SharePoint site through its Copy, Dws, Lists and SiteData ASMX web service
 * proxies, then uploads documents with index metadata and reads list data. Open must run first: it
 * stores the log and URI, tries cookie-based online authentication, falls back to plain network
 * credentials, builds the four proxies and caches the visible libraries. Content types and index
 * fields come from the Lists service. UploadFile makes sure the target folders exist, sends the
 * file and its converted field values through Copy, and then sets the item's content type with a
 * Lists batch update. Find reads one column value from a generic list through a CAML query.
 */
using RaltaVik.Extensions;
using EvlaNia;
using EvlaNia.DebugInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;

namespace EvlaNia.Actions.ExportToSharePoint
{
  public class SharePointConnector
  {
    /// <summary>
    /// Set to true only as the last step of Open, so any failure during Open leaves it false.
    /// </summary>
    internal bool Connected { get; private set; }

    #region Open

    /// <summary>
    /// The timeout argument is in seconds. Every failure is rethrown as a new Exception whose
    /// message starts with the label of the step that failed, taken from position.
    /// </summary>
    public void Open(Log log, Uri uri, string userName, string password, string domain, int timeout)
    {
      // Safety: we want to ensure the connector is closed.
      Close();

      // Holds the label of the step in progress; it is prepended to the message of any wrapped
      // exception.
      string position = string.Empty;

      try
      {
        m_Log = log;
        m_Uri = uri;

        position = "NetworkCredential: ";
        m_Log.Write("Credentials", uri?.ToString() + "\r\n" + userName);
        NetworkCredential networkCredentials = new NetworkCredential(userName, password, domain);

        // First initialize online authentication.
        // For an on-premises server no cookie container results.
        CookieContainer cookieContainer = null;
        position = string.Empty;
        // Any exception from the online helper is swallowed, which leaves cookieContainer null;
        // the proxies then rely on the network credentials alone, which is logged as on-premises
        // mode.
        try
        {
          cookieContainer = new Online.OnlineHelper(log, m_Uri, userName, password).CookieContainer;
        }
        catch (Exception ex)
        {
          string error = ex.Message;
        }
        m_Log.Write("Mode", cookieContainer == null ? "On-premises" : "Online");

        position = "Copy: ";
        // Only the Copy proxy gets an explicit timeout, converted to milliseconds: 30 seconds
        // gives 30000. The other proxies keep their default timeout.
        m_Copy = new Copy
        {
          Url = m_Uri?.ToString() + "/_vti_bin/Copy.asmx",
          Credentials = networkCredentials,
          CookieContainer = cookieContainer,
          Timeout = timeout * 1000
        };

        position = "Dws: ";
        m_Dws = new Dws
        {
          Url = m_Uri?.ToString() + "/_vti_bin/Dws.asmx",
          Credentials = networkCredentials,
          CookieContainer = cookieContainer
        };

        position = "Lists: ";
        m_Lists = new Lists
        {
          Url = m_Uri?.ToString() + "/_vti_bin/Lists.asmx",
          Credentials = networkCredentials,
          CookieContainer = cookieContainer
        };

        position = "SiteData: ";
        m_SiteData = new SiteData
        {
          Url = m_Uri?.ToString() + "/_vti_bin/SiteData.asmx",
          Credentials = networkCredentials,
          CookieContainer = cookieContainer
        };

        position = "GetListCollection: ";
        // Libraries are loaded once here and cached; GetLibraries returns this array without
        // calling the server again.
        m_Libraries = LoadLibraries();

        Connected = true;
      }
      catch (WebException webException)
      {
        // Only HTTP 403 and 404 get their own messages. Other status codes, and web errors without
        // an HTTP response, fall through to the generic message with the step label.
        if (webException.Response is HttpWebResponse response)
        {
          switch (response.StatusCode)
          {
            case HttpStatusCode.Forbidden:
              throw new Exception("Invalid user name or password.", webException);
            case HttpStatusCode.NotFound:
              throw new Exception("No SharePoint server found at this URL.", webException);
          }
        }

        throw new Exception(position + webException.Message, webException);
      }
      catch (Exception exception)
      {
        throw new Exception(position + exception.Message, exception);
      }
    }

    #endregion

    #region Close

    /// <summary>
    /// Resets only the Connected flag; the proxies, URI and cached libraries stay as Open left
    /// them.
    /// </summary>
    public void Close()
    {
      if (Connected)
        Connected = false;
    }

    #endregion

    #region Libraries

    #region LoadLibraries

    /// <summary>
    /// Keeps lists that are not hidden and whose BaseType is a document library, generic list,
    /// discussion board, issue or survey. Every list node must carry Hidden, BaseType, Name and
    /// Title attributes, otherwise reading .Value throws.
    /// </summary>
    private Library[] LoadLibraries()
    {
      m_Log.Write("LoadLibrary_Request", "Libraries");

      Library[] libraries =
      (
        from node in m_Lists.GetListCollection().ChildNodes.Cast<XmlNode>().Select(node => new { node, node.Attributes })
        where !Convert.ToBoolean(node.Attributes["Hidden"].Value)
        let baseType = Convert.ToInt32(node.Attributes["BaseType"].Value)
        where (int)BaseType.DocumentLibrary == baseType || (int)BaseType.GenericList == baseType || (int)BaseType.DiscussionBoard == baseType || (int)BaseType.Issue == baseType || (int)BaseType.Survey == baseType
        select new Library(node.Attributes["Name"].Value, node.Attributes["Title"].Value, (Library.BaseTpe)baseType)
      ).ToArray();

      m_Log.Write("LoadLibrary_Reply", libraries.Select(library => "Name: " + library.Name + "\tId: " + library.Id + "\tBaseType: " + library.BaseType.ToString()).ToArray());

      return libraries;
    }

    #endregion

    #region GetLibraries

    /// <summary>
    /// Before any successful Open this returns the empty array from the field initializer, never
    /// null.
    /// </summary>
    public Library[] GetLibraries()
    {
      return m_Libraries;
    }

    #endregion

    #region RootFolder

    /// <summary>
    /// GetList reports RootFolder as a path; GetFileName keeps only its last segment, so
    /// "/sites/a/Shared Documents" gives "Shared Documents".
    /// </summary>
    public string RootFolder(Library library)
    {
      return System.IO.Path.GetFileName(m_Lists.GetList(library.Name).Attributes["RootFolder"].Value);
    }

    #endregion

    #endregion

    #region ContentTypes

    #region GetContentTypes

    /// <summary>
    /// Keeps only content types whose ID starts with "0x0101". On any failure the error is logged
    /// and an empty array is returned instead of throwing.
    /// </summary>
    public ContentType[] GetContentTypes(Library library)
    {
      try
      {
        m_Log.Write("GetContentTypes_Request", "ContentTypes");

        ContentType[] contentTypes =
        (
          from node in m_Lists.GetListContentTypes(library.Name, string.Empty).ChildNodes.Cast<XmlNode>().Select(node => new { node, id = node.Attributes["ID"].Value })
          where node.id.StartsWith("0x0101")
          select new ContentType(node.id, node.node.Attributes["Name"].Value)
        ).ToArray();

        m_Log.Write("GetContentTypes_Reply", contentTypes.Select(contentType => "Name: " + contentType.Name + "\tId: " + contentType.Id).ToArray());

        return contentTypes;
      }
      catch (Exception exception)
      {
        m_Log.Write("GetContentTypes_Error", exception.Message);

        return new ContentType[] { };
      }
    }

    #endregion

    #region GetIndexFields

    /// <summary>
    /// Skips the ContentType and FileLeafRef fields and any field marked read-only; a field with no
    /// ReadOnly attribute counts as writable. The result is ordered by display name. When two
    /// fields share a display name, the first one wins. Any other failure returns an empty array
    /// without logging.
    /// </summary>
    public IndexField[] GetIndexFields(Library library, ContentType contentType)
    {
      try
      {
        m_Log.Write("GetIndexFields_Request", new string[] { library.Name, contentType.Name });

        // Note: we need the list to be sorted.
        SortedList<string, IndexField> list = new SortedList<string, IndexField>();

        foreach (XmlAttributeCollection attributes in (from XmlNode node in m_Lists.GetListContentType(library.Name, contentType.Id)["Fields"].ChildNodes select node.Attributes).Where(attributes => (attributes["Name"].Value != "ContentType") && (attributes["Name"].Value != "FileLeafRef") && ((attributes["ReadOnly"] == null) || (false == Convert.ToBoolean(attributes["ReadOnly"].Value)))))
        {
          try
          {
            // Duplicate keys will exception.
            list.Add(attributes["DisplayName"].Value, new IndexField(attributes));
          }
          catch (Exception)
          {
            // Ignore the dulicate key.
          }
        }

        m_Log.Write("GetIndexFields_Reply", list.Values.Select(field => "Name: " + field.Name + "\tId: " + field.Id + "\tInternal name: " + field.InternalName + "\tType: " + field.FieldType));

        return list.Select(kvp => kvp.Value).ToArray();
      }
      catch (Exception)
      {
        return new IndexField[] { };
      }
    }

    #endregion

    #endregion

    #region Upload

    /// <summary>
    /// Returns true only when EnumerateFolder returns 0, gives a non-null list, and one child URL
    /// equals container + "/" + folderName under a case-insensitive current-culture comparison. The
    /// container must therefore be written the same way as the URLs the service returns.
    /// </summary>
    private bool GetFolder(string container, string folderName)
    {
      string fullFolderName = container + "/" + folderName;

      m_Log.Write("GetFolder_Request", fullFolderName);

      _sFPUrl[] childs;

      var success =
        0 == m_SiteData.EnumerateFolder(container, out childs) &&
        childs != null &&
        childs.Any(url => string.Compare(fullFolderName, url.Url, StringComparison.CurrentCultureIgnoreCase) == 0);

      m_Log.Write("GetFolder_Reply", new string[] { fullFolderName, success ? "Exists" : "Not found" });

      return success;
    }

    /// <summary>
    /// The service result is not inspected here; UploadFile confirms creation with a second
    /// GetFolder call.
    /// </summary>
    private void CreateFolder(string container, string folderName)
    {
      string fullFolderName = container + "/" + folderName;

      m_Log.Write("CreateFolder_Request", fullFolderName);

      m_Dws.CreateFolder(fullFolderName);

      m_Log.Write("CreateFolder_Reply", new string[] { fullFolderName, "Succeeded" });
    }

    /// <summary>
    /// sharePointFileName is a path relative to the site URI whose first segment stands for the
    /// library. The folders are ensured first, then the file is copied with its fields, and last
    /// its content type is set.
    /// </summary>
    public void UploadFile(string documentStringId, string documentActionTempDirectory, string sourceFileName, Library library, string libraryRootFolder, ContentType contentType, IndexField[] contentTypeIndexFields, string sharePointFileName, IDictionary<string, string> indexData, string[] dateFormat)
    {
      // Find or create the folder structure.
      string folderPath = System.IO.Path.GetDirectoryName(sharePointFileName).Replace('\\', '/');

      // Checks the deepest folder first. "Docs/2020/Jan/a.pdf" gives folderPath "Docs/2020/Jan",
      // which is checked as "Jan" inside "Docs/2020"; if it exists, the walk below is skipped.
      if (false == GetFolder(System.IO.Path.GetDirectoryName(folderPath).Replace('\\', '/'), System.IO.Path.GetFileName(folderPath)))
      {
        // Create the folder.
        string[] folderSegments = folderPath.Split(new char[] { '/' });
        string currentRoot = libraryRootFolder;
        // Index starts at 1 because the first segment is replaced by libraryRootFolder as the
        // starting container. For "Docs/2020/Jan" it checks "2020", then "Jan". Empty segments,
        // for example from "//", are skipped.
        for (int index = 1; index < folderSegments.Length; ++index)
        {
          string folderName = folderSegments[index].Trim();
          if (0 < folderName.Length)
          {
            // A bad name throws at that level; folders already created at higher levels remain.
            if (-1 != folderName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()))
              throw new Exception("Invalid folder name: '" + folderName + "'");

            if (false == GetFolder(currentRoot, folderName))
            {
              CreateFolder(currentRoot, folderName);

              // Re-reads the folder right after creating it, so a creation that did not take
              // effect is reported here and not at copy time.
              if (false == GetFolder(currentRoot, folderName))
                throw new Exception("The newly created folder '" + folderName + "' does not show.");
            }

            // Trimming '/' keeps the path free of leading or trailing slashes; with an empty root,
            // "/2020" becomes "2020".
            currentRoot = (currentRoot + "/" + folderName).Trim(new char[] { '/' });
          }
        }
      }

      List<SharePointCopy.FieldInformation> fields = new List<SharePointCopy.FieldInformation>();

      // Set the index fields.
      foreach (KeyValuePair<string, string> index in indexData)
      {
        // Index keys are matched against field Ids; keys with no matching field are ignored, and
        // break stops at the first match. The field's FieldType text must name a
        // SharePointCopy.FieldType member, or Enum.Parse throws outside the wrapping try.
        foreach (IndexField indexField in contentTypeIndexFields)
        {
          if (indexField.Id == index.Key)
          {
            SharePointCopy.FieldType fieldType = (SharePointCopy.FieldType)Enum.Parse(typeof(SharePointCopy.FieldType), indexField.FieldType);

            // If there is no value, the field is not set.
            if (string.IsNullOrEmpty(index.Value))
              break;

            try
            {
              fields.Add
              (
                new SharePointCopy.FieldInformation()
                {
                  DisplayName = indexField.Name,
                  InternalName = indexField.InternalName,
                  Id = new System.Guid(indexField.Id),
                  Type = fieldType,
                  Value = Value(fieldType, index.Value, dateFormat)
                }
              );
              break;
            }
            catch (Exception exception)
            {
              // Conversion errors are rethrown with the column name, its type and the raw value,
              // so the user can see which value was rejected.
              throw new Exception(string.Format("Column '{0}', of type '{1}': {2}: '{3}'", indexField.Name, fieldType, exception.Message, index.Value), exception);
            }
          }
        }
      }

      string fileName = m_Uri.ToString().Trim(new char[] { '/' }) + "/" + sharePointFileName;

      // Upload the file.
      // http://msdn.microsoft.com/en-us/library/lists.copy.copyresult(office.12).aspx
      m_Log.Write("Copy_Request", fileName);

      CopyResult[] results;
      // The whole file is read into memory and sent in a single call; the local path is passed as
      // the source URL.
      uint result = m_Copy.CopyIntoItems(sourceFileName, new string[] { fileName }, fields.ToArray(), System.IO.File.ReadAllBytes(sourceFileName), out results);

      // A call counts as successful only when the return value is 0 and the first CopyResult
      // reports Success.
      if ((result != 0) || (results[0].ErrorCode != CopyErrorCode.Success))
      {
        m_Log.Write("Copy_Error", new string[] { "FileName: " + fileName, "Result: " + result.ToString(), "Error code: " + results[0].ErrorCode.ToString(), "Error message: " + results[0].ErrorMessage });
        throw new Exception(string.Format("Error {0}, {1}: Cannot update document '{2}': {3}", result, results[0].ErrorCode, sharePointFileName, results[0].ErrorMessage));
      }

      m_Log.Write("Copy_Reply", new string[] { "FileName: " + fileName, "Result: " + result.ToString(), "Error code: " + results[0].ErrorCode.ToString(), "Error message: " + results[0].ErrorMessage });

      // Get the item ID
      m_Log.Write("GetURLSegments_Request", fileName);

      // Only the item id is kept. The success flag is logged but not checked, and a null id is
      // sent as an empty string in the batch below.
      bool success = m_SiteData.GetURLSegments(fileName, out _, out _, out _, out string itemId);

      m_Log.Write("GetURLSegments_Reply", success.ToString());

      // Sets the content type
      // http://msdn.microsoft.com/en-us/library/lists.lists.updatelistitems(office.12).aspx
      XmlElement updates = new System.Xml.XmlDocument().CreateElement("Batch");
      // OnError Continue lets the batch run past errors, so any failure appears only in the logged
      // reply and not as an exception.
      updates.SetAttribute("OnError", "Continue");
      updates.SetAttribute("ListVersion", "1");
      updates.SetAttribute("ViewName", "");
      // Both values are escaped so that names containing characters such as & or < still give
      // well-formed InnerXml.
      updates.InnerXml = string.Format("<Method ID='1' Cmd='Update'>  <Field Name='ID'>{0}</Field>  <Field Name='ContentType'>{1}</Field></Method>", EscapeValue(itemId ?? string.Empty), EscapeValue(contentType.Name ?? string.Empty));

      m_Log.Write("SetContentType_Request", new string[] { fileName, updates.InnerXml });

      XmlNode xmlNode = m_Lists.UpdateListItems(library.Name, updates);

      m_Log.Write("SetContentType_Reply", new string[] { fileName, library.Name, xmlNode.InnerXml });
    }

    #region Value

    /// <summary>
    /// Turns user text into the form the Copy service expects. Dates are parsed by ToDate with the
    /// given formats and written as invariant "yyyy-MM-ddTHH:mm:ss.fff". Currency is read in the
    /// current culture and written in the invariant one, so "12,5" under a comma-decimal culture
    /// becomes "12.5". Other unlisted types pass through unchanged.
    /// </summary>
    private static string Value(SharePointCopy.FieldType fieldType, string value, string[] dateFormat)
    {
      switch (fieldType)
      {
        case SharePointCopy.FieldType.DateTime:
          return value.ToDate(dateFormat).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);

        case SharePointCopy.FieldType.Currency:
          return Convert.ToDecimal(value, System.Globalization.CultureInfo.CurrentCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);

        case SharePointCopy.FieldType.Boolean:
          // Only "1", "true" or "yes", in any case, give "TRUE"; any other text, including "on",
          // gives "FALSE".
          return value = 0 == string.Compare("1", value, StringComparison.OrdinalIgnoreCase) || 0 == string.Compare("true", value, StringComparison.OrdinalIgnoreCase) || 0 == string.Compare("yes", value, StringComparison.OrdinalIgnoreCase) ? "TRUE" : "FALSE";

        case SharePointCopy.FieldType.Number:
          // Parsed with the current culture and written invariant. An empty value becomes "0";
          // non-numeric text throws, and UploadFile wraps that error.
          return Convert.ToDecimal(Zero(value)).ToString(System.Globalization.CultureInfo.InvariantCulture);

        case SharePointCopy.FieldType.Integer:
          // "3.5" or values beyond the Int32 range throw here instead of being rounded or clamped.
          return Convert.ToInt32(Zero(value)).ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      return value;
    }

    private static string Zero(string value)
    {
      return false == string.IsNullOrEmpty(value) ? value : "0";
    }

    #endregion

    #endregion

    /// <summary>
    /// Resolves the table title to its internal list name and both display names to internal field
    /// names, then returns the first matching row's column value. Each call queries the server
    /// again, with nothing cached.
    /// </summary>
    internal string Find(string tableName, string lookupName, string lookupValue, string columnName)
    {
      string table = Table(tableName);

      return Value
      (
        table,
        Field(table, lookupName),
        lookupValue,
        Field(table, columnName)
      );
    }

    #region Table

    /// <summary>
    /// Matches visible generic lists only, comparing the title case-sensitively. A list with no
    /// Hidden attribute counts as visible. Throws when nothing matches.
    /// </summary>
    private string Table(string tableName)
    {
      foreach (XmlNode node in m_Lists.GetListCollection().ChildNodes)
      {
        if (false == Attribute(node.Attributes, "Hidden", false))
        {
          int baseType = Convert.ToInt32(node.Attributes["BaseType"].Value);

          if (((int)BaseType.GenericList == baseType) && (node.Attributes["Title"].Value == tableName))
            return node.Attributes["Name"].Value;
        }
      }

      throw new Exception("Table not found: " + tableName);
    }

    private static bool Attribute(XmlAttributeCollection attributes, string name, bool defaultValue)
    {
      XmlAttribute attribute = attributes[name];

      if (attribute != null)
        return Convert.ToBoolean(attribute.Value);

      return defaultValue;
    }

    /// <summary>
    /// A missing attribute is replaced by defaultValue before the case-insensitive comparison with
    /// expectedValue.
    /// </summary>
    private static bool Attribute(XmlAttributeCollection attributes, string name, string expectedValue, string defaultValue)
    {
      XmlAttribute attribute = attributes[name];

      string value = attribute == null ? defaultValue : attribute.Value;

      return string.Compare(value, expectedValue, StringComparison.CurrentCultureIgnoreCase) == 0;
    }

    #endregion

    #region Field

    /// <summary>
    /// Walks the children of the first child of the GetList reply and returns the internal Name of
    /// the first field whose DisplayName matches exactly. An empty table name also ends in "Field
    /// not found".
    /// </summary>
    private string Field(string tableName, string lookupName)
    {
      if (false == string.IsNullOrEmpty(tableName))
      {
        foreach (XmlNode node in m_Lists.GetList(tableName).ChildNodes[0].ChildNodes)
        {
          XmlAttributeCollection attributes = node.Attributes;

          if (attributes["DisplayName"].Value == lookupName)
            return attributes["Name"].Value;
        }
      }

      throw new Exception("Field not found: " + lookupName);
    }

    #endregion

    #region Value

    private string Value(string table, string filterFieldName, string filterValue, string columnName)
    {
      XmlDocument document = new XmlDocument();

      XmlElement query = document.CreateElement("Query");

      if (false == string.IsNullOrEmpty(filterFieldName))
      {
        List<string> clauses = new List<string>();

        // The filter value is escaped; the field name is inserted as it is.
        clauses.Add(string.Format("<Eq>\r\n<FieldRef Name='{0}' />\r\n<Value Type='Text'>{1}</Value>\r\n</Eq>\r\n", filterFieldName, EscapeValue(filterValue)));

        // Build the Where clause.
        string condition = "";

        if (0 < clauses.Count)
        {
          condition = "<Where>\r\n";

          // With n clauses this opens n-1 <And> elements and closes one after each clause from the
          // second on. With the single clause built here, no <And> is written.
          for (int index = 1; index < clauses.Count; ++index)
            condition += "<And>\r\n";

          for (int index = 0; index < clauses.Count; ++index)
          {
            condition += clauses[index];

            // These are the closing </And> for all but the last.
            if (0 < index)
              condition += "</And>\r\n";
          }

          condition += "</Where>\r\n";
        }

        query.InnerXml = condition;
      }

      XmlElement viewFields = document.CreateElement("ViewFields");
      viewFields.InnerXml += "<FieldRef Name='" + columnName + "' />\r\n";

      XmlElement queryOptions = document.CreateElement("QueryOptions");
      queryOptions.InnerXml = "<IncludeMandatoryColumns>FALSE</IncludeMandatoryColumns>\r\n<DateInUtc>TRUE</DateInUtc>\r\n";

      // The reply's children are scanned for rs:data and then z:row by their prefixed names; the
      // first row found decides the result, with the column read from its "ows_" attribute.
      foreach (XmlNode node in m_Lists.GetListItems(table, null, query, viewFields, Convert.ToString(0), queryOptions, null))
      {
        if ("rs:data" == node.Name)
        {
          foreach (XmlNode child in node.ChildNodes)
          {
            if ("z:row" == child.Name)
              return child.Attributes["ows_" + columnName]?.Value ?? string.Empty;
          }
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// "&amp;" must be replaced first: if it came last, the "&amp;lt;" made from "&lt;" would turn
    /// into "&amp;amp;lt;". For example, "a&lt;b &amp; c" becomes "a&amp;lt;b &amp;amp; c".
    /// </summary>
    private static string EscapeValue(string value)
    {
      foreach (string[] entities in new string[][]{
        new string[] { "&", "&amp;" }, // ampersand
        new string[] { "<", "&lt;" }, // less than
        new string[] { ">", "&gt;" }, // greater than
        new string[] { "\"", "&quot;" }, // double quote
        new string[] { "'", "&apos;" } // single quote
      })
        value = value.Replace(entities[0], entities[1]);

      return value;
    }

    #endregion

    //**************** private

    private Log m_Log;
    private Uri m_Uri;
    private Copy m_Copy;
    private Dws m_Dws;
    private Lists m_Lists;
    private SiteData m_SiteData;
    /// <summary>
    /// Starts as an empty array so GetLibraries never returns null before Open.
    /// </summary>
    private Library[] m_Libraries = new Library[0];

    /// <summary>
    /// The numbers are compared with the integer BaseType attribute of the list nodes; None and
    /// Unused are not accepted by any filter here.
    /// </summary>
    enum BaseType
    {
      None = -1,
      GenericList = 0,
      DocumentLibrary = 1,
      Unused = 2,
      DiscussionBoard = 3,
      Survey = 4,
      Issue = 5
    }
  }
}
