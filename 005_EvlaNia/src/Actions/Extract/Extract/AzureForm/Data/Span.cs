/*
 * Serializable offset and length pair used by the other data types.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Span
    {
        public int offset { get; set; }
        public int length { get; set; }
    }
}
