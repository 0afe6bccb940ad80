/*
 * Holds the settings for an action that targets another workflow: its id, its name and a mapping
 * from string keys to string arrays, plus a description, colour and branch offsets. Deserialize
 * accepts two layouts: version 0 has no HighlightColorIndex, and version 1 matches what Serialize
 * writes. Serialize always writes version 1, so data that is loaded and saved again moves to the
 * newer layout. Setup edits this instance in a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MiroNor;

using RaltaVik;
using RaltaVik.Exceptions;

using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWorkflow
{
	public class ExportToWorkflowSettings: IDescActionSettings
	{
		public Guid WorkflowId = Guid.Empty;
		public string WorkflowName = string.Empty;
		/// <summary>
		/// String keys mapped to string arrays, written and read as one value.
		/// </summary>
		public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
		
		public ExportToWorkflowSettings()
		{
			Description = string.Empty;
		}
		
		#region IDescActionSettings

		public string Description { get; set; } = default(string);

		public int HighlightColorIndex { get; set; } = default(int);

		public Guid TypeId
		{
			get
			{
				return new Guid("{5E95CB03-3F92-4323-8E1E-BC3ED903EB1E}");
			}
		}

		public string Label
		{
			get
			{
				return "Export to Workflow";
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
			// With Description "Nightly" and WorkflowName "Invoices" this gives "Nightly,
			// Invoices". A blank Description gives just "Invoices".
			return (string.IsNullOrWhiteSpace(Description) ? string.Empty : (Description + ", ")) + WorkflowName;
		}

		#endregion IDescActionSettings
		#region ISerializable

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int signedVersion = reader.ReadInt32();
			
			switch (signedVersion)
			{
				// Layout 0 carries no HighlightColorIndex, so that property keeps its default of
				// 0.
				case 0:
				{
					return
						new ExportToWorkflowSettings
						{
							Description = reader.ReadString(),
							WorkflowId = reader.ReadGuid(),
							WorkflowName = reader.ReadString(),
							FieldMapping = reader.ReadDictionaryStringArrayStrings(),
							NextActionOffsets = reader.ReadArrayArrayInt32s()
						};
				}
				// This field order must match Serialize exactly.
				case 1:
				{
					return
						new ExportToWorkflowSettings
						{
							Description = reader.ReadString(),
							HighlightColorIndex = reader.ReadInt32(),
							WorkflowId = reader.ReadGuid(),
							WorkflowName = reader.ReadString(),
							FieldMapping = reader.ReadDictionaryStringArrayStrings(),
							NextActionOffsets = reader.ReadArrayArrayInt32s()
						};
				}
				
				default: throw new DeserializeException(GetType(), signedVersion);
			}
		}
		public void Serialize(TextSerializer writer)
		{
			// Only version 1 is ever written; case 0 exists solely for reading.
			writer.Write(1);
			
			writer.Write(Description);
			
			writer.Write(HighlightColorIndex);
			
			writer.Write(WorkflowId);
			writer.Write(WorkflowName);
			writer.Write(FieldMapping);
			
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
			// The dialog gets the workflowId and workflowName parameters, not this instance's
			// fields. It returns true only on OK.
			using (var dialog = new ExportToWorkflowSetupDialog(appSettings, this, actionNumber, serverInfo, workflowId, workflowName, fields.AllFields))
			{
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}
	}
}
