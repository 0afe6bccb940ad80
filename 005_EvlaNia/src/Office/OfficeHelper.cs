/*
 * Builds MSAL helpers for the Office 365 organizations endpoint with fixed scopes for IMAP, SMTP
 * send and profile sign-in, and uses them in two ways. The constructor blocks until it has a
 * user's token and keeps an HttpClient that sends it as a Bearer header. Login forces an
 * interactive sign-in for an unnamed user and returns the account it produced.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace EvlaNia.Office
{
    public class OfficeHelper
    {
        private readonly HttpClient _httpClient;
        /// <summary>
        /// offline_access requests a refresh token, which the silent renewal in RefreshTokens
        /// relies on.
        /// </summary>
        private readonly static string[] Scopes = new string[]
                                                {
                                                "https://outlook.office365.com/IMAP.AccessAsUser.All",
                                                "https://outlook.office365.com/SMTP.Send",
                                                "profile",
                                                "email",
                                                "openid",
                                                "offline_access",
                                                "user.read"
                                                };

        private const string _siteUri = "https://login.microsoftonline.com/organizations/oauth2/v2.0/authorize";
        private const string ClientId = "<client-id>";
        private const string RedirectUrl = "http://localhost";

        public OfficeHelper(string userName)
        {
            string accessToken = MsalWebViewHelper(userName).GetAuthTokenAsync(false).Result;

            _httpClient = new HttpClient();
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        internal static global::MsalWebViewHelper MsalWebViewHelper(string userName)
        {
            // Each call makes a new helper backed by OfficeManager.Instance as its IMsalUser
            // store, so OfficeManager must be constructed before this runs.
            return new global::MsalWebViewHelper(OfficeManager.Instance, ClientId, new Uri(_siteUri), RedirectUrl, Scopes, userName);
        }

        internal static string Login()
        {
            string account = "";

            Task.Run
            (() =>
             {
                 System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;

                 // The account is passed out through the captured variable because the lambda
                 // returns no value.
                 string acc = MsalWebViewHelper("").ForceUserLoginAsync().GetAwaiter().GetResult();
                 account = acc;
             }
            ).GetAwaiter().GetResult();

            return account;
        }
    }
}
