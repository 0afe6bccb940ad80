/*
 * Describes a database type. It has a StringId, display text, and labels and a tooltip for the
 * connection fields a UI shows. GetDatabaseNames lists databases on a server, and Connect opens an
 * IDbConnector with proxy settings and a timeout in seconds.
 */
namespace RaltaVik.Database;

public interface IDbType : IObjectTypeId
{
	string StringId { get; }
	string ToString();
	string ServerLabel { get; }
	string DatabaseLabel { get; }
	string DatabaseToolTip { get; }
	string UserNameLabel { get; }
	string PasswordLabel { get; }
	string ExtraLabel { get; }
	string TableLabel { get; }
	string[] GetDatabaseNames(string serverUrl, bool noSingletons);
	IDbConnector Connect(string logDirectory, string serverUrl, EvlaNia.Dialogs.LicenseProxySettings proxy,
		string databaseName, string userName, string password, string extra, int timeoutSeconds);
}
