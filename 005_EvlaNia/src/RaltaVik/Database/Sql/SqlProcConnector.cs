namespace RaltaVik.Database.Sql
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Executes stored procedures on SQL Server.
    /// </summary>
    public class SqlProcConnector : IProcConnector
    {
        private bool m_Connected;
        private readonly SqlConnection m_Connection;

        /// <summary>
        /// True while connected to the database.
        /// </summary>
        public bool Connected
        {
            get { return m_Connected; }
        }

        /// <summary>
        /// Connects to a database.
        /// </summary>
        /// <param name="logDirectory">Log file directory</param>
        /// <param name="serverUrl">URL of the database server</param>
        /// <param name="databaseName">Name of the database</param>
        /// <param name="userName">Name of the database user</param>
        /// <param name="password">Password for the database user</param>
        /// <param name="extra">Additional connection string parameters</param>
        /// <param name="timeoutSeconds">Connection timeout</param>
        public SqlProcConnector(string logDirectory, string serverUrl, string databaseName, string userName, string password, string extra, int timeoutSeconds = -1)
        {
            Disconnect();
            if (string.IsNullOrEmpty(databaseName))
            {
                throw new Exception("No database selected.");
            }

            EvlaNia.DebugInfo.Log log = new EvlaNia.DebugInfo.Log(logDirectory, "Database");
            log.Write("Connect", "Type: SQL Server\r\nServer: " + serverUrl + "\r\nDB: " + databaseName + "\r\nUser: " + userName + "\r\nExtra: " + extra);

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                DataSource = serverUrl ?? string.Empty,
                InitialCatalog = databaseName,
                UserID = userName ?? string.Empty,
                Password = password ?? string.Empty
            };
            string connectionString = builder.ConnectionString + ";" + extra;
            m_Connection = new SqlConnection(connectionString);
            Open();
            if (ConnectionState.Open != m_Connection.State)
            {
                throw new Exception("Unable to connect to SQL Server");
            }
            m_Connected = true;
        }

        /// <summary>
        /// Opens the connection, retrying a few times if it is busy.
        /// </summary>
        private void Open()
        {
            try
            {
                m_Connection.Open();
            }
            catch (InvalidOperationException)
            {
                for (int attempt = 1; attempt < 5; attempt++)
                {
                    Thread.Sleep(500);
                    try
                    {
                        m_Connection.Open();
                        return;
                    }
                    catch
                    {
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Disconnect()
        {
            if (m_Connected)
            {
                m_Connection.Close();
                m_Connected = false;
            }
        }

        /// <summary>
        /// Reads the stored procedures and their parameters.
        /// </summary>
        /// <param name="showError">Show unexpected parameter definitions</param>
        /// <returns>Stored procedures</returns>
        public Procedure[] GetProcedures(bool showError)
        {
            List<ProcedureParameter> parameters = new List<ProcedureParameter>();
            List<string> parameterSchemas = new List<string>();
            using (DataTable table = m_Connection.GetSchema("ProcedureParameters"))
            {
                foreach (DataRow row in table.Rows)
                {
                    string dataType = string.Empty;
                    try
                    {
                        dataType = (string)row["DATA_TYPE"];
                        SqlDbType sqlDbType = ProcedureParameter.ToSqlDbType[dataType];
                        Type systemType = ProcedureParameter.ToSystemType[sqlDbType];
                        string parameterSchema = (string)row["SPECIFIC_SCHEMA"];
                        parameters.Add(new ProcedureParameter(
                            (string)row["SPECIFIC_NAME"],
                            (string)row["PARAMETER_NAME"],
                            (string)row["PARAMETER_MODE"],
                            (int)row["ORDINAL_POSITION"],
                            sqlDbType,
                            systemType,
                            row["CHARACTER_MAXIMUM_LENGTH"]));
                        parameterSchemas.Add(parameterSchema);
                    }
                    catch (Exception ex)
                    {
                        if (showError)
                        {
                            XtraMessageBox.Show(
                                string.Format(ex is KeyNotFoundException
                                    ? "Unexpected procedure parameter data type: {0}"
                                    : "Unexpected procedure parameter definition: {0}", dataType),
                                "Warning");
                        }
                    }
                }
            }

            List<Procedure> procedures = new List<Procedure>();
            using (DataTable table = m_Connection.GetSchema("Procedures"))
            {
                foreach (DataRow row in table.Rows)
                {
                    if ("PROCEDURE" == (string)row["ROUTINE_TYPE"])
                    {
                        Procedure procedure = new Procedure((string)row["ROUTINE_NAME"]);
                        string procedureSchema = (string)row["SPECIFIC_SCHEMA"];
                        SortedList<int, ProcedureParameter> ordered = new SortedList<int, ProcedureParameter>();
                        for (int i = 0; i < parameters.Count; i++)
                        {
                            ProcedureParameter parameter = parameters[i];
                            if (procedure.Name == parameter.ProcedureName && procedureSchema == parameterSchemas[i])
                            {
                                ordered.Add(parameter.Position, parameter);
                            }
                        }
                        procedure.Parameters = ordered.Values.ToArray();
                        procedures.Add(procedure);
                    }
                }
            }

            return procedures.ToArray();
        }

        /// <summary>
        /// Executes a stored procedure.
        /// </summary>
        /// <param name="procedure">Procedure to execute</param>
        /// <param name="inputValues">Pairs of parameter name and value</param>
        /// <param name="outputValues">Pairs of output parameter name and value</param>
        /// <param name="recordNames">Column names of the returned records</param>
        /// <param name="recordValues">Values of the returned records</param>
        /// <returns>Return value of the procedure</returns>
        public int Execute(Procedure procedure, object[][] inputValues, out string[][] outputValues, out string[] recordNames, out object[][] recordValues)
        {
            SqlCommand command = new SqlCommand(procedure.Name, m_Connection)
            {
                CommandType = CommandType.StoredProcedure
            };
            command.Parameters.Add(new SqlParameter("Returned", SqlDbType.Int)
            {
                Direction = ParameterDirection.ReturnValue
            });

            foreach (object[] input in inputValues)
            {
                foreach (ProcedureParameter parameter in procedure.Parameters)
                {
                    if (parameter.Name == (string)input[0])
                    {
                        SqlParameter sqlParameter = new SqlParameter(parameter.Name, parameter.SqlDbType)
                        {
                            Direction = "IN" == parameter.Mode
                                ? ParameterDirection.Input
                                : "OUT" == parameter.Mode
                                    ? ParameterDirection.Output
                                    : ParameterDirection.InputOutput,
                            Value = input[1]
                        };
                        if (-1 < parameter.StringSize)
                        {
                            sqlParameter.Size = parameter.StringSize;
                        }
                        command.Parameters.Add(sqlParameter);
                        break;
                    }
                }
            }

            recordNames = new string[0];
            List<object[]> records = new List<object[]>();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    List<string> names = new List<string>();
                    List<object> values = new List<object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        names.Add(reader.GetName(i));
                        values.Add(reader[i]);
                    }
                    if (recordNames.Length == 0)
                    {
                        recordNames = names.ToArray();
                    }
                    records.Add(values.ToArray());
                }
                reader.Close();
            }
            recordValues = records.ToArray();

            outputValues = command.Parameters.Cast<SqlParameter>()
                .Where(parameter => ParameterDirection.Output == parameter.Direction || ParameterDirection.InputOutput == parameter.Direction)
                .Select(parameter => new string[] { parameter.ParameterName, Convert.ToString(parameter.Value) })
                .ToArray();

            return Convert.ToInt32(command.Parameters.Cast<SqlParameter>()
                .First(parameter => ParameterDirection.ReturnValue == parameter.Direction).Value);
        }
    }
}
