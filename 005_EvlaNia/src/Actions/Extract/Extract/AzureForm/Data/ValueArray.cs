/*
 * One element of an extracted array. It carries a type, content, confidence, regions, spans and
 * either a nested valueObject or a valueString.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class ValueArray
    {
        public string type { get; set; }
        public ValueObject valueObject { get; set; }
        public string content { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public double confidence { get; set; }
        public List<Span> spans { get; set; }
        public string valueString { get; set; }
    }
}
