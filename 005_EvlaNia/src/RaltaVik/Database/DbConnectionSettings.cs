/*
 * Holds a prepared query setup, made of a connection, filter columns, the lookup field and the
 * columns to return, and runs it against that connection. Find swaps every field whose Name equals
 * the fuzzy lookup-value pseudo field for the first entry of Fields, then passes the filter
 * values, lookup value and search settings to DbConnection.Find, together with the table and
 * filter flag from the given DatabaseSettings.
 */
namespace RaltaVik.Database
{
    public class DbConnectionSettings
    {
        public DbConnection Db;

        public int[] FilterTypes;
        public DbField[] FilterFields;
        /// <summary>
        /// Starts empty, so Find sends no columns until Fields is set.
        /// </summary>
        public DbField[] Fields = new DbField[0];

        public DbField LookupField;

        public int MappedValuesOffset;
        public DbField[] MappedFields;
        
        public DbRecords Find(DatabaseSettings db, string[] filterValues, string value, DbSearchSettings searchSettings, FindCount count) {
            
            System.Collections.Generic.List<DbField> mapFields = new System.Collections.Generic.List<DbField>();
            
            foreach (DbField dbField in this.Fields) {
                mapFields.Add(DbConnection.LookupFuzzyLookupValue.Name == dbField.Name ? Fields[0] : dbField);
            }

            return this.Db.Find(db.Table, db.FilterTable.Filter, 
                FilterFields, FilterTypes, filterValues, LookupField, 
                value, searchSettings, count, mapFields.ToArray());
        }
    }
}
