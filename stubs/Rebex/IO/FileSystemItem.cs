// Stand-in for Rebex.IO's file system items: one entry of a remote directory listing.
using System.Collections.ObjectModel;

namespace Rebex.IO
{
    public class FileSystemItem
    {
        public string Name { get; internal set; }
        public bool IsDirectory { get; internal set; }
    }

    public class FileSystemItemCollection<T> : Collection<T> where T : FileSystemItem
    {
    }
}
