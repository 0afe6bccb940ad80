/*
 * Holds a shipping address field on BlockBase as a structured ValueAddress rather than a string,
 * alongside a type tag and spans.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class ShippingAddress : BlockBase
    {
        public string type { get; set; }

        public List<Span> spans { get; set; }

        public ValueAddress valueAddress { get; set; }
    }
}
