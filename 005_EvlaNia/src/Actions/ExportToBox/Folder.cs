/*
 * Holds a folder's name, id and path, where the path joins the parent path and the name with "/",
 * or is just the name when there is no parent.
 */
namespace EvlaNia.Actions.ExportToBox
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
            Path = (string.IsNullOrEmpty(parentPath))
                ? Name
                : parentPath + "/" + Name;
        }
    }
}
