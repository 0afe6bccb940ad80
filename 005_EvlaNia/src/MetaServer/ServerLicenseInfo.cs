/*
 * Holds a server's license details as a string-to-string map.
 */
using System.Collections.Generic;

namespace EvlaNia.MetaServer
{
	public class ServerLicenseInfo
	{
		public IDictionary<string, string> Info = new Dictionary<string, string>();
	}
}
