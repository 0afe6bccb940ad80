using System;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.Extract.Extract.Azure.OAuth
{
	public class Connection
	{
		/// <summary>
		/// Signed in exactly when a non-empty access token is held.
		/// </summary>
		public bool					Connected => !String.IsNullOrEmpty(AccessToken);

		internal string				AccessToken = String.Empty;
		internal Log				Log;
		internal string				ModuleLabel;
		internal int				TimeoutSeconds;
		internal int				RetryDelaySeconds;
		
		/// <summary>Connect to the Web API. Conversion to tokens requires ClientSecret, thus access is confidential.</summary>
		public void Connect(string moduleLabel, string logDirectory, bool exportQueue, int timeoutSeconds, int retryDelaySeconds)
		{
			Log = new Log(logDirectory, "Azure");
			ModuleLabel = moduleLabel;
			TimeoutSeconds = timeoutSeconds;
			RetryDelaySeconds = retryDelaySeconds;

			// Settings are refreshed on every call, but the login dialog appears only without a
			// token; cancelling leaves Connected false.
			if (!Connected)
				using (var dlg = new LoginDialog(this))
					dlg.ShowDialog();
		}
	}
}
