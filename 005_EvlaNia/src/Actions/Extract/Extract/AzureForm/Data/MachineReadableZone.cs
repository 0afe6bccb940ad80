/*
 * Holds a machine readable zone field on BlockBase whose contents sit in a nested ValueObject,
 * alongside a type tag and spans.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class MachineReadableZone : BlockBase
    {
        public string type { get; set; }

        public ValueObject valueObject { get; set; }

        public List<Span> spans { get; set; }
    }
}
