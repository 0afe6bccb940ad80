/*
 * Uploads each selected file of a document to a SharePoint library with mapped index field values.
 * ApplyAction first checks the required settings, builds unique export names, and opens a Basic or
 * MSAL connector through OpenConnection. It then resolves the library, the content type and its
 * index fields, and uploads each file. Both OpenConnection and the upload loop retry on 401,
 * timeout and connect errors with growing waits, and rethrow the first such error when retries run
 * out. m_Settings is set at the start of ApplyAction, and the helpers read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToSharePoint;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.DebugInfo;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.SharePoint;
using EvlaNia.SharePoint.Basic;
using EvlaNia.SharePoint.Modern;
using EvlaNia.Text;
using MetaServer.Managers;
using ContentType = EvlaNia.SharePoint.ContentType;
using EvlaNia.Activation;

namespace MetaServer.Actions.Actions
{
	internal class ExportToSharePointAction : ProcessAction
	{
		#region Constructor

		public ExportToSharePointAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
			base(new ExportToSharePointSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ExportToSp)
		{
		}

		#endregion Constructor

		#region ProcessAction

		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		{
			// Must be assigned before EvaluateFileNames and OpenConnection, because both read
			// m_Settings.
			m_Settings = (ExportToSharePointSettings) ActionSettings;

			if (m_Settings.FileSource == 0)
				throw new Exception("No File source selected in the setup dialog box.");
			if (string.Empty == m_Settings.LibraryId)
				throw new Exception("No Library selected in the setup dialog box.");
			if (m_Settings.DocumentName.Length == 0)
				throw new Exception("No Document name defined in the setup dialog box.");
			if (string.Empty == m_Settings.ContentTypeId)
				throw new Exception("No Content type selected in the setup dialog box.");

			// EvaluateFileNames gives each selected file a unique export directory, name and
			// extension, which ExportFullPathAndName later uses to build the target path.
			List<SelectedFile> selectedFiles = new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory).SelectedFiles(m_Settings.FileSource, m_Settings.FileSourceLabels);
			EvaluateFileNames(selectedFiles);

			ISharePointConnector sharePointConnector;
			// Authentication value 1 selects the basic connector; every other value uses MSAL.
			if (1 == m_Settings.Authentication)
				sharePointConnector = new BasicSharePointConnector();
			else
				sharePointConnector = new MsalSharePointConnector();

			Log log = new Log(Log.DirectoryName(m_Settings.Log, "MetaServer"), "SharePoint");

			ContentType contentType;
			try
			{

				Library library = OpenConnection(sharePointConnector, log);

				if (null == library)
					throw new Exception("Library '" + m_Settings.LibraryId + "', as defined in the setup dialog box, does not exist.");

				string rootFolder = sharePointConnector.RootFolder(library);

				// Without a content type field, the type is matched by the configured Id.
				// Otherwise it is matched by Name against the text of that field in this document.
				if (Guid.Empty == m_Settings.ContentTypeFieldId)
				{
					string contentTypeId = m_Settings.ContentTypeId;

					contentType = sharePointConnector.GetContentTypes(library).FirstOrDefault(ct => m_Settings.ContentTypeId == ct.Id);
					if (null == contentType)
						throw new Exception("Content type '" + contentTypeId + "', as defined in the setup dialog box, does not exist.");
				}
				else
				{
					string contentTypeName = Document.FieldValues.GetValue(m_Settings.ContentTypeFieldId).Value.Text(" ", "", " ");

					if (string.IsNullOrEmpty(contentTypeName))
					{
						Field field = Document.WorkflowDefinition.Fields.FirstOrDefault(f => f.Id == m_Settings.ContentTypeFieldId);
						throw new Exception(field == null ? "The field selected for the content type does not exist." : "Field " + field.FieldLabel + " does not contain any content type.");
					}

					contentType = sharePointConnector.GetContentTypes(library).FirstOrDefault(ct => contentTypeName == ct.Name);
					if (null == contentType)
					{
						Field field = Document.WorkflowDefinition.Fields.FirstOrDefault(f => f.Id == m_Settings.ContentTypeFieldId);
						// ReSharper disable once PossibleNullReferenceException
						throw new Exception("Content type '" + contentTypeName + "', as defined in field " + field.FieldLabel + ", does not exist.");
					}
				}

				IndexField[] indexFields = sharePointConnector.GetIndexFields(library, contentType);

				// Check mapped index fields

				foreach (KeyValuePair<string, string[]> kvp in m_Settings.FieldMapping)
				{
					// Every mapped key must be the Id of an index field of the chosen content
					// type; one missing key fails the whole action before any upload.
					if (indexFields.All((indexField) => indexField.Id != kvp.Key))
						throw new Exception("SharePoint field not found: " + kvp.Key);
				}

				EvaluateDocument evalDoc = new EvaluateDocument();
				// Evaluate index fields values

				foreach (SelectedFile selectedFile in selectedFiles)
				{
					string selectedFileName = selectedFile.SelectedFileName;
					string selectFullPath = Path.Combine(rootFolder, selectedFile.ExportFullPathAndName).Replace('\\', '/');
					// SharePoint always uses forward slashes

					IDictionary<string, Block> mappedValues = new Dictionary<string, Block>();
					foreach (KeyValuePair<string, string[]> kvp in m_Settings.FieldMapping)
					{
						// Values are evaluated once per file and once per mapping entry, using an
						// A4 page size of 21 by 29.7 cm.
						Block value = evalDoc.Evaluate(kvp.Value, ServerInfo, Document, selectedFile, new SeparatePageInfo {PageIndex = -1, PageSizeCm = new SizeF(21, 29.7f)});
						mappedValues.Add(kvp.Key, value);
					}

					Exception firstException = null;

					// Up to five upload tries. A retryable failure closes and reopens the
					// connection, then waits 60, 300, 600 and 1200 seconds after tries 0 to 3. A
					// fifth failure rethrows the error of the first try.
					for (int retryAttempt = 0; ; retryAttempt++)
					{
						try
						{
							sharePointConnector.UploadFile(m_Settings.NoChunk, m_Settings.ChunkSize, selectedFileName, library, rootFolder, contentType, indexFields, selectFullPath, mappedValues, m_Settings.DateFormat);
							break;
						}
						catch (Exception ex)
						{
							log.Write("Error", ex);

							// Only 401 responses, timeouts and connect failures are retried; any
							// other error leaves the retry loop at once.
							if (!ex.Message.Contains("401") && !(ex is TimeoutException) && !ex.Message.Contains("Unable to connect to the remote server"))
								throw;

							if (0 == retryAttempt)
								firstException = ex;
							else if (4 == retryAttempt)
								throw firstException;
						}

						sharePointConnector.Close();

						// The reopened connection can return a different Library instance, so
						// later tries use the fresh one.
						library = OpenConnection(sharePointConnector, log);

						// The wait is also written to the ref parameter, so the caller sees the
						// last delay used.
						delaySeconds = new[] { 60, 300, 600, 1200 }[retryAttempt];
						Thread.Sleep(delaySeconds * 1000);
					}
				}
			}
			catch (Exception ex)
			{
				log.Write("Error", ex);
				throw;
			}
			finally
			{
				// Closes the connector on success and on failure; the null check matters only for
				// the null-conditional call.
				sharePointConnector?.Close();
			}

			return 1;
		}

		private Library OpenConnection(ISharePointConnector connector, Log log)
		{
			// The server URL is an expression evaluated against the document with no selected
			// file.
			string serverUrl = new EvaluateDocument().Evaluate(m_Settings.ServerUrl, ServerInfo, Document, null, new SeparatePageInfo {PageIndex = -1, PageSizeCm = new SizeF(21, 29.7f)}).Text(false);

			// Waits run in minutes and double after each failure: 2, 4, 8, 16 and 32 minutes after
			// attempts 0 to 4. Attempt 5 is the sixth try, and if it fails the first error is
			// rethrown.
			int wait = 2;
			Exception firstException = null;

			for (int attempt = 0; ; attempt++)
			{
				try
				{
					connector.Open(log, new Uri(serverUrl), m_Settings.UserName, m_Settings.Password, m_Settings.Domain, m_Settings.TimeoutSeconds);
					// Returns null when no library matches LibraryId; ApplyAction turns that into
					// an error.
					return connector.GetLibraries().FirstOrDefault(lib => m_Settings.LibraryId == lib.Id);
				}
				catch (Exception ex)
				{
					log.Write("Error", ex);

					if (!ex.Message.Contains("401") && !(ex is TimeoutException) && !ex.Message.Contains("Unable to connect to the remote server"))
						throw;

					if (0 == attempt)
						firstException = ex;
					else if (5 == attempt)
						throw firstException;

					// The wait is split into 10-second sleeps, six per minute, so a stop request
					// is noticed within about 10 seconds. The queue status shows the minutes left.
					for (int i = 0; i < wait; i++)
					{
						LogQueueStatus("Document " + Document.ShortStringId + ", " + $"Communication error, retry in {wait - i} minute(s).", QueueProgress.QueueStatus.AutoResumeError);
						for (int j = 0; j < 6; j++)
						{
							Thread.Sleep(10000);
							if (Stopping)
								throw firstException;
						}
					}

					wait += wait;
				}
			}
		}

		private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
		{
			EvaluateFileFileName evalDocumentName = new EvaluateFileFileName(m_Settings.DocumentName);

			List<string> usedNames = new List<string>();

			foreach (SelectedFile selectedFile in selectedFiles)
			{
				string previousName = string.Empty;

				// Sequence starts at 1 and rises only while the evaluated name collides with a
				// name already used by an earlier file.
				for (int sequence = 1; ; sequence++)
				{
					string documentName;
					try
					{
						// Backslashes become forward slashes and outer slashes are trimmed, so a
						// result of "\a\b.pdf" becomes "a/b.pdf".
						documentName = evalDocumentName.Evaluate(ServerInfo, Document, selectedFile, sequence, selectedFile.MimeTypeExtension).Text(evalDocumentName.Syntax).Replace(@"\", "/").Trim('/');

						if (string.IsNullOrEmpty(documentName))
							throw new Exception("No export file name defined.");
					}
					catch (Exception ex)
					{
						throw new Exception("Invalid export file name.", ex);
					}

					// Names are compared case-insensitively with the current culture, so "A.pdf"
					// and "a.pdf" count as duplicates.
					if (!usedNames.Contains(documentName, StringComparer.CurrentCultureIgnoreCase))
					{
						selectedFile.ExportDirectory = Path.GetDirectoryName(documentName);
						selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(documentName);
						selectedFile.ExportExtension = Path.GetExtension(documentName);

						usedNames.Add(documentName);
						break;
					}

					// If two sequence numbers give the same name, the name does not depend on the
					// sequence and raising it would loop forever, so the action fails instead.
					if (previousName == documentName)
						throw new Exception("Trying to export multiple files with the same name: " + documentName);
					previousName = documentName;
				}
			}
		}

		#endregion ProcessAction

		#region Private data

		private ExportToSharePointSettings m_Settings;

		#endregion Private data
	}
}
