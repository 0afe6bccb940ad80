/*
 * Holds settings for an export diagnostic data action: an enabled flag and a directory, plus the
 * same two-branch layout. They are saved as a version-0 record of bool, string and offsets. The
 * summary text is always "Deprecated", and Setup opens no editor.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;
using System;
using System.Windows.Forms;

#nullable enable
namespace EvlaNia.Actions.ExportDiagnosticData;

public class ExportDiagnosticDataSettings: IActionSettings
{
	public Guid TypeId => new ("{A5FA6989-D7B8-4BAF-B2D2-8DC64F94AE50}");

	public string Label => "Export Diagnostic Data"; 

	public string Category => "Action";

	public int EditingActionIndex { get; set; }

	public string[] NextActionLabels => ["Error", ""];

	public int DefaultNextActionIndex => 1;

	public int[][]? NextActionOffsets { get; set; }

	/// <summary>
	/// New instances start enabled. Deserialized ones take the stored flag instead.
	/// </summary>
	public bool Enabled = true;
	public string Directory = string.Empty;

	public string Settings(Field[] fields) => "Deprecated";

	public ISerializable Deserialize(TextDeserializer reader) 
	{
		// The fields are read in the same order Serialize writes them. Any version other than 0
		// throws, naming this type.
		var version = reader.ReadInt32();
		if (version == 0)
			return new ExportDiagnosticDataSettings
			{
				Enabled = reader.ReadBoolean(), Directory = reader.ReadString(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
			};
		throw new DeserializeException(GetType(), version);
	}

	public void Serialize(TextSerializer writer)
	{
		// Changing this order or tag without matching Deserialize breaks loading of saved records.
		writer.Write(0);
		writer.Write(Enabled);
		writer.Write(Directory);
		writer.Write(NextActionOffsets);
	}

	/// <summary>
	/// Setup shows no dialog and always returns true.
	/// </summary>
	public bool Setup(
		AppSettings appSettings, Control parent,
		string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, 
		string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace) => true;
}
