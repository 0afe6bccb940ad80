namespace RaltaVik.Database
{
    /// <summary>
    /// How a lookup value is compared with the record field. The order is stored in serialized
    /// search settings and in the database service's data contract.
    /// </summary>
    public enum DbSearchMethod
    {
        StartsWith,
        Contains,
        Fuzzy
    }
}
