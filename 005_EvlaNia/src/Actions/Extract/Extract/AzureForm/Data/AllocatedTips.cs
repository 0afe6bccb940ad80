using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Numeric field; the number comes from BlockBaseWithValueNumber, and the spans mark the source
	/// text.
	/// </summary>
	[Serializable]
	public class AllocatedTips : BlockBaseWithValueNumber
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
	}
}
