/*
 * JSON data class for an extracted tip: BlockBaseWithValueNumber data plus a type string and a
 * Span list.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Tip : BlockBaseWithValueNumber
    {
        public string type { get; set; }
        public List<Span> spans { get; set; }
    }
}
