/*
 * Carries a server URL for a server change, in a read-only field.
 */
namespace EvlaNia.Controls.Events
{
	public class ServerChangedEventArgs : System.EventArgs
	{
		public readonly string ServerUrl;
		public ServerChangedEventArgs(string serverUrl)
		{
			this.ServerUrl = serverUrl;
		}
	}
}
