/*
 * Holds a subtotal from BlockBaseWithValueCurrency and adds a plain valueNumber string as a
 * fallback.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Subtotal : BlockBaseWithValueCurrency
    {
        /// <summary>
        /// Uses valueCurrency.amount when present and otherwise valueNumber. For example, with no
        /// valueCurrency and valueNumber "12.50", "12.50" is what goes to ReplaceNewLineChars.
        /// </summary>
        protected override string GetItemText()
        {
            return ReplaceNewLineChars ((valueCurrency?.amount)??valueNumber);
        }

        public string type { get; set; }

        public string valueNumber { get; set; }

        public List<Span> spans { get; set; }
    }
}
