/*
 * An Azure resource whose object type id is its own Id and whose text form is its Name.
 */
using EvlaNia.AzureLib;
using System;

namespace EvlaNia.MetaServer
{
	public class AzureResource : RaltaVik.IObjectTypeId
	{
		public Guid ObjectTypeId { get => Id; }

		public Guid Id;
		public string Name;
		public AzureResourceSettings.AzureResourceType ResourceType;

		public override string ToString()
		{
			return Name;
		}
	}
}
