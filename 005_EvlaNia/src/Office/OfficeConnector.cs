/*
 * Connects one Office 365 user: Connect blocks while a highest-priority thread-pool task builds an
 * OfficeHelper, which fetches the user's access token, and sets Connected only if that succeeds.
 * Tokens are read from the MSAL record that OfficeManager.Instance keeps per user name, so
 * OfficeManager must exist first. The static RefreshTokens renews the token of a separate
 * OfficeConnection once its stored expiration has passed.
 */
using System;
using System.Threading.Tasks;

namespace EvlaNia.Office
{
    public class OfficeConnector
    {
        private OfficeHelper m_Helper;

        public string UserName;

        public bool Connected { get; private set; }

        public string AccessToken
        {
            get
            {
                // Parsed on every get rather than cached, so the token follows whatever was last
                // saved for UserName under mode 1.
                Msal.MsalUser user = Msal.MsalUser.FromBytes(OfficeManager.Instance.UserInfo(UserName, 1));

                return user.AccessToken;
            }
        }

        public string Login()
        {
            return OfficeHelper.Login();
        }

        public void Connect(DebugInfo.Log log, string userName)
        {
            // A failed connect therefore leaves Connected false.
            Close();

            UserName = userName;

            Task.Run
            (() =>
             {
                 System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;

                 // Returning the Task lets Task.Run unwrap it, so GetResult waits for Initialize
                 // to finish and rethrows its exception on the caller's thread.
                 return Initialize();
             }
            ).GetAwaiter().GetResult();

            UserName = userName;
        }

        internal async Task Initialize()
        {
            try
            {
                await Work();

                Connected = true;
            }
            catch (System.Net.WebException e)
            {
                // 403 and 404 become readable messages that wrap the WebException; other statuses,
                // and errors with no response, are rethrown unchanged.
                if (null != e.Response)
                {
                    switch (((System.Net.HttpWebResponse)e.Response).StatusCode)
                    {
                        case System.Net.HttpStatusCode.Forbidden:
                            throw new Exception("Invalid Auth.", e);

                        case System.Net.HttpStatusCode.NotFound:
                            throw new Exception("No Office 365 server found at this URL.", e);
                    }
                }

                throw;
            }
        }

        internal async Task Work()
        {
            m_Helper = new OfficeHelper(UserName);
        }

        /// <summary>
        /// Renews the connection user's access token once it has run out, through MSAL's silent
        /// token request (the user's MSAL cache keeps the refresh token); true when the user changed
        /// and must be saved.
        /// </summary>
        public static bool RefreshTokens(OfficeConnection connection)
        {
            lock (connection.User)
            {
                OfficeUser user = connection.User;
                DateTime now = DateTime.Now;
                // The comparison is strict, so a token expiring exactly now is renewed.
                if (now < user.AccessExpiration)
                    return false;

                user.AccessToken = OfficeHelper.MsalWebViewHelper(user.Name).GetAuthTokenAsync(false).GetAwaiter().GetResult();
                user.AccessTime = now;
                // Converted to local time to match the DateTime.Now comparison above.
                user.AccessExpiration = Msal.MsalUser.FromBytes(OfficeManager.Instance.UserInfo(user.Name, 1)).ExpiresOn.LocalDateTime;
                return true;
            }
        }

        public void Close()
        {
            if (Connected)
            {
                Connected = false;
            }
        }
    }
}
