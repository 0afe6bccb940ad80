/*
 * Holds a due date field and keeps valueDate as an unparsed string.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class DueDate : BlockBase
    {
        /// <summary>
        /// The item text is valueDate passed through the inherited ReplaceNewLineChars; a null
        /// valueDate is passed on as null.
        /// </summary>
        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueDate);
        }

        public string type { get; set; }

        public string valueDate { get; set; }

        public List<Span> spans { get; set; }
    }
}
