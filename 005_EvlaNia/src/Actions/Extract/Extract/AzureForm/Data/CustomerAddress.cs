using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Customer address; same shape as Address and BillingAddress.
	/// </summary>
	[Serializable]
	public class CustomerAddress : BlockBase
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
		public ValueAddress valueAddress { get; set; }
	}
}
