/*
 * Holds a folder's name and id with its slash-joined path; parent path "A/B" and name "C" give
 * "A/B/C".
 */
namespace EvlaNia.Actions.ExportToEnadoc
{
    public class Folder
    {
        public string Name;
        public string Id;
        public string Path;

        public Folder(string name, string id, string parentPath)
        {
            Name = name;
            Id = id;
            Path = string.IsNullOrEmpty(parentPath) ? Name : parentPath + "/" + Name;
        }
    }
}
