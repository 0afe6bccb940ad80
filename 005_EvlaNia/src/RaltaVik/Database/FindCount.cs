namespace RaltaVik.Database
{
    /// <summary>
    /// How many records a database search asks for: Exact matches the record field value exactly
    /// (up to the maximum number of records), Multiple asks for two records (enough to tell a
    /// unique match from several), Maxi for up to the maximum number of records, All for every
    /// record without a record condition.
    /// </summary>
    public enum FindCount
    {
        Exact,
        Multiple,
        Maxi,
        All
    }
}
