/*
 * Holds the configuration of a workflow action that exports to a REST API, and saves and restores
 * it as versioned text. Serialize writes a version number and then each field in a fixed order.
 * Deserialize reads that number and then the fields in the same order, building a new instance.
 * Setup opens a modal dialog that is passed this instance to edit.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToRestApi {
	public class ExportToRestApiSettings : IInstanceIdActionSettings, IDescActionSettings, IActionSettings, ISerializable {
		public Guid InstanceId { get; set; } = Guid.NewGuid();
		public string Description { get; set; } = string.Empty;
		public int FileSource;
		public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
		public OAuth2Settings OAuth2Settings = new OAuth2Settings();
		public string TestFileName = string.Empty;
		public ExporterFieldsSettings ExporterSettings = new ExporterFieldsSettings();

		/// <summary>
		/// Starts as an empty array rather than null, so code that loops over it works before any
		/// request is added.
		/// </summary>
		public RequestSettings[] Requests = Array.Empty<RequestSettings>();

		public bool StopOnError = true;
		public bool Log;
		public int HighlightColorIndex { get; set; }

		/// <summary>
		/// Fixed for the class, unlike InstanceId, which is new for each instance.
		/// </summary>
		public Guid TypeId => new Guid("{191063E3-D0B9-48C1-B51C-D8C71E50B2C4}");
		public string Label => "Export to REST API";
		public string Category => "Action";
		public int EditingActionIndex { get; set; }
		public string[] NextActionLabels => ["Error", "Success", "Failure"];
		/// <summary>
		/// Index 1 picks "Success" from NextActionLabels.
		/// </summary>
		public int DefaultNextActionIndex => 1;
		public int[][] NextActionOffsets { get; set; }

		/// <summary>
		/// Gives Description, or an empty string when Description is null, empty or only
		/// whitespace.
		/// </summary>
		public string Settings(Field[] fields) => string.IsNullOrWhiteSpace(Description)? "": Description;

		public ISerializable Deserialize(TextDeserializer reader) {
			int version = reader.ReadInt32();
			switch (version) {
			// Reads fields in exactly the order Serialize writes them, so reordering either method
			// breaks data that is already saved.
			case 0:
				return new ExportToRestApiSettings {
					InstanceId = reader.ReadGuid(),
					Description = reader.ReadString(),
					HighlightColorIndex = reader.ReadInt32(),
					FileSource = reader.ReadInt32(),
					FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
					OAuth2Settings = reader.Read<OAuth2Settings>(),
					TestFileName = reader.ReadString()!,
					ExporterSettings = reader.Read<ExporterFieldsSettings>(),
					Requests = reader.ReadArray<RequestSettings>(),
					StopOnError = reader.ReadBoolean(),
					Log = reader.ReadBoolean(),
					NextActionOffsets = reader.ReadArrayArrayInt32s()
				};
			// Any version other than 0 is rejected with an exception rather than read partly.
			default:
				throw new DeserializeException(GetType(), version);
			}
		}
		public void Serialize(TextSerializer writer) {
			// The version comes first so Deserialize can choose a layout, and a new layout needs a
			// new number and case.
			writer.Write(0);
			writer.Write(InstanceId);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(FileSource);
			writer.Write(FileSourceLabels);
			writer.Write(OAuth2Settings);
			writer.Write(TestFileName);
			writer.Write(ExporterSettings);
			writer.Write(Requests);
			writer.Write(StopOnError);
			writer.Write(Log);
			writer.Write(NextActionOffsets);
		}

		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace) {
			using ExportToRestApiSetupDialog setupDialog = new ExportToRestApiSetupDialog(appSettings, this, actionNumber, serverInfo, groupNames, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields);
			// Gives true only when the user closes with OK, and the using declaration disposes the
			// dialog afterwards.
			return DialogResult.OK == setupDialog.ShowDialog(parent);
		}
	}
}
