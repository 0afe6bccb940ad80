using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// List-valued field whose items are ValueArray entries; same shape as AdditionalInfo.
	/// </summary>
	[System.Serializable]
	public class Addresses
	{
		public string type { get; set; }
		public List<ValueArray> valueArray { get; set; }
	}
}
