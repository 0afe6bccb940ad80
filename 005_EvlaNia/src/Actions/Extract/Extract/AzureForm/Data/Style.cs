/*
 * Serializable record of a confidence score, a list of spans and a handwritten flag.
 */
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [System.Serializable]
    public class Style
    {
        public double confidence { get; set; }
        public List<Span> spans { get; set; }
        public bool isHandwritten { get; set; }
    }
}
