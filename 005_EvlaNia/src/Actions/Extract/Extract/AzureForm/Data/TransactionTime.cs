/*
 * JSON data class for an extracted transaction time. It keeps the time as the raw valueTime string
 * on top of BlockBase.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class TransactionTime : BlockBase
    {
        public string type { get; set; }
        public string valueTime { get; set; }
        public List<Span> spans { get; set; }
        /// <summary>
        /// The item text is valueTime passed through ReplaceNewLineChars, with no parsing of the
        /// time.
        /// </summary>
        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueTime);
        }
    }
}
