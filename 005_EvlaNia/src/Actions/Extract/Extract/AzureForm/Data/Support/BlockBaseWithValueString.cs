/*
 * String field whose item text prefers valueString and falls back to the raw content when it is
 * null.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBaseWithValueString : BlockBase
    {
        public string valueString { get; set; }

        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueString ?? content);
        }
    }
}
