using System.Xml;

namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// A CMIS secondary type of the repository (an aspect): its id, its title and the type entry
    /// the server returned, from which the connector reads its index fields.
    /// </summary>
    public class Aspect
    {
        public string Id { get; }
        public string Name { get; }
        public XmlDocument Xml { get; }

        public Aspect(string id, string name, XmlDocument xml)
        {
            Id = id;
            Name = name;
            Xml = xml;
        }

        /// <summary>The setup dialog lists aspects by their title.</summary>
        public override string ToString() => Name;
    }
}
