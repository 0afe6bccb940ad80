/*
 * Serializable word record: content text, a polygon as a flat list of doubles, confidence and
 * span.
 */
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [System.Serializable]
    public class Word
    {
        public string content { get; set; }
        public List<double> polygon { get; set; }
        public double confidence { get; set; }
        public Span span { get; set; }
    }
}
