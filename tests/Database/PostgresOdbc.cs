// A table of its own in the PostgreSQL database that .ci/servers starts, reached through the ODBC system data source
// "exporttest" (/etc/odbc.ini) that the product's ODBC connector opens.
using System;
using System.Data.Odbc;
using System.Linq;
using RaltaVik.Database;

namespace Tests.Database
{
    internal sealed class PostgresOdbc : IDisposable
    {
        public const string Dsn = "exporttest";
        public readonly string Table = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly OdbcConnection m_Connection = new OdbcConnection("DSN=" + Dsn + ";UID=exporttest;PWD=exporttest");

        public PostgresOdbc(string columns)
        {
            m_Connection.Open();
            Execute("CREATE TABLE " + Table + " (" + columns + ")");
        }

        public int Execute(string sql, params object[] values)
        {
            using (var command = new OdbcCommand(sql, m_Connection))
            {
                foreach (var value in values) command.Parameters.AddWithValue("", value);
                return command.ExecuteNonQuery();
            }
        }

        public string[][] Rows(string columns, string order)
        {
            using (var command = new OdbcCommand("SELECT " + columns + " FROM " + Table + " ORDER BY " + order, m_Connection))
            using (var reader = command.ExecuteReader())
            {
                var rows = new System.Collections.Generic.List<string[]>();
                while (reader.Read())
                    rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)).ToArray());
                return rows.ToArray();
            }
        }

        public DatabaseSettings Settings(string lookupField) => new DatabaseSettings
        {
            DbName = Dsn, UserName = "exporttest", Password = "exporttest",
            Table = new DbTableName(Table, Table, "public"), LookupField = lookupField
        };

        public void Dispose()
        {
            Execute("DROP TABLE IF EXISTS " + Table);
            m_Connection.Dispose();
        }
    }
}
