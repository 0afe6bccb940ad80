/*
 * Currency field: Amount text comes from valueCurrency.amount with newlines flattened, and Symbol
 * and Code come from its other two parts.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBaseWithValueCurrency : BlockBase
    {
        /// <summary>
        /// Item text never falls back to content; a null valueCurrency or amount gives an empty
        /// string, so the block gets no source info.
        /// </summary>
        public ValueCurrency valueCurrency { get; set; }

        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueCurrency?.amount);
        }

        protected override string GetCurrencySymbol()
        {
            return valueCurrency?.currencySymbol ?? string.Empty;
        }

        protected override string GetCurrencyCode()
        {
            return valueCurrency?.currencyCode ?? string.Empty;
        }
    }
}
