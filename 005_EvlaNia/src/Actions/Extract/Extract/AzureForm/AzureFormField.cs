/*
 * Describes one form field and builds its list label from the display name plus any non-empty type
 * and description.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormField
    {
        public string AzureName = string.Empty;
        public string DisplayName = string.Empty;
        public string FieldType = string.Empty;
        public string Description = string.Empty;

        /// <summary>
        /// With DisplayName "Total", FieldType "number" and Description "Amount" the result is
        /// "Total (number - Amount)"; with both empty it is just "Total".
        /// </summary>
        public override string ToString()
        {
            var c = new List<string>();
            if (!string.IsNullOrEmpty(FieldType)) { c.Add(FieldType); }
            if (!string.IsNullOrEmpty(Description)) { c.Add(Description); }

            return this.DisplayName + (c.Count == 0 ? "" : " (" + string.Join(" - ", c) + ")");
        }
    }
}
