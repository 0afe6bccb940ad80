/*
 * Holds a content type's id and display name. It prints and sorts by the name alone.
 */
namespace EvlaNia.SharePoint
{
    public class ContentType
    {
        public readonly string Id;
        public readonly string Name;


        public ContentType(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        public int CompareTo(object obj)
        {
            // The comparison is ordinal and case-sensitive, so "Zeta" sorts before "alpha". A null
            // obj throws when its ToString is called.
            return string.Compare(ToString(), obj.ToString(), System.StringComparison.Ordinal);
        }
    }
}
