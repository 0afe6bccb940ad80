/*
 * Server-side SQL Server stored-procedure database type, whose Connect picks a connector based on
 * how many lines serverUrl holds.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.SqlMetaServer;

namespace EvlaNia.Actions.Extract.Find.StoredProcedure.DbType
{
    class SpSqlMetaServerDb : ISpDbType, IObjectTypeId
    {
      public string StringId { get { return @"SQL Server (server-side)"; } }
      public Guid ObjectTypeId { get { return new Guid(@"{71D04488-11DF-4FB5-A124-DE8595AA992D}"); } }

      public override string ToString()
      {
        return StringId;
      }

      public IProcConnector Connect(string logDirectory, string serverUrl, string databaseName, string userName, string password, string extra, int timeout)
      {
        // With one line, that line is the SQL connection string and a proc connector is built with
        // no meta-server URL. With more lines, the second line is the meta-server URL, and the
        // final flag is true only when there are exactly three lines.
        string[] lines = serverUrl.Split('\n');
        if (1 == lines.Length)
          return new SqlMetaServerProcConnector(logDirectory, "", lines[0] /* sqlConnectionString */, databaseName, userName, password, extra, timeout, false);
        return new SqlMetaServerConnector(logDirectory, lines[1] /* metaServerUrl */, lines[0] /* sqlConnectionString */, databaseName, userName, password, extra, timeout, 3 == lines.Length);
      }
    }
}
