/*
 * Connects an export action to the Box REST API: it runs the OAuth login and token refresh, reads
 * enterprise metadata templates and folders, and uploads a file with an optional description,
 * shared link and metadata. UploadFile drives one export in order: refresh tokens, turn mapped
 * values into JSON fragments, resolve or create the target folder chain, upload the content or a
 * new version and check its SHA-1, then set description and shared link, then write the template
 * instance. State lives in the passed BoxConnection: the user's tokens, locked while refreshing,
 * and a per-user cache from folder path to folder id, locked while resolving folders. Remote calls
 * retry on errors whose message holds (401), (409), (429), (500), (502), (503) or (504), up to six
 * attempts in total.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using RaltaVik.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.ExportToBox
{
  /// <summary>
  /// All members are static. Per-user state comes in through the BoxConnection argument, so one
  /// process can serve several connections.
  /// </summary>
  public class BoxConnector
  {
    /// <summary>
    /// Sent as client_id in the login URL and in both token grants made through NewTokens.
    /// </summary>
    private const string ClientId = "YOUR_BOX_CLIENT_ID";
    /// <summary>
    /// Sent as client_secret in both the authorization-code grant and the refresh-token grant.
    /// </summary>
    private const string ClientSecret = "YOUR_BOX_CLIENT_SECRET";

    /// <summary>
    /// Made once per process. NewTokens(connection, query) accepts a login redirect only when its
    /// state parameter equals this value. It must stay declared above LoginUrl, because static
    /// field initializers run in text order and LoginUrl reads it.
    /// </summary>
    public static readonly string ConnectState = NewConnectState();
    /// <summary>
    /// RedirectUrl is a const, so it is already set here even though it is declared below.
    /// ConnectState is not a const, so it must already be initialized by this point.
    /// </summary>
    public static readonly string LoginUrl = $"https://account.box.com/api/oauth2/authorize?response_type=code&client_id={ClientId}&redirect_uri={RedirectUrl}&state={ConnectState}";
    public const string RedirectUrl = "https://www.dorrenia.com/box-login/";

    /// <summary>
    /// These are the only template field types GetIndexFields returns and the only ones
    /// FormattedIndexData can format. Any other type reaching FormattedIndexData hits its default
    /// case and throws.
    /// </summary>
    private static readonly List<string> ExpectedTypes = new List<string> { "date", "enum", "float", "string" };

    /// <summary>
    /// Returns 64 lowercase hex characters built from 32 bytes of a cryptographic random generator.
    /// Each byte gives two digits, for example 0x0a becomes "0a".
    /// </summary>
    private static string NewConnectState()
    {
      byte[] bytes = new byte[32];
      using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
        rng.GetBytes(bytes);
      return string.Concat(bytes.Select(b => b.ToString("x2")));
    }

    /// <summary>
    /// Lists the enterprise templates from the "entries" array, skips those flagged hidden, and
    /// sorts by display name. Each Template carries the display name and the templateKey, and that
    /// key is later used as templateId.
    /// </summary>
    public static Template[] GetTemplates(BoxConnection connection)
    {
      return JObject.Parse(Get(connection, "/metadata_templates/enterprise", "Templates")).SelectToken("entries").Where(entry => !Convert.ToBoolean(entry["hidden"])).Select(entry => new Template(Convert.ToString(entry["displayName"]), Convert.ToString(entry["templateKey"]))).OrderBy(template => template.Name).ToArray();
    }

    /// <summary>
    /// Keeps only fields that are not hidden and whose type is in ExpectedTypes, sorted by display
    /// name. The field's "key" becomes IndexField.Id, which FormattedIndexData matches against the
    /// mapped-value keys. Only enum fields get option keys; every other type gets an empty array.
    /// </summary>
    public static IndexField[] GetIndexFields(BoxConnection connection, string templateId)
    {
      return JObject.Parse(Get(connection, "/metadata_templates/enterprise/" + templateId + "/schema", "IndexFields")).SelectToken("fields").Where(field => !Convert.ToBoolean(field["hidden"]))
        .Select(field => new
        {
          field,
          fieldType = Convert.ToString(field["type"])
        }).Where(a => ExpectedTypes.Contains(a.fieldType))
        .Select(a => new IndexField(Convert.ToString(a.field["displayName"]), Convert.ToString(a.field["key"]), a.fieldType, "enum" != a.fieldType ? new string[0] : GetValues(a.field["options"])))
        .OrderBy(field => field.Name).ToArray();
    }

    /// <summary>
    /// Returns the "key" of each child of the options token, in the order the service lists them.
    /// FormattedIndexData matches mapped enum values against these keys.
    /// </summary>
    public static string[] GetValues(JToken options)
    {
      return options.Children().Select(option => Convert.ToString(option["key"])).ToArray();
    }

    /// <summary>
    /// Sends a GET to the 2.0 API base plus the relative url with the current access token and
    /// returns the raw reply. The label only names the log entries.
    /// </summary>
    private static string Get(BoxConnection connection, string url, string label)
    {
      connection.Log.Write($"Get{label}_Request", new List<(string, string)>
      {
        ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")),
        ("User", connection.User.Name), ("Url", url)
      });

      // Counts failures. Because the check below is tryCount > 5, the sixth failure rethrows, so
      // there are at most six attempts.
      int tryCount = 0;
      while (true)
      {
        try
        {
          string reply = HttpWrapper.Get("https://api.box.com/2.0" + url, connection.User.AccessToken);
          connection.Log.Write($"Get{label}_Reply", reply);
          return reply;
        }
        catch (Exception ex)
        {
          tryCount++;
          connection.Log.Write($"Get{label}Exception_{tryCount}", ex);
          // HTTP status is read from the exception message text. Any error without one of these
          // codes is logged to DebugInfo and rethrown at once, with no retry. A 404 is one such
          // error, which UpdateMetadata and GetFolderId depend on to catch it themselves.
          if (!ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") && !ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
          {
            DebugInfo.LogException.WriteException(connection.ModuleLabel, null, nameof (BoxConnector), $"Get{label}_{tryCount}", ex, new List<(string, string)>()
            {
              ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")),
              ("User", connection.User.Name), ("Url", url)
            });
            throw;
          }
          // Waits RetryDelaySeconds, but never less than one second: 0 gives 1000 ms and 3 gives
          // 3000 ms. RefreshTokens only fetches new tokens once the stored expiration has passed,
          // so a 401 near expiry can recover on the next attempt.
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          RefreshTokens(connection);
          if (tryCount > 5)
            throw;
          else
          { connection.Log.Write($"Get{label}_Retry", ""); }
        }
      }
    }

    /// <summary>
    /// Public entry point for one export. It writes any failure to the connection log and rethrows
    /// it with the original stack trace kept. The returned dictionary always has "link" and has
    /// "sharedLink" only when one was created.
    /// </summary>
    public static IDictionary<string, string> UploadFile(BoxConnection connection, string sourceFileName, string boxFolder, string boxFolderId, string boxFileName, string boxMimeType, string boxDescription, bool createSharedLink, bool open, bool canDownload, string password, int expiresInDays, string templateId, IndexField[] templateIndexFields, IDictionary<string, string> mappedValues, string[] dateFormat)
    {
      try
      {
        return Upload(connection, sourceFileName, boxFolder, boxFolderId, boxFileName, boxMimeType, boxDescription, createSharedLink, open, canDownload, password, expiresInDays, templateId, templateIndexFields, mappedValues, dateFormat);
      }
      catch (Exception ex)
      {
        connection.Log.Write("Exception", ex);
        throw;
      }
    }

    /// <summary>
    /// Tokens are refreshed first so the later calls start with a valid token. Backslashes in the
    /// target name are turned into slashes before the path is split.
    /// </summary>
    private static IDictionary<string, string> Upload(BoxConnection connection, string sourceFileName, string boxFolder, string boxFolderId, string boxFileName, string boxMimeType, string boxDescription, bool createSharedLink, bool open, bool canDownload, string password, int expiresInDays, string templateId, IndexField[] templateIndexFields, IDictionary<string, string> mappedValues, string[] dateFormat)
    {
      IDictionary<string, string> result = new Dictionary<string, string>();
      RefreshTokens(connection);
      boxFileName = boxFileName.Trim().Replace('\\', '/');
      // Example: boxFolder "/Reports/" and boxFileName "Sales\a.pdf" give fullFileName
      // "/Reports/Sales/a.pdf", fileName "a.pdf" and path "/Reports/Sales". The extra 1 in the
      // Substring length drops the slash before the file name.
      string fullFileName = boxFolder.TrimEnd('/') + "/" + boxFileName.Trim();
      string[] segments = fullFileName.Split('/');
      string fileName = segments[segments.Length - 1];
      string path = fullFileName.Substring(0, fullFileName.Length - fileName.Length - 1);
      connection.Log.Write("FormatIndexFields", new List<(string, string)>()
      {
        ("Count", mappedValues.Count.ToString())
      });
      // Values are converted before any upload starts, so a bad date, number or enum value throws
      // before anything is sent.
      IDictionary<string, string> indexData = FormattedIndexData(templateIndexFields, mappedValues, dateFormat);
      connection.Log.Write("IndexFields", new List<(string, string)>()
      {
        ("Count", indexData.Count.ToString())
      });
      connection.Log.Write("UploadFile", new List<(string, string)>()
      {
        ("Name", fullFileName),
        ("Path", path),
        ("FileName", fileName),
        ("Folder", boxFolder),
        ("FolderId", boxFolderId)
      });
      bool updating;
      // updating comes back true when a file with the same name already existed and a new version
      // was uploaded. UpdateMetadata needs this to decide whether to look for an existing template
      // instance.
      string fileId = UploadDocument(connection, sourceFileName, fullFileName, boxFolder, boxFolderId, path, fileName, boxMimeType, out updating);
      result.Add("link", "https://app.box.com/file/" + fileId + "?sb=/metadata");
      connection.Log.Write("FileUploaded", new List<(string, string)>()
      {
        ("Name", fullFileName)
      });

      // The file is updated only when a description or a shared link was asked for. An empty
      // description is left out of the update.
      if (!string.IsNullOrEmpty(boxDescription) || createSharedLink)
      {
        string sharedLink = UpdateDocument(connection, fileId, path, fileName, boxDescription, createSharedLink, open, canDownload, password, expiresInDays);
        if (!string.IsNullOrEmpty(sharedLink))
          result.Add("sharedLink", sharedLink);
      }
      // Metadata is written only when at least one mapped value survived formatting. For example,
      // a map holding just empty dates yields nothing and skips this step.
      if (0 < indexData.Count)
        UpdateMetadata(connection, fileId, path, fileName, updating, templateId, indexData);
      connection.Log.Write("UploadComplete", new List<(string, string)>()
      {
        ("Name", fullFileName)
      });
      return result;
    }

    /// <summary>
    /// Builds each value as a ready JSON literal, keyed by template field id. Mapped keys that
    /// match no template field are ignored silently. Any conversion error is rethrown with the
    /// field's display name added in front of its message.
    /// </summary>
    private static IDictionary<string, string> FormattedIndexData(IndexField[] templateIndexFields, IDictionary<string, string> mappedValues, string[] dateFormat)
    {
      IDictionary<string, string> indexData = new Dictionary<string, string>();
      foreach (KeyValuePair<string, string> kvp in mappedValues)
      {
        IndexField indexField = templateIndexFields.FirstOrDefault(templateIndexField => templateIndexField.Id == kvp.Key);
        if (indexField != null)
        {
          try
          {
            string dateValue;
            string enumValue;
            bool found;
            switch (indexField.Type)
            {
              // Empty dates are skipped. Other dates are parsed with the supplied formats through
              // ToDate and written as a quoted string in the pattern yyyy-MM-ddTHH:mm:ss.fffZ,
              // where T and Z are copied as literal characters.
              case "date":
                dateValue = kvp.Value;
                if (string.IsNullOrEmpty(dateValue))
                  continue;
                indexData.Add(kvp.Key, Quote(Escape(dateValue.ToDate(dateFormat).ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture))));
                continue;
              // The value must equal an option key, ignoring case under the current culture, and
              // the option's own spelling is stored. For example, "open" matches option "Open" and
              // sends "Open". If no option matches, break leaves the switch and reaches the
              // "Invalid metadata value" throw below. Empty values are skipped.
              case "enum":
                enumValue = kvp.Value;
                if (!string.IsNullOrEmpty(enumValue))
                {
                  found = false;
                  foreach (string matchingOption in indexField.Options.Where(option => string.Compare(option, kvp.Value, StringComparison.CurrentCultureIgnoreCase) == 0))
                  {
                    indexData.Add(kvp.Key, Quote(Escape(matchingOption)));
                    found = true;
                    break;
                  }
                  if (!found)
                    break;
                  continue;
                }
                continue;
              // Parsed with the current culture and written in invariant form without quotes, so
              // it goes out as a JSON number. For example, "1,5" under a comma-decimal culture
              // becomes 1.5. Empty values are skipped.
              case "float":
                if (!string.IsNullOrEmpty(kvp.Value))
                {
                  indexData.Add(kvp.Key, Convert.ToDouble(kvp.Value, CultureInfo.CurrentCulture).ToString("G17", CultureInfo.InvariantCulture));
                  continue;
                }
                continue;
              // String values are always added, even when empty, and are escaped and quoted.
              case "string":
                indexData.Add(kvp.Key, Quote(Escape(kvp.Value)));
                continue;
              default:
                throw new Exception("Unexpected field type: " + indexField.Type);
            }
            // Only reached through the break for an enum value that matched no option. Every other
            // case ends in continue or throw.
            throw new Exception("Invalid metadata value: " + kvp.Value);
          }
          catch (Exception ex)
          {
            throw new Exception("Field " + indexField.Name + ": " + ex.Message, ex);
          }
        }
      }
      return indexData;
    }

    /// <summary>
    /// Each attempt resolves the folder id and looks for an existing item with the same name,
    /// ignoring case. If that item is a file, a new version is uploaded to it; otherwise the
    /// content is uploaded as a new file. updating is reset at the start of each pass so a failed
    /// attempt cannot leak into the next one.
    /// </summary>
    private static string UploadDocument(BoxConnection connection, string sourceFileName, string boxFullFileName, string boxFolder, string boxFolderId, string path, string fileName, string boxMimeType, out bool updating)
    {
      int tryCount = 0;
      while (true)
      {
        updating = false;
        string id = "";
        JsonFolder existingItem = null;
        string reply;
        try
        {
          id = GetFolderId(connection, boxFolder, boxFolderId, path);
          existingItem = GetJsonFolderItem(connection, id, fileName);
          connection.Log.Write("FolderId", new List<(string, string)>()
          {
            ("Folder Id", id)
          });
          updating = existingItem != null;
          // This throw is caught by the handler below. Its message has no status code, so it is
          // rethrown there without a retry.
          if (updating && "file" != existingItem.Type)
            throw new Exception("Unable to create file " + fileName + ", the destination already contains an item with that name.");
          // The attributes part is {"name":..., "parent":{"id":...}}. The file name is escaped
          // both in that JSON and as the part name.
          reply = HttpWrapper.PostFile(updating ? "https://upload.box.com/api/2.0/files/" + existingItem.Id + "/content" : "https://upload.box.com/api/2.0/files/content", connection.User.AccessToken, connection.TimeoutSeconds, "{" + Quote("name") + ":" + Quote(Escape(fileName)) + "," + Quote("parent") + ":{" + Quote("id") + ":" + Quote(id) + "}}", sourceFileName, Escape(fileName), boxMimeType);
        }
        catch (Exception ex)
        {
          tryCount++;
          connection.Log.Write("UploadDocumentException_" + tryCount.ToString(), ex);
          // A 404 clears the connection's cache and tries again at once, without waiting, so the
          // folder chain is looked up fresh. These attempts still count toward the six-attempt
          // limit.
          if (ex.Message.Contains("(404)"))
          {
            connection.ClearCache();
          }
          else
          {
            if (!ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") && !ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
            {
              DebugInfo.LogException.WriteException(connection.ModuleLabel, null, nameof (BoxConnector), "UploadDocumentException_" + tryCount.ToString(), ex, new List<(string, string)>()
              {
                ("User", connection.User.Name),
                ("Path", path),
                ("File name", fileName),
                ("Updating", updating.ToString()),
                ("ItemId", id),
                ("Folder item Id", existingItem == null ? "" : existingItem.Id)
              });
              throw;
            }
            Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          }
          if (tryCount > 5)
            throw;
          else
            connection.Log.Write("UploadDocument_Retry", "");
          continue;
        }
        connection.Log.Write("UploadDocument_End", "");
        // The reply lists the uploaded file as the first entry. Its id is returned, and its sha1
        // must match a hash of the local file, compared ignoring case. A mismatch throws and is
        // not retried.
        JObject jobject = JObject.Parse(reply);
        string uploadedFileId = Convert.ToString(jobject["entries"][0]["id"]);
        string boxSha1 = Convert.ToString(jobject["entries"][0]["sha1"]);
        string localSha1 = Sha1(sourceFileName);
        connection.Log.Write("VerifyHash", new List<(string, string)>()
        {
          ("Sha1", boxSha1),
          ("Expected", localSha1)
        });
        if (string.Compare(boxSha1, localSha1, StringComparison.InvariantCultureIgnoreCase) != 0)
          throw new Exception("Uploaded file has an invalid hash: " + boxFullFileName);
        return uploadedFileId;
      }
    }

    /// <summary>
    /// Walks path one segment at a time under the user's FolderIds lock, using cached ids where
    /// present and otherwise listing or creating folders. Example: path "/Reports/Sales" splits
    /// into "", "Reports" and "Sales". The walk starts at the main folder with folderPath "" and
    /// visits "/Reports" and then "/Reports/Sales".
    /// </summary>
    private static string GetFolderId(BoxConnection connection, string boxFolder, string boxFolderId, string path)
    {
      string startFolderId = connection.MainFolder.Id;
      string[] segments = path.Split('/');
      string folderPath = segments[0];
      int index = 1;
      lock (connection.User.FolderIds)
      {
        // When the caller already knows the id of boxFolder, the walk starts there. Example:
        // boxFolder "/Reports" splits into 2 pieces, so index starts at 2 and only "Sales" is
        // resolved below it. On the first visit, the folder's direct subfolders are cached too.
        if (!string.IsNullOrEmpty(boxFolderId))
        {
          string cachedFolderId;
          if (connection.User.FolderIds.TryGetValue(boxFolder, out cachedFolderId))
          {
            startFolderId = cachedFolderId;
            folderPath = boxFolder;
            index = boxFolder.TrimEnd('/').Split('/').Length;
          }
          else
          {
            try
            {
              IDictionary<string, JsonFolder> source = ListFolders(connection, boxFolderId, boxFolder);
              connection.User.FolderIds.Add(boxFolder, boxFolderId);
              foreach (KeyValuePair<string, JsonFolder> keyValuePair in source)
              {
                if ("folder" == keyValuePair.Value.Type && !connection.User.FolderIds.ContainsKey(keyValuePair.Key))
                  connection.User.FolderIds.Add(keyValuePair.Key, keyValuePair.Value.Id);
              }
              startFolderId = boxFolderId;
              folderPath = boxFolder;
              index = boxFolder.TrimEnd('/').Split('/').Length;
            }
            catch (Exception ex)
            {
              // A 404 on the given folder id is swallowed, and the walk then starts from the main
              // folder.
              if (!ex.Message.Contains("(404)"))
                throw;
            }
          }
        }
        while (index < segments.Length)
        {
          string folderName = segments[index].Trim();
          // Empty segments, such as the one before a leading slash or between doubled slashes, are
          // skipped without changing the current folder.
          if (0 < folderName.Length)
          {
            string previousFolderPath = folderPath;
            folderPath = folderPath + "/" + folderName;
            string cachedFolderId;
            if (connection.User.FolderIds.TryGetValue(folderPath, out cachedFolderId))
            {
              connection.Log.Write("FoundInCache", new List<(string, string)>()
              {
                ("FolderPath", folderPath),
                ("FolderId", cachedFolderId)
              });
              startFolderId = cachedFolderId;
            }
            else
              startFolderId = GetBoxFolderId(connection, startFolderId, previousFolderPath, folderName);
          }
          ++index;
        }
      }
      return startFolderId;
    }

    /// <summary>
    /// Sends one PUT that holds only the requested parts, for example
    /// {"description":"x","shared_link":{"access":"company","permissions":{"can_download":true}}}.
    /// Password and unshared_at are added inside shared_link only when set. If a shared link was
    /// asked for, the reply must contain one, or the method throws without a retry.
    /// </summary>
    private static string UpdateDocument(BoxConnection connection, string fileId, string path, string fileName, string boxDescription, bool createSharedLink, bool open, bool canDownload, string password, int expiresInDays)
    {
      string sharedLink = string.Empty;
      int tryCount = 0;

      while (true)
      {
        string json = string.Empty;
        try
        {
          List<string> stringList = new List<string>();
          if (!string.IsNullOrEmpty(boxDescription))
            stringList.Add(Quote("description") + ":" + Quote(Escape(boxDescription)));
          if (createSharedLink)
          {
            string s = Quote("shared_link") + ":{" + Quote("access") + ":" + Quote(open ? "open" : "company") + "," + Quote("permissions") + ":{" + Quote("can_download") + ":" + (canDownload ? "true" : "false") + "}";
            if (!string.IsNullOrEmpty(password))
              s = s + "," + Quote("password") + ":" + Quote(Escape(password));
            // The expiry date is today's local date plus the given number of days, written as
            // yyyy-MM-dd. A value of 0 or less leaves out unshared_at.
            if (0 < expiresInDays)
            {
              DateTime now = DateTime.Now;
              now = now.AddDays(expiresInDays);
              string unsharedAt = now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
              s = s + "," + Quote("unshared_at") + ":" + Quote(unsharedAt);
            }
            string str2 = s + "}";
            stringList.Add(str2);
          }
          json = "{" + string.Join(",", stringList) + "}";
          connection.Log.Write("UpdateDocument", new List<(string, string)>()
            {
              ("Json", HidePassword(json, password))
            });
          JToken jtoken = JObject.Parse(HttpWrapper.PutJson("https://api.box.com/2.0/files/" + fileId, connection.User.AccessToken, json));
          if (createSharedLink)
          {
            JObject jobject = jtoken["shared_link"] as JObject;
            if (jobject == null)
              throw new Exception("Shared Link was not created.");
            sharedLink = Convert.ToString(jobject["url"]);
            break;
          }
          sharedLink = string.Empty;
          break;
        }
        catch (Exception ex)
        {
          ++tryCount;
          connection.Log.Write("UpdateDescriptionException_" + tryCount.ToString(), ex);
          if (!ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") && !ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
          {
            DebugInfo.LogException.WriteException(connection.ModuleLabel, null, nameof (BoxConnector), "UpdateDocumentException_" + tryCount.ToString(), ex, new List<(string, string)>()
            {
              ("User", connection.User.Name),
              ("Path", path),
              ("File name", fileName),
              ("Json", HidePassword(json, password))
            });
            throw;
          }
          // Uses the same wait and six-attempt limit as the other loops. This loop does not call
          // RefreshTokens between attempts.
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          if (tryCount > 5)
            throw;
          else
          { connection.Log.Write("UpdateDescription_Retry", ""); }
        }
      }
      return sharedLink;
    }

    /// <summary>
    /// Masks the password only where it appears in the exact escaped and quoted form that
    /// UpdateDocument writes, so both log entries show "***" in its place.
    /// </summary>
    private static string HidePassword(string json, string password)
    {
      return string.IsNullOrEmpty(password) ? json : json.Replace(Quote(Escape(password)), Quote("***"));
    }

    /// <summary>
    /// For a replaced file, first asks whether the template instance already exists. A 404 from Get
    /// means it does not, and the instance is then created. A fresh upload skips this check and
    /// always creates the instance.
    /// </summary>
    private static void UpdateMetadata(BoxConnection connection, string fileId, string path, string fileName, bool updating, string templateId, IDictionary<string, string> indexData)
    {
      bool hasInstance = false;
      if (updating)
      {
        try
        {
          Get(connection, "/files/" + fileId + "/metadata/enterprise/" + templateId, "FileTemplate");
          hasInstance = true;
        }
        catch (Exception ex)
        {
          if (!ex.Message.Contains("(404)"))
            throw;
        }
      }
      int tryCount = 0;
      while (true)
      {
        string json = string.Empty;
        try
        {
          if (!string.IsNullOrEmpty(templateId))
          {
            connection.Log.Write("UpdateMetadata", new List<(string, string)>()
            {
              ("Count", indexData.Count.ToString())
            });
            string url = "https://api.box.com/2.0/files/" + fileId + "/metadata/enterprise/" + templateId;
            if (hasInstance)
            {
              // In string.Format, "{{" and "}}" produce literal braces. Each entry becomes
              // {"op":"add","path":"/key","value":literal}, and all of them are sent together as
              // one JSON Patch array by PUT.
              json = "[" + string.Join(",", FormatTemplateValues("{{" + Quote("op") + ":" + Quote("add") + "," + Quote("path") + ":" + Quote("/{0}") + "," + Quote("value") + ":{1}}}", indexData)) + "]";
              connection.Log.Write("Template_Update", new List<(string, string)>()
             {
                ("Json", json)
              });
              HttpWrapper.PutJson(url, connection.User.AccessToken, json);
            }
            else
            {
              // A new instance is sent by POST as a flat object such as
              // {"amount":1.5,"title":"x"}. The values are already JSON literals from
              // FormattedIndexData.
              json = "{" + string.Join(",", FormatTemplateValues(Quote("{0}") + ":{1}", indexData)) + "}";
              connection.Log.Write("Template_New", new List<(string, string)>() 
              {
                ("Json", json)
              });
              HttpWrapper.PostJson(url, connection.User.AccessToken, json);
            }
          }
        }
        catch (Exception ex)
        {
          ++tryCount;
          connection.Log.Write("UpdateMetadataException_" + tryCount.ToString(), ex);
          if (!ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") && !ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
          {
            DebugInfo.LogException.WriteException(connection.ModuleLabel, null,
              nameof (BoxConnector), "UpdateMetadataException_" + tryCount, ex, new List<(string, string)>()
              {
                ("User", connection.User.Name),
                ("Path", path),
                ("File name", fileName),
                ("Json", json)
              });
            throw;
          }
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          if (tryCount > 5)
            throw;
          else
          { connection.Log.Write("UpdateMetadata_Retry", ""); }
          continue;
        }
        break;
      }
    }

    /// <summary>
    /// Lists the parent's items and caches every subfolder path not already cached. It then finds
    /// the child by exact, case-sensitive path key or creates it. Callers hold the FolderIds lock,
    /// which this method relies on while it adds entries.
    /// </summary>
    private static string GetBoxFolderId(BoxConnection connection, string parentId, string parentPath, string folderName)
    {
      IDictionary<string, JsonFolder> source = ListFolders(connection, parentId, parentPath);
      foreach (KeyValuePair<string, JsonFolder> keyValuePair in source)
      {
        if ("folder" == keyValuePair.Value.Type && !connection.User.FolderIds.ContainsKey(keyValuePair.Key))
          connection.User.FolderIds.Add(keyValuePair.Key, keyValuePair.Value.Id);
      }
      string key = parentPath + "/" + folderName;
      string id = "";
      JsonFolder jsonFolder;
      if (!source.TryGetValue(key, out jsonFolder))
      {
        try
        {
          id = CreateFolder(connection, parentId, folderName);
          connection.User.FolderIds.Add(key, id);
        }
        catch (Exception ex)
        {
          // CreateFolder already retries 409 up to six attempts, so a conflict reaches this point
          // only after those are used up. The existing item is then looked up by name, ignoring
          // case.
          if (!ex.Message.Contains("(409)"))
          {
            DebugInfo.LogException.WriteException(connection.ModuleLabel, null, nameof (BoxConnector), "CreateFolder", ex, new List<(string, string)>()
            {
              ("Parent Id", parentId),
              ("Folder name", folderName)
            });
            throw;
          }
          jsonFolder = GetJsonFolderItem(connection, parentId, folderName);
          if (jsonFolder == null)
            throw;
        }
      }
      if (jsonFolder != null)
      {
        // An existing item with that name that is not a folder cannot be used as a folder, so this
        // throws.
        if ("folder" != jsonFolder.Type)
          throw new Exception(" Unable to create folder " + folderName + ", the destination already contains an item with that name.");
        id = jsonFolder.Id;
      }
      return id;
    }

    /// <summary>
    /// Returns only the child items of type folder, sorted by name. Each child gets the parent's
    /// Path.
    /// </summary>
    public static Folder[] GetFolders(BoxConnection connection, Folder folder)
    {
      return GetJsonFolderItems(connection, folder.Id).Where(jsonFolder => "folder" == jsonFolder.Type).Select(jsonFolder => new Folder(jsonFolder.Name, jsonFolder.Id, folder.Path)).OrderBy(subFolder => subFolder.Name).ToArray();
    }

    /// <summary>
    /// Returns the folder's name and id with an empty Path.
    /// </summary>
    public static Folder GetFolder(BoxConnection connection, string folderId)
    {
      JToken jtoken = JObject.Parse(Get(connection, "/folders/" + folderId, "Folder"));
      return new Folder(Convert.ToString(jtoken["name"]), Convert.ToString(jtoken["id"]), string.Empty);
    }

    /// <summary>
    /// Returns the id from the create reply. This uses the same retry policy as Get, except that
    /// tokens are not refreshed between attempts.
    /// </summary>
    private static string CreateFolder(BoxConnection connection, string parentId, string folderName)
    {
      int tryCount = 0;
      while (true)
      {
        try
        {
          connection.Log.Write("CreateFolder", new List<(string, string)>()
          {
            ("ParentId", parentId),
            ("FolderName", folderName)
          });
          string jsonReply = HttpWrapper.PostJson("https://api.box.com/2.0/folders", connection.User.AccessToken, "{" + Quote("name") + ":" + Quote(Escape(folderName)) + "," + Quote("parent") + ":{" + Quote("id") + ":" + Quote(parentId) + "}}");
          return Convert.ToString(JObject.Parse(jsonReply)["id"]);
        }
        catch (Exception ex)
        {
          ++tryCount;
          connection.Log.Write(string.Format("CreateFolderException_{0}", tryCount), ex);
          if (!ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") && !ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
          {
            DebugInfo.LogException.WriteException(connection.ModuleLabel, null, nameof (BoxConnector), string.Format("CreateFolder_{0}", tryCount), ex, new List<(string, string)>()
            {
              ("Parent Id", parentId),
              ("Folder name", folderName)
            });
            throw;
          }
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          if (tryCount > 5)
            throw;
          else
          { connection.Log.Write("CreateFolder_Retry", ""); }
        }
      }
    }

    /// <summary>
    /// Does nothing until the stored expiration has passed. ExtractTokens sets that expiration 600
    /// seconds before the real one, so the token is renewed early. The lock on the user keeps
    /// concurrent exports from refreshing at the same time.
    /// </summary>
    public static void RefreshTokens(BoxConnection connection)
    {
      lock (connection.User)
      {
        BoxUser user = connection.User;
        DateTime now = DateTime.Now;
        if (!(now > user.AccessExpiration))
          return;
        try
        {
          connection.Log.Write("RefreshTokens", new List<(string, string)>()
            {
                ("Delay", (user.AccessExpiration - user.AccessTime).TotalSeconds.ToString()),
                ("Expiration", user.AccessExpiration.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                ("Now", now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"))
            });
          if (!ExtractTokens(connection, NewTokens(connection, new Dictionary<string, string>()
          {
            {
              "grant_type",
              "refresh_token"
            },
            {
              "refresh_token",
              user.RefreshToken
            },
            {
              "client_id",
              ClientId
            },
            {
              "client_secret",
              ClientSecret
            }
          }), true))
            throw new Exception("Unable to refresh connection to Box.Com.");
        }
        catch (Exception ex)
        {
          connection.Log.Write("Exception", ex);
          // A 400 means the refresh grant was refused. It is turned into a message asking the user
          // to log in again.
          if (ex.Message.Contains("(400)"))
            throw new Exception("Unable to refresh connection to Box.Com. Please login to Box in the setup dialog and try to export the document again.");
          throw;
        }
      }
    }

    /// <summary>
    /// Handles the login redirect query. Tokens are requested only when state equals ConnectState
    /// and code is not empty. Because the &amp;&amp; operator short-circuits, any other query
    /// returns false without a request.
    /// </summary>
    public static bool NewTokens(BoxConnection connection, string query)
    {
      lock (connection.User)
      {
        NameValueCollection namevalueCollection = HttpUtility.ParseQueryString(query);
        string code = namevalueCollection["code"];
        return ConnectState == namevalueCollection["state"] && !string.IsNullOrEmpty(code) && ExtractTokens(connection, NewTokens(connection, new Dictionary<string, string>()
        {
          {
            "grant_type",
            "authorization_code"
          },
          {
            "code",
            code
          },
          {
            "client_id",
            ClientId
          },
          {
            "client_secret",
            ClientSecret
          }
        }), false);
      }
    }

    /// <summary>
    /// Posts the grant parameters to the token endpoint with the shared retry policy. The reply
    /// body is left out of the log.
    /// </summary>
    private static string NewTokens(BoxConnection connection, IDictionary<string, string> parameters)
    {
      connection.Log.Write("NewTokens_Request", new List<(string, string)>()
      {
        ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
        ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")),
        ("Access", connection.User.AccessTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
        ("User", connection.User.Name)
      });
      int tryCount = 0;
      while (true)
      {
        try
        {
          string reply = HttpWrapper.NewTokens("https://www.box.com/api/oauth2/token", parameters);
          connection.Log.Write("NewTokens_Reply", "");
          return reply;
        }
        catch (Exception ex)
        {
          ++tryCount;
          connection.Log.Write($"NewTokensException_{tryCount}", ex);
          if (!ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") && !ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
          {
            DebugInfo.LogException.WriteException(connection.ModuleLabel, null, nameof (BoxConnector), "NewTokens", ex, new List<(string, string)>()
            {
              ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")),
              ("User", connection.User.Name)
            });
            throw;
          }
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          if (tryCount > 5)
            throw;
          else
          { connection.Log.Write("NewTokens_Retry", ""); }
        }
      }
    }

    /// <summary>
    /// Returns false when the reply does not parse or lacks an access or refresh token. The empty
    /// throw just jumps to that path. Expiration is now plus expires_in minus 600 s; for example,
    /// 3600 gives a token that counts as expired after 3000 s.
    /// </summary>
    private static bool ExtractTokens(BoxConnection connection, string jsonReply, bool refresh)
    {
      BoxUser user = connection.User;
      JObject jobject;
      try
      {
        jobject = JObject.Parse(jsonReply);
        string accessToken = Convert.ToString(jobject["access_token"]);
        string refreshToken = Convert.ToString(jobject["refresh_token"]);
        int expiresIn = Convert.ToInt32(jobject["expires_in"]);
        if (string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(refreshToken))
          throw new Exception();
        DateTime now = DateTime.Now;
        user.NewTokens(accessToken, now, now.AddSeconds(expiresIn).AddSeconds(-600.0), refreshToken);
        connection.Log.Write("NewTokens", new List<(string, string)>()
        {
          ("Delay", (user.AccessExpiration - user.AccessTime).TotalSeconds.ToString()),
          ("Expiration", user.AccessExpiration.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
          ("Now", user.AccessTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"))
        });
        // The user is stored only when a login name is already known. On a first login the name is
        // filled in below and the user is saved there.
        if (!string.IsNullOrEmpty(user.Name))
          BoxManager.Instance.SaveUser(user);
      }
      catch (Exception ex)
      {
        DebugInfo.LogException.WriteException(connection.ModuleLabel, null, nameof (BoxConnector), "ExtractTokens", ex, new List<(string, string)>()
        {
          ("User", connection.User.Name)
        });
        connection.Log.Write("ExtractTokens_Reply", new List<(string, string)>()
        {
          ("Length", jsonReply == null ? "0" : jsonReply.Length.ToString())
        });
        return false;
      }
      // After an authorization-code login, the current user is fetched to set the login name and
      // the user is saved. Errors in this step are not caught here.
      if (!refresh)
      {
        connection.Log.Write("GetUser_Request", "");
        JToken jtoken = JObject.Parse(Get(connection, "/users/me", "User"));
        user.Name = Convert.ToString(jtoken["login"]);
        BoxManager.Instance.SaveUser(user);
        connection.Log.Write("GetUser_Reply", user.Name);
      }
      return true;
    }

    /// <summary>
    /// Returns the first item in the folder whose name matches, ignoring case, or null when no item
    /// matches.
    /// </summary>
    private static JsonFolder GetJsonFolderItem(BoxConnection connection, string parentId, string folderName)
    {
      return GetJsonFolderItems(connection, parentId, folderName).FirstOrDefault();
    }

    /// <summary>
    /// Returns every item, of any type, keyed by folderPath plus "/" plus the item name, and keeps
    /// the first item when names collide. The service's limit from each reply is reused. Paging
    /// stops when a page is shorter than that limit. For example, 2300 items give pages of 1000,
    /// 1000 and 300.
    /// </summary>
    private static IDictionary<string, JsonFolder> ListFolders(BoxConnection connection, string folderId, string folderPath)
    {
      connection.Log.Write("ListFolders_Request", new List<(string, string)>()
      {
        ("FolderId", folderId)
      });
      IDictionary<string, JsonFolder> result = new Dictionary<string, JsonFolder>();
      int offset = 0;
      int limit = 1000;
      while (limit != 0)
      {
        JObject jobject = JObject.Parse(Get(connection, string.Format("/folders/{0}/items?fields=id,type,name&limit={1}&offset={2}", folderId, limit, offset), "Folders"));
        JEnumerable<JToken> jenumerable = jobject["entries"].Children();
        limit = Convert.ToInt32(jobject["limit"]);
        int entryCount = jenumerable.Count();
        if (entryCount < limit)
          limit = 0;
        foreach (JToken jtoken in jenumerable)
        {
          JsonFolder jsonFolder = JsonConvert.DeserializeObject<JsonFolder>(Convert.ToString(jtoken));
          string key = folderPath + "/" + jsonFolder.Name;
          if (!result.ContainsKey(key))
            result.Add(key, jsonFolder);
        }
        offset += entryCount;
      }
      connection.Log.Write("ListFolders_Reply", Convert.ToString(result.Count));
      return result;
    }

    /// <summary>
    /// Uses the same paging as ListFolders. Without itemName it collects every item. With itemName
    /// it stops and returns the first match, ignoring case, and returns an empty list only after
    /// reading all pages with no match.
    /// </summary>
    private static IEnumerable<JsonFolder> GetJsonFolderItems(BoxConnection connection, string folderId, string itemName = null)
    {
      connection.Log.Write("GetFolders_Request", new List<(string, string)>()
      {
        ("FolderId", folderId),
        ("FolderName", itemName != null ? itemName : "null")
      });
      List<JsonFolder> jsonFolderList = new List<JsonFolder>();
      int offset = 0;
      int limit = 1000;
      while (limit != 0)
      {
        JObject jobject = JObject.Parse(Get(connection, string.Format("/folders/{0}/items?fields=id,type,name&limit={1}&offset={2}", folderId, limit, offset), "FolderItems"));
        JEnumerable<JToken> jenumerable = jobject["entries"].Children();
        limit = Convert.ToInt32(jobject["limit"]);
        int entryCount = jenumerable.Count();
        if (entryCount < limit)
          limit = 0;
        foreach (JToken jtoken in jenumerable)
        {
          JsonFolder jsonFolder = JsonConvert.DeserializeObject<JsonFolder>(Convert.ToString(jtoken));
          if (itemName == null)
            jsonFolderList.Add(jsonFolder);
          else if (string.Compare(itemName, jsonFolder.Name, StringComparison.CurrentCultureIgnoreCase) == 0)
            return new JsonFolder[1]
            {
              jsonFolder
            };
        }
        offset += entryCount;
      }
      connection.Log.Write("GetFolders_Reply", "Folder", jsonFolderList.Select(folder => folder.Name));
      return jsonFolderList;
    }

    /// <summary>
    /// Streams the file through SHA-1 and returns 40 lowercase hex characters, compared with the
    /// service's sha1 in UploadDocument.
    /// </summary>
    private static string Sha1(string fileName)
    {
      StringBuilder stringBuilder = new StringBuilder();
      using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
      {
        using (BufferedStream inputStream = new BufferedStream(fileStream))
        {
          using (SHA1Managed shA1Managed = new SHA1Managed())
          {
            foreach (byte hashByte in shA1Managed.ComputeHash(inputStream))
              stringBuilder.AppendFormat("{0:x2}", hashByte);
          }
        }
      }
      return Convert.ToString(stringBuilder);
    }

    /// <summary>
    /// Applies format to each entry, with {0} as the field key and {1} as the ready JSON value.
    /// </summary>
    private static string[] FormatTemplateValues(string format, IEnumerable<KeyValuePair<string, string>> indexData)
    {
      return indexData.Select(kvp => string.Format(format, kvp.Key, kvp.Value)).ToArray();
    }

    /// <summary>
    /// Backslashes are escaped first; doing it later would double the backslashes added by the
    /// other replacements. Example: a"b\c becomes a\"b\\c, and "/" becomes \/, which JSON also
    /// accepts.
    /// </summary>
    private static string Escape(string value)
    {
      return value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("/", "\\/").Replace("\b", "\\b").Replace("\f", "\\f").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t");
    }

    /// <summary>
    /// Adds the surrounding quotes only. Callers escape the value first wherever it can contain
    /// quotes.
    /// </summary>
    private static string Quote(string value)
    {
      return "\"" + value + "\"";
    }
  }
}
