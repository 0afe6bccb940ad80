/*
 * Client-side SQL Server stored-procedure database type, identified by a fixed display string and
 * type GUID.
 */
using System;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.Sql;
using RaltaVik.Database.SqlMetaServer;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Find.StoredProcedure.DbType
{
    class SpSqlDb : ISpDbType, IObjectTypeId
    {
      public string StringId { get { return @"SQL Server (client-side)"; } }
      public Guid ObjectTypeId { get { return new Guid(@"{04C61D2A-18C4-4C68-8CEB-9E0B0A16660D}"); } }

      public override string ToString() 
      {
        return StringId;
      }

      /// <summary>
      /// Passes every argument unchanged to a new SqlConnector; serverUrl is used as given, unlike
      /// the server-side type.
      /// </summary>
      public IProcConnector Connect(string logDirectory, string serverUrl, string databaseName, string userName, string password, string extra, int timeout)
      {
        return new SqlConnector(logDirectory, serverUrl, databaseName, userName, password, extra, timeout);
      }
    }
}
