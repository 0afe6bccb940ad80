/*
 * Holds a query result as the requested fields plus one string array per record.
 */
namespace RaltaVik.Database
{
    public class DbRecords
    {
        public DbField[] Fields;
        public string[][] Lines;
		
        public DbRecords(DbField[] fields, string[][] lines) {
            Fields = fields;
            Lines = lines;
        }
    }
}
