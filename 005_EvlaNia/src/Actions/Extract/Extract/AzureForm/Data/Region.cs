/*
 * Holds a region as a string value and a confidence score, with no base class or spans.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Region
    {
        public string type { get; set; }

        public string valueString { get; set; }

        public double confidence { get; set; }
    }
}
