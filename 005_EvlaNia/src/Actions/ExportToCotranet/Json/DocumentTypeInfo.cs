namespace EvlaNia.Actions.ExportToCotranet.Json
{
    /// <summary>
    /// Contains the information for a single document type.
    /// </summary>
    public class DocumentTypeInfo
    {
        /// <summary>
        /// Holds the deserialized data for a single document type from the service.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string IdentifierFieldId { get; set; }
        public string UseType { get; set; }
    }
}
