/*
 * Names a database table by id, name and schema and stores it in the serialized settings.
 * Serialize writes version 0 followed by id, name and schema, and Deserialize reads them back into
 * a new instance. Equality, hashing and ordering build on the schema-qualified display name that
 * ToString returns.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace RaltaVik.Database
{
    public class DbTableName : ISerializable, IComparable
    {
        public Guid TypeId => new Guid("{54BB7BD8-75BD-4C74-AAD5-100B81A5CECD}");

        public string Label => "Table Name";

        public string Category => "Settings";

        public string Id = string.Empty;
        public string Name = string.Empty;
        public string Schema = string.Empty;

        public DbTableName() {
        }

        public DbTableName(string id, string name, string schema) {
            Id = id;
            Name = name;
            Schema = schema;
        }

        public ISerializable Deserialize(TextDeserializer reader) {
            int version = reader.ReadInt32();
            switch (version) {
                case 0:
                    DbTableName dbTableName = new DbTableName(reader.ReadString(), reader.ReadString(), reader.ReadString());

                    return dbTableName;
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer) {
            writer.Write(0);
            writer.Write(Id);
            writer.Write(Name);
            writer.Write(Schema);
        }

        #region overrides

        public override string ToString() {
            // Returns the name alone without a schema, otherwise "schema.name", for example
            // "dbo.Orders".
            return string.IsNullOrEmpty(Schema) ? Name : Schema + "." + Name;
        }

        public override bool Equals(object obj) {
            DbTableName aObj = obj as DbTableName;

            // Both Id and the display name must match. Hashing uses Id alone, which stays
            // consistent because equal tables share an Id.
            return null != aObj && aObj.Id == Id && aObj.ToString() == ToString();
        }

        public override int GetHashCode() {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Sorts by display name ignoring case, so "dbo.A" and "DBO.a" compare as equal even when
        /// their ids differ.
        /// </summary>
        public int CompareTo(object obj) {
            return string.Compare(ToString(), obj.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
        #endregion overrides
    }
}
