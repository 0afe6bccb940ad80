/*
 * JSON data class for an extracted tax year. It adds its own type, valueString and Span list to
 * BlockBase.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class TaxYear : BlockBase
    {
        public string type { get; set; }
        public string valueString { get; set; }
        public List<Span> spans { get; set; }
    }
}
