/*
 * Holds one stored-procedure argument and saves or loads it in a versioned text format. Each
 * instance pairs the ProcedureParameter it fills with a Value string array and a TestValue string.
 * The find-procedure rule evaluates Value into the text sent for that parameter.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Find.StoredProcedure
{
    public class Argument : MiroNor.ISerializable
    {
        public Guid TypeId { get { return new Guid("{B1FC0B40-DCD8-4CE9-B236-59AF257C7EFD}"); } }
        public string Label { get { return "Proc Parameter"; } }
        public string Category { get { return "Settings"; } }

        public ProcedureParameter Parameter = new ProcedureParameter();
        public string[] Value = new string[0];
        public string TestValue = string.Empty;

        public Argument()
        {
        }

        public Argument(ProcedureParameter parameter)
        {
            Parameter = parameter;
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            // Deserialize builds and returns a new Argument instead of filling this one. It
            // understands only version 0, and every other version throws.
            int version = reader.ReadInt32();
            if (0 == version)
                return new Argument()
                {
                    Parameter = reader.Read<ProcedureParameter>(),
                    Value = reader.ReadArrayStrings(),
                    TestValue = reader.ReadString()
                };
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // The version tag goes first, and the fields follow in the same order that Deserialize
            // reads them. Changing that order, or adding a field without a new version, breaks
            // files that are already stored.
            writer.Write(0);
            writer.Write(Parameter);
            writer.Write(Value);
            writer.Write(TestValue);
        }

        public override string ToString()
        {
            return Parameter.Name;
        }
    }
}
