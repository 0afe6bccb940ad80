/*
 * Holds the Box session for one export. Connect stores the timing settings and the BoxUser whose
 * tokens and folder-ID cache are used. For queue exports it only checks the stored tokens;
 * otherwise it asks for a login when needed and loads the root folder. When Connect gets through
 * its checks, it resizes the user's shared folder cache under a lock on it, the same lock
 * ClearCache takes.
 */
using System;
using System.Collections.Generic;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.ExportToBox
{
	public class BoxConnection
	{
		public BoxUser User { get; private set; }
		public Log Log;

		public string ModuleLabel;
		public int TimeoutSeconds;
		public int RetryDelaySeconds;
		public bool Connected => User.Connected;

		public void Connect(string moduleLabel, string logDirectory, bool exportQueue, int timeoutSeconds, int retryDelaySeconds, BoxUser user, int cacheSize)
		{
			Log = new Log(logDirectory, "Box");

			ModuleLabel = moduleLabel;
			TimeoutSeconds = timeoutSeconds;
			RetryDelaySeconds = retryDelaySeconds;
			User = user;
			if (exportQueue)
			{
				if (!User.HasConnectInfo)
					throw new Exception("Your Box account requires a login. You can do this in the Action Setup dialog box.");
				// Queue exports reject tokens whose AccessTime is more than 59 days old, so a
				// login made 60 days ago fails here.
				if ((60.0 - 1.0) < (DateTime.Now - User.AccessTime).TotalDays)
					throw new Exception("Your Box account requires a new login. You can do this in the Action Setup dialog box.");
			}
			else
			{
				// Just like at design time...
				if (!Connected)
				{
					using (LoginDialog dialog = new LoginDialog(this))
					{
						dialog.ShowDialog();
					}

					if (!Connected)
						return;
					ClearCache();
				}

				MainFolder = BoxConnector.GetFolder(this, "0");
			}
			lock (User.FolderIds)
			{
				User.FolderIds.Capacity = cacheSize;
			}
		}

		public void ClearCache()
		{
			lock (User.FolderIds)
			{
				Log.Write("ClearFoldersCache", new List<(string, string)> { ("Capacity", User.FolderIds.Capacity.ToString()) });
				User.FolderIds.Clear();
			}
		}

		public Folder MainFolder = new Folder("All Files", "0", String.Empty);
	}
}
