/*
 * Serializable record of content text with its bounding regions and spans.
 */
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [System.Serializable]
    public class Value
    {
        public string content { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public List<Span> spans { get; set; }
    }
}
