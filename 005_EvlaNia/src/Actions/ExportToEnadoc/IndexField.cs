/*
 * Describes an index field by name, numeric id, type code and a table of values; ToString returns
 * only the name.
 */
namespace EvlaNia.Actions.ExportToEnadoc
{
    public class IndexField
    {
        public string Name = string.Empty;
        public int    Id = -1;
        public int    Type = -1;
        /// <summary>
        /// Type is 1-based: 1 gives Text, 2 gives List and 3 gives Date, so Type must lie between 1
        /// and 3.
        /// </summary>
        public string TypeName { get { return new[] { "Text", "List", "Date" }[Type - 1]; } }

        public string[][] Values = new string[0][];

        public IndexField() { }

        public IndexField(string name, int id, int type, string[][] values)
        {
            Name   = name;
            Id     = id;
            Type   = type;
            Values = values;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
