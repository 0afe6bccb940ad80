/*
 * JSON data class for an extracted vendor address. It adds a type, spans and a structured
 * ValueAddress to BlockBase.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class VendorAddress : BlockBase
    {
        public string type { get; set; }
        public List<Span> spans { get; set; }
        public ValueAddress valueAddress { get; set; }
    }
}
