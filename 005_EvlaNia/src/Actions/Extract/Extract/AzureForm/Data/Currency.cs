using System;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// String value only; unlike the sibling fields it carries no spans.
	/// </summary>
	[Serializable]
	public class Currency : BlockBaseWithValueString
	{
		public string type { get; set; }
	}
}
