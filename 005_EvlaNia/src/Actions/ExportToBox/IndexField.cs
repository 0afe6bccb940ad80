/*
 * Holds a field's name, id, type and options exactly as passed in. ToString returns the name, so
 * controls that list these objects show the name.
 */
namespace EvlaNia.Actions.ExportToBox
{
    public class IndexField
    {
        public string Name;
        public string Id;
        public string Type;
        public string[] Options;

        public IndexField(string name, string id, string type, string[] options)
        {
            Name = name;
            Id = id;
            Type = type;
            Options = options;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
