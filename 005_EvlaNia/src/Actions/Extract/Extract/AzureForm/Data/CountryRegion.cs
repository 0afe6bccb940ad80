using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Country or region held as a plain string, with source spans.
	/// </summary>
	[Serializable]
	public class CountryRegion : BlockBase
	{
		public string type { get; set; }
		public string valueCountryRegion { get; set; }
		public List<Span> spans { get; set; }
	}
}
