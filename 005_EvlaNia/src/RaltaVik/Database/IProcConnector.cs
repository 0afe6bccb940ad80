/*
 * Runs stored procedures over an open connection: it lists procedure names and their parameters,
 * and then disconnects.
 */
namespace RaltaVik.Database;

public interface IProcConnector
{
	void Disconnect();
	string[] GetProcedureNames();
	ProcedureParameter[] GetProcedureParams(string procedureName);
	/// <summary>
	/// Takes input values as a jagged array and returns an int. It passes back output values,
	/// record names and record rows through out parameters.
	/// </summary>
	int Execute(string procedureName, string[][] inputValues, out string[][] outputValues, out string[] recordNames, out string[][] recordValues);
}
