using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Address field with spans and a structured value; same shape as BillingAddress and
	/// CustomerAddress.
	/// </summary>
	[Serializable]
	public class Address : BlockBase
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
		public ValueAddress valueAddress { get; set; }
	}
}
