using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
	[Serializable]
	public class Amount : BlockBaseWithValueCurrency
	{
		public string type { get; set; }
		public string valueNumber { get; set; }
		public List<Span> spans { get; set; }

		/// <summary>
		/// Prefers the currency amount and falls back to valueNumber, with line breaks replaced.
		/// </summary>
		protected override string GetItemText()
		{
			return BlockBase.ReplaceNewLineChars(valueCurrency?.amount ?? valueNumber);
		}
	}
}
