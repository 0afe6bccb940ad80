/*
 * Holds a nationality field on BlockBase and keeps its value as a string in valueCountryRegion,
 * next to the type tag and spans.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Nationality : BlockBase
    {
        public string type { get; set; }

        public string valueCountryRegion { get; set; }

        public List<Span> spans { get; set; }
    }
}
