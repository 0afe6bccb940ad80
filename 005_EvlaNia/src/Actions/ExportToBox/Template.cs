namespace EvlaNia.Actions.ExportToBox
{
    /// <summary>
    /// An enterprise metadata template of Box: its display name and its key (the id the export
    /// keeps), listed by name.
    /// </summary>
    public class Template
    {
        public string Name { get; }
        public string Id { get; }

        public Template(string name, string id)
        {
            Name = name;
            Id = id;
        }

        public override string ToString() => Name;
    }
}
