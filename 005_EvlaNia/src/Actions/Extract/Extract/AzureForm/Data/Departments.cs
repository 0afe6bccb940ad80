/*
 * Wraps an array-valued field as a type tag plus a list of ValueArray entries, one per element.
 */
using System;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Departments
    {
        public string type { get; set; }

        public List<ValueArray> valueArray { get; set; }
    }
}
