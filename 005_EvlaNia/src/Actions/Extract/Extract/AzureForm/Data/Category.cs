using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// String-valued category, with spans marking the source text.
	/// </summary>
	[Serializable]
	public class Category : BlockBaseWithValueString
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
	}
}
