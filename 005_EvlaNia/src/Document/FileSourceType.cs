namespace EvlaNia.Document
{
    /// <summary>
    /// Where a file for export comes from (FileForExport.Source); stored as a number.
    /// </summary>
    public enum FileSourceType
    {
        EmailBody,
        EmailFull,
        Url,
        Downloaded,
        Xml
    }
}
