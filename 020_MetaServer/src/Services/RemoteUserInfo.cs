/*
 * Data contract describing a connected user: a DateTime session id, user name, computer name and
 * client type.
 */
using System;
using System.Runtime.Serialization;

namespace MetaServer.Services
{
	[DataContract]
	public class RemoteUserInfo
	{
		[DataMember]
		public DateTime SessionId;

		[DataMember]
		public string UserName;

		[DataMember]
		public string ComputerName;

		[DataMember]
		public string ClientType;
	}
}
