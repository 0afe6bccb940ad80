/*
 * Holds the configuration for a webhook action. It covers the target URL, credentials, timeout and
 * retry delay, a logging flag, a mapping from string keys to string arrays, date-format tokens and
 * a file-source choice. Serialize always writes version 1. Deserialize also accepts the older
 * version 0, which lacks FileSource and FileSourceLabels, so those keep their field defaults. Any
 * other version throws. Setup opens no editor and returns false.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvlaNia.Dialogs;

#nullable enable
namespace EvlaNia.Actions.Webhook;

public class WebhookSettings: IDescActionSettings
{
	/// <summary>
	/// Starts as a new instance, so objects loaded from version 0, which never read it, still hold
	/// labels rather than null.
	/// </summary>
	public FileSourceLabelsSettings FileSourceLabels = new();
	public bool Enabled;
	public string Url = string.Empty;
	public string UserName = string.Empty;
	public string Password = string.Empty;
	/// <summary>
	/// Defaults are 100 seconds for the timeout and 30 seconds for the retry delay. Both are
	/// overwritten by stored values on load.
	/// </summary>
	public int TimeoutSeconds = 100;
	public int RetryDelaySeconds = 30;
	public bool Log;
	public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
	/// <summary>
	/// A ten-entry token array that is saved and loaded as a whole. A loaded record replaces it
	/// entirely.
	/// </summary>
	public string[] DateFormat = ["", "FmDa,YYYY", "", "MkCh", "", "FmDa,MM", "", "MkCh", "", "FmDa,DD"];

	public string Description => "";
	public int HighlightColorIndex { get; set; } = 0;
	public Guid TypeId => new ("{A340E99D-D762-4DB6-AC31-DA461E6D4BF3}");

	public string Label => "Webhook"; 

	public string Category => "Action";

	public int EditingActionIndex { get; set; }

	/// <summary>
	/// Version-0 records do not carry this value, so they load with 0.
	/// </summary>
	public int FileSource = 0;

	public string[] NextActionLabels => ["Error", ""];

	public int DefaultNextActionIndex => 1;

	/// <summary>
	/// Defaults to an empty array rather than null. Deserialize replaces it with the stored value.
	/// </summary>
	public int[][]? NextActionOffsets { get; set; } = [];

	public string Settings(Field[] flds) => "";

	public ISerializable Deserialize(TextDeserializer reader) 
	{
		var version = reader.ReadInt32();
		// In version 1, FileSource and FileSourceLabels come between Enabled and Url. This is the
		// same position where Serialize writes them.
		return version switch {
			0 => new WebhookSettings
			{
				Enabled = reader.ReadBoolean(),
				Url = reader.ReadString(), 
				UserName = reader.ReadString(), 
				Password = reader.ReadPassword(),
				TimeoutSeconds = reader.ReadInt32(),
				RetryDelaySeconds = reader.ReadInt32(), 
				Log = reader.ReadBoolean(), 
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(), 
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
			},
			1 => new WebhookSettings
			{
				Enabled = reader.ReadBoolean(),
				FileSource = reader.ReadInt32(),
				FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
				Url = reader.ReadString(), 
				UserName = reader.ReadString(), 
				Password = reader.ReadPassword(),
				TimeoutSeconds = reader.ReadInt32(),
				RetryDelaySeconds = reader.ReadInt32(), 
				Log = reader.ReadBoolean(), 
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(), 
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
			},
			_ => throw new DeserializeException(GetType(), version),
			};
	}

	public void Serialize(TextSerializer writer)
	{
		// Because only version 1 is written, a version-0 record that is loaded and saved again is
		// rewritten in the version-1 layout.
		writer.Write(1);
		writer.Write(Enabled);
		writer.Write(FileSource);
		writer.Write(FileSourceLabels);
		writer.Write(Url);
		writer.Write(UserName);
		// The password goes through WritePassword, paired with ReadPassword in Deserialize, rather
		// than plain Write and ReadString.
		writer.WritePassword(Password);
		writer.Write(TimeoutSeconds);
		writer.Write(RetryDelaySeconds);
		writer.Write(Log);
		writer.Write(FieldMapping);
		writer.Write(DateFormat);
		writer.Write(NextActionOffsets);
	}

	/// <summary>
	/// Returns false without showing any user interface.
	/// </summary>
	public bool Setup(
		AppSettings appSettings, Control parent,
		string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, 
		string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace) => false;
}
