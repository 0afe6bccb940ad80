/*
 * Number field whose item text prefers valueNumber over content. GetItemContent always returns
 * content, so ContentType.Content selects the raw content.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBaseWithValueNumber : BlockBase
    {
        public string valueNumber { get; set; }

        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueNumber ?? content);
        }

        protected override string GetItemContent()
        {
            return ReplaceNewLineChars(content);
        }
    }
}
