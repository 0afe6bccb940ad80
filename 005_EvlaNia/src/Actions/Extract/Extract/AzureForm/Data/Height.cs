/*
 * Holds a height field on plain BlockBase and declares its own valueString next to the type tag
 * and spans.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Height : BlockBase
    {
        public string type { get; set; }

        public string valueString { get; set; }

        public List<Span> spans { get; set; }
    }
}
