/*
 * Describes one field-value condition: a field, a comparison and a list of values, turned into a
 * readable sentence and stored in a versioned text format. Serialize writes a version number and
 * then the members in a fixed order. Deserialize reads them back in that same order, so the two
 * methods must change together. DeserializeConditions reads a type Guid first and hands the rest
 * of the reader to the candidate whose TypeId matches. Setup edits this instance through a modal
 * dialog.
 */
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Windows.Forms;
using MiroNor;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.Validate.Conditions
{
    public class LogicCondition : ILogicCondition, MiroNor.ISerializable
    {
        /// <summary>
        /// Returns a fresh instance whose Deserialize builds new conditions from a reader without
        /// changing the instance itself.
        /// </summary>
        public static ILogicCondition[] ConditionTypes()
        {
            return new ILogicCondition[] { new LogicCondition() };
        }

        public Guid TypeId
        {
            get { return new Guid("{4BD66FE4-9DE1-4935-81FC-FA1CFDEEB715}"); }
        }

        public string Label
        {
            get { return "Default"; }
        }

        public override string ToString()
        {            
            return "Field value";
        }

        public string Category
        {
            get { return "Logic Condition"; }
        }

        public string Description { get; set; }

        public bool Enabled { get; set; } = true;

        public Guid FieldId = Guid.Empty;
        /// <summary>
        /// The enum values start at 1, so a value read from storage maps straight to a member and 0
        /// matches none.
        /// </summary>
        public ApplyCondition Condition = ApplyCondition.NotEmpty;
        public string[] Values = new string[] { };
        public Guid[] FieldIds = new Guid[] { };
        public int[] AlwaysCheck = new int[] { };

        public enum ApplyCondition 
        {
            Empty=1,
            NotEmpty=2,
            EqualTo=3,
            DifferentThan=4,
            GreaterThan=5,
            GreaterThanOrEqualTo=6,
            LessThan=7,
            LessThanOrEqualTo=8
        }

        public enum AlwaysCheckMode
        {
            Keep = 0,
            Set = 1,
            Clear = 2
        }

        public string Settings(Field[] fields)
        {
            var lblFields = new List<string>();
            foreach(Guid FIELD in this.FieldIds)
            {
                lblFields.Add(Field.IdToLabel(fields, FIELD, "Field not found"));
            }
            // The Condition value indexes the label array directly, and slot 0 is an empty filler
            // for the unused value 0. For example, EqualTo (3) with Values {"a","b"} gives "Field
            // <label> is equal to a, b". A field id that is not in fields shows as "Field not
            // found".
            return "Field "
                + Field.IdToLabel(fields, this.FieldId, "Field not found") + " " 
                + new string[] { "", "is blank", "is not blank", "is equal to", "is not equal to", "is greater than",
                       "is greater than or equal to", "is less than", "is less than or equal to" }[(int)this.Condition] 
                + " " + string.Join(", ", this.Values);
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            // Only format version 0 is understood; any other number raises DeserializeException
            // with this type and the version.
            var version = reader.ReadInt32();
            if (version == 0)
            {
                // Object initializer assignments run in the order written, so each read consumes
                // the stream in the same sequence Serialize wrote it.
                return new LogicCondition()
                {
                    Enabled = reader.ReadBoolean(),
                    Description = reader.ReadString(),
                    FieldId = reader.ReadGuid(),
                    Condition = (ApplyCondition)reader.ReadInt32(),
                    Values = reader.ReadArrayStrings(),
                    FieldIds = reader.ReadArrayGuids(),
                    AlwaysCheck = reader.ReadArrayInt32s()
                };
            }
            else
            {
                throw new DeserializeException(this.GetType(), version);
            }
        }

        public static MiroNor.ISerializable DeserializeConditions(TextDeserializer reader, IEnumerable<MiroNor.ISerializable> types)
        {
            var typeId = reader.ReadGuid();
            foreach (var type in types)
            {
                // The first candidate whose TypeId matches wins. If none match, the generic
                // exception below is thrown.
                if (typeId.Equals(type.TypeId))
                {
                    return type.Deserialize(reader);
                }
            }
            throw new Exception(string.Format("Unable to deserialize type with Id: {0}", typeId));
        }

        public void Serialize(TextSerializer writer)
        {
            // This version marker must match the version that Deserialize accepts.
            writer.Write(0);
            writer.Write(this.Enabled);
            writer.Write(this.Description);
            writer.Write(this.FieldId);
            writer.Write((int)this.Condition);
            writer.Write(this.Values);
            writer.Write(this.FieldIds);
            writer.Write(this.AlwaysCheck);
        }

        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, string fieldNumber, Field[] fields)
        {
            // The dialog receives this instance to edit. It is disposed on exit, and the result is
            // true only when the user confirms with OK.
            using (var dlg = new LogicConditionSetupDialog(appSettings, this, fieldNumber, fields))
            {
                return DialogResult.OK == dlg.ShowDialog(parent);
            }
        }
    }
}
