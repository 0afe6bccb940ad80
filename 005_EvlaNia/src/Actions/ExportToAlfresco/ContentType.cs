using System.Xml;

namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// A CMIS document type of the repository (a content type): its id, its title and the type entry
    /// the server returned, from which the connector reads its index fields.
    /// </summary>
    public class ContentType
    {
        public string Id { get; }
        public string Name { get; }
        public XmlDocument Xml { get; }

        public ContentType(string id, string name, XmlDocument xml)
        {
            Id = id;
            Name = name;
            Xml = xml;
        }

        /// <summary>The setup dialog lists content types by their title.</summary>
        public override string ToString() => Name;
    }
}
