/*
 * Data contract pairing a DateTime session id with an array of counts.
 */
using System;
using System.Runtime.Serialization;

namespace MetaServer.Services
{
	[DataContract]
	public class RemoteConnectInfo
	{
		[DataMember]
		public DateTime SessionId;

		[DataMember]
		public int[] Counts;
	}
}
