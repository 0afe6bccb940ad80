/*
 * Holds a departure date field, with its date value inherited from BlockBaseWithValueDate and a
 * type tag and spans added here.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class DepartureDate : BlockBaseWithValueDate
    {
        public string type { get; set; }

        public List<Span> spans { get; set; }
    }
}
