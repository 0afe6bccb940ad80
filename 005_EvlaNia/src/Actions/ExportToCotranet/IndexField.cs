namespace EvlaNia.Actions.ExportToCotranet
{
    /// <summary>
    /// Factory class to create index fields for document types.
    /// </summary>
    public class IndexField
    {
        public string Name;
        public string Id;
        public string Type;
        /// <summary>
        /// This is not set by the constructor and stays false unless assigned afterwards.
        /// </summary>
        public bool Mandatory;

        public IndexField(string name, string id, string type)
        {
            Name = name;
            Id = id;
            Type = type;
        }

        /// <summary>
        /// Useful for debugging.
        /// </summary>
        public override string ToString()
        {
            // Mandatory fields show a trailing " *", e.g. "Invoice *".
            return Name + (Mandatory ? " *" : "");
        }
    }
}
