using System.CodeDom.Compiler;
using System.Runtime.Serialization;

#pragma warning disable

namespace EvlaNia.DatabaseService
{
	/// <remarks/>
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="DbSearchMethod", Namespace="http://schemas.datacontract.org/2004/07/RaltaVik.Database")]
	public enum DbSearchMethod
	{
		
		/// <remarks/>
		[EnumMemberAttribute()]
		StartsWith,
		
		/// <remarks/>
		[EnumMemberAttribute()]
		Contains,
		
		/// <remarks/>
		[EnumMemberAttribute()]
		Fuzzy,
	}
}
