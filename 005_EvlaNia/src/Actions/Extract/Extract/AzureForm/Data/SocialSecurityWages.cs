/*
 * Holds a social security wages amount, with its number inherited from BlockBaseWithValueNumber
 * and a type tag and spans added.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class SocialSecurityWages : BlockBaseWithValueNumber
    {
        public string type { get; set; }

        public List<Span> spans { get; set; }
    }
}
