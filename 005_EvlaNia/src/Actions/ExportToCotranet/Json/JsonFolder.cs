namespace EvlaNia.Actions.ExportToCotranet.Json
{
    /// <summary>
    /// A Json containing folder specific informations.
    /// </summary>
    public class JsonFolder
    {
        /// <summary>
        /// Holds the deserialized data for a single folder entry from the service.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string ItemClass { get; set; }
    }
}
