using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Date field; the value comes from BlockBaseWithValueDate, and the spans mark the source text.
	/// </summary>
	[Serializable]
	public class ArrivalDate : BlockBaseWithValueDate
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
	}
}
