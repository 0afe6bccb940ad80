namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [System.Serializable]
    public class ValueCurrency
    {
        // These are the fields to be found in an Azure Form Recognizer currency object
        public string currencySymbol { get; set; }
        public string amount         { get; set; }
        public string currencyCode { get; set; }
    }
}
