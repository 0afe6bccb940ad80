/*
 * JSON data class for extracted wages, tips and other compensation: BlockBaseWithValueNumber data
 * plus a type and spans.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class WagesTipsAndOtherCompensation : BlockBaseWithValueNumber
    {
        public string type { get; set; }
        public List<Span> spans { get; set; }
    }
}
