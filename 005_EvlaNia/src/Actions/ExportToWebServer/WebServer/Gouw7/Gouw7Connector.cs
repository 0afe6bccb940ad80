using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.DebugInfo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7
{
    /// <summary>
    /// Gouw7 over HTTP: Login takes a password-grant token from the login URL, UploadDocument posts
    /// the document with its mapped fields as JSON to the upload URL under that token.
    /// </summary>
    public class Gouw7Connector
    {
        /// <summary>
        /// The document fields Gouw7 takes; the date field is sent as yyyy-MM-dd.
        /// </summary>
        public static IndexField[] GetIndexFields()
        {
            return new[]
            {
                new IndexField("bestandsnaam", "bestandsnaam", "string"),
                new IndexField("catalogus", "catalogus", "string"),
                new IndexField("documenttype", "documenttype", "string"),
                new IndexField("naam", "naam", "string"),
                new IndexField("externeIdentificatie", "externeIdentificatie", "string"),
                new IndexField("ontvangstdatum", "ontvangstdatum", "date"),
            };
        }

        /// <summary>
        /// Logs in at url and keeps the tokens in user; the expiration is set ten minutes early.
        /// </summary>
        public static void Connect(string moduleLabel, Log log, string url, int timeoutSeconds, int retryDelaySeconds, ServiceUser user, string userName, string password, string clientId)
        {
            var parameters = new Dictionary<string, string> { { "grant_type", "password" }, { "client_id", clientId }, { "username", userName }, { "password", password } };
            byte[] bytes = Encoding.UTF8.GetBytes(string.Join("&", parameters.Select(kvp => kvp.Key + "=" + Uri.EscapeDataString(kvp.Value ?? ""))));
            string reply = Retry(moduleLabel, log, "Connect", retryDelaySeconds, null, () => HttpWrapper.Post(url, timeoutSeconds, "application/x-www-form-urlencoded", bytes));

            var json = JObject.Parse(reply);
            string accessToken = Convert.ToString(json["access_token"]);
            if (string.IsNullOrEmpty(accessToken))
                throw new Exception("Gouw7 login returned no access token.");
            var accessTime = DateTime.Now;
            user.NewTokens(accessToken, accessTime, accessTime.AddSeconds(Convert.ToInt32(json["expires_in"]) - 600), Convert.ToString(json["refresh_token"]));
            log.Write("Connect", new List<(string, string)> { ("Expiration", user.AccessExpiration.ToString("yyyy-MM-dd HH:mm:ss.fff")) });
        }

        public static void UploadDocument(string moduleLabel, Log log, string url, string uploadUrl, int timeoutSeconds, int retryDelaySeconds, ServiceUser user, string userName, string password, string clientId, string tempDirectory, string sourceFileName, string mimeType, DateTime scanDate, DateTime importDate, IDictionary<string, string> indexData, string[] dateFormat)
        {
            var data = new JObject();
            foreach (var indexField in GetIndexFields())
                if (indexData.TryGetValue(indexField.Id, out string value))
                    data[indexField.Id] = indexField.Type == "date" && !string.IsNullOrEmpty(value) ? value.ToDate(dateFormat).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : value;
            // Mapped names Gouw7 does not list are sent as they are.
            foreach (var kvp in indexData)
                if (data[kvp.Key] == null)
                    data[kvp.Key] = kvp.Value;

            log.Write("UploadDocument_Request", new List<(string, string)> { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("File", sourceFileName) });
            string reply = Retry(moduleLabel, log, "UploadDocument", retryDelaySeconds, user, () =>
            {
                // A missing or expired token (or one refused with 401 before) logs in again first.
                if (!user.Connected)
                    Connect(moduleLabel, log, url, timeoutSeconds, retryDelaySeconds, user, userName, password, clientId);
                return HttpWrapper.Post(uploadUrl, user.AccessToken, timeoutSeconds, data.ToString(), sourceFileName, mimeType);
            });
            log.Write("UploadDocument_Reply", reply);
        }

        /// <summary>
        /// As InProcesConnector: a closed connection or HTTP 429, 500, 502 or 503 is retried after
        /// the retry delay, at most six attempts, and so is 401 when there is a user to log in
        /// again; any other failure is logged and thrown.
        /// </summary>
        static string Retry(string moduleLabel, Log log, string name, int retryDelaySeconds, ServiceUser user, Func<string> call)
        {
            for (int i = 1; ; i++)
            {
                try
                {
                    return call();
                }
                catch (Exception exception)
                {
                    log.Write($"{name}Exception_{i}", exception);
                    bool unauthorized = exception.Message.Contains("(401)");
                    if (!exception.Message.Contains("The underlying connection was closed:") &&
                        !(unauthorized && user != null) &&
                        !exception.Message.Contains("(429)") &&
                        !exception.Message.Contains("(500)") &&
                        !exception.Message.Contains("(502)") &&
                        !exception.Message.Contains("(503)"))
                    {
                        LogException.WriteException(moduleLabel, null, nameof(Gouw7Connector), $"{name}_{i}", exception,
                            new List<(string, string)> { ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")) });
                        throw;
                    }
                    if (unauthorized)
                        user.AccessExpiration = DateTime.MinValue;
                    Thread.Sleep(Math.Max(1000, retryDelaySeconds * 1000));
                    if (i > 5)
                        throw;
                    log.Write($"{name}_Retry", "");
                }
            }
        }
    }
}
