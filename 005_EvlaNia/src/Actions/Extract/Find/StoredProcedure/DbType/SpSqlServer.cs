namespace EvlaNia.Actions.Extract.Find.StoredProcedure.DbType
{
    using RaltaVik;
    using RaltaVik.Database;
    using RaltaVik.Database.Sql;

    /// <summary>
    /// Stored procedure from SQL Server.
    /// </summary>
    class SpSqlServer : ISpDbType, IObjectTypeId
    {
        /// <summary>
        /// ID of the database that executes the stored procedure.
        /// </summary>
        public string StringId
        {
            get { return "SQL Server"; }
        }

        /// <summary>
        /// ID of the command.
        /// </summary>
        public System.Guid ObjectTypeId
        {
            get { return new System.Guid("{04C61D2A-18C4-4C68-8CEB-9E0B0A16660D}"); }
        }

        /// <summary>
        /// Returns the ID of the database type.
        /// </summary>
        public override string ToString()
        {
            return StringId;
        }

        /// <summary>
        /// Connects to a database.
        /// </summary>
        /// <param name="logDirectory">Log file directory</param>
        /// <param name="serverUrl">URL of the database server</param>
        /// <param name="databaseName">Name of the database</param>
        /// <param name="userName">Name of the database user</param>
        /// <param name="password">Password for the database user</param>
        /// <param name="extra">Additional parameters</param>
        /// <param name="timeout">Connection timeout</param>
        /// <returns>IProcConnector object</returns>
        public IProcConnector Connect
        (
            string  logDirectory,
            string  serverUrl,
            string  databaseName,
            string  userName, 
            string  password, 
            string  extra,
            int     timeout
        )
        {
            return new SqlConnector
            (
                logDirectory,
                serverUrl,
                databaseName,
                userName,
                password,
                extra,
                timeout
            );
        }
    }
}
