using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Common.Exceptions;
using EvlaNia.DebugInfo;
using EvlaNia.Environment;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using System.Threading;
using System.Xml;

namespace EvlaNia.Actions.ExportToAlfresco
{
  /// <summary>
  /// Three-tier hierarchical alfresco connector.
  /// Newbie tier: 
  /// Repository: List of Folders and Content Types. 
  /// Document Storage: Add Folders, Add Documents, Update Documents
  /// Advanced tier: Folder: Document Metadata
  /// </summary>  
  public class AlfrescoConnector
  {
    /// <summary>
    /// Created in Open; every logging call, and the m_Log.Dir passed to the upload helpers, needs
    /// Open to have run first.
    /// </summary>
    private DebugInfo.Log m_Log;
    /// <summary>
    /// Set true only at the end of a successful Open and cleared by Close; Close does nothing while
    /// it is false.
    /// </summary>
    public bool Connected;

    /* Open:  IP address and authorization. Get the Root folder */
    private string m_Url;
    /// <summary>
    /// An empty or null user name makes Authorization() send an empty string, whatever the mode.
    /// </summary>
    private string m_UserName;
    private string m_Password;
    /// <summary>
    /// Filled only in Ticket mode, from the text of the login reply's root element; stays empty in
    /// Basic mode.
    /// </summary>
    private string m_Ticket = string.Empty;
    /// <summary>
    /// Chooses what Authorization() returns: user:password for BasicAuthentication, the stored
    /// ticket otherwise.
    /// </summary>
    private AuthorizationMode m_Authorization;
    /// <summary>
    /// Passed to every content upload made by CreateDocument and UpdateDocument.
    /// </summary>
    private int m_TimeoutSeconds;
    /// <summary>
    /// Repository service document fetched once in Open; ObjectNodes and RootRepository read its
    /// workspace and collection links, and ServiceDocument reads the URI templates from it.
    /// </summary>
    private XmlDocument m_ServiceDocument;
    /// <summary>
    /// Root folder built from the service document; UploadFile starts its folder walk from its Link
    /// and Name, and it is the natural first argument to GetFolders.
    /// </summary>
    public Folder MainRepository;
    /// <summary>
    /// Read best-effort in RootRepository and left as they were if the repository info lacks a
    /// product name or version.
    /// </summary>
    public string ServerName;
    public string ServerVersion;
    /// <summary>
    /// URI templates found in the service document for path and type-by-id lookups; a null or empty
    /// path template makes UploadFile walk folders one feed at a time instead of querying by path.
    /// </summary>
    private string m_GetObjectByPath;
    private string m_GetTypeById;

    /// <summary>
    /// Connects and caches what the other calls need, and the order matters: the ticket must be in
    /// m_Ticket before ServiceDocument calls Authorization(), and m_ServiceDocument must be set
    /// before RootRepository reads it.
    /// </summary>
    public void Open(string logDirectory, Uri uri, string userName, string password, AuthorizationMode authorization, int timeoutSeconds)
    {
      // Clears the previous connection first, so a failed Open leaves Connected false rather than
      // still pointing at the old server.
      Close();

      try
      {
        m_Log = new Log(logDirectory, "Alfresco");

        m_Url = uri.ToString().TrimEnd('/');
        m_UserName = userName;
        m_Password = password;
        m_Authorization = authorization;

        if (AuthorizationMode.Ticket == m_Authorization)
        {
          // The login request puts both credentials in the query string, escaped with
          // Uri.EscapeDataString and with null sent as an empty value; only the URL and the user
          // name are logged.
          m_Log.Write("Ticket_Request", m_Url + "\r\n" + userName);
          // In Ticket mode a login ticket is fetched and kept; Authorization() sends it, and
          // user:password in Basic mode.
          XmlDocument ticketDocument = HttpWrapper.Get(m_Url + string.Format("/s/api/login?u={0}&pw={1}", Uri.EscapeDataString(userName ?? ""), Uri.EscapeDataString(password ?? "")), "");
          m_Log.Write("Ticket_Reply", ticketDocument.InnerXml);

          XmlNode node = ticketDocument.DocumentElement;
          // The reply must have a root element named exactly "ticket"; anything else, including an
          // empty document, throws XmlException, which the WebException handler below does not
          // catch.
          if ((null == node) || ("ticket" != node.Name))
          {
            throw new XmlException();
          }

          m_Ticket = node.InnerText;
        }

        // Besides returning the document, ServiceDocument fills m_GetObjectByPath and
        // m_GetTypeById from its URI templates.
        m_ServiceDocument = ServiceDocument();
        m_Log.Write("Version", ToString());

        MainRepository = RootRepository();
        Connected = true;
        m_TimeoutSeconds = timeoutSeconds;
      }
      catch (WebException x)
      {
        // A transport failure with no HTTP response, such as an unreachable host, is rethrown as
        // is.
        if (x.Response == null)
        {
          throw;
        }

        HttpStatusCode c = ((HttpWebResponse)x.Response).StatusCode;

        // Only 403 and 404 are translated, 403 to InvalidCredentialException and 404 to
        // UrlIsNotAlfrescoException; every other status rethrows the original WebException.
        switch (c)
        {
          case HttpStatusCode.Forbidden:
            throw new InvalidCredentialException();

          case HttpStatusCode.NotFound:
            throw new UrlIsNotAlfrescoException();
        }

        throw;
      }
    }

    public void Close()
    {
      // Clearing is skipped when not connected, and even when connected MainRepository, the server
      // name and version, the templates and m_Log are not reset here.
      if (Connected)
      {
        Connected = false;
        m_Url = m_UserName = m_Password = m_Ticket = string.Empty;
        m_ServiceDocument = null;
      }
    }

    /// <summary>
    /// Builds the credential string handed to HttpWrapper on every request: "" when no user name is
    /// set, "user:password" in BasicAuthentication mode, and the stored ticket in any other mode.
    /// </summary>
    private string Authorization()
    {
      if (string.IsNullOrEmpty(m_UserName))
      {
        return "";
      }

      if (AuthorizationMode.BasicAuthentication == m_Authorization)
      {
        return (m_UserName + ":" + m_Password);
      }
      return m_Ticket;
    }

    /// <summary>
    /// Get available content types
    /// </summary>
    /// <returns></returns>
    public ContentType[] GetContentTypes()
    {
      // ObjectNodes(false) returns the cmis:document definition first, then each creatable
      // descendant type that allows content, and the result keeps that order.
      XmlDocument[] ts = ObjectNodes(false);
      return ts.Select(t => ContentType(t)).ToArray();
    }

    public ContentType GetContentType(string contentTypeId)
    {
      try
      {
        m_Log.Write("GetContentType_Request", contentTypeId);

        // Substitutes the id into the {id} placeholder of the typebyid template and parses the
        // reply as a content type.
        XmlDocument t = HttpWrapper.Get(m_GetTypeById.Replace("{id}", contentTypeId), Authorization());
        m_Log.Write("GetContentType_Reply", t.InnerXml);

        return (ContentType(t));
      }
      catch
      {
        // Any failure at all, whether from the HTTP call, the XML lookups in ContentType or an
        // unset template, is reported as a missing content type, and the original exception is not
        // kept.
        throw new Exception("Content type '" + contentTypeId + "', as defined in the setup dialog box, does not exist.");
      }
    }

    /// <summary>
    /// Get supported aspects by querying the service document
    /// </summary>
    /// <returns></returns>
    public Aspect[] GetAspects()
    {
      XmlDocument[] ts = ObjectNodes(true);

      // Unlike content types, aspects are sorted by Name, the order in which ContentRequest later
      // writes them into the setAspects block.
      return ts.Select(t => Aspect(t)).OrderBy(a => a.Name).ToArray();
    }

