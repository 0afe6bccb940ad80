namespace EvlaNia.Actions.ExportToBox
{
    /// <summary>
    /// An item of a Box folder listing as the API returns it (fields id, type and name); type is
    /// "folder", "file" or "web_link".
    /// </summary>
    public class JsonFolder
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
    }
}
