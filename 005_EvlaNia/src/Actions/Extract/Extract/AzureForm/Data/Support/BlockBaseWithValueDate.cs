/*
 * Date field whose item text is valueDate alone; a null value gives empty text, with no content
 * fallback.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBaseWithValueDate : BlockBase
    {
        public string valueDate { get; set; }

        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueDate);
        }
    }
}
