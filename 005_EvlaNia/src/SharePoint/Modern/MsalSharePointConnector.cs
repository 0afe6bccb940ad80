/*
 * Connects to SharePoint through a SharePointHelper and loads the list of libraries once, during
 * Open. After that it serves root folders, content types and index fields, and it uploads files.
 * Every helper call runs as a thread-pool task at highest thread priority and is waited on with
 * GetResult, so all public members stay synchronous. Work sets m_Helper and m_Libraries, and every
 * other member relies on them, so Open has to succeed first. An upload first makes sure the folder
 * chain exists, then turns the index data into FieldInformation entries, uploads the file, and
 * finally sets the item's content type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using RaltaVik.Extensions;
using EvlaNia.DebugInfo;
using EvlaNia.Text;
using EvlaNia.SP.Copy;

namespace EvlaNia.SharePoint.Modern;

public class MsalSharePointConnector : ISharePointConnector
{
  private Log m_Log;
  private Uri m_Uri;

  private SharePointHelper m_Helper;
  private Library[] m_Libraries = new Library[0];

  #region ISharePointConnector Members

  public bool Connected { get; private set; }

  public string UserName { get; private set; }

  /// <summary>
  /// Close runs first, then the log, URI and user name are stored because Work reads them. The call
  /// blocks until Initialize finishes. GetResult rethrows Initialize's own exception rather than an
  /// AggregateException.
  /// </summary>
  public void Open(Log log, Uri uri, string userName, string password, string domain, int timeoutSeconds)
  {
    Close();

    m_Log = log;
    m_Uri = uri;
    UserName = userName;

    // The lambda returns a Task, so Task.Run unwraps it and the wait covers all of Initialize.
    Task.Run(() =>
    {
      Thread.CurrentThread.Priority = ThreadPriority.Highest;
      return Initialize();
    }).GetAwaiter().GetResult();

    UserName = userName;
  }

  /// <summary>
  /// Connected becomes true only when Work completes. A WebException carrying a 404 or 403 response
  /// is rewrapped with a readable message. Every other status, and every other exception, is
  /// rethrown unchanged.
  /// </summary>
  internal async Task Initialize()
  {
    try
    {
      await Work();
      Connected = true;
    }
    catch (WebException ex)
    {
      if (ex.Response != null)
      {
        var code = ((HttpWebResponse)ex.Response).StatusCode;
        switch (code)
        {
          case HttpStatusCode.NotFound:
            throw new Exception("No SharePoint server found at this URL.", ex);
          case HttpStatusCode.Forbidden:
            throw new Exception("Invalid Auth.", ex);
        }
      }

      throw;
    }
  }

  /// <summary>
  /// Each call builds a fresh helper for the stored URI and user, replacing any earlier one, then
  /// refreshes the cached libraries.
  /// </summary>
  internal async Task Work()
  {
    m_Helper = new SharePointHelper(m_Uri, UserName);
    m_Libraries = await LoadLibraries();
  }

  /// <summary>
  /// Only the Connected flag is cleared. The helper and the cached libraries stay as they are.
  /// </summary>
  public void Close()
  {
    if (Connected)
    {
      Connected = false;
    }
  }

  /// <summary>
  /// Logs the request, then one line per library, and returns the libraries sorted by Name.
  /// </summary>
  private async Task<Library[]> LoadLibraries()
  {
    m_Log.Write("LoadLibrary_Request", "Libraries");
    var libraries = await m_Helper.GetLibrariesAsync();
    m_Log.Write("LoadLibrary_Reply", libraries.Select(library => "Name: " + library.Name + "\tId: " + library.Id + "\tBase type: " + library.BaseType.ToString()));

    return libraries.OrderBy(library => library.Name).ToArray();
  }

  /// <summary>
  /// Returns the cached array itself, so all callers share one instance. Before the first
  /// successful Open it is empty.
  /// </summary>
  public Library[] GetLibraries()
  {
    return m_Libraries;
  }

  /// <summary>
  /// Any exception from the helper propagates to the caller.
  /// </summary>
  public string RootFolder(Library library)
  {
    string rootFolder = "";
    Task.Run(() =>
    {
      Thread.CurrentThread.Priority = ThreadPriority.Highest;
      rootFolder = m_Helper.GetRootFolderAsync(library).GetAwaiter().GetResult();
    }).GetAwaiter().GetResult();
    return rootFolder;
  }

  /// <summary>
  /// Errors are logged and turned into an empty array, so a failure looks the same as a library
  /// with no content types.
  /// </summary>
  public ContentType[] GetContentTypes(Library library)
  {
    try
    {
      m_Log.Write("GetContentTypes_Request", "ContentTypes");
      var contentTypes = new List<ContentType>();
      Task.Run(() =>
      {
        Thread.CurrentThread.Priority = ThreadPriority.Highest;
        contentTypes = m_Helper.GetContentTypesAsync(library).GetAwaiter().GetResult();
      }).GetAwaiter().GetResult();
      m_Log.Write("GetContentTypes_Reply", contentTypes.Select(contentType => "Name: " + contentType.Name + "\tId: " + contentType.Id));

      return contentTypes.OrderBy(contentType => contentType.Name).ToArray();
    }
    catch (Exception ex)
    {
      m_Log.Write("GetContentTypes_Error", ex.Message);
      return new ContentType[0];
    }
  }

  /// <summary>
  /// Like GetContentTypes, except that exceptions are swallowed without being logged.
  /// </summary>
  public IndexField[] GetIndexFields(Library library, ContentType contentType)
  {
    try
    {
      m_Log.Write("GetIndexFields_Request", new List<(string, string)> { ("Library", library.Name), ("Content type", contentType.Name) });
      var indexFields = new List<IndexField>();
      Task.Run(() =>
      {
        Thread.CurrentThread.Priority = ThreadPriority.Highest;
        indexFields = m_Helper.GetIndexFieldsAsync(library, contentType).GetAwaiter().GetResult();
      }).GetAwaiter().GetResult();
      m_Log.Write("GetIndexFields_Reply", indexFields.Select(field => "Name: " + field.Name +
                                                                      "\tId: " + field.Id +
                                                                      "\tInternal name: " + field.InternalName +
                                                                      "\tType: " + field.FieldType +
                                                                      "\tMax length: " + field.MaxLength
                                                            ));

      return indexFields.OrderBy(indexField => indexField.Name).ToArray();
    }
    catch (Exception)
    {
      return new IndexField[0];
    }
  }

  public void UploadFile(
    bool noChunk, int chunkSize,
    string sourceFileName, Library library, string libraryRootFolder,
    ContentType contentType, IndexField[] contentTypeIndexFields, string sharePointFileName,
    IDictionary<string, Block> indexData, string[] dateFormat)
  {
    //--- Check/create target folder ----------
    string sharePointDirectory = Path.GetDirectoryName(sharePointFileName).Replace('\\', '/');
    // Checks the whole target directory first by splitting it into a parent and a last segment.
    // For "Docs/A/B/file.pdf" this is GetFolder("Docs/A", "B"). The segment-by-segment walk runs
    // only if that folder is missing.
    if (!GetFolder(Path.GetDirectoryName(sharePointDirectory).Replace('\\', '/'),
      Path.GetFileName(sharePointDirectory)))
    {
      var folders = sharePointDirectory.Split(new[] { '/' });
      string parentFolder = libraryRootFolder;
      // Starts at index 1: the first path segment is not created, because libraryRootFolder takes
      // its place as the starting parent.
      for (int folderIndex = 1; folderIndex < folders.Length; folderIndex++)
      {
        string childFolder = folders[folderIndex].Trim();
        // Empty segments, such as those from doubled slashes, are skipped.
        if (0 < childFolder.Length)
        {
          if (-1 != childFolder.IndexOfAny(Path.GetInvalidFileNameChars()))
          {
            throw new Exception("Invalid folder name: '" + childFolder + "'");
          }

          if (!GetFolder(parentFolder, childFolder))
          {
            CreateFolder(parentFolder, childFolder);
            // Checks again after creating the folder, so an upload never goes into a folder that
            // cannot be found.
            if (!GetFolder(parentFolder, childFolder))
            {
              throw new Exception("The newly created folder '" + childFolder + "' does not show.");
            }
          }

          // Trim('/') removes the leading slash when the root folder is empty, so "" plus "A"
          // gives "A" and not "/A".
          parentFolder = (parentFolder + "/" + childFolder).Trim('/');
        }
      }
    }

    var fields = new List<FieldInformation>();
    // Each index entry is matched to a content-type field by Id. Entries with no match are
    // ignored, and the break stops at the first match.
    foreach (var data in indexData)
    {
      foreach (var contentTypeIndexField in contentTypeIndexFields)
      {
        if (contentTypeIndexField.Id == data.Key)
        {
          // Enum.Parse sits outside the try below, so an unknown field type name throws without
          // the column context.
          var fieldType = (FieldType)Enum.Parse(typeof(FieldType), contentTypeIndexField.FieldType);
          // Blank values are skipped, so those columns are not sent at all.
          if (string.IsNullOrEmpty(data.Value.Text(" ", "", " ", true))) break;

          try
          {
            // Value can return several strings, for multi-choice fields, and they are joined back
            // with commas.
            fields.Add(new FieldInformation { InternalName = contentTypeIndexField.InternalName, Type = fieldType, Value = string.Join(",", Value(fieldType, data.Value, contentTypeIndexField.MaxLength, dateFormat)) });
          }
          catch (Exception ex)
          {
            throw new Exception($"Column '{contentTypeIndexField.Name}', of type '{fieldType}': {ex.Message}: '{data.Value}'", ex);
          }

          break;
        }
      }
    }

    // Full URL used only in log messages; the helper receives the relative sharePointFileName.
    string fileName = (m_Uri.ToString().Trim('/')) + "/" + sharePointFileName;
    m_Log.Write("Upload_Request", fileName);

    try
    {

      // The upload must finish before the item id can be looked up, which is why the two tasks run
      // one after the other.
      Task.Run(() =>
      {
        Thread.CurrentThread.Priority = ThreadPriority.Highest;
        m_Helper.UploadFileAsync(noChunk, chunkSize, sourceFileName, library, sharePointFileName, contentType.Id, fields.ToArray()).GetAwaiter().GetResult();
      }).GetAwaiter().GetResult();

      Task.Run(() =>
      {
        Thread.CurrentThread.Priority = ThreadPriority.Highest;
        string itemId = m_Helper.GetDocumentItemIdAsync(sharePointFileName).GetAwaiter().GetResult();
        m_Helper.UpdateContentTypeAsync(library, itemId, contentType.Name).GetAwaiter().GetResult();

      }).GetAwaiter().GetResult();

      m_Log.Write("Upload_Reply", new List<(string, string)> { ("FileName", fileName) });
    }
    catch (Exception ex)
    {
      m_Log.Write("Upload_Error", new List<(string, string)> { ("FileName", fileName), ("Error", ex.Message) });
      // Any upload or content-type failure is logged and then rethrown with the document name
      // added.
      throw new Exception("Cannot update document '" + sharePointFileName + "'", ex);
    }
  }

  /// <summary>
  /// Logs both the request and the true or false reply for each existence check.
  /// </summary>
  private bool GetFolder(string container, string folderName)
  {
    string folderSpec = container + "/" + folderName;
    m_Log.Write("GetFolder_Request", folderSpec);
    bool folderExists = false;
    Task.Run(() =>
    {
      Thread.CurrentThread.Priority = ThreadPriority.Highest;
      folderExists = m_Helper.FolderExistsAsync(container, folderName).GetAwaiter().GetResult();
    }).GetAwaiter().GetResult();
    m_Log.Write("GetFolder_Reply", new List<(string, string)> { ("Folder", folderSpec), ("Exists", folderExists.ToString()) });

    return folderExists;
  }

  private void CreateFolder(string container, string folderName)
  {
    string folderSpec = container + "/" + folderName;
    m_Log.Write("CreateFolder_Request", folderSpec);
    Task.Run(() =>
    {
      Thread.CurrentThread.Priority = ThreadPriority.Highest;
      m_Helper.CreateFolderAsync(container, folderName).GetAwaiter().GetResult();
    }).GetAwaiter().GetResult();
    // "Created" is logged as true once the helper returns without throwing.
    m_Log.Write("CreateFolder_Reply", new List<(string, string)> { ("Folder", folderSpec), ("Created", true.ToString()) });
  }


  /// <summary>
  /// Converts a block's text into the string form SharePoint expects for the given field type. Most
  /// types produce one element; MultiChoice may produce several.
  /// </summary>
  private static string[] Value(FieldType fieldType, Block value, int maxLength, string[] dateFormat)
  {
    var result = value.Text(" ", "", " ", true);
    switch (fieldType)
    {
      case FieldType.DateTime:
        // Parses the text with the supplied formats and writes it as year-month-day, a 'T', then
        // time with milliseconds, using the invariant culture.
        result = result.ToDate(dateFormat).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
        break;

      case FieldType.Currency:
        // Parses with the current culture and writes with the invariant one; in a culture with a
        // decimal comma, "12,50" becomes "12.50".
        result = Convert.ToDecimal(result, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
        break;

      // Only "1", "true" or "yes", in any letter case, give TRUE; any other text gives FALSE.
      case FieldType.Boolean:
        result = 0 == string.Compare("1", result, StringComparison.OrdinalIgnoreCase) ||
                 0 == string.Compare("true", result, StringComparison.OrdinalIgnoreCase) ||
                 0 == string.Compare("yes", result, StringComparison.OrdinalIgnoreCase)
                   ? "TRUE"
                   : "FALSE";
        break;

      case FieldType.Number:
        // Convert.ToDecimal without a provider parses in the current culture. Zero turns an empty
        // string into "0".
        result = Convert.ToDecimal(Zero(result)).ToString(CultureInfo.InvariantCulture);
        break;

      case FieldType.Integer:
        result = Convert.ToInt32(Zero(result)).ToString(CultureInfo.InvariantCulture);
        break;

      case FieldType.Text:
        // A maxLength of -1 or below means no limit. A value that is too long throws, and
        // UploadFile rewraps the error with the column name.
        if (-1 < maxLength && result.Length > maxLength)
        {
          throw new Exception($"Value exceeds the maximum length: {maxLength}");
        }

        break;

      case FieldType.Note:
        // Do not clear line breaks
        result = value.Text("\r\n", "", " ", true);
        break;

      case FieldType.MultiChoice:
        // Semicolons and commas both separate choices, so "A;B,C" gives ["A","B","C"]. The early
        // return skips the single-element wrap at the end.
        return value.Text(",", "", " ", true).Replace(";", ",").Split(new[] { ',' });
    }

    return new[] { result };
  }

  /// <summary>
  /// Turns null or empty into "0" so the numeric conversions have something to parse.
  /// </summary>
  private static string Zero(string value)
  {
    if (!string.IsNullOrEmpty(value))
    {
      return value;
    }

    return "0";
  }
  #endregion
}
