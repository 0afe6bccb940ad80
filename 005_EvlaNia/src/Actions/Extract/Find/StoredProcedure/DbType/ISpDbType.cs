/*
 * Describes a stored-procedure database type by its StringId and display text. Connect opens an
 * IProcConnector from the server, database, credentials, extra options and timeout it is given.
 */
using RaltaVik;
using RaltaVik.Database;

namespace EvlaNia.Actions.Extract.Find.StoredProcedure.DbType;

public interface ISpDbType : IObjectTypeId
{
	string StringId { get; }
	string ToString();
	IProcConnector Connect(string logDirectory, string serverUrl, string databaseName, string userName, string password, string extra, int timeout);
}
