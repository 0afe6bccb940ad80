/*
 * Holds a table name with its field list, stamped with the local time at which the object was
 * created.
 */
namespace RaltaVik.Database.Sql
{
    public class TableFields
    {
        public DbTableName Table = new DbTableName();
        public DbField[] Fields = System.Array.Empty<DbField>();
        public System.DateTime Date = System.DateTime.Now;

        public TableFields() { }

        public TableFields(DbTableName table, DbField[] fields)
        {
            Table = table;
            Fields = fields;
        }
    }
}
