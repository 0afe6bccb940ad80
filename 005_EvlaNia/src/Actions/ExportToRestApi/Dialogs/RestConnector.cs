/*
 * Drives an OAuth2 authorization-code flow. LoginUrl builds the browser address with a per-process
 * random state value, NewTokens checks the callback query against that state and trades the code
 * for tokens, and RefreshTokens renews the tokens once the stored access expiration has passed.
 * Both token paths post form parameters to the token URL through HttpWrapper and pass the JSON
 * reply to ExtractTokens, which writes the tokens and their times onto the shared RestUser. The
 * state matches only within the same process, because it is generated once in a static field.
 */
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.ExportToRestApi.Controls;
using EvlaNia.DebugInfo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;

namespace EvlaNia.Actions.ExportToRestApi.Dialogs
{
    public class RestConnector
    {
        public static string LoginUrl(OAuth2Settings settings)
        {
            string args = settings.AuthorizationUrl
                        + "?response_type=code"
                        + "&client_id=" + settings.ClientId
                        + "&redirect_uri=" + settings.RedirectUrl
                        + "&state=" + ConnectState;
            // Scope is added only when it is non-empty, and it is escaped; the client id and
            // redirect URI are appended as given.
            if(string.IsNullOrEmpty(settings.Scope) == false)
            {
                args += "&scope=" + HttpWrapper.Escape(settings.Scope);
            }
            foreach(KeyValuePair<string,string> entry in settings.Parameters)
            {
                // Extra parameters with an empty key or an empty value are skipped; values are
                // escaped, but keys are not.
                if(string.IsNullOrEmpty(entry.Key) || string.IsNullOrEmpty(entry.Value))
                    continue;
                args += "&" + entry.Key + "=" + HttpWrapper.Escape(entry.Value);
            }
            return args;
        }
        public static bool RefreshTokens(OAuth2Settings settings, RestUser user, Log log)
        {
            // Request Response API: https://www.rfc-editor.org/rfc/rfc6749.html
            DateTime now = DateTime.Now;
            // Returns false without sending a request while the stored expiration, which
            // ExtractTokens already set 600 seconds early, has not yet passed.
            if(now <= user.AccessExpiration)
            {
                return false;
            }
            try
            {
                log.Write("RefreshTokens", new List<ValueTuple<string, string>>()
                {
                    ("Delay", (user.AccessExpiration - user.AccessTime).TotalSeconds.ToString()),
                    ("Expiration", user.AccessExpiration.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                    ("Now", now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"))
                });
                if (ExtractTokens(user, out _,
                    NewTokens(settings.TokenUrl, new Dictionary<string, string>()
                    {
                        { "grant_type", "refresh_token" },
                        { "refresh_token", user.RefreshToken },
                        { "client_id", settings.ClientId },
                        { "client_secret", settings.ClientSecret }
                    })))
                {
                    return true;
                }
                throw new Exception("Unable to refresh the connection tokens.");
            }
            catch(Exception error)
            {
                log.Write("Exception", error);
                // A message that contains (400) is treated as a rejected refresh and replaced with
                // advice to log in again; other failures, including a reply with no access token,
                // are rethrown unchanged.
                if (error.Message.Contains("(400)"))
                    throw new Exception("Unable to refresh the connection tokens. Please login to OAuth2 setup dialog and try to export the document again.");
                else throw;
            }
        }
        public static bool NewTokens(OAuth2Settings settings, RestUser user, string query, out string response)
        {
            // Request Response API: https://www.rfc-editor.org/rfc/rfc6749.html
            NameValueCollection qscoll = HttpUtility.ParseQueryString(query);
            string code = qscoll["code"];
            response = "";
            // Returns false with an empty response when the state differs from ConnectState or no
            // code was sent, so no token request is made.
            if (ConnectState != qscoll["state"] || string.IsNullOrEmpty(code))
                return false;
            return ExtractTokens(user, out response,
                NewTokens(settings.TokenUrl, new Dictionary<string, string>()
                {
                    { "grant_type", "authorization_code" },
                    { "code", code },
                    { "client_id", settings.ClientId },
                    { "client_secret", settings.ClientSecret },
                    { "redirect_uri", settings.RedirectUrl }
                }));
        }
        private static string NewTokens(string tokenUrl, IDictionary<string, string> parameters)
        {
            return HttpWrapper.NewTokens(tokenUrl, parameters);
        }
        private static bool ExtractTokens(RestUser user, out string reply, string jsonReply)
        {
            reply = jsonReply;
            JObject tokens = JObject.Parse(jsonReply);
            string accessToken = Convert.ToString(tokens["access_token"]);
            string refreshToken = Convert.ToString(tokens["refresh_token"]);
            // A missing expires_in converts to 0, which puts the expiration 600 seconds in the
            // past, so the next RefreshTokens call renews the tokens at once.
            int accessSeconds = Convert.ToInt32(tokens["expires_in"]);
            // handle missing access_token
            if(string.IsNullOrEmpty(accessToken))
                throw new Exception();
            DateTime accessTime = DateTime.Now;
            user.AccessToken = accessToken;
            // If the reply has an empty refresh token, the previous one is kept and RefreshTokens
            // goes on using it.
            if(string.IsNullOrEmpty(refreshToken) == false)
                user.RefreshToken = refreshToken;
            user.AccessTime = accessTime;
            // Example: an expires_in of 3600 gives an expiration 3000 seconds from now, which
            // leaves a ten-minute margin before the token really expires.
            user.AccessExpiration = accessTime.AddSeconds(accessSeconds).AddSeconds(-600);
            return true;
        }
        public static readonly string ConnectState = NewConnectState();
        private static string NewConnectState()
        {
            // The 32 random bytes become 64 uppercase hex characters once the dashes that
            // BitConverter inserts are removed.
            byte[] bytes = new byte[32];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }
    }
}
