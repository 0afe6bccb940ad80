/*
 * Settings for an imported-file action that has no options of its own. It stores only next-action
 * offsets, with an "Error" branch at index 0 and an unlabelled default branch at index 1. It
 * serializes as version 0 followed by the offsets. Setup returns false without showing any dialog.
 */
namespace EvlaNia.Actions.ImportedFile
{
	using RaltaVik;
	using RaltaVik.Exceptions;
	using MiroNor;
	using EvlaNia.Dialogs;
	using System;

	public class ImportedFileSettings : IActionSettings, MiroNor.ISerializable
	{
		#region IActionSettings
		public Guid TypeId { get { return new Guid("{F78C3B76-2344-404D-AB07-2382E9338A80}"); } }
		public string Label { get { return "Imported"; } }
		public string Category { get { return "Action"; } }
		public int EditingActionIndex { get; set; }

		public string[] NextActionLabels { get { return new string[] { "Error" , "" }; } }
		public int DefaultNextActionIndex { get { return 1; } }
		public int[][] NextActionOffsets { get; set; }

		public string Settings(Field[] fields)
		{
			// There are no options to summarize, so the summary is always empty.
			return string.Empty;
		}

		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			// Only version 0 is accepted; any other number throws DeserializeException.
			int version = reader.ReadInt32();
			if(0 == version)
			{
				return new ImportedFileSettings { NextActionOffsets = reader.ReadArrayArrayInt32s() };
			}
			throw new DeserializeException(GetType(), version);
		}

		public void Serialize(MiroNor.TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(NextActionOffsets);
		}

		public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
		{
			return false; // no Setup found, just use next action
		}
		#endregion
	}
}
