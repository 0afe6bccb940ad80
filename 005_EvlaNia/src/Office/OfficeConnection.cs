using System;

namespace EvlaNia.Office
{
    /// <summary>
    /// One Office 365 account in use by the server (the refresh-tokens queue): the user with its
    /// tokens and the time limits its requests keep to. A queue cannot sign in, so a user without
    /// tokens is refused.
    /// </summary>
    public class OfficeConnection
    {
        public OfficeUser User { get; private set; }
        public string ModuleLabel;
        public string LogDirectory;
        public int TimeoutSeconds;
        public int RetryDelaySeconds;

        public void Connect(string moduleLabel, string logDirectory, bool exportQueue, int timeoutSeconds, int retryDelaySeconds, OfficeUser user)
        {
            ModuleLabel = moduleLabel;
            LogDirectory = logDirectory;
            TimeoutSeconds = timeoutSeconds;
            RetryDelaySeconds = retryDelaySeconds;
            User = user;
            if (exportQueue && !user.HasConnectInfo)
                throw new Exception($"The Office 365 account {user.Name} requires a login. You can do this in the Action Setup dialog box.");
        }
    }
}
