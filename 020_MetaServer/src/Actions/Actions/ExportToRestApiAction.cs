/*
 * Sends the document's selected files to a REST API. Each enabled request from the settings runs
 * in order for every file, and values from each JSON or XML response are mapped into exporter or
 * document fields. Beforehand, every selected file gets a unique export path, and the REST user
 * cached for this settings instance is loaded, with OAuth 2.0 tokens refreshed when a provider is
 * set. That one user object is shared for the run: a login request is skipped while its cached
 * token is unexpired, and ProcessJson stores newly returned tokens in it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Common.Exceptions;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToRestApi;
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using EvlaNia.Activation;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using Newtonsoft.Json.Linq;
using MiroNor;
using DebugInfo = EvlaNia.DebugInfo;

namespace MetaServer.Actions.Actions
{
  internal class ExportToRestApiAction : ProcessAction
  {
    public ExportToRestApiAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new ExportToRestApiSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.MetaServer_RestApi)
    { }

    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      // Default done
      int actionResult = 1;
      ExportToRestApiSettings settings = (ExportToRestApiSettings)ActionSettings;
      // A FileSource of 0 means no source was chosen, so no files could be selected.
      if (settings.FileSource == 0)
        throw new Exception("No File source selected in the setup dialog box.");
      List<SelectedFile> selectedFiles = new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory)
        .SelectedFiles(settings.FileSource, settings.FileSourceLabels);
      // Evaluate file names for the whole documents (with all sources)
      EvaluateFileNames(selectedFiles); // Check and fill ExportDirectory, ExportFileName, ExportExtension
      // The log folder comes from the settings' Log value; the same log goes to token refresh and
      // to every request.
      DebugInfo.Log log = new DebugInfo.Log(DebugInfo.Log.DirectoryName(settings.Log, "MetaServer"), "RestApi");
      // Stays empty when no OAuth 2.0 provider is configured and is then passed to every request
      // as an empty string.
      string oauth2AccessToken = String.Empty;
      // If OAuth 2.0 enabled, refresh tokens if needed
      RestUser user = RestUser.FromBytes(RestManager.Instance.UserInfo(settings.InstanceId.ToString()));
      if (!String.IsNullOrEmpty(settings.OAuth2Settings.Provider))
      {
        // Check and refresh the tokens if needed.
        if (RestConnector.RefreshTokens(settings.OAuth2Settings, user, log))
          RestManager.Instance.SaveUser(user);
        // Use AccessToken in Common requests
        oauth2AccessToken = user.AccessToken;
      }
      // Every enabled request runs once per selected file, so a login request repeats for each
      // file unless a cached token lets it be skipped.
      foreach (SelectedFile selectedFile in selectedFiles)
      {
        // Run the requests
        for (int requestIndex = 0; requestIndex < settings.Requests.Length; requestIndex++)
        {
          RequestSettings requestSettings = settings.Requests[requestIndex];
          if (!requestSettings.Enabled)
            continue;
          try
          {
            Field[] fields = settings.ExporterSettings.ExporterFields;
            // If current user info from cache mapped to Access Token, Expires In/At fields
            // Use them instead of the actual login request response as needed
            bool isAccessToken = requestSettings.ResponseMapping.ContainsKey(ExporterFieldsSettings.AccessToken.Id);
            bool isExpiresInOrAt = requestSettings.ResponseMapping.ContainsKey(ExporterFieldsSettings.AccessExpiresIn.Id) ||
              requestSettings.ResponseMapping.ContainsKey(ExporterFieldsSettings.AccessExpiresAt.Id);
            // A request counts as a login only when it maps both the access token and an expiry
            // field; only then may the cached token stand in for it.
            if (isAccessToken && isExpiresInOrAt)
            {
              DateTime timeNow = DateTime.Now;
              // When stored by ProcessJson, AccessExpiration is already 600 seconds early, so the
              // cached token is reused only while that margin remains.
              if (timeNow < user.AccessExpiration)
              {
                // The log masks the token as *** and writes an empty value when there is no token.
                log.Write("SkipLogin",
                  new List<(string name, string value)>
                  {
                    ("Now", timeNow.ToString("yyyy/MM/dd HH:mm:ss.fffff", CultureInfo.InvariantCulture)),
                    ("Expiration", user.AccessExpiration.ToString("yyyy/MM/dd HH:mm:ss.fffff", CultureInfo.InvariantCulture)),
                    ("AccessToken", String.IsNullOrEmpty(user.AccessToken) ? String.Empty : "***")
                  });
                // Fill the Access Token Field in the processed document
                fields.First(fld => fld.Id == ExporterFieldsSettings.AccessToken.Id).Value = user.AccessToken;
                // Skip this request
                continue;
              }
            }

            EvaluateRequest evaluator = new EvaluateRequest();
            evaluator.Evaluate("", ServerInfo, Document, selectedFile, fields);
            // SendRequest throws RetryException for failures worth repeating and throws other
            // failures as they are.
            RequestResponse response = Utilities.DoRetry<RequestResponse>(3000, 1, 4, SendRequest,
              requestSettings, oauth2AccessToken, evaluator, selectedFile, log, requestIndex);
            // Only JSON and XML bodies are mapped; any other display format fails the request.
            switch (response.DisplayFormat)
            {
              case DisplayFormatType.JSON:
                ProcessJson(settings, requestSettings, response.Body, user);
                break;

              case DisplayFormatType.XML:
                ProcessXml(settings, requestSettings, response.Body, user);
                break;

              default:
                throw new Exception("Unexpected response format: " + response.DisplayFormat);
            }
          }
          catch (Exception ex)
          {
            // Any failure, including parsing and mapping, makes the action's result 2, while the
            // remaining requests and files still run.
            actionResult = 2;
            // When the workflow has no action to follow a result of 2, the failure is thrown as
            // DontStopQueueException with the original exception inside.
            if (WorkflowManager.HasNoNextAction(Document.WorkflowDefinition.Actions, ActionIndex, actionResult))
              throw new DontStopQueueException("Export failed.", ex);
          }
        }
      }

      // Returns 1 when every enabled request succeeded or was skipped, otherwise 2.
      return actionResult;
    }

    /// <summary>
    /// Evaluates the export path template for each selected file and stores the directory, base
    /// name and extension on it. A counter suffix is raised until the path no longer matches,
    /// ignoring case, any path already given to an earlier file.
    /// </summary>
    private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
    {
      EvaluateFileFileName exportFileName = new EvaluateFileFileName(new[] { "", "SoFN", "", "FTEx" }, EvaluateText.SyntaxType.UnixPath);
      List<string> exportFilePaths = new List<string>();
      foreach (SelectedFile selectedFile in selectedFiles)
      {
        string previousPath = string.Empty;
        // The suffix starts at 1 for each file and rises only while the evaluated path collides.
        int suffix = 1;
        while (true)
        {
          string exportPath;
          // Catch errors in validation and convert to meaningful exceptions with details
          try
          {
            // Backslashes become forward slashes and outer slashes are trimmed, so /out\a.pdf/
            // becomes out/a.pdf.
            exportPath = exportFileName.Evaluate(ServerInfo, Document, selectedFile, suffix, selectedFile.MimeTypeExtension)
              .Text(exportFileName.Syntax, "", "", " ").Replace('\\', '/').Trim('/');
            if (String.IsNullOrEmpty(exportPath))
              throw new Exception("No export file name defined.");
          }
          catch (Exception ex)
          {
            // Every evaluation error, including the empty-name case above, is rethrown as "Invalid
            // export file name." with the cause inside.
            throw new Exception("Invalid export file name.", ex);
          }
          // Use the path if it is not taken yet, otherwise try the next suffix
          if (!exportFilePaths.Contains(exportPath, StringComparer.CurrentCultureIgnoreCase))
          {
            selectedFile.ExportDirectory = Path.GetDirectoryName(exportPath);
            selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(exportPath);
            selectedFile.ExportExtension = Path.GetExtension(exportPath);
            exportFilePaths.Add(exportPath);
            break;
          }
          // Don't expect the Date/Time/Header/Counter to be different for the same document and source
          if (previousPath == exportPath)
            throw new Exception($"Trying to export multiple files with the same name: {exportPath}");
          previousPath = exportPath;
          suffix++;
        }
      }
    }
    /// <summary>
    /// Sends one request and returns the response only on success. On failure it throws
    /// RetryException when the request is worth repeating, or throws the response's own exception
    /// otherwise.
    /// </summary>
    private static readonly Func<RequestSettings, string, EvaluateRequest, SelectedFile, DebugInfo.Log, int, RequestResponse> SendRequest =
      (requestSettings, oauth2AccessToken, evaluator, selectedFile, log, requestIndex) =>
      {
        RequestResponse response = HttpWrapper.SendRequest(requestSettings, oauth2AccessToken, evaluator, selectedFile, log, requestIndex);
        if (!response.IsSuccess)
        {
          
          // These statuses always throw RetryException; the comment below ties this to the REST
          // API session possibly expiring.
          switch (response.StatusCode)
          {
            case HttpStatusCode.Unauthorized:
            case HttpStatusCode.Conflict:
            case (System.Net.HttpStatusCode) 429: // Requests count exceeded limit
            case HttpStatusCode.InternalServerError:
            case HttpStatusCode.BadGateway:
            case HttpStatusCode.ServiceUnavailable:
            case HttpStatusCode.GatewayTimeout:
              // Retry - REST API session may expire
              throw new RetryException(response.ErrorMessage);
            default:
              // Retry in some cases
              if (response.ErrorMessage.Contains("An existing connection was forcibly closed by the remote host")
                || response.ErrorMessage.Contains("Connection was closed by the remote connection end")
                || response.ErrorMessage.Contains("No connection could be made because the target machine actively refused it")
                || response.ErrorMessage.Contains("Server shutdown in progress")
                || response.ErrorMessage.Contains("Service Unavailable")
                || response.ErrorMessage.Contains("Unable to connect to the remote server")
                || response.ErrorMessage.Contains("The underlying connection was closed:"))
                throw new RetryException(response.ErrorMessage);
              else
                throw response.Exception;
          }
        }
        return response;
      };

    /// <summary>
    /// Reads each mapped JSON path from the response into the exporter field with that id, or
    /// failing that into the workflow field with that id. Any returned access token is cached on
    /// user together with its expiry.
    /// </summary>
    private void ProcessJson(ExportToRestApiSettings settings, RequestSettings requestSettings, string responseBody, RestUser user)
    {
      // JObject.Parse needs the body's root to be a JSON object; an array or plain value at the
      // root throws.
      JToken jRoot = JObject.Parse(responseBody);
      string accessToken = string.Empty;
      string expiresIn = string.Empty;
      string expiresAt = string.Empty;
      foreach (KeyValuePair <Guid, string> kvp in requestSettings.ResponseMapping)
      {
        string path = kvp.Value;
        // Mappings with a blank path are ignored; any other path that finds nothing throws.
        if (string.IsNullOrWhiteSpace(path))
          continue;
        Field exporterField = settings.ExporterSettings.ExporterFields.FirstOrDefault(fld => fld.Id == kvp.Key);
        // Mapping paths use backslashes as separators, so \data\token becomes the query
        // $.data.token.
        JToken jToken = jRoot.SelectToken("$" + path.Replace('\\', '.'));
        
        if (jToken == null)
          throw new Exception("JSON value not found: " + path);
        
        // An exporter field with the mapped id wins; workflow fields are searched only when none
        // matches.
        if (exporterField != null)
        {
          exporterField.Value = jToken.ToString();
          // Store access token in user data if we need to cache it
          if (exporterField.Id == ExporterFieldsSettings.AccessToken.Id)
            accessToken = exporterField.Value;
          else if (exporterField.Id == ExporterFieldsSettings.AccessExpiresIn.Id)
            expiresIn = exporterField.Value;
          else if (exporterField.Id == ExporterFieldsSettings.AccessExpiresAt.Id)
            expiresAt = exporterField.Value;
        }
        else
        {
          Field documentField = Document.WorkflowDefinition.Fields.FirstOrDefault(fld => fld.Id == kvp.Key);
          if (documentField == null)
            throw new Exception($"Map field not found: {kvp.Key}");
          Document.SetFieldValue(documentField.Id, jToken.ToString());
        }
      }
      // Cache the access token and its expiration time
      if (!String.IsNullOrEmpty(accessToken))
      {
        DateTime timeNow = DateTime.Now;
        user.AccessToken = accessToken;
        user.AccessTime = timeNow;
        try
        {
          // Expires In takes precedence over Expires At when both were mapped.
          if (!String.IsNullOrEmpty(expiresIn))
          {
            // Example: expiresIn 3600 gives an expiration 3000 seconds from now, 600 seconds
            // before the stated lifetime ends.
            user.AccessExpiration = timeNow.AddSeconds(Convert.ToInt32(expiresIn)).AddSeconds(-600);
            RestManager.Instance.SaveUserInfo(user.ToBytes());
          }
          else if (!String.IsNullOrEmpty(expiresAt))
          {
            // Expires At must match dd/MM/yyyy HH:mm:ss tt exactly under the invariant culture; a
            // mismatch throws and is swallowed below, so nothing is saved.
            user.AccessExpiration = DateTime.ParseExact(expiresAt, "dd/MM/yyyy HH:mm:ss tt", CultureInfo.InvariantCulture).AddSeconds(-600);
            RestManager.Instance.SaveUserInfo(user.ToBytes());
          }
        }
        catch (Exception)
        {
          // Either Expires In/At missing or date conversion fails - not going to cache.
        }
      }
    }

    /// <summary>
    /// Reads each mapped XML path from the response into the exporter field or, failing that, the
    /// workflow field with the mapped id. Elements are matched by local name, so namespaces are
    /// ignored.
    /// </summary>
    private void ProcessXml(ExportToRestApiSettings settings, RequestSettings requestSettings, string responseBody, RestUser user)
    {
      XDocument rootNode = XDocument.Parse(responseBody);
      foreach (KeyValuePair <Guid, string> kvp in requestSettings.ResponseMapping)
      {
        string path = kvp.Value;
        if (string.IsNullOrWhiteSpace(path))
          continue;
        Field exporterField = settings.ExporterSettings.ExporterFields.FirstOrDefault(fld => fld.Id == kvp.Key);

        // The path is expected to start with a backslash, so \root\item\id splits into an empty
        // first name, the root element name and then the child names.
        string[] names = path.Split('\\');
        // Find the root element by the first name
        XElement element = rootNode.Elements().FirstOrDefault(e => names[1] == e.Name.LocalName);

        // Go in the tree until all elements name found in sequence - iterate children names only
        foreach (string name in names.Skip(2))
        {
          // Each level takes the first child whose local name matches; a missing level leaves
          // element null and stops the walk.
          if (element == null)
            break;
          element = element.Elements().FirstOrDefault(e => name == e.Name.LocalName);
        }
        if (element == null)
          throw new Exception("XML value not found: " + path);

        if (exporterField != null)
          exporterField.Value = element.Value;
        else
        {
          Field documentField = Document.WorkflowDefinition.Fields.FirstOrDefault(fld => fld.Id == kvp.Key);
          if (documentField == null)
            throw new Exception($"Map field not found: {kvp.Key}");
          Document.SetFieldValue(documentField.Id, element.Value);
        }
      }
    }

  }
}
