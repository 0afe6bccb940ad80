/*
 * Holds a previous unpaid balance, with its currency value inherited from
 * BlockBaseWithValueCurrency and a type tag and spans added here.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class PreviousUnpaidBalance : BlockBaseWithValueCurrency
    {
        public string type { get; set; }

        public List<Span> spans { get; set; }
    }
}
