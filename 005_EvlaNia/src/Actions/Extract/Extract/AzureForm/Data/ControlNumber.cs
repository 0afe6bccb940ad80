using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	/// <summary>
	/// Derives from plain BlockBase, so valueString is declared here instead of inherited.
	/// </summary>
	[Serializable]
	public class ControlNumber : BlockBase
	{
		public string type { get; set; }
		public string valueString { get; set; }
		public List<Span> spans { get; set; }
	}
}
