using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// List of contact names, each held as a ValueArray entry.
	/// </summary>
	[System.Serializable]
	public class ContactNames
	{
		public string type { get; set; }
		public List<ValueArray> valueArray { get; set; }
	}
}
