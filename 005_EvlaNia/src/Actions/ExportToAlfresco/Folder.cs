namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// A repository folder: its title, the link to its children feed, and its path, built as the
    /// Box export's folders build theirs: the title alone under an empty parent (the root), else
    /// the parent's path, "/" and the title.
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
            Path = string.IsNullOrEmpty(parentPath) ? name : parentPath + "/" + name;
        }

        public override string ToString() => Name;
    }
}
