/*
 * Copies the current document into another workflow and starts it at that workflow's Import from
 * Workflow action. The target workflow must be enabled and must have such an action at index 1 or
 * later. The new document receives the source file date, a deep copy of the page processing, and
 * the source and destination directories through SetDiskDocument. Each field mapping entry is
 * evaluated against the source document and stored under its Guid key before the document is
 * started.
 */
using System.Drawing;
using RaltaVik.Extensions;
using EvlaNia;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToWorkflow;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using MetaServer.Managers;
using EvlaNia.Activation;

namespace MetaServer.Actions.Actions
{
	class ExportToWorkflowAction : ProcessAction
	{
		#region Constructor

		public ExportToWorkflowAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
			base(new ExportToWorkflowSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.MetaWorkflow)
		{
		}

		#endregion Constructor

		#region ProcessAction

		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		{
			ExportToWorkflowSettings settings = (ExportToWorkflowSettings)ActionSettings;

			WorkflowDefinition destinationWorkflow = WorkflowManager.Instance.ActiveWorkflow(settings.WorkflowId);

			if (!destinationWorkflow.Enabled)
				throw new Exception($"Unable to export to workflow '{destinationWorkflow.Name}'.\r\n\r\nWorkflow is disabled.");

			// The search starts at index 1, so an Import from Workflow action at index 0 is not
			// used. The first match after it is chosen.
			int actionIndex = 1;
			// ReSharper disable once ForCanBeConvertedToForeach
			for (; ; actionIndex++)
			{
				if (actionIndex >= destinationWorkflow.Actions.Length)
					throw new Exception($"Unable to export to workflow '{destinationWorkflow.Name}'.\r\n\r\nIt does not provide any 'Import from Workflow' action.");

				if (destinationWorkflow.Actions[actionIndex] is EvlaNia.Actions.ImportFromWorkflow.ImportFromWorkflowSettings)
					break;
			}

			WfDocument destinationDocument = DocumentManager.CreateDocument("[Server " + Label + "]", destinationWorkflow, actionIndex, Document.JpegQuality, null, null, null, Document.Id, false, "");
			destinationDocument.FileDate = Document.FileDate;
			// DeepCopy keeps later page processing changes in either document from affecting the
			// other.
			destinationDocument.PageProcessing = Document.PageProcessing.DeepCopy();
			destinationDocument.SetDiskDocument(
				DocumentManager.DocumentEmailDirectory(Document.Id),
				DocumentManager.DocumentCreatedFilesDirectory(Document.Id),
				DocumentManager.DocumentProcessedDirectory(Document.Id),
				Document,
				DocumentManager.DocumentEmailDirectory(destinationDocument.Id),
				DocumentManager.DocumentCreatedFilesDirectory(destinationDocument.Id),
				DocumentManager.DocumentProcessedDirectory(destinationDocument.Id));

			EvaluateDocument evalDoc = new EvaluateDocument();
			// Each key must be a Guid string; new Guid throws on any other format, after the
			// destination document has already been created.
			foreach (var kvp in settings.FieldMapping)
			{
				Block value = evalDoc.Evaluate(kvp.Value, ServerInfo, Document, selectedFile: null, separatePageInfo: new SeparatePageInfo {PageIndex = -1, PageSizeCm = new SizeF(21, 29.7f)});
				destinationDocument.SetFieldValue(new Guid(kvp.Key), value);
			}

			// The document starts at the found Import from Workflow action, the same index that
			// was passed to CreateDocument.
			DocumentManager.StartNewDocument(destinationDocument, actionIndex, 1);

			return 1;
		}

		#endregion ProcessAction
	}
}
