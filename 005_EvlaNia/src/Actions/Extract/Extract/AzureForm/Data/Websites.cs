/*
 * JSON data class pairing a type string with a list of ValueArray elements.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Websites
    {
        public string type { get; set; }
        public List<ValueArray> valueArray { get; set; }
    }
}
