/*
 * Describes an action that downloads the files at selected URLs. It supplies a fixed type id,
 * label and category, and two outgoing branches. It saves a file-type value and the branch offsets
 * in a versioned text layout. Deserialize reads that layout back in the exact order Serialize
 * writes it. Setup only shows an information box.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using System.Windows.Forms;
using MiroNor;
using DevExpress.XtraEditors;
using EvlaNia.MetaServer;
using System;

#nullable enable
namespace EvlaNia.Actions.DownloadUrl;

public class DownloadUrlSettings: IActionSettings
{
	public Guid TypeId => new ("{62500538-5EBF-46F7-B379-533DAC2A7D44}");

	public string Label => "Download URL"; 

	public string Category => "Action";

	public int EditingActionIndex { get; set; }

	/// <summary>
	/// Branch 0 is labelled "Error". Branch 1 has an empty label and is the default branch, as
	/// DefaultNextActionIndex selects it.
	/// </summary>
	public string[] NextActionLabels => ["Error", ""];

	public int DefaultNextActionIndex => 1;

	public int[][]? NextActionOffsets { get; set; }

	/// <summary>
	/// Plain int whose only named value is None, which equals 0, so a new instance starts at None.
	/// </summary>
	public int FileTypes;

	public static class FileTypeCheckboxes
	{
		public const int None = 0;
	}

	public string Settings(Field[] fields) => "Download";

	public ISerializable Deserialize(TextDeserializer reader) 
	{
		// Version 0 is the only accepted layout, and it reads FileTypes and then the offsets. Any
		// other version throws.
		var version = reader.ReadInt32();
		if (version == 0)
			return new DownloadUrlSettings
			{
				FileTypes = reader.ReadInt32(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
			};
		throw new DeserializeException(GetType(), version);
	}

	public void Serialize(TextSerializer writer)
	{
		// The version tag written here must be one that Deserialize accepts.
		writer.Write(0);
		writer.Write(FileTypes);
		writer.Write(NextActionOffsets);
	}

	public bool Setup(
		AppSettings appSettings, Control parent,
		string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, 
		string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace) 
	{
		// Setup shows this message and then always returns true.
		XtraMessageBox.Show(parent, "Files at the selected URLs are downloaded.", actionNumber + " " + Label + " - Setup");
		return true;
	}
}
