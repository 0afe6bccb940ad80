/*
 * Wraps the remote document service's REST API: lookups of user, date format, tag profiles, index
 * fields and reference values, plus document upload and token handling. Each request runs in a
 * retry loop. The loop logs the request and retries only when the exception message shows a closed
 * connection or HTTP 401, 502 or 503. Between attempts it sleeps and, for GET and upload,
 * refreshes tokens. UploadFile ties the lookups together: it fetches the user and their date
 * format, converts mapped values into index data, then posts the file. Token replies go through
 * ExtractTokens, which updates the shared EnadocUser and persists it through EnadocManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RaltaVik.Extensions;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.ExportToEnadoc
{
  public class EnadocConnector
  {
    /// <summary>
    /// These are the field types GetIndexFields keeps. EnadocIndexData treats 1 as text, 2 as a
    /// reference list and 3 as a date.
    /// </summary>
    private static readonly List<int> ExpectedTypes = new List<int> { 1, 2, 3 };
    public static string GetDateFormat(EnadocConnection connection, int userId)
    {
      // The returned string is later passed to DateTime.ToString in EnadocIndexData, so it is used
      // as a .NET format string.
      var response = Get(connection, string.Format("/api/v3/users/{0}/settings", userId), "DateFormat");
      var dateFormat = JObject.Parse(response)["dateFormat"];
      return Convert.ToString(dateFormat);
    }

    public static User GetUser(EnadocConnection connection)
    {
      var response = Get(connection, "/api/v3/me", "User");
      var user = JObject.Parse(response);
      var userName = user["userName"];

      // A missing name or id becomes an empty string or 0, since Convert maps a null token that
      // way.
      return new User(Convert.ToString(userName), Convert.ToInt32(user["id"]));
    }

    public static TagProfile[] GetTagProfiles(EnadocConnection connection)
    {
      var tagProfileResponse = Get(connection, "/api/v3/tagprofiles", "TagProfiles");
      // Profiles are ordered by library name, then by profile name, so profiles of one library sit
      // together.
      return JArray.Parse(tagProfileResponse)
        .Select(entry => new TagProfile(Convert.ToString(entry["name"]), Convert.ToInt32(entry["id"]),
          Convert.ToString(entry["libraryName"]), Convert.ToInt32(entry["libraryId"])))
        .OrderBy(tagProfile => tagProfile.LibraryName)
        .ThenBy(tagProfile => tagProfile.Name)
        .ToArray();
    }

    public static IndexField[] GetIndexFields(EnadocConnection connection, int libraryId)
    {
      // The extra key/value pair only labels the request log entry.
      var indexFieldResponse = Get(connection, $"/api/v3/libraries/{libraryId}/indexes", "IndexFields", "Lirabry", libraryId.ToString());
      // Fields whose type is not in ExpectedTypes are dropped. Each type 2 field triggers its own
      // GetValues request, so a library with three list fields costs four requests in all. Other
      // kept fields get an empty values array.
      return JArray.Parse(indexFieldResponse).Select(entry => new
        {
          entry,
          fieldType = Convert.ToInt32(entry["type"]),
        }).Where(a => ExpectedTypes.Contains(a.fieldType)).Select(a => new
      {
        a.entry,
        a.fieldType,
        fieldId = (Convert.ToInt32(a.entry["id"]))
      })
        .Select(a => new IndexField(Convert.ToString(a.entry["name"]), a.fieldId, a.fieldType,
          (a.fieldType == 2) ? GetValues(connection, a.fieldId) : new string[][] { }))
        .OrderBy(indexField => indexField.Name).ToArray();
    }

    public static string[][] GetValues(EnadocConnection connection, int indexFieldId)
    {
      // Each reference becomes a pair [id, value]. EnadocIndexData matches user input against
      // element 1 and sends element 0 as the reference id.
      var response = Get(connection, $"/api/v3/indexes/{indexFieldId}/references", "Values", "IndexFieldId", indexFieldId.ToString());
      return JArray.Parse(response)
        .Select(entry => new[] { Convert.ToString(entry["id"]), Convert.ToString(entry["value"]) }).ToArray();
    }

    /// <summary>
    /// Sends a GET with the current access token and returns the raw reply text. The key/value pair
    /// defaults to empty strings and is still appended to the request log entry.
    /// </summary>
    private static string Get(EnadocConnection connection, string url, string label, string key = "", string value = "")
    {
      connection.Log.Write($"Get{label}_Request", new List<(string, string)> { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("User", connection.User.Name), ("Url", url), (key, value) });

      var retries = 0;
      while (true)
      {
        try
        {
          var reply = HttpWrapper.Get(connection.EnadocUrl + url, connection.User.AccessToken);
          connection.Log.Write($"Get{label}_Reply", reply);
          return reply;
        }
        catch (Exception e)
        {
          retries++;
          connection.Log.Write($"Get{label}Exception_{retries}", e);
          // Transient failures are recognised only by text in the exception message. Any other
          // error is written to the error log and rethrown on the first attempt.
          if (!e.Message.Contains("The underlying connection was closed:") && !e.Message.Contains("(401)") && !e.Message.Contains("(502)") && !e.Message.Contains("(503)"))
          {
            LogException.WriteException(connection.ModuleLabel, null, "EnadocConnector", $"Get{label}_{retries}", e,
              new List<(string, string)>
              { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("User", connection.User.Name), ("Url", url), });
            throw;
          }
          // The wait is at least one second even when RetryDelaySeconds is zero or negative. A
          // value of 3 gives 3000 ms.
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          // Refresh runs before the limit check, so even the final failing attempt may renew
          // tokens. RefreshTokens sends nothing unless AccessExpiration has passed, which lets a
          // 401 caused by an expired token succeed on the next attempt.
          RefreshTokens(connection);
          // retries is raised before this check, so at most six attempts are made: the sixth
          // failure makes retries 6 and rethrows.
          if (retries > 5)
          {
            throw;
          }
          connection.Log.Write($"Get{label}_Retry", "");
        }
      }
    }

    /// <summary>
    /// Each upload first spends two GET requests, for the user and for their date format. The
    /// result holds the single key link. Any failure is written to the session log and rethrown
    /// unchanged.
    /// </summary>
    public static IDictionary<string, string> UploadFile(EnadocConnection connection, string sourceFileName, string enadocMimeType,
      int tagProfileId, string documentName, IndexField[] libraryIndexFields, IDictionary<int, string> mappedValues, string[] dateFormat)
    {
      try
      {
        var user = GetUser(connection);
        var enadocDateFormat = GetDateFormat(connection, user.Id);
        var enadocIndexData = EnadocIndexData(libraryIndexFields, mappedValues, dateFormat, enadocDateFormat);

        return UploadDocument(connection, sourceFileName, enadocMimeType, tagProfileId, documentName, enadocIndexData);
      }
      catch (Exception e)
      {
        connection.Log.Write("Exception", e);
        throw;
      }
    }

    private static Dictionary<string, string> UploadDocument(EnadocConnection connection, string sourceFileName, string enadocMimeType, int tagProfileId, string documentName, IDictionary<int, string[]> enadocIndexData)
    {
      connection.Log.Write("UploadDocument_Request", new List<(string, string)>
        { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("User", connection.User.Name), ("TagProfileId", tagProfileId.ToString()), ("DocumentName", documentName), ("FileName", sourceFileName), });
      string jsonAnswer;

      var retries = 0;
      while (true)
      {
        try
        {
          // Pair element 0 becomes value and element 1 the reference id. A null element 1 gives
          // referenceId -1.
          EnadocIndex[] enadocIndexes = enadocIndexData.Select(kvp => new EnadocIndex(kvp.Value[1]) { id = Convert.ToInt32(kvp.Key), value = kvp.Value[0] }).ToArray();

          var enadocDocumentData = new EnadocDocumentData { documentName = documentName, tagProfileId = tagProfileId, indexes = enadocIndexes };
          // Null and default-valued properties are left out. A referenceId of -1 equals its
          // DefaultValue and is dropped, as is a null value. So text and date indexes send only
          // value, and list indexes send only referenceId.
          var parameter = JsonConvert.SerializeObject(enadocDocumentData, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });

          // The serialized metadata, file name and MIME type go to HttpWrapper.PostFile, which
          // uses the connection's timeout.
          jsonAnswer = HttpWrapper.PostFile(connection.EnadocUrl + "/api/v3/documents/?type=simple", connection.User.AccessToken,
            connection.TimeoutSeconds, parameter, sourceFileName, enadocMimeType);
          connection.Log.Write("UploadDocument_Reply", jsonAnswer);
        }
        catch (Exception e)
        {
          retries++;
          connection.Log.Write($"UploadDocumentException_{retries}", e);
          // Same transient-failure rule and six-attempt limit as Get.
          if (!e.Message.Contains("The underlying connection was closed:") && !e.Message.Contains("(401)") && !e.Message.Contains("(502)") && !e.Message.Contains("(503)"))
          {
            LogException.WriteException(connection.ModuleLabel, null, "EnadocConnector", $"UploadDocumentException_{retries}", e,
              new List<(string, string)>
              { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("User", connection.User.Name), ("Tag profile Id", tagProfileId.ToString()), ("FileName", sourceFileName), });
            throw;
          }
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          RefreshTokens(connection);
          if (retries > 5)
          {
            throw;
          }
          connection.Log.Write("UploadDocument_Retry", "");
          // continue repeats the attempt. The break below is reached only after a successful post,
          // which guarantees jsonAnswer is set.
          continue;
        }
        break;
      }
      var resultJson = JObject.Parse(jsonAnswer);

      // Only the reply's url property is returned. A missing url gives a null link.
      return new Dictionary<string, string> { { "link", (string)resultJson["url"] } };
    }

    /// <summary>
    /// Turns mapped values, keyed by index field id, into pairs [text value, reference id]. Ids not
    /// found among the library's fields are skipped, as are fields whose type matches no case.
    /// Example: a type 2 field with values [["7","Red"]] and input "red" yields [null, "7"], while
    /// input "Blue" throws.
    /// </summary>
    private static IDictionary<int, string[]> EnadocIndexData(IndexField[] libraryIndexFields, IDictionary<int, string> mappedValues, string[] dateFormat, string enadocDateFormat)
    {
      IDictionary<int, string[]> enadocIndexData = new Dictionary<int, string[]>();
      foreach (var kvp in mappedValues)
      {
        var libraryIndexField = libraryIndexFields.FirstOrDefault(a => a.Id == kvp.Key);
        if (libraryIndexField == null) continue;
        switch (libraryIndexField.Type)
        {
          case 1:
            enadocIndexData.Add(libraryIndexField.Id, new[] { kvp.Value, null });
            break;
          case 2:
            // The match is case-insensitive under the current culture, against the display value
            // in element 1.
            var indexValue = libraryIndexField.Values.FirstOrDefault(indexFieldValues =>
              string.Compare(indexFieldValues[1], kvp.Value, StringComparison.CurrentCultureIgnoreCase) == 0);
            if (indexValue == null)
              throw new Exception($@"Unable to map field {libraryIndexField.Name}, value {kvp.Value} is invalid.");
            enadocIndexData.Add(libraryIndexField.Id, new[] { null, indexValue[0] });
            break;
          case 3:
            // Empty date values are left out of the document, while empty text values are sent as
            // they are. A date is parsed with the caller's formats via ToDate, then rewritten in
            // the service's format with the invariant culture.
            if (!string.IsNullOrEmpty(kvp.Value))
              enadocIndexData.Add(libraryIndexField.Id, new[] { kvp.Value.ToDate(dateFormat).ToString(enadocDateFormat, System.Globalization.CultureInfo.InvariantCulture), null });
            break;
        }
      }

      return enadocIndexData;
    }

    /// <summary>
    /// Renews the access token with the refresh_token grant, but only once AccessExpiration has
    /// passed; otherwise it returns without a request. Locking on the shared EnadocUser means two
    /// callers on one user refresh once: the second sees the new expiration and skips.
    /// </summary>
    public static void RefreshTokens(EnadocConnection connection)
    {
      lock (connection.User)
      {
        var enadocUser = connection.User;
        var now = DateTime.Now;
        if (now > enadocUser.AccessExpiration)
        {
          try
          {
            connection.Log.Write("RefreshTokens", new List<(string, string)>
              { ("Delay", (enadocUser.AccessExpiration - enadocUser.AccessTime).TotalSeconds.ToString()), ("Expiration", enadocUser.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Now", now.ToString("yyyy-MM-dd HH:mm:ss.fff")), });
            if (ExtractTokens(connection, NewTokens(connection, new Dictionary<string, string>
                {
                  {"grant_type", "refresh_token"}, {"refresh_token", enadocUser.RefreshToken},
                  {"client_id", connection.ClientId}, {"client_secret", connection.ClientSecret}
                }), true))
              return;
            // Reached when ExtractTokens returns false, that is when the reply fails to parse or
            // lacks a token.
            throw new Exception("Unable to refresh connection to Enadoc.Com.");
          }
          catch (Exception e)
          {
            connection.Log.Write("Exception", e);
            // An HTTP 400, read from the message text, becomes a request to log in again. Other
            // errors are rethrown unchanged.
            if (e.Message.Contains("(400)"))
              throw new Exception("Unable to refresh connection to Enadoc.Com. Please login to Enadoc in the setup dialog and try to export the document again.");

            throw;
          }
        }
      }
    }

    /// <summary>
    /// Completes a login. It reads authcode from a query string such as "authcode=abc&amp;state=x"
    /// and exchanges it with the authorization_code grant. It returns false without any request
    /// when authcode is absent or empty. Monitor locks are reentrant, so the nested lock reached
    /// through ExtractTokens, GetUser, Get and RefreshTokens does not deadlock.
    /// </summary>
    public static bool NewTokens(EnadocConnection connection, string query)
    {
      lock (connection.User)
      {
        var queryString = HttpUtility.ParseQueryString(query);
        var authCode = queryString["authcode"];
        return !string.IsNullOrEmpty(authCode) && ExtractTokens(connection,
          NewTokens(connection, new Dictionary<string, string>
          {
            {"grant_type", "authorization_code"}, {"code", authCode}, {"client_id", connection.ClientId},
            {"client_secret", connection.ClientSecret}
          }), false);
      }
    }

    /// <summary>
    /// Posts the grant parameters to the token endpoint and returns the raw reply. Only the reply
    /// length is written to the log here.
    /// </summary>
    private static string NewTokens(EnadocConnection connection, IDictionary<string, string> parameters)
    {
      connection.Log.Write("NewTokens_Request", new List<(string, string)>
        { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Access", connection.User.AccessTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")), ("User", connection.User.Name), });

      var retries = 0;
      while (true)
      {
        try
        {
          var reply = HttpWrapper.NewTokens($"{connection.EnadocUrl}/api/v3/token", parameters);
          connection.Log.Write("NewTokens_Reply", new List<(string, string)> { ("Length", (reply ?? "").Length.ToString()) });
          return reply;
        }
        catch (Exception e)
        {
          retries++;
          connection.Log.Write($"NewTokensException_{retries}", e);
          if (!e.Message.Contains("The underlying connection was closed:") && !e.Message.Contains("(401)") && !e.Message.Contains("(502)") && !e.Message.Contains("(503)"))
          {
            LogException.WriteException(connection.ModuleLabel, null, "EnadocConnector", "NewTokens", e,
              new List<(string, string)>
              { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Expiration", connection.User.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("User", connection.User.Name), });
            throw;
          }
          // There is no token refresh between attempts here, because this loop is the token
          // request itself.
          Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));
          if (retries > 5)
          {
            throw;
          }
          connection.Log.Write("NewTokens_Retry", "");
        }
      }
    }

    /// <summary>
    /// Parses a token reply into the shared user. It returns false, after logging the error, when
    /// parsing fails or either token is empty.
    /// </summary>
    private static bool ExtractTokens(EnadocConnection connection, string jsonReply, bool refresh)
    {
      var enadocUser = connection.User;
      try
      {
        var reply = JObject.Parse(jsonReply);

        var accessToken = Convert.ToString(reply["access_token"]);
        var refreshToken = Convert.ToString(reply["refresh_token"]);
        var expiresIn = Convert.ToInt32(reply["expires_in"]);
        // The bare exception sends missing tokens to the catch below, giving the same false result
        // as bad JSON.
        if (string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(refreshToken))
          throw new Exception();
        var accessTime = DateTime.Now;
        // Expiration is set 600 seconds early. For example, expires_in 3600 gives an
        // AccessExpiration 50 minutes after AccessTime, so refreshing starts ten minutes before
        // the server-side expiry.
        enadocUser.NewTokens(accessToken, accessTime, accessTime.AddSeconds(expiresIn).AddSeconds(-600), refreshToken);
        connection.Log.Write("NewTokens", new List<(string, string)>
          { ("Delay", (enadocUser.AccessExpiration - enadocUser.AccessTime).TotalSeconds.ToString()), ("Expiration", enadocUser.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("Access", enadocUser.AccessTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")), ("User", enadocUser.Name), });

        // The user is saved here only when it already has a name. On a first login the name stays
        // empty until GetUser below fills it in.
        if (!string.IsNullOrEmpty(enadocUser.Name))
          EnadocManager.Instance.SaveUser(enadocUser);
      }
      catch (Exception e)
      {
        LogException.WriteException(connection.ModuleLabel, null, "EnadocConnector", "ExtractTokens", e,
          new List<(string, string)>
          { ("User", connection.User.Name), });
        connection.Log.Write("ExtractTokens_Reply", new List<(string, string)> { ("Length", (jsonReply ?? "").Length.ToString()) });
        return false;
      }

      connection.Log.Write("GetUser_Request", "");
      // After a fresh login, but not after a refresh, the name is fetched with the new token and
      // the user is saved. An exception from GetUser propagates rather than turning into false.
      if (!refresh)
      {
        enadocUser.Name = GetUser(connection).Name;
        EnadocManager.Instance.SaveUser(enadocUser);
      }
      return true;
    }

    public static readonly string ClientId = "YOUR_CLIENT_ID";
    public static readonly string ClientSecret = "YOUR_CLIENT_SECRET";
    public static readonly string RedirectUrl = "login_success.html";
  }
}
