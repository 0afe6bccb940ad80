using System;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;

namespace EvlaNia.Actions.ImportFromWorkflow
{
	/// <summary>
	/// The step where documents another workflow exports (ExportToWorkflow) enter this one: the server
	/// creates each document at this step and sends it on through branch 1. It reads no files itself,
	/// so no Preprocess step is put after it.
	/// </summary>
	public class ImportFromWorkflowSettings : IImportActionSettings
	{
		public Guid TypeId => new Guid("{E2A4C6F8-1B3D-4E5F-9A7C-0D2B4F6E8A13}");
		public string Label => "Import from Workflow";
		public string Category => "Action";

		public int EditingActionIndex { get; set; }
		public string[] NextActionLabels => new[] { "Error", "" };
		public int DefaultNextActionIndex => 1;
		public int[][] NextActionOffsets { get; set; } = new int[0][];

		public string Description { get; set; } = string.Empty;
		public int HighlightColorIndex { get; set; }
		public bool Enabled { get; set; } = true;

		public string[] Passwords => new string[0];
		public bool ForceProcessFiles => false;
		public bool ProcessInvalidFiles => true;
		public bool ProcessPasswordProtectedFiles => true;
		public bool ConvertToImagePdf => false;
		public ConvertToImagePdfSettings ConvertToImagePdfSettings { get; } = new ConvertToImagePdfSettings();
		public ImportPageSetupSettings ImportPageSetupSettings { get; } = new ImportPageSetupSettings();
		public bool RepairPdf => false;

		public string Settings(Field[] fields) => Description;

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			if (version != 0)
				throw new DeserializeException(GetType(), version);
			return new ImportFromWorkflowSettings
			{
				Enabled = reader.ReadBoolean(),
				Description = reader.ReadString(),
				HighlightColorIndex = reader.ReadInt32(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
			};
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(NextActionOffsets);
		}

		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames,
			Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool logEmail)
		{
			var description = new TextBox { Text = Description };
			using (var dialog = new PlainSetupDialog(actionNumber + " " + Label + " - Setup"))
			{
				dialog.AddRow("Description:", description);
				dialog.Saving = () => Description = description.Text;
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}

		public void ReloadWorkflow(WfDocument document)
		{
		}
	}
}
