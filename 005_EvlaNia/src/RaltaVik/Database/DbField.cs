/*
 * Describes one database column by id, display name, .NET type, database type name, size, blob
 * flag and owning table id, and stores it in the serialized settings. Serialize writes a version
 * number 0 followed by the seven values in a fixed order, and Deserialize reads them back in the
 * same order into a new instance, throwing for any other version. Equality and hashing use only
 * Id, so two fields with the same id count as equal even if their other values differ.
 */
using System;
using RaltaVik.Exceptions;
using EvlaNia.Actions.Extract;
using MiroNor;

namespace RaltaVik.Database
{
    public class DbField : ISerializable
    {
        public string Id;
        public string Name;
        public Type SystemType;
        public string DbType;
        public long Size;
        public bool Blob;
        public string TableId;

        /// <summary>
        /// A fixed id for this serializable type, constant for every instance.
        /// </summary>
        public Guid TypeId => new Guid("{07D688E1-BE4D-40C6-9FBF-546E21FFF592}");

        public string Label => "DbField";

        public string Category => "Settings";

        /// <summary>
        /// Returns a new DbField rather than filling this instance.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader) {
            int version = reader.ReadInt32();
            switch (version) {
                case 0:
                    DbField dbField = new DbField();
                    dbField.Id = reader.ReadString();
                    dbField.Name = reader.ReadString();
                    // Restored from Type.ToString text. When Type.GetType can't resolve that name
                    // it returns null, and SystemType is then null.
                    dbField.SystemType = Type.GetType(reader.ReadString());
                    dbField.DbType = reader.ReadString();
                    dbField.Size = reader.ReadInt64();
                    dbField.Blob = reader.ReadBoolean();
                    dbField.TableId = reader.ReadString();

                    return dbField;
            }
            throw new DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Any change to the order or set of written values needs a new version number handled in
        /// Deserialize.
        /// </summary>
        public void Serialize(TextSerializer writer) {
            writer.Write(0);
            writer.Write(Id);
            writer.Write(Name);
            writer.Write(SystemType.ToString());
            writer.Write(DbType);
            writer.Write(Size);
            writer.Write(Blob);
            writer.Write(TableId);
        }

        /// <summary>
        /// Creates a field with an empty id and name, typed as string, size -1.
        /// </summary>
        public DbField() : this("", typeof(string), "", -1, false) {
        }

        /// <summary>
        /// The name also becomes the id, through the five-argument constructor.
        /// </summary>
        public DbField(string name) : this(name, typeof(string), "", -1, false) {
        }

        /// <summary>
        /// Uses the form field's AzureName as id and its DisplayName as name.
        /// </summary>
        public DbField(EvlaNia.Actions.Extract.Extract.AzureForm.AzureFormField azureField) : this(azureField.AzureName, azureField.DisplayName,
            typeof(string), "", -1, false) {
        }

        public DbField(string name, Type systemType, string dbType, long size, bool blob)
            : this(name, name, systemType, dbType, size, blob, "") {
        }

        public DbField(string id, string name, Type systemType, string dbType, long size, bool blob, string tableId = "")
        {
            Id = id;
            Name = name;
            SystemType = systemType;
            DbType = dbType;
            Size = size;
            Blob = blob;
            TableId = tableId;
        }

        #region overrides
        public override string ToString() {
            return Name;
        }

        /// <summary>
        /// Matches Equals, which also looks only at Id.
        /// </summary>
        public override int GetHashCode() {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj) {
            DbField aObj = obj as DbField;

            return null != aObj && aObj.Id == Id;
        }
        #endregion overrides

        #region statics

        /// <summary>
        /// Two null arrays are equal, and one null array never equals a non-null one. Arrays must
        /// have the same length and pairwise-equal ids in the same order, so [a,b] differs from
        /// [b,a]. A null element in list1 makes them unequal.
        /// </summary>
        public static bool Equals(DbField[] list1, DbField[] list2) {
            if (null == list1 && null == list2) return true;
            if (null == list1 || null == list2 || list1.Length != list2.Length) return false;

            for (int i = 0; i < list1.Length; i++) {
                if (null == list1[i] || !list1[i].Equals(list2[i])) return false;
            }

            return true;
        }
        #endregion statics
    }
}
