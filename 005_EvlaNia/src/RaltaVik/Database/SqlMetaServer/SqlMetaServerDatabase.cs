using RaltaVik.Database.Sql;

namespace RaltaVik.Database.SqlMetaServer
{
    /// <summary>
    /// One SQL Server connection the workflow server keeps open for its clients
    /// (MetaServerSqlManager): the settings it was opened with, its connector, and the table and
    /// procedure lists read when it was opened.
    /// </summary>
    public class SqlMetaServerDatabase
    {
        public readonly DatabaseConnectionSettings ConnectionSettings;
        public readonly SqlConnector SqlConnector;
        public DbTableName[] Tables;
        public string[] ProcedureNames;

        public SqlMetaServerDatabase(DatabaseConnectionSettings connectionSettings, SqlConnector sqlConnector)
        {
            ConnectionSettings = connectionSettings;
            SqlConnector = sqlConnector;
        }

        public void Reconnect()
        {
            SqlConnector.Reconnect();
        }

        public void TableFields(DbTableName table, out DbField[] queryFields, out DbField[] mapFields, out DbField[] imageFields)
        {
            queryFields = SqlConnector.GetQueryFields(table);
            mapFields = SqlConnector.GetMapFields(table);
            imageFields = SqlConnector.GetImageFields(table);
        }
    }
}
