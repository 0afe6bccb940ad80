using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Holds typed list values; it has no spans or block base, unlike the single-value fields.
	/// </summary>
	[System.Serializable]
	public class AdditionalInfo
	{
		public string						type { get; set; }
		public List<ValueArray>				valueArray { get; set; }
	}
}
