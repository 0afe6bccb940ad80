/*
 * Holds the name, id and type of an index field; ToString returns only Name, so displays show just
 * the name.
 */
using System;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7
{
    public class IndexField
    {
        public string Name;
        public string Id;
        public string Type;
        public IndexField(string name, string id, string type)
        {
            Name = name;
            Id = id;
            Type = type;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
