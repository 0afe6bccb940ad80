/*
 * Country or region field whose item text prefers valueCountryRegion and falls back to the raw
 * content when it is null.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBaseWithValueCountryRegion : BlockBase
    {
        public string valueCountryRegion { get; set; }

        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueCountryRegion ?? content);
        }
    }
}
