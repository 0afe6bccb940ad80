namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// A repository folder: its title, the link to its children feed, and its path: the parent's
    /// path and its title (the root is made with an empty parent path, so its path is "/" and its title).
    /// </summary>
    public class Folder
    {
        public string Name { get; }
        public string Link { get; }
        public string Path { get; }

        public Folder(string name, string link, string parentPath)
        {
            Name = name;
            Link = link;
            Path = parentPath.TrimEnd('/') + "/" + name;
        }

        public override string ToString() => Name;
    }
}
