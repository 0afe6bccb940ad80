/*
 * Holds a list or library's id, name and base type, and prints as its name.
 */
namespace EvlaNia.Actions.ExportToSharePoint
{
    public class Library
    {
        public readonly string Id;
        internal readonly string Name;
        internal readonly BaseTpe BaseType;

        internal Library( string id, string name, BaseTpe baseType )
        {
            Id = id;
            Name = name;
            BaseType = baseType;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The numbers are set explicitly, so casting 1 yields DocumentLibrary and -1 yields None.
        /// Keep these values when adding members.
        /// </summary>
        public enum BaseTpe
        {
            None = -1,
            GenericList = 0,
            DocumentLibrary = 1,
            Unused = 2,
            DiscussionBoard = 3,
            Survey = 4,
            Issue = 5
        }
    };
}
