using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Customer identifier held as an inherited string value, with source spans.
	/// </summary>
	[Serializable]
	public class CustomerId : BlockBaseWithValueString
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
	}
}
