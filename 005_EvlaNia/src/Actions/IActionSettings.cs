using System;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions;

public delegate void ReportProgress(string message);

/// <summary>
/// Settings for one workflow action, saved through ISerializable and edited in a settings dialog.
/// </summary>
public interface IActionSettings : ISerializable
{
	int EditingActionIndex { get; set; }
	string Settings(Field[] fields);

	// Next action option
	string[] NextActionLabels { get; }
	/// <summary>
	/// Index into NextActionLabels chosen when nothing else is selected.
	/// </summary>
	int DefaultNextActionIndex { get; }

	/// <summary>
	/// Jagged array; each inner array holds offsets to following actions, one array per next-action
	/// choice.
	/// </summary>
	int[][] NextActionOffsets { get; set; }

	// Get any data the action settings needs when it is created
	bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames,
		Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool logEmail);
}
