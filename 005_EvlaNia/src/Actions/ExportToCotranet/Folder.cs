using System;

namespace EvlaNia.Actions.ExportToCotranet
{
    /// <summary>
    /// Factory class to create tree viewable folders.
    /// </summary>
    public class Folder
    {
        public String Name;
        public String Id;
        public String Path;

        public Folder(String name, String id, String parentPath)
        {
            Name = name;
            Id = id;
            // The root folder keeps "/" as its path, a child of the root gets "/Name", and any
            // deeper folder appends "/Name" to its parent's path, e.g. "/a" and "b" give "/a/b".
            Path =
                "/" == Name ? Name :
                "/" == parentPath ? "/" + Name :
                parentPath + "/" + Name;
        }

        /// <summary>
        /// Useful for debugging
        /// </summary>
        public override String ToString()
        {
            return Name;
        }
    }

}
