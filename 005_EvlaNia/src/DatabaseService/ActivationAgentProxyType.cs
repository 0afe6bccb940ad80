using System.CodeDom.Compiler;
using System.Runtime.Serialization;

#pragma warning disable

namespace EvlaNia.DatabaseService
{
	/// <remarks/>
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="ActivationAgent.ProxyType", Namespace="http://schemas.datacontract.org/2004/07/ActivationShared")]
	public enum ActivationAgentProxyType
	{
		
		/// <remarks/>
		[EnumMemberAttribute()]
		None,
		
		/// <remarks/>
		[EnumMemberAttribute()]
		Default,
		
		/// <remarks/>
		[EnumMemberAttribute()]
		FromSettings,
	}

}
