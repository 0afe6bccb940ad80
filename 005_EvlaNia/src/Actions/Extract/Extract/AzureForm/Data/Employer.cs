/*
 * Wraps an employer field as a type tag plus one nested ValueObject.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Employer
    {
        public string type { get; set; }

        public ValueObject valueObject { get; set; }
    }
}
