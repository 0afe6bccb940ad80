namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// A property of a content type or aspect that the export can fill: its CMIS id, its display name
    /// and the element name its value is written under (propertyString, propertyDateTime, ...).
    /// </summary>
    public class IndexField
    {
        public string Id { get; }
        public string Name { get; }
        public string PropertyType { get; }

        public IndexField(string id, string name, string propertyType)
        {
            Id = id;
            Name = name;
            PropertyType = propertyType;
        }

        public override string ToString() => Name;
    }
}
