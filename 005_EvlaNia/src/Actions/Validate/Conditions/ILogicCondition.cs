using System;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Validate.Conditions;

/// <summary>
/// Condition evaluated during validation; disabled conditions are kept in settings.
/// </summary>
public interface ILogicCondition : ISerializable
{
	// Properties
	bool Enabled { get; set; }
	// Description
	string Description { get; }
	string Settings(Field[] fields);
	// ToString
	string ToString();
	// Get any data the logic condition needs when it is created
	bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize,
		string fieldNumber, Field[] fields);
}