    /// <summary>
    /// Get aspects from their ids
    /// </summary>
    /// <param name="aspectIds">The ids identifying the aspects</param>
    /// <returns></returns>
    public Aspect[] GetAspects(string[] aspectIds)
    {
      // Each id is looked up separately; the first id that fails stops the loop and throws, so no
      // partial list is returned.
      List<Aspect> aspects = new List<Aspect>();
      foreach (string aspectId in aspectIds)
      {
        try
        {
          m_Log.Write("GetAspect_Request", aspectId);

          XmlDocument t = HttpWrapper.Get(m_GetTypeById.Replace("{id}", aspectId), Authorization());
          m_Log.Write("GetAspect_Reply", t.InnerXml);

          aspects.Add(Aspect(t));
        }
        catch
        {
          throw new Exception("Aspect '" + aspectId + "', as defined in the setup dialog box, does not exist.");
        }
      }
      // Sorted by name, like the parameterless overload.
      return (aspects.OrderBy(a => a.Name).ToArray());
    }

    /// <summary>
    /// Walks three levels of the type hierarchy: the service document's "types" collection gives a
    /// feed of base types, the entry whose id is cmis:secondary (aspects) or cmis:document supplies
    /// a self link and a descendants tree link, and each descendant's own definition is then
    /// fetched by its self link. Element 0 of the result is always the base type's definition; for
    /// documents a descendant is kept only when creatable and not 'notallowed' for content streams,
    /// while for aspects every descendant is kept.
    /// </summary>
    private XmlDocument[] ObjectNodes(bool aspect = false)
    {
      string typeId = aspect ? "cmis:secondary" : "cmis:document";
      string typeQuery = aspect ? "" : "[cmisra:type/cmis:creatable='true' and cmisra:type/cmis:contentStreamAllowed!='notallowed']";

      XmlDocument r = m_ServiceDocument;
      XmlNamespaceManager n = new XmlNamespaceManager(r.NameTable);
      // Prefixes are bound to whatever URIs the document declares on its root element, so a root
      // lacking one of these xmlns attributes throws NullReferenceException.
      n.AddNamespace("atom", r.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", r.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", r.DocumentElement.Attributes["xmlns:cmis"].Value);
      n.AddNamespace("app", r.DocumentElement.Attributes["xmlns:app"].Value);
      string link = r.SelectSingleNode("/app:service/app:workspace/app:collection[cmisra:collectionType='types']", n).Attributes["href"].Value;

      m_Log.Write("GetTypes_Request", link);
      r = HttpWrapper.Get(link, Authorization());
      m_Log.Write("GetTypes_Reply", r.InnerXml);

      // The types feed is a different document, so the prefixes are bound again to the URIs
      // declared on its own root; the app prefix is not used in the feed queries.
      n.AddNamespace("atom", r.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", r.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", r.DocumentElement.Attributes["xmlns:cmis"].Value);

      // Finds the base type by its id, for example "cmis:secondary" when aspects are requested.
      XmlNode node = r.SelectSingleNode(string.Format("/atom:feed/atom:entry[cmisra:type/cmis:id='{0}']", typeId), n);
      // The down link of type application/cmistree+xml returns the whole subtree of descendants,
      // which is why the loop below selects entries at any depth with //atom:entry.
      string downLink = node.SelectSingleNode("atom:link[@rel='down'and@type='application/cmistree+xml']", n).Attributes["href"].Value;
      string selfLink = node.SelectSingleNode("atom:link[@rel='self']", n).Attributes["href"].Value;

      m_Log.Write("GetTypeDefinition_Request", selfLink);
      r = HttpWrapper.Get(selfLink, Authorization());
      m_Log.Write("GetTypeDefinition_Reply", r.InnerXml);

      List<XmlDocument> results = new List<XmlDocument> { r };

      m_Log.Write("GetTypeDescendants_Request", downLink);
      r = HttpWrapper.Get(downLink, Authorization());
      m_Log.Write("GetTypeDescendants_Reply", r.InnerXml);

      // typeQuery adds a predicate only for documents; a descendant whose cmis:creatable is
      // 'false', or whose contentStreamAllowed is 'notallowed', is skipped.
      foreach (XmlNode descendantEntry in r.SelectNodes(string.Format("//atom:entry{0}", typeQuery), n))
      {
        selfLink = descendantEntry.SelectSingleNode("atom:link[@rel='self']", n).Attributes["href"].Value;
        m_Log.Write("GetTypeDefinition_Request", selfLink);
        r = HttpWrapper.Get(selfLink, Authorization());
        m_Log.Write("GetTypeDefinition_Reply", r.InnerXml);

        results.Add(r);
      }

      return results.ToArray();
    }

