using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Currency-valued field; the amount lives in the inherited currency value.
	/// </summary>
	[Serializable]
	public class AmountDue : BlockBaseWithValueCurrency
	{
		public string type { get; set; }
		public List<Span> spans { get; set; }
	}
}
