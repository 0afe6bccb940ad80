/*
 * Data contract carrying license information as string key/value pairs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MetaServer.Services
{
	[DataContract]
	public class RemoteServerLicenseInfo
	{
		[DataMember]
		public Dictionary<string, string> Info;
	}
}
