// Stand-in for SAP .NET Connector 3 (SAP.Middleware.Connector): repository, metadata, functions,
// structures and tables. Interfaces come from SapSystem.Interfaces; unknown names throw as NCo does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public class RfcParameterMetadata
    {
        internal RfcParameterMetadata(string name, char kind, int length, string[] fields)
        {
            Name = name; Kind = kind; NucLength = length; Fields = fields;
        }
        public string Name { get; }
        /// <summary>Length of a character field in characters.</summary>
        public int NucLength { get; }
        internal char Kind { get; }          // 'S' scalar, 'R' structure, 'T' table
        internal string[] Fields { get; }
    }

    public class RfcFunctionMetadata
    {
        readonly Dictionary<string, RfcParameterMetadata> parameters;

        internal RfcFunctionMetadata(string name, Dictionary<string, RfcParameterMetadata> parameters)
        {
            Name = name; this.parameters = parameters;
        }
        public string Name { get; }
        internal IEnumerable<RfcParameterMetadata> Parameters => parameters.Values;

        public RfcParameterMetadata this[string name]
        {
            get
            {
                RfcParameterMetadata m;
                if (!parameters.TryGetValue(name, out m))
                    throw new RfcInvalidParameterException("element " + name + " of function " + Name + " unknown");
                return m;
            }
        }
    }

    public class RfcStructureMetadata
    {
        readonly string[] fields;
        internal RfcStructureMetadata(string name, string[] fields) { Name = name; this.fields = fields; }
        public string Name { get; }
        public IRfcStructure CreateStructure() { return new RfcStructure(Name, fields); }
    }

    public class RfcRepository
    {
        readonly RfcDestination destination;
        internal RfcRepository(RfcDestination destination) { this.destination = destination; }

        public IRfcFunction CreateFunction(string name)
        {
            destination.Logon();
            return new RfcFunction(SapSystem.FunctionInterface(name));
        }

        public RfcStructureMetadata GetStructureMetadata(string name)
        {
            destination.Logon();
            return new RfcStructureMetadata(name, SapSystem.StructureFields(name));
        }
    }

    public interface IRfcStructure
    {
        void SetValue(string name, string value);
        string GetString(string name);
        char GetChar(string name);
    }

    public interface IRfcTable : IEnumerable<IRfcStructure>
    {
        int RowCount { get; }
        void Append();
        void SetValue(string name, string value);
        string GetString(string name);
    }

    public interface IRfcFunction
    {
        RfcFunctionMetadata Metadata { get; }
        void SetValue(string name, string value);
        void SetValue(string name, IRfcStructure value);
        string GetString(string name);
        IRfcStructure GetStructure(string name);
        IRfcTable GetTable(string name);
        void Invoke(RfcDestination destination);
    }

    internal class RfcStructure : IRfcStructure
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        internal RfcStructure(string name, string[] fields)
        {
            Name = name;
            foreach (string f in fields) values[f] = "";
        }
        internal string Name { get; }

        public void SetValue(string name, string value)
        {
            if (!values.ContainsKey(name)) throw new RfcInvalidParameterException("field " + name + " of structure " + Name + " unknown");
            values[name] = value ?? "";
        }

        public string GetString(string name)
        {
            if (!values.ContainsKey(name)) throw new RfcInvalidParameterException("field " + name + " of structure " + Name + " unknown");
            return values[name];
        }

        public char GetChar(string name)
        {
            string v = GetString(name);
            return v.Length == 0 ? ' ' : v[0];
        }
    }

    internal class RfcTable : IRfcTable
    {
        readonly List<RfcStructure> rows = new List<RfcStructure>();
        readonly string[] fields;
        int current = -1;

        internal RfcTable(string name, string[] fields) { Name = name; this.fields = fields; }
        internal string Name { get; }
        public int RowCount => rows.Count;

        /// <summary>Adds an empty row and makes it the current one.</summary>
        public void Append()
        {
            rows.Add(new RfcStructure(Name, fields));
            current = rows.Count - 1;
        }

        public void SetValue(string name, string value) { Current().SetValue(name, value); }
        public string GetString(string name) { return Current().GetString(name); }

        RfcStructure Current()
        {
            if (current < 0) throw new RfcInvalidParameterException("table " + Name + " has no current row");
            return rows[current];
        }

        public IEnumerator<IRfcStructure> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal class RfcFunction : IRfcFunction
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal RfcFunction(RfcFunctionMetadata metadata)
        {
            Metadata = metadata;
            foreach (var p in metadata.Parameters)
            {
                if (p.Kind == 'R') values[p.Name] = new RfcStructure(p.Name, p.Fields);
                else if (p.Kind == 'T') values[p.Name] = new RfcTable(p.Name, p.Fields);
                else values[p.Name] = "";
            }
        }

        public RfcFunctionMetadata Metadata { get; }

        public void SetValue(string name, string value)
        {
            if (Metadata[name].Kind != 'S') throw new RfcInvalidParameterException(name + " is not a field");
            values[name] = value ?? "";
        }

        public void SetValue(string name, IRfcStructure value)
        {
            var m = Metadata[name];
            var s = value as RfcStructure;
            if (m.Kind != 'R' || s == null) throw new RfcInvalidParameterException(name + " is not a structure");
            foreach (string f in m.Fields) ((RfcStructure)values[name]).SetValue(f, s.GetString(f));
        }

        public string GetString(string name)
        {
            if (Metadata[name].Kind != 'S') throw new RfcInvalidParameterException(name + " is not a field");
            return (string)values[name];
        }

        public IRfcStructure GetStructure(string name)
        {
            if (Metadata[name].Kind != 'R') throw new RfcInvalidParameterException(name + " is not a structure");
            return (IRfcStructure)values[name];
        }

        public IRfcTable GetTable(string name)
        {
            if (Metadata[name].Kind != 'T') throw new RfcInvalidParameterException(name + " is not a table");
            return (IRfcTable)values[name];
        }

        /// <summary>Logs on and runs the function module in the system the destination reaches.</summary>
        public void Invoke(RfcDestination destination)
        {
            destination.Logon().Run(this, destination);
        }
    }
}
