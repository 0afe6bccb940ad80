/*
 * JSON data class for an extracted total discount. It holds a currency value and also a plain
 * valueNumber string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class TotalDiscount : BlockBaseWithValueCurrency
    {
        public string type { get; set; }
        public string valueNumber { get; set; }
        public List<Span> spans { get; set; }
        /// <summary>
        /// Takes the currency amount. If valueCurrency or its amount is null, it uses valueNumber,
        /// then passes the result through ReplaceNewLineChars.
        /// </summary>
        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueCurrency?.amount ?? valueNumber);
        }
    }
}
