/*
 * Holds a user's name and id, which default to empty and -1; ToString returns the name.
 */
namespace EvlaNia.Actions.ExportToEnadoc
{
    public class User
    {
        public string Name = string.Empty;
        public int    Id = -1;

        public User() { }

        public User(string name, int id)
        {
            Name = name;
            Id = id;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
