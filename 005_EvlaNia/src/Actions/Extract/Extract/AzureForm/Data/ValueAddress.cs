namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [System.Serializable]
    public class ValueAddress
    {
        // These are the fields to be found in an Azure Form Recognizer address object
        public string cityDistrict;
        public string level;
        public string stateDistrict;
        public string suburb;
        public string unit;
        public string house;
        public string houseNumber;
        public string road;
        public string postalCode;
        public string city;
        public string state;
        public string countryRegion;
        public string streetAddress;
        public string poBox;
    }
}
