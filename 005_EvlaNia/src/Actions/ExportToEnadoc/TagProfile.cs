/*
 * Pairs a tag profile's name and id with its library's name and id; library "Finance" and profile
 * "Invoices" display as "Finance, Invoices".
 */
namespace EvlaNia.Actions.ExportToEnadoc
{
    public class TagProfile
    {
        public string Name = string.Empty;
        public int    Id = -1;
        public string LibraryName = string.Empty;
        public int    LibraryId = -1;

        public TagProfile(string name, int id, string libraryName, int libraryId)
        {
            Name = name;
            Id = id;
            LibraryName = libraryName;
            LibraryId = libraryId;
        }

        public override string ToString()
        {
            return LibraryName + ", " + Name;
        }
    }
}
