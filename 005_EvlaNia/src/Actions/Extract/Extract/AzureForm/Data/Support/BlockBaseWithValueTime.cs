/*
 * Time field whose item text is valueTime alone, with no content fallback; type and spans are
 * carried over but not read here.
 */
using System;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBaseWithValueTime : BlockBase
    {
        public string type { get; set; }
        public string valueTime { get; set; }
        public List<Span> spans { get; set; }
        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueTime);
        }
    }
}
