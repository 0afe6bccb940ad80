using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// List of company names, each held as a ValueArray entry.
	/// </summary>
	[System.Serializable]
	public class CompanyNames
	{
		public string type { get; set; }
		public List<ValueArray> valueArray { get; set; }
	}
}
