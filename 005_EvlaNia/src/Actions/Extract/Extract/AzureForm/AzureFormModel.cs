/*
 * Holds the names, expiry and description of one model entry; ToString returns only the display
 * name, which lists show.
 */
using System.ComponentModel.DataAnnotations;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormModel
    {
        public string AzureName = string.Empty;
        public string DisplayName = string.Empty;
        public string ExpirationDate = string.Empty;
        public string Description = string.Empty;
        public override string ToString() { return DisplayName; }
    }
}
