/*
 * Data contract naming a workflow by Guid, name and description.
 */
using System;
using System.Runtime.Serialization;

namespace MetaServer.Services
{
	[DataContract]
	public class RestWorkflow
	{
		[DataMember]
		public Guid Id;

		[DataMember]
		public string Name;

		[DataMember]
		public string Description;
	}
}
