/*
 * Uploads one image of the current document to SAP and maps the upload result to the next step.
 * The file comes from the first disk file: its processed PDF, or else its first TIF alternate
 * format. The archiving scenario decides whether a barcode field or an evaluated document type is
 * sent. SapConnector result codes 1 and 2 either raise a DontStopQueueException or return 2, and
 * any other result returns 1. Errors whose text mentions Z_KGSSIGN are replaced by an installation
 * message.
 */
using System;
using System.IO;
using RaltaVik.Extensions;
using System.Linq;
using EvlaNia.Actions.ExportToSap;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate.Values;
using MiroNor;
using MetaServer.Managers;
using ArchivingScenario = MiroNor.ArchivingScenario;
using RaltaVik.Exceptions;
using EvlaNia.Activation;

namespace MetaServer.Actions.Actions
{
	internal class ExportToSapAction : ProcessAction
	{
		#region Constructor

		public ExportToSapAction(EvlaNia.MetaServer.ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
			base(new ExportToSapSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ExportToSap)
		{
		}

		#endregion Constructor

		#region ProcessAction

		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		{
			ExportToSapSettings settings = (ExportToSapSettings)ActionSettings;

			// Only the first disk file is used, even if the document holds more.
			DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
			// With a non-PDF source this stays empty when no alternate format has a TIF extension,
			// and the check below then raises an error.
			string fileName = string.Empty;

			if (settings.FileSource == ExportFileSource.PDF)
				fileName = Path.Combine(base.DocumentProcessedDirectory, diskFile.ProcessedFileName);
			else
			{
				foreach (DiskFormat diskFormat in diskFile.AlternateFormats)
				{
					if (diskFormat.Extension.IsTif())
					{
						fileName = Path.Combine(DocumentProcessedDirectory, diskFormat.FileNames[0]);
						break;
					}
				}
			}

			if (string.IsNullOrEmpty(fileName))
				throw new Exception("No image file available.");

			string barcode = string.Empty;
			string documentType = string.Empty;

			// Late and Early read the barcode from different configured fields and leave the
			// document type empty. EarlyWorkflow evaluates the document type expression and sends
			// an empty barcode. Any other scenario sends both values empty.
			switch (settings.ArchivingScenario)
			{
				case ArchivingScenario.Late:
					barcode = Document.FieldValues.GetValue(settings.LateBarcodeId).Value.Text();
					break;
				case ArchivingScenario.Early:
					barcode = Document.FieldValues.GetValue(settings.EarlyBarcodeId).Value.Text();
					break;
				case ArchivingScenario.EarlyWorkflow:
					try
					{
						documentType = new EvaluateFields(settings.DocumentType).Evaluate(ServerInfo, Document.FieldValues).Text();
					}
					catch (Exception)
					{
						// The evaluation error is discarded, so only this generic message is
						// reported.
						throw new Exception("Invalid document type.");
					}
					break;
			}

			try
			{
				string logFile = Log.FileName(settings.Log, "MetaServer", "SAP", ".Log");
				int result = SapConnector.UploadFile(DocumentActionTempDirectory, logFile, settings, fileName, barcode, documentType);
				// The error texts tie 1 to a barcode with no matching business object and 2 to a
				// barcode already in SAP. When exactly two next-action offsets are configured,
				// these results stop the document with a retry message; otherwise the action
				// returns 2 instead of 1.
				switch (result)
				{
					case 1:
						if (2 == settings.NextActionOffsets.Length)
						{
							throw new DontStopQueueException("No matching barcode found in SAP: " + barcode + ". Delete this documents or associate a business object to the barcode value in SAP and press Retry Action in the Errors tab.");
						}
						return 2;
					case 2:
						if (2 == settings.NextActionOffsets.Length)
						{
							throw new DontStopQueueException("Barcode already exists in SAP: " + barcode + ". Delete this document or remove the existing document in SAP and press Retry Action in the Errors tab.");
						}
						return 2;
					default:
						return 1;
				}
			}
			catch (Exception e)
			{
				// The inner message is appended so the Z_KGSSIGN check below also catches text
				// raised by a nested call.
				string message = e.Message;
				if (e.InnerException != null)
					message += "\r\n\r\n" + e.InnerException.Message;

				if (message.Contains("Z_KGSSIGN"))
					throw new Exception("SAP Transport is not installed. Installation instructions can be found here: https://www.vendor.example/metaserver/help/export/030-050/#01", e);

				// Other errors rethrow the inner exception instead of its wrapper, or the original
				// exception when there is no inner one.
				if (e.InnerException != null)
					throw e.InnerException;
				throw;
			}
		}
		#endregion ProcessAction
	}
}
