/*
 * Holds a payment term field, with its string value inherited from BlockBaseWithValueString and a
 * type tag and spans added here.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class PaymentTerm : BlockBaseWithValueString
    {
        public string type { get; set; }

        public List<Span> spans { get; set; }
    }
}
