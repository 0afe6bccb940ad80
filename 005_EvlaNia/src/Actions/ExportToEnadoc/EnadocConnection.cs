/*
 * Holds the settings and the user token record for one session with the document service. Connect
 * stores them and decides whether the session can go on. For a queued export it only checks the
 * stored tokens, and throws when tokens are missing or the last token issue is over 59 days old.
 * Otherwise it opens the login dialog when the user is not currently connected.
 */
using System;
using System.Windows.Forms;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.ExportToEnadoc
{
  public class EnadocConnection
  {
    public EnadocUser User { get; private set; }

    public Log Log;

    public string ModuleLabel;

    public string EnadocUrl;

    public string EipUrl;

    public string ClientId;

    public string ClientSecret;

    public string RedirectUrl;

    public int TimeoutSeconds;

    public int RetryDelaySeconds;

    public bool Connected
    {
      get { return (User != null) && User.Connected; }
    }

    public void Connect(string moduleLabel, string logDirectory, bool exportQueue, string enadocUrl, string eipUrl,
      string clientId, string clientSecret, string redirectUrl, int timeoutSeconds, int retryDelaySeconds, EnadocUser user)
    {
      // The log is created first because every EnadocConnector request writes to connection.Log
      // and would fail without it.
      Log = new Log(logDirectory, "Enadoc");
      ModuleLabel = moduleLabel;
      EnadocUrl = enadocUrl;
      EipUrl = eipUrl;
      ClientId = clientId;
      ClientSecret = clientSecret;
      RedirectUrl = redirectUrl;
      TimeoutSeconds = timeoutSeconds;
      RetryDelaySeconds = retryDelaySeconds;

      User = user;

      if (exportQueue)
      {
        if (!User.HasConnectInfo)
          throw new Exception("Your Enadoc account requires a login. You can do this in the Action Setup dialog box.");

        // This measures from AccessTime, the moment tokens were last issued, not from
        // AccessExpiration. An expired access token still passes here, because RefreshTokens can
        // renew it later.
        if ((DateTime.Now - User.AccessTime).TotalDays > 59)
          throw new Exception("Your Enadoc account requires a new login. You can do this in the Action Setup dialog box.");
        return;
      }

      if (!Connected)
      {
        using (var loginDialog = new LoginDialog(this))
          loginDialog.ShowDialog();
      }
    }
  }
}
