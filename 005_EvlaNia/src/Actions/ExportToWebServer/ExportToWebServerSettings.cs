/*
 * Holds the settings for one export action: an integer file source, its labels, the selected
 * server type id and a map of per-type settings bytes, plus the id, description, colour and branch
 * data the action interface asks for. Serialize writes the version marker -1 and then every stored
 * field in a fixed order. Deserialize reads them back in that same order into a new instance.
 * Setup edits this instance through a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MiroNor;

using RaltaVik;
using RaltaVik.Exceptions;

using EvlaNia.MetaServer;
using EvlaNia.Dialogs;

namespace EvlaNia.Actions.ExportToWebServer
{
	public class ExportToWebServerSettings: IInstanceIdActionSettings
	{
		public int FileSource = default(int);
		public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
		/// <summary>
		/// A new action starts with the TypeId of a freshly built Gouw7Settings as its server type.
		/// </summary>
		public Guid WebServerId = new WebServer.Gouw7.Gouw7Settings().TypeId;
		/// <summary>
		/// Opaque settings bytes keyed by server type Guid. The whole map is written and read as
		/// one value.
		/// </summary>
		public IDictionary<Guid, byte[]> WebServerSettings = new Dictionary<Guid, byte[]>();
		
		public ExportToWebServerSettings()
		{
			// Each new instance gets a fresh InstanceId. Deserialize's initializer replaces it
			// with the stored one.
			InstanceId = Guid.NewGuid();
			Description = string.Empty;
		}
		
		#region IInstanceIdActionSettings

		public Guid InstanceId { get; set; } = default(Guid);

		public string Description { get; set; } = default(string);

		public int HighlightColorIndex { get; set; } = default(int);

		public Guid TypeId
		{
			get
			{
				return new Guid("{5A2AE4CD-A4DB-4C28-A195-AFFA64AC0D54}");
			}
		}

		public string Label
		{
			get
			{
				return "Export to Web Server";
			}
		}

		public string Category
		{
			get
			{
				return "Action";
			}
		}

		public int EditingActionIndex { get; set; } = default(int);

		public string[] NextActionLabels
		{
			get
			{
				// There are two outgoing branches: index 0 is "Error" and index 1 is unlabelled,
				// and DefaultNextActionIndex chooses index 1.
				return new string[] { "Error", string.Empty };
			}
		}

		public int DefaultNextActionIndex
		{
			get
			{
				return 1;
			}
		}

		public int[][] NextActionOffsets { get; set; } = default(int[][]);

		public string Settings(Field[] fields)
		{
			// A whitespace-only Description yields the empty string, not the whitespace.
			if (!string.IsNullOrWhiteSpace(Description)) return Description;
			
			return string.Empty;
		}

		#endregion IInstanceIdActionSettings
		#region ISerializable

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int signedVersion = reader.ReadInt32();
			
			// Only marker -1 is accepted. Reads must follow Serialize's write order exactly, so
			// any change to one needs the same change in the other.
			switch (signedVersion)
			{
				case -1:
				{
					return
						new ExportToWebServerSettings
						{
							InstanceId = reader.ReadGuid(),
							Description = reader.ReadString(),
							HighlightColorIndex = reader.ReadInt32(),
							FileSource = reader.ReadInt32(),
							FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
							WebServerId = reader.ReadGuid(),
							WebServerSettings = reader.ReadDictionaryGuidArrayBytes(),
							NextActionOffsets = reader.ReadArrayArrayInt32s()
						};
				}
				
				default: throw new DeserializeException(GetType(), signedVersion);
			}
		}
		public void Serialize(TextSerializer writer)
		{
			// This marker must equal the case label in Deserialize, or saved data cannot be read
			// back.
			writer.Write(-1);
			
			writer.Write(InstanceId);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			
			writer.Write(FileSource);
			writer.Write(FileSourceLabels);
			writer.Write(WebServerId);
			writer.Write(WebServerSettings);
			
			writer.Write(NextActionOffsets);
		}
		
		#endregion ISerializable

		public bool Setup
		(
			AppSettings appSettings,
			Control parent,
			string actionNumber,
			ServerInfo serverInfo,
			string[] groupNames,
			Guid workflowId,
			string workflowName,
			string[] passwords,
			int fitTypes,
			string pageSize,
			int jpegQuality,
			Fields fields,
			bool trace
		)
		{
			// Only appSettings, actionNumber, serverInfo, fields.AllFields and trace reach the
			// dialog; the other parameters go unused. The method returns true only when the dialog
			// closes with OK.
			using (var dialog = new ExportToWebServerSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
			{
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}
	}
}
