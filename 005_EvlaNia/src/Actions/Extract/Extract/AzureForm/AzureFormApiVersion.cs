/*
 * Pairs an Azure-side name with a display name for an API version; ToString returns the display
 * name, so lists show that label.
 */
using System.ComponentModel.DataAnnotations;
using EvlaNia.AzureLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormApiVersion
    {
        public string AzureName = string.Empty;
        public string DisplayName = string.Empty;
        public override string ToString() { return DisplayName; }
    }
}
