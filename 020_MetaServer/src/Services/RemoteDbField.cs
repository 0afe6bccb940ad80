/*
 * Data contract copy of a database field, with its type carried as a name string; DatabaseService
 * converts it to and from DbField.
 */
using System.Runtime.Serialization;

namespace MetaServer.Services
{
	[DataContract]
	public class RemoteDbField
	{
		[DataMember]
		public string Id;

		[DataMember]
		public string Name;

		[DataMember]
		public string SystemType;

		[DataMember]
		public string DbType;

		[DataMember]
		public long Size;

		[DataMember]
		public bool Blob;

		[DataMember]
		public string TableId;
	}
}