    /// <summary>
    /// Fills the objectbypath template with fixed options (no filter, no allowable actions, ACL,
    /// policy ids, relationships or renditions) and the path; every exception becomes null, so
    /// callers cannot tell a missing object from a failed request.
    /// </summary>
    private XmlDocument GetObjectByPath(string path)
    {
      try
      {
        // The path gets a leading slash and is escaped as one data string, so "Sales/Q1" is sent
        // as "%2FSales%2FQ1".
        return HttpWrapper.Get(m_GetObjectByPath
          .Replace("{filter}", "")
          .Replace("{includeAllowableActions}", "false")
          .Replace("{includeACL}", "false")
          .Replace("{includePolicyIds}", "false")
          .Replace("{includeRelationships}", "none")
          .Replace("{renditionFilter}", "")
          .Replace("{path}", Uri.EscapeDataString("/" + path)), Authorization());
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Fetches the CMIS 1.1 AtomPub service document at a fixed path below m_Url and records the
    /// URI templates it advertises.
    /// </summary>
    private XmlDocument ServiceDocument()
    {
      string link = m_Url + "/api/-default-/public/cmis/versions/1.1/atom";

      m_Log.Write("GetRepositories_Request", link);
      XmlDocument r = HttpWrapper.Get(link, Authorization());
      m_Log.Write("GetRepositories_Reply", r.InnerXml);

      XmlNamespaceManager n = new XmlNamespaceManager(r.NameTable);
      n.AddNamespace("atom", r.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", r.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", r.DocumentElement.Attributes["xmlns:cmis"].Value);
      n.AddNamespace("app", r.DocumentElement.Attributes["xmlns:app"].Value);

      // Only templates of type objectbypath and typebyid are kept; a later template of the same
      // type overwrites an earlier one, and an absent one leaves its field as it was.
      foreach (XmlNode templateNode in r.SelectNodes("/app:service/app:workspace/cmisra:uritemplate", n))
      {
        XmlNode typeNode = templateNode.SelectSingleNode("cmisra:type", n);
        if (null != typeNode)
        {
          if ("objectbypath" == typeNode.InnerText)
          {
            m_GetObjectByPath = templateNode.SelectSingleNode("cmisra:template", n).InnerText;
          }
          else if ("typebyid" == typeNode.InnerText)
          {
            m_GetTypeById = templateNode.SelectSingleNode("cmisra:template", n).InnerText;
          }
        }
      }

      return r;
    }

    /// <summary>
    /// Builds the root Folder from the first workspace's title and from its collection whose type
    /// is 'root'; the product name and version are read too when present.
    /// </summary>
    private Folder RootRepository()
    {
      XmlDocument r = m_ServiceDocument;
      XmlNamespaceManager n = new XmlNamespaceManager(r.NameTable);
      n.AddNamespace("atom", r.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", r.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", r.DocumentElement.Attributes["xmlns:cmis"].Value);
      n.AddNamespace("app", r.DocumentElement.Attributes["xmlns:app"].Value);

      // Product version and name are optional: a missing node throws NullReferenceException here,
      // which is swallowed, so when only the name is missing the version is still set.
      try
      {
        ServerVersion = r.SelectSingleNode("/app:service/app:workspace/cmisra:repositoryInfo/cmis:productVersion", n).InnerText;
        ServerName = r.SelectSingleNode("/app:service/app:workspace/cmisra:repositoryInfo/cmis:productName", n).InnerText;
      }
      catch
      {
      }

      // The root has an empty Path; the workspace title and the root collection are required, and
      // a missing one throws.
      return new Folder(
        r.SelectSingleNode("/app:service/app:workspace/atom:title", n).InnerText,
        r.SelectSingleNode("/app:service/app:workspace/app:collection[cmisra:collectionType='root']", n).Attributes["href"].Value,
        string.Empty
        );
    }

    /// <summary>
    /// Passes the id, the title and the whole definition document to the new ContentType.
    /// </summary>
    private ContentType ContentType(XmlDocument document)
    {
      XmlNamespaceManager n = new XmlNamespaceManager(document.NameTable);
      n.AddNamespace("atom", document.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", document.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", document.DocumentElement.Attributes["xmlns:cmis"].Value);

      return new ContentType(
        document.SelectSingleNode("/atom:entry/cmisra:type/cmis:id", n).InnerText,
        document.SelectSingleNode("/atom:entry/atom:title", n).InnerText,
        document
      );
    }

    /// <summary>
    /// Same parsing as ContentType(XmlDocument), producing an Aspect with id, title and the full
    /// definition.
    /// </summary>
    private Aspect Aspect(XmlDocument document)
    {
      XmlNamespaceManager n = new XmlNamespaceManager(document.NameTable);
      n.AddNamespace("atom", document.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", document.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", document.DocumentElement.Attributes["xmlns:cmis"].Value);

      return new Aspect(
        document.SelectSingleNode("/atom:entry/cmisra:type/cmis:id", n).InnerText,
        document.SelectSingleNode("/atom:entry/atom:title", n).InnerText,
        document
      );
    }

    /// <summary>
    /// Lists the property definitions under cmisra:type whose cmis:updatability is anything but
    /// 'readonly'. In XPath a != test against an empty node-set is false, so children without
    /// cmis:updatability, such as cmis:id itself, are excluded as well.
    /// </summary>
    public IndexField[] GetIndexFields(XmlDocument document, bool userUpdateable = true)
    {
      XmlNamespaceManager n = new XmlNamespaceManager(document.NameTable);
      n.AddNamespace("atom", document.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", document.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", document.DocumentElement.Attributes["xmlns:cmis"].Value);

      XmlNodeList indexFieldNodes = document.SelectNodes("/atom:entry/cmisra:type/*[cmis:updatability!='readonly']", n);
      List<IndexField> indexFields = new List<IndexField>();
      foreach (XmlNode indexFieldNode in indexFieldNodes)
      {
        IndexField indexField = IndexField(document, indexFieldNode);
        // With userUpdateable set, the five properties the connector fills itself are dropped.
        // ContentRequest passes false for the content type, where AddIndexFields handles
        // objectTypeId and description, and true for aspects, so those values are never written
        // twice.
        if (userUpdateable && (new string[] { "cmis:name", "cmis:description", "cmis:objectTypeId", "cmis:secondaryObjectTypeIds", "cmis:contentStreamFileName" }).Contains(indexField.Id))
        {
          continue;
        }
        indexFields.Add(indexField);
      }
      return indexFields.ToArray();
    }

    /// <summary>
    /// Maps the definition's propertyType to the element name used when values are written:
    /// "boolean" becomes "propertyBoolean" by capitalising the first letter, while "datetime" is
    /// special-cased to "propertyDateTime" because plain capitalising would give
    /// "propertyDatetime".
    /// </summary>
    private IndexField IndexField(XmlDocument document, XmlNode indexFieldNode)
    {
      XmlNamespaceManager n = new XmlNamespaceManager(document.NameTable);
      n.AddNamespace("cmis", document.DocumentElement.Attributes["xmlns:cmis"].Value);

      string propertyType = indexFieldNode.SelectSingleNode("cmis:" + "propertyType", n).InnerText;  // Possible types: string, boolean, integer, datetime, decimal, html, id, anyuri
      if ("datetime" == propertyType)
      {
        propertyType = "propertyDateTime";
      }
      else
      {
        // An empty propertyType makes Substring(0, 1) throw ArgumentOutOfRangeException.
        propertyType = "property" + propertyType.Substring(0, 1).ToUpper() + propertyType.Substring(1);
      }

      return new IndexField(
        indexFieldNode.SelectSingleNode("cmis:" + "id", n).InnerText,
        indexFieldNode.SelectSingleNode("cmis:" + "displayName", n).InnerText,
        propertyType
        );
    }

    /// <summary>
    /// Get available target folders for document storage
    /// </summary>
    /// <param name="folder"></param>
    /// <returns></returns>
    public Folder[] GetFolders(Folder folder)
    {
      // Child folders come from the folder's own feed, each linked through its 'down' feed link.
      return GetLinks(folder, "cmis:folder", "@rel='down' and @type='application/atom+xml;type=feed'");
    }

    /// <summary>
    /// Fetches the feed behind folder.Link, keeps entries whose cmis:baseTypeId equals linkType,
    /// and returns them ordered by title through a SortedList with the default string comparer. Two
    /// entries with the same title make SortedList.Add throw ArgumentException, and an entry
    /// without a matching link throws naming the parent. Each result carries the parent's Path
    /// unchanged.
    /// </summary>
    private Folder[] GetLinks(Folder folder, string linkType, string linkQuery)
    {
      SortedList<string, Folder> indexFolders = new SortedList<string, Folder>();

      m_Log.Write("GetLink_Request", folder.Link);
      XmlDocument r = HttpWrapper.Get(folder.Link, Authorization());
      m_Log.Write("GetLink_Reply", r.InnerXml);

      XmlNamespaceManager n = new XmlNamespaceManager(r.NameTable);
      n.AddNamespace("atom", r.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", r.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", r.DocumentElement.Attributes["xmlns:cmis"].Value);

      XmlNodeList folderNodes = r.SelectNodes("/atom:feed/atom:entry[cmisra:object/cmis:properties/cmis:propertyId[@propertyDefinitionId='cmis:baseTypeId']/cmis:value='" + linkType + "']", n);
      if (null == folderNodes)
      {
        throw new Exception("Folder '" + folder.Name + "' returned invalid content information.");
      }

      foreach (XmlNode folderNode in folderNodes)
      {
        string title = folderNode.SelectSingleNode("atom:title", n).InnerText;
        XmlNode link = folderNode.SelectSingleNode("atom:link[" + linkQuery + "]", n);
        if (null == link)
        {
          throw new Exception("Folder '" + folder.Name + "' is missing the link to '" + title + "'.");
        }
        indexFolders.Add(title, new Folder(title, link.Attributes["href"].Value, folder.Path));
      }

      List<Folder> folders = new List<Folder>();
      // Reads the values back in key order, which gives the title-sorted result.
      foreach (KeyValuePair<string, Folder> pair in indexFolders)
      {
        folders.Add(pair.Value);
      }
      return folders.ToArray();
    }

    /// <summary>
    /// Upload a file to a target folder with optional aspects and metadata from custom fields
    /// </summary>
    /// <param name="localFileName"></param>
    /// <param name="contentType"></param>
    /// <param name="aspects"></param>
    /// <param name="alfrescoFileName"></param>
    /// <param name="alfrescoMimeType"></param>
    /// <param name="alfrescoDescription"></param>
    /// <param name="alfrescoIndexData"></param>
    /// <param name="dateFormat"></param>
    /// <param name="noChunk"></param>
    /// <param name="chunkSize"></param>
    /// <param name="exportOverWrite"></param>
    public void UploadFile(string documentStringId, string documentActionTempDirectory, string sourceFileName, ContentType contentType, Aspect[] aspects, string alfrescoFileName, string alfrescoMimeType, string alfrescoDescription, IDictionary<string, string> alfrescoIndexData, string[] dateFormat, bool noChunk, int chunkSize, bool checkOut)
    {
      // Determine target
      alfrescoFileName = alfrescoFileName.Trim();
      // The name is split into a folder part and a document name, with backslashes turned into
      // slashes, so "/Sales/Q1/inv.pdf" gives folder "/Sales/Q1" and name "inv.pdf"; a character
      // invalid in a path or file name throws before any request is sent.
      string targetFolderName = Path.GetDirectoryName(alfrescoFileName).Replace(@"\", "/");
      string targetDocumentName = Path.GetFileName(alfrescoFileName);
      if ((-1 != targetFolderName.IndexOfAny(Path.GetInvalidPathChars())) || (-1 != targetDocumentName.IndexOfAny(Path.GetInvalidFileNameChars())))
      {
        throw new Exception("Invalid file name: '" + alfrescoFileName + "'");
      }

      // command holds the feed link of the folder reached so far and container its name, which is
      // used only in error messages; both start at the root and move down as the path is resolved.
      string command = MainRepository.Link;
      string container = MainRepository.Name;

      // Element 0 is the text before the first separator, empty for a name starting with '/', and
      // is never walked, because both the path query and the folder loop start at element 1;
      // "/Sales/Q1" splits into "", "Sales" and "Q1".
      string[] folderPath = targetFolderName.Split('/');

      // Alfresco1 supports path queries.
      int firstFolder = 1;
      if (!string.IsNullOrEmpty(m_GetObjectByPath))
      {
        // Alfresco: Direct query by path is faster than traverse all folders: start search at greatest index
        int index = folderPath.Length;
        // Tries the deepest folder first and stops at two levels: with three elements, index
        // becomes 2 and "Sales/Q1" is queried, and the loop ends before index 1, so a one-level
        // folder is always found by the walk below.
        while (1 < (--index))
        {
          XmlDocument document = GetObjectByPath(string.Join("/", folderPath.Skip(1).Take(index).ToArray()));
          if (null != document)
          {
            XmlNamespaceManager n = new XmlNamespaceManager(document.NameTable);
            n.AddNamespace("atom", document.DocumentElement.Attributes["xmlns:atom"].Value);
            n.AddNamespace("cmisra", document.DocumentElement.Attributes["xmlns:cmisra"].Value);
            n.AddNamespace("cmis", document.DocumentElement.Attributes["xmlns:cmis"].Value);

            XmlNode node = document.SelectSingleNode("/atom:entry", n);
            XmlNode baseTypeIdNode = node.SelectSingleNode("cmisra:object/cmis:properties/cmis:propertyId[@propertyDefinitionId='cmis:baseTypeId']/cmis:value", n);
            // Only a folder entry with a children feed link counts as found, and the walk then
            // resumes after it; with "Sales/Q1" found at index 2, firstFolder becomes 3 and no
            // folder is left to walk.
            if ((null != baseTypeIdNode) && ("cmis:folder" == baseTypeIdNode.InnerText))
            {
              XmlNode link = node.SelectSingleNode(string.Format("atom:link[{0}]", "@rel='down' and @type='application/atom+xml;type=feed'"), n);
              if (null != link)
              {
                // OK. One or more folders missing.
                firstFolder = index + 1;
                command = link.Attributes["href"].Value;
                break;
              }
            }

            // 1. The requested folder exists but at least its parent doesn't.
            // 2. The requested path is invalid
            // Less likely: Object Path is not supported
          }
        }
      }

      // Set once and never reset, so a folder created anywhere on the path sends the upload
      // straight to the create branch.
      bool folderCreated = false;
      for (int iFolder = firstFolder; iFolder < folderPath.Length; iFolder++)
      {
        // A document lookup is skipped only when a folder had to be created, since a new folder
        // holds no document yet.
        string folderName = folderPath[iFolder].Trim();
        // Empty segments, as from "//" or a trailing slash, are skipped rather than created.
        if (0 < folderName.Length)
        {
          if (-1 != folderName.IndexOfAny(Path.GetInvalidFileNameChars()))
          {
            throw new Exception("Invalid folder name: '" + folderName + "'");
          }

          string folderLink;

          // Looks the name up case-insensitively in the current folder's feed; a same-named entry
          // that is not a folder throws instead of a duplicate being created.
          folderLink = GetFolderLink(container, command, folderName);
          if (null == folderLink)
          {
            folderLink = CreateFolder(documentStringId, documentActionTempDirectory, container, command, folderName);
            folderCreated = true;
          }

          // The next level is searched inside the folder just found or created.
          command = folderLink;
          container = folderName;
        }
      }

      string documentLink = null;
      // With no folder created the document may already exist: without the path template the last
      // folder's feed is scanned, and with it the full path is queried directly.
      if (!folderCreated)
      {
        if (string.IsNullOrEmpty(m_GetObjectByPath))
        {
          // Alfresco: Avoid repeated query paths -> get document properties and metadata
          documentLink = GetDocumentLink(container, command, targetDocumentName);
        }
        else
        {
          // The query path is the folder elements from 1 on plus the name, for example
          // "Sales/Q1/inv.pdf"; GetObjectByPath adds the leading slash.
          XmlDocument document = GetObjectByPath(string.Join("/", folderPath.Skip(1)) + "/" + targetDocumentName);
          if (null != document)
          {
            // The requested file already exists.
            string targetFolderPath = targetFolderName;
            string targetDocument = targetDocumentName;
            string targetEntryType = "cmis:document";
            string link1Query = "@rel='edit'";

            XmlNamespaceManager n = new XmlNamespaceManager(document.NameTable);
            n.AddNamespace("atom", document.DocumentElement.Attributes["xmlns:atom"].Value);
            n.AddNamespace("cmisra", document.DocumentElement.Attributes["xmlns:cmisra"].Value);
            n.AddNamespace("cmis", document.DocumentElement.Attributes["xmlns:cmis"].Value);

            // Applies the same checks GetLink makes on a feed entry to the single entry the path
            // query returned: an entry of another type throws, and an existing document yields its
            // 'edit' link.
            XmlNode node = document.SelectSingleNode("/atom:entry", n);
            XmlNode baseTypeIdNode = node.SelectSingleNode("cmisra:object/cmis:properties/cmis:propertyId[@propertyDefinitionId='cmis:baseTypeId']/cmis:value", n);
            if (null == baseTypeIdNode)
            {
              throw new Exception("Folder '" + targetFolderPath + "' returns invalid information: Entry '" + targetDocument + "' has no type.");
            }

            if (targetEntryType != baseTypeIdNode.InnerText)
            {
              throw new Exception("Folder '" + targetFolderPath + "' already contains an entry '" + targetDocument + "', of type " + baseTypeIdNode.InnerText + ".");
            }

            XmlNode linkNode = node.SelectSingleNode(string.Format("atom:link[{0}]", link1Query), n);
            if (null == linkNode)
            {
              throw new Exception("Folder '" + targetFolderPath + "' is missing the link to '" + targetDocument + "'.");
            }

            documentLink = linkNode.Attributes["href"].Value;
          }
        }
      }

      // An existing document is updated in place: its edit-media link is read from the folder feed
      // at command, then UpdateDocument sends the properties and the content, and any result but
      // 200 or 201 throws.
      if (null != documentLink)
      {
        // Update existing document
        string documentContentLink = GetDocumentContentLink(container, command, targetDocumentName);
        // alfrescoIndexData is passed as is here, so the entries it maps are removed from the
        // caller's dictionary; the create branch passes a copy instead.
        HttpStatusCode r = UpdateDocument(documentStringId, documentActionTempDirectory, sourceFileName, documentLink, documentContentLink, contentType, aspects, targetDocumentName, alfrescoMimeType, alfrescoDescription, alfrescoIndexData, dateFormat, noChunk, chunkSize);
        if ((HttpStatusCode.Created != r) && (HttpStatusCode.OK != r))
        {
          throw new Exception(string.Format("Error {0}: Cannot update document '{1}'.", r, targetDocumentName));
        }
      }
      else
      {
        // Creation is tried up to maxRetries times; after each failed attempt a document of the
        // same name is looked for and deleted before the next try.
        const int maxRetries = 10;

        // Keeps the status of the first failed create, which is the one reported in every final
        // exception.
        HttpStatusCode errCreateCode = HttpStatusCode.NotImplemented;
        // Collects one line per failed step; the log receives it after a success that needed
        // retries or on final failure.
        List<string> errRetry = new List<string>();

        int nAttempt = 0;
        while (true)
        {

          // A fresh copy of the index data is passed each time because AddIndexFields removes the
          // entries it maps, so each attempt starts with all entries and the caller's dictionary
          // is left untouched. Only a returned status is retried; an exception from
          // CreateDocument, such as a failed Post, leaves UploadFile at once.
          HttpStatusCode postCode = CreateDocument(documentStringId, documentActionTempDirectory, sourceFileName, command, contentType, aspects, targetDocumentName, alfrescoMimeType, alfrescoDescription, new Dictionary<string, string>(alfrescoIndexData), dateFormat, noChunk, chunkSize, checkOut);
          if ((HttpStatusCode.Created == postCode) || (HttpStatusCode.OK == postCode))
          {
            // Report if successful after retrying
            if (0 < errRetry.Count)
            {
              m_Log.WriteError("Retries", string.Format("{0} {1}", targetDocumentName, errRetry.Count), string.Join("\r\n", errRetry.ToArray()));
            }

            break; // OK
          }

          if (0 == errRetry.Count)
          {
            // The first code identifies the cause of this error
            errCreateCode = postCode;
          }
          errRetry.Add("Create " + postCode.ToString());

          // In fact, the document may have been created anyway: the server returns 500/Internal Error even when it created the document
          documentLink = null;
          // GetDocumentLink returns null when no entry has the name, which also ends this loop;
          // only exceptions are retried, 500 ms apart, and after eleven failed lookups (i from 0
          // to 10) the upload gives up.
          for (int i = 0; ; i++)
          {
            // Verify that the document has been created
            try
            {
              documentLink = GetDocumentLink(container, command, targetDocumentName);
              break;
            }
            catch
            {
              if (10 <= i)
              {
                errRetry.Add("Delete " + postCode.ToString());
                throw new Exception(string.Format("Error {0}: Cannot create document '{1}'.", errCreateCode, targetDocumentName));
              }
            }
            Thread.Sleep(500);
          }

          // A document that was found is deleted, retrying until the server answers 204 No
          // Content, at most eleven times 500 ms apart; an exception from DeleteDocument is not
          // caught here.
          if (!string.IsNullOrEmpty(documentLink))
          {
            for (int i = 0; ; i++)
            {
              postCode = DeleteDocument(documentLink);
              if (HttpStatusCode.NoContent == postCode)
              {
                break;
              }

              if (10 <= i)
              {
                errRetry.Add("Delete " + postCode.ToString());
                throw new Exception(string.Format("Error {0}: Cannot create document '{1}'.", errCreateCode, targetDocumentName));
              }

              Thread.Sleep(500);
            }
          }

          // nAttempt counts failed creates; the tenth failure logs the collected steps and throws
          // with the first failure's code.
          if ((++nAttempt) >= maxRetries)
          {
            errRetry.Add("Failed");
            m_Log.WriteError("Failed", string.Format("{0} {1}", targetDocumentName, errRetry.Count), string.Join("\r\n", errRetry.ToArray()));
            throw new Exception(string.Format("Error {0}: Cannot create document '{1}'.", errCreateCode, targetDocumentName));
          }
        }
      }
    }

    private string GetFolderLink(string containerName, string command, string folderName)
    {
      // Folders are matched by their children feed link; like the two lookups below, it fetches
      // and scans the feed at command.
      return GetLink(containerName, command, folderName, "cmis:folder", "@rel='down' and @type='application/atom+xml;type=feed'");
    }

    private string GetDocumentLink(string containerName, string command, string documentName)
    {
      // Existing documents are matched by their 'edit' link, the target of the properties PUT in
      // UpdateDocument.
      return GetLink(containerName, command, documentName, "cmis:document", "@rel='edit'");
    }

    private string GetDocumentContentLink(string containerName, string command, string documentName)
    {
      // Same lookup as GetDocumentLink but returns the 'edit-media' link, where the file content
      // goes.
      return GetLink(containerName, command, documentName, "cmis:document", "@rel='edit-media'");
    }

    /// <summary>
    /// Navigate from container through the folderName/documentName folders/documents to find the URL link for the next
    /// </summary>
    /// <param name="containerName"></param>
    /// <param name="command"></param>
    /// <param name="linkName">Target folder/document name</param>
    /// <returns></returns>
    private string GetLink(string containerName, string command, string linkName, string linkType, string linkQuery)
    {
      // Fetches the container's feed at command and searches its top-level entries.
      m_Log.Write("GetLink_Request", command);
      XmlDocument r = HttpWrapper.Get(command, Authorization());
      m_Log.Write("GetLink_Reply", r.InnerXml);

      return GetLink(r, containerName, "/atom:feed/atom:entry", linkName, linkType, linkQuery);
    }

    /// <summary>
    /// Compares linkName with each entry's title after ToUpper on both, and the first match
    /// decides: a missing type, a type other than linkType or a missing link throws, and null means
    /// no entry has that title. CreateFolder reuses this with path "/atom:entry" to read the link
    /// from the entry the server returned.
    /// </summary>
    private string GetLink(XmlDocument document, string containerName, string path, string linkName, string linkType, string linkQuery)
    {
      XmlNamespaceManager n = new XmlNamespaceManager(document.NameTable);
      n.AddNamespace("atom", document.DocumentElement.Attributes["xmlns:atom"].Value);
      n.AddNamespace("cmisra", document.DocumentElement.Attributes["xmlns:cmisra"].Value);
      n.AddNamespace("cmis", document.DocumentElement.Attributes["xmlns:cmis"].Value);

      XmlNodeList nodes = document.SelectNodes(path, n);
      if (null == nodes)
      {
        throw new Exception("Folder '" + containerName + "' returned invalid information: No 'entry' found.");
      }

      string linkNameInsensitive = linkName.ToUpper();
      foreach (XmlNode node in nodes)
      {
        if (linkNameInsensitive == node.SelectSingleNode("atom:title", n).InnerText.ToUpper())
        {
          XmlNode baseTypeIdNode = node.SelectSingleNode("cmisra:object/cmis:properties/cmis:propertyId[@propertyDefinitionId='cmis:baseTypeId']/cmis:value", n);
          if (null == baseTypeIdNode)
          {
            throw new Exception("Folder '" + containerName + "' returns invalid information: Entry '" + linkName + "' has no type.");
          }

          if (linkType != baseTypeIdNode.InnerText)
          {
            throw new Exception("Folder '" + containerName + "' already contains an entry '" + linkName + "', of type " + baseTypeIdNode.InnerText + ".");
          }

          XmlNode link = node.SelectSingleNode(string.Format("atom:link[{0}]", linkQuery), n);
          if (null == link)
          {
            throw new Exception("Folder '" + containerName + "' is missing the link to '" + linkName + "'.");
          }
          return link.Attributes["href"].Value;
        }
      }

      return null;
    }

    /// <summary>
    /// Create a new folder from container folder
    /// </summary>
    /// <param name="container"></param>
    /// <param name="command"></param>
    /// <param name="folderName"></param>
    private string CreateFolder(string documentStringId, string documentActionTempDirectory, string container, string command, string folderName)
    {
      // The entry sets only the title and cmis:objectTypeId cmis:folder; the name is escaped, so
      // "R&D" is sent as "R&#x26;D".
      string r = string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?><atom:entry xmlns:atom=""http://www.w3.org/2005/Atom""" +
        @"            xmlns:cmis=""http://docs.oasis-open.org/ns/cmis/core/200908/""" +
        @"            xmlns:cmisra=""http://docs.oasis-open.org/ns/cmis/restatom/200908/""" +
        @"            xmlns:app=""http://www.w3.org/2007/app"">" +
        @"  <atom:title>{0}</atom:title>" +
        @"  <cmisra:object>" +
        @"    <cmis:properties>" +
        @"      <cmis:propertyId propertyDefinitionId=""cmis:objectTypeId"">" +
        @"        <cmis:value>cmis:folder</cmis:value>" +
        @"      </cmis:propertyId>" +
        @"    </cmis:properties>" +
        @"  </cmisra:object>" +
        @"</atom:entry>", XmlEscape(folderName));

      m_Log.Write("CreateFolder_Request", command + "\r\n" + r);

      // In some cases a new folder is rejected: "(500) Internal Server Error" or "The underlying connection was closed..."
      // But then, after several repetitions, it is accepted.
      // Log only the first exception as a clew to the reasons.
      Exception firstException = null;
      // Only the first failure is tested: unless its message mentions 500 or a closed connection
      // (English or French text) it is rethrown at once, and after that any exception is retried.
      // At most six POSTs are made (nAttempt > 5), 500 ms apart, and the first exception is the
      // one finally thrown.
      int nAttempt = 0;
      while (true)
      {
        try
        {
          // The POST goes through the separate process in Post, and the returned entry is then
          // searched for the new folder's children feed link; a failure in that search is caught
          // like a failed POST.
          XmlDocument a = Post(documentStringId, documentActionTempDirectory, command, r, Authorization(), m_Log.Dir);
          m_Log.Write("CreateFolder_Reply", a.InnerXml);

          return GetLink(a, container, "/atom:entry", folderName, "cmis:folder", "@rel='down' and @type='application/atom+xml;type=feed'");
        }
        catch (Exception x)
        {
          nAttempt++;
          if (null == firstException)
          {
            if (
              (!x.Message.Contains("500"))
              &&
              (!x.Message.Contains("The underlying connection was closed"))
              &&
              (!x.Message.Contains("La connexion sous-jacente a été fermée"))  // French
              )
            {
              throw;
            }
            firstException = x;
            // Records the parent link, the folder name and the request body alongside the first
            // exception.
            EvlaNia.DebugInfo.LogException.WriteException("MetaServer", null, "AlfrescoConnector", string.Format("CreateFolder_{0}", nAttempt), x, new List<(string, string)>
              {
                ("Parent", command),
                ("Folder Name", folderName),
                ("Request", r)
              });
          }
          if (nAttempt > 5)
          {
            throw firstException;
          }
        }
        Thread.Sleep(500);
      }
    }

    /// <summary>
    /// Returns the server's status unchanged; UploadFile treats only 204 No Content as success.
    /// </summary>
    public HttpStatusCode DeleteDocument(string command)
    {
      m_Log.Write("DeleteDocument", command);
      return HttpWrapper.Delete(command, Authorization());
    }

    /// <summary>
    /// Works in two steps: the properties entry is PUT to the document's edit link, and only when
    /// that answers 200 or 201 is the file uploaded to mediaLink. The result is the failing first
    /// code or the upload's code.
    /// </summary>
    public HttpStatusCode UpdateDocument(string documentStringId, string documentActionTempDirectory, string localFileName, string command, string mediaLink, ContentType contentType, Aspect[] aspects, string name, string mimeType, string description, IDictionary<string, string> indexData, string[] dateFormat, bool noChunk, int chunkSize)
    {
      // create is false, so cmis:objectTypeId is not sent when updating.
      string r = ContentRequest(false, contentType, aspects, name, description, indexData, dateFormat);

      m_Log.Write("UpdateDocument", command + "\r\n" + r);
      HttpStatusCode c = HttpWrapper.Put(command, r, Authorization());
      if ((HttpStatusCode.Created == c) || (HttpStatusCode.OK == c))
      {
        m_Log.Write("EditMedia", mediaLink + "\r\n" + localFileName + "\r\n" + mimeType);
        c = Put(documentStringId, documentActionTempDirectory, mediaLink, localFileName, mimeType, m_TimeoutSeconds, Authorization(), noChunk, chunkSize, m_Log.Dir);
      }

      return c;
    }

    /// <summary>
    /// Wraps the in-process chunked Put for RaltaVik.Utilities.DoRetry: an exception whose message
    /// contains "(500) Internal Server Error." is turned into RetryException, and all others pass
    /// through unchanged.
    /// </summary>
    private static readonly Func<string, string, string, int, string, bool, int, string, HttpStatusCode> PutRetry = (command, fileName, mimeType, timeoutSeconds, authorization, noChunk, maxChunkSize, logDir) =>
    {
      try
      {
        return Put(command, fileName, mimeType, timeoutSeconds, authorization, noChunk, maxChunkSize, logDir);
      }
      catch (Exception x)
      {
        if (x.Message.Contains("(500) Internal Server Error."))
        {
          throw new RetryException(x);
        }
        throw;
      }
    };

    /// <summary>
    /// Hands the content upload to a separate process: the request fields go to
    /// Document.CBMSOrganize in the action's temp directory, any old results file is deleted,
    /// MS_Organize.exe is started and polled once a second until it exits, and the status code is
    /// read back from Results.CBMSOrganize. A nonzero exit code throws the exception deserialized
    /// from the results file.
    /// </summary>
    private static HttpStatusCode Put(string documentStringId, string documentActionTempDirectory, string command, string fileName, string mimeType, int timeoutSeconds, string authorization, bool noChunk, int chunkSize, string logDirectory)
    {
      using (TextSerializer writer1 = new(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
      {
        // Label, version 1, then the fields in exactly the order ApplyPut reads them, so changing
        // one side means changing the other.
        writer1.Write("AlfrescoPut");
        writer1.Write(1);
        writer1.Write(command);
        writer1.Write(fileName);
        writer1.Write(mimeType);
        writer1.Write(timeoutSeconds);
        writer1.Write(authorization);
        writer1.Write(noChunk);
        writer1.Write(chunkSize);
        writer1.Write(logDirectory);
      }

      string resultsFile = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
      // Deleted before the process starts, so a results file from an earlier call is never read as
      // this call's answer.
      RaltaVik.Utilities.DeleteFile(resultsFile);

      string temp = Path.GetTempPath().Trim('\\');
      string module = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");
      // The process gets the directory relative to a known base, behind a flag: "1" for the temp
      // path and "0" for the module data directory. With the temp path "C:\Temp\" trimmed to
      // "C:\Temp", the directory "C:\Temp\job7" is passed as "1\job7".
      string arg = documentActionTempDirectory.StartsWith(temp) ? "1" + documentActionTempDirectory.Substring(temp.Length) : "0" + documentActionTempDirectory.Substring(module.Length);

      using (Process processCommand = new())
      {
        processCommand.StartInfo.FileName = "MS_Organize.exe";
        processCommand.StartInfo.Arguments = arg;
        processCommand.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
        processCommand.StartInfo.UseShellExecute = false;
        processCommand.Start();
        // Polling with a one-second sleep means each call takes at least a second.
        do
        {
          Thread.Sleep(1000);
        } while (false == processCommand.HasExited);

        int exitCode = processCommand.ExitCode;
        if (0 != exitCode)
        {
          throw ExternalExeException.Deserialize("Export to Alfresco", processCommand.StartInfo.FileName, documentStringId, exitCode, resultsFile);
        }
      }

      using (TextDeserializer readerCommand = new(resultsFile))
      {
        string label = readerCommand.ReadString();
        int version = readerCommand.ReadInt32();
        // The results must start with label "Processed" and version 1 before the status code is
        // read.
        if (("Processed" != label) || (1 != version))
        {
          throw new DeserializeException("AlfrescoConnector.ApplyPut", label, version);
        }
        return (HttpStatusCode)readerCommand.ReadInt32();
      }
    }

    /// <summary>
    /// Counterpart of the private Put, called with the label already read: it reads the version,
    /// then the eight fields straight inside the argument list, where C#'s left-to-right evaluation
    /// keeps them in writing order. It runs the chunked Put through DoRetry with PutRetry and
    /// writes "Processed", 1 and the status as an int to Results.CBMSOrganize.
    /// </summary>
    public static void ApplyPut(string documentActionTempDirectory, string label, TextDeserializer reader)
    {
      int remoteVersion = reader.ReadInt32();
      if (1 == remoteVersion)
      {
        HttpStatusCode statusCode =
          RaltaVik.Utilities.DoRetry<HttpStatusCode>(500, 2, 4, PutRetry, reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadString(), reader.ReadBoolean(), reader.ReadInt32(), reader.ReadString());

        using (TextSerializer writer = new(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
        {
          writer.Write("Processed");
          writer.Write(1);
          writer.Write((int)statusCode);
        }
      }
      else
      {
        throw new DeserializeException("AlfrescoConnector.ApplyPut", label, remoteVersion);
      }
    }

    /// <summary>
    /// Replaces the document's content from a local file: the first PUT goes to command and later
    /// ones to an append link, each given the current cursor and the shared buffer.
    /// </summary>
    public static HttpStatusCode Put(string command, string fileName, string mimeType, int timeoutSeconds, string authorization, bool noChunk, int maxChunkSize, string logDir)
    {
      long cursor = 0;
      long cnt = 0;

      // No need to check existence: the document returned http statuscode.ok or created.

      string firstChunk = command;

      string nextChunk = command;
      // contains ;pwc
      int idx = -1 == nextChunk.LastIndexOf("%3Bpwc") ? -1 : nextChunk.LastIndexOf("%3B");
      if (0 <= idx)
      {
        nextChunk = nextChunk.Substring(0, idx);
      }
      nextChunk += "&append=true";

      using (FileStream inputStream = new(fileName, FileMode.Open, FileAccess.Read))
      {
        long fileLength = new FileInfo(fileName).Length;
        // noChunk sizes the buffer to the whole file, so the loop below runs once; otherwise each
        // round advances by maxChunkSize.
        byte[] bytes = new byte[noChunk ? fileLength : maxChunkSize];
        // cursor advances a full buffer each round, so a 2,500,000-byte file with 1,000,000-byte
        // chunks is sent at cursor 0, 1,000,000 and 2,000,000; an empty file sends nothing and
        // still returns OK.
        while (cursor < fileLength)
        {
          HttpStatusCode code = HttpWrapper.Put(0 == cursor ? firstChunk : nextChunk, inputStream, mimeType, timeoutSeconds, authorization, cursor, bytes);

          // A failing chunk stops the upload and its code is returned, not thrown; the chunks
          // before it stay sent.
          if (HttpStatusCode.OK != code && HttpStatusCode.Created != code)
          {
            // Wait to give the server a chance to evaluate the file: may explain the error
            Thread.Sleep(1000);

            return code;
          }
          // After every eleventh chunk, when cnt goes past 10, the loop pauses 500 ms and restarts
          // the count.
          if (10 < (++cnt))
          {
            Thread.Sleep(500);
            cnt = 0;
          }

          cursor += bytes.Length;
        }
      }

      return HttpStatusCode.OK;
    }

    /// <summary>
    /// Same hand-off as the private Put, for an atom entry POST: command, body and credentials go
    /// to Document.CBMSOrganize under label "AlfrescoPost", and the reply XML is read back from the
    /// results file and parsed.
    /// </summary>
    private static XmlDocument Post(string documentStringId, string documentActionTempDirectory, string command, string request, string authorization, string logDirectory)
    {
      using (TextSerializer writer1 = new(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
      {
        writer1.Write("AlfrescoPost");
        writer1.Write(1);
        writer1.Write(command);
        writer1.Write(request);
        writer1.Write(authorization);
      }

      string resultsFile = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
      RaltaVik.Utilities.DeleteFile(resultsFile);

      string temp = Path.GetTempPath().Trim('\\');
      string module = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");
      string arg = documentActionTempDirectory.StartsWith(temp) ? "1" + documentActionTempDirectory.Substring(temp.Length) : "0" + documentActionTempDirectory.Substring(module.Length);

      using (Process processCommand = new())
      {
        processCommand.StartInfo.FileName = "MS_Organize.exe";
        processCommand.StartInfo.Arguments = arg;
        processCommand.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
        processCommand.StartInfo.UseShellExecute = false;
        processCommand.Start();
        do
        {
          Thread.Sleep(1000);
        } while (false == processCommand.HasExited);

        int exitCode = processCommand.ExitCode;
        if (0 != exitCode)
        {
          throw ExternalExeException.Deserialize("Export to Alfresco", processCommand.StartInfo.FileName, documentStringId, exitCode, resultsFile);
        }
      }

      using (TextDeserializer readerCommand = new(resultsFile))
      {
        string label = readerCommand.ReadString();
        int version = readerCommand.ReadInt32();
        if (("Processed" != label) || (1 != version))
        {
          throw new DeserializeException("AlfrescoConnector.ApplyPost", label, version);
        }
        XmlDocument a = new();
        a.LoadXml(readerCommand.ReadString());
        return a;
      }
    }

    /// <summary>
    /// Reads command, request and authorization in writing order, posts them in-process and stores
    /// the reply's InnerXml for Post to reload; a version other than 1 throws.
    /// </summary>
    public static void ApplyPost(string documentActionTempDirectory, string label, TextDeserializer reader)
    {
      int remoteVersion = reader.ReadInt32();
      if (1 == remoteVersion)
      {
        XmlDocument a = HttpWrapper.Post(reader.ReadString(), reader.ReadString(), reader.ReadString());

        using (TextSerializer writer = new(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
        {
          writer.Write("Processed");
          writer.Write(1);
          writer.Write(a.InnerXml);
        }
      }
      else
      {
        throw new DeserializeException("AlfrescoConnector.ApplyPost", label, remoteVersion);
      }
    }

    /// <summary>
    /// Creates the document in three or four requests: the properties entry is POSTed to the
    /// folder's feed link, the reply (or, when checking out, the working-copy entry it links to)
    /// supplies the edit-media link, the file is uploaded there, and a checked-out document is
    /// finally checked in. The returned code is that of the last step run.
    /// </summary>
    public HttpStatusCode CreateDocument(string documentStringId, string documentActionTempDirectory, string localFileName, string command, ContentType contentType, Aspect[] aspects, string name, string mimeType, string description, IDictionary<string, string> indexData, string[] dateFormat, bool noChunk, int chunkSize, bool checkOut)
    {
      // create is true, so cmis:objectTypeId is set from contentType.Id.
      string request = ContentRequest(true, contentType, aspects, name, description, indexData, dateFormat);
      if (checkOut)
      {
        // Alfresco 1.2 and later
        // Create a Private Working Copy.
        command += "&versioningState=checkedout";
      }

      m_Log.Write("CreateDocument_Request", command + "\r\n" + request);
      XmlDocument a = Post(documentStringId, documentActionTempDirectory, command, request, Authorization(), m_Log.Dir);
      m_Log.Write("CreateDocument_Reply", a.InnerXml);

      string checkIn = string.Empty;
      string mediaLink;
      try
      {
        // Only the atom prefix is needed; a reply without the expected links throws and is
        // rewrapped as "Invalid server reply." with the original as inner exception.
        XmlNamespaceManager n = new XmlNamespaceManager(a.NameTable);
        n.AddNamespace("atom", a.DocumentElement.Attributes["xmlns:atom"].Value);

        if (checkOut)
        {
          checkIn = a.SelectSingleNode("/atom:entry/atom:link[@rel='working-copy']", n).Attributes["href"].Value;

          // The working copy's own entry replaces the reply, so the edit-media link read below
          // belongs to the working copy.
          a = HttpWrapper.Get(checkIn, Authorization());

          // The check-in request goes to the working-copy link with "&checkin=true" added.
          checkIn += "&checkin=true";
        }

        mediaLink = a.SelectSingleNode("/atom:entry/atom:link[@rel='edit-media']", n).Attributes["href"].Value;
      }
      catch (Exception x)
      {
        throw new Exception("Invalid server reply.", x);
      }

      m_Log.Write("EditMedia", mediaLink + "\r\n" + localFileName + "\r\n" + mimeType);

      // Uploaded through the separate process; when checkOut is set this code is replaced by the
      // check-in result.
      HttpStatusCode r = Put(documentStringId, documentActionTempDirectory, mediaLink, localFileName, mimeType, m_TimeoutSeconds, Authorization(), noChunk, chunkSize, m_Log.Dir);

      if (checkOut)
      {
        // Alfresco1: Check in the working copy with no comment. Minor version update.
        string emptyEntry = string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?><atom:entry xmlns:atom=""http://www.w3.org/2005/Atom""/>");

        // Put uploads from a file, so the empty entry is written next to the source file under its
        // name plus ".xml", for example "inv.pdf.xml".
        string emptyEntryFile = localFileName + ".xml";
        string result = "application/atom+xml;type=entry";

        File.WriteAllText(emptyEntryFile, emptyEntry);
        m_Log.Write("CheckIn", checkIn + "\r\n" + emptyEntry + "\r\n" + result);
        // The check-in PUT sends the empty entry with the atom entry media type and the same
        // chunking settings as the content.
        r = Put(documentStringId, documentActionTempDirectory, checkIn, emptyEntryFile, result, m_TimeoutSeconds, Authorization(), noChunk, chunkSize, m_Log.Dir);
      }

      return r;
    }

    /// <summary>
    /// Builds the atom entry for create or update: the title is the trimmed name, the content
    /// type's writable properties come first, then one alf:aspectsToAdd and alf:properties pair per
    /// aspect that has at least one value, all inside cmisra:object/cmis:properties.
    /// </summary>
    private string ContentRequest(bool create, ContentType contentType, Aspect[] aspects, string name, string description, IDictionary<string, string> indexData, string[] dateFormat)
    {
      name = name.Trim();
      description = description.Trim();

      string entryProperties = @"  <cmisra:object>" +
        @"    <cmis:properties>";

      // Passing false keeps cmis:objectTypeId and cmis:description in the content type's list, so
      // AddIndexFields fills them from contentType.Id and the description.
      entryProperties += AddIndexFields(create, GetIndexFields(contentType.Xml, false), contentType, description, indexData, dateFormat);

      // Alfresco: Add aspects: must be ordered by name
      if (0 < aspects.Length)
      {
        string setAspects = string.Empty;
        foreach (Aspect aspect in aspects)
        {
          // Mapped keys are removed from indexData, so a key already used by the content type or
          // an earlier aspect is not written again for this aspect.
          string aspectProperties = AddIndexFields(create, GetIndexFields(aspect.Xml, true), contentType, description, indexData, dateFormat);
          if (!string.IsNullOrEmpty(aspectProperties))
          {
            // An aspect whose properties are all unmapped or skipped adds nothing here and is not
            // attached to the document.
            setAspects += string.Format(@"    <alf:aspectsToAdd>{0}</alf:aspectsToAdd>" +
              @"    <alf:properties>{1}    </alf:properties>", aspect.Id, aspectProperties);
          }
        }

        if (!string.IsNullOrEmpty(setAspects))
        {
          entryProperties += @"  <alf:setAspects xmlns:alf=""http://www.alfresco.org"">" + setAspects + @"  </alf:setAspects>";
        }
      }

      // Every supplied key must have been consumed by the content type or an aspect; a leftover
      // key, such as a field named in the setup that matches no writable property, fails the whole
      // request before anything is sent.
      if (0 < indexData.Count)
      {
        throw new Exception("Cannot map all index fields. Verify the Alfresco export connector setup dialog.");
      }

      entryProperties += @"    </cmis:properties>" +
        @"  </cmisra:object>";

      // cmisra:mediaType is readonly
      return string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?><atom:entry xmlns:atom=""http://www.w3.org/2005/Atom""" +
        @"            xmlns:cmis=""http://docs.oasis-open.org/ns/cmis/core/200908/""" +
        @"            xmlns:cmisra=""http://docs.oasis-open.org/ns/cmis/restatom/200908/""" +
        @"            xmlns:app=""http://www.w3.org/2007/app"">" +
        @"  <atom:title>{0}</atom:title>{2}</atom:entry>", XmlEscape(name), XmlEscape(description), entryProperties);
    }

    /// <summary>
    /// Writes one property element per field and consumes indexData: cmis:objectTypeId only on
    /// create, cmis:description from the description argument, and any other field only when
    /// indexData holds a non-null value for its id.
    /// </summary>
    private string AddIndexFields(bool create, IndexField[] indexFields, ContentType contentType, string description, IDictionary<string, string> indexData, string[] dateFormat)
    {
      string properties = string.Empty;
      foreach (IndexField indexField in indexFields)
      {
        // Not supported: "cmis:path"
        switch (indexField.Id)
        {
          case "cmis:objectTypeId":
            if (create)
            {
              properties += PropertyString(indexField, contentType.Id);
            }
            break;
          case "cmis:description":
            properties += PropertyString(indexField, XmlEscape(description));
            break;
          default:
            if (indexData.ContainsKey(indexField.Id))
            {
              string indexValue = indexData[indexField.Id];
              // The value may be null if the index field has no input control in the export setup dialog
              if (null != indexValue)
              {
                // The key is removed before the emptiness check, so an empty integer or date value
                // counts as mapped even though nothing is written.
                indexData.Remove(indexField.Id);
                // Ignore empty integer and datetime
                if ((!string.IsNullOrEmpty(indexValue)) || (("propertyInteger" != indexField.PropertyType) && ("propertyDateTime" != indexField.PropertyType)))
                {
                  if ("propertyDateTime" == indexField.PropertyType)
                  {
                    // The text is parsed by ToDate with the configured formats, converted to UTC
                    // and written with milliseconds and no zone suffix; 14:30 local time at UTC+2
                    // becomes "...T12:30:00.000".
                    DateTime d = indexValue.ToDate(dateFormat);
                    d = d.ToUniversalTime();
                    indexValue = d.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
                  }

                  properties += PropertyString(indexField, XmlEscape(indexValue));
                }
              }
            }
            break;
        }
      }
      return properties;
    }

    private static string PropertyString(IndexField indexField, string value)
    {
      // The element name is the field's PropertyType, giving for example <cmis:propertyString
      // propertyDefinitionId="cmis:description">; value is inserted as given, so callers pass text
      // that is already escaped.
      return string.Format(@"      <cmis:{0} propertyDefinitionId=""{1}"">" +
        @"        <cmis:value>{2}</cmis:value>" +
        @"      </cmis:{0}>", indexField.PropertyType, indexField.Id, value);
    }

    private static string XmlEscape(string value)
    {
      // '&' comes first so the '&' of the references inserted later for '<' and '>' is not
      // replaced again; "a<b&c" becomes "a&#x3c;b&#x26;c". Quotes are not replaced, and every
      // caller puts the result into element text.
      char[] escapees = new char[] { '&', '<', '>' }; // Keep '>' for maximum compatibility. For example, did someone index "x>2" ?
      foreach (char escapee in escapees)
      {
        // ToString("x2") on the char code gives the two-digit hex form; for example '<' is 60,
        // which becomes "3c" and yields "&#x3c;".
        value = value.Replace(escapee.ToString(), string.Format("&#x{0};", ((int)escapee).ToString("x2")));
      }
      return value;
    }
  }
}
