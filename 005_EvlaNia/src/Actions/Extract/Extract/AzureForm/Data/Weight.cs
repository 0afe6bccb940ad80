/*
 * JSON data class for an extracted weight. It keeps its own type, raw valueString and Span list on
 * top of BlockBase.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;
namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Weight : BlockBase
    {
        public string type { get; set; }
        public string valueString { get; set; }
        public List<Span> spans { get; set; }
    }
}
