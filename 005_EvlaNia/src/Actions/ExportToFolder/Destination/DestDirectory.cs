/*
 * Stores a folder name and its path: the name alone when the parent path is null or empty,
 * otherwise parent + "/" + name.
 */
namespace EvlaNia.Actions.ExportToFolder.Destination {
  public class DestDirectory {
    public string Name;
    public string Path;

    public DestDirectory(string name, string parentPath) {
      Name = name;
      Path = string.IsNullOrEmpty(parentPath) ? Name : parentPath + "/" + Name;
    }
  }
}
