using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Billing address; same shape as Address and CustomerAddress.
	/// </summary>
	[Serializable]
	public class BillingAddress : BlockBase
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
		public ValueAddress valueAddress { get; set; }
	}
}
