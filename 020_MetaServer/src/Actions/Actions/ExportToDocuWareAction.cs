/*
 * Uploads files selected from a workflow document to a DocuWare file cabinet, setting index fields
 * from evaluated document values and optionally writing the returned document id back into a
 * document field. ApplyAction checks the settings and runs the static Export delegate through
 * Utilities.DoRetry. Export calls TryExport and turns connection-loss failures anywhere in the
 * exception chain into RetryException. TryExport first fixes a batch-unique name for every file,
 * then connects, resolves the cabinet either by id or by a name held in a document field, and
 * checks the mapping against the cabinet's index fields. It then copies, maps and uploads each
 * file in turn, and disconnects whether or not the export succeeded.
 */
using DocuWare.Platform.ServerClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToDocuWare;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.Validate;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Common.Exceptions;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using EvlaNia.DebugInfo;

namespace MetaServer.Actions.Actions
{
    internal class ExportToDocuWareAction : ProcessAction
    {
        // Private members
        private ExportToDocuWareSettings m_Settings = null;

        // Constructors
        public ExportToDocuWareAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new ExportToDocuWareSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.EXPORT_TO_DOCUWARE)
        {
        }

        // Private methods
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            // Kept in the field because the static export path and EvaluateFileNames read the
            // settings from the action.
            m_Settings = (ExportToDocuWareSettings)ActionSettings;
            // Both checks run before the retry call, so a missing setting fails at once instead of
            // being retried.
            if (0 == m_Settings.FileSource) {
                throw new Exception("No File source selected in the setup dialog box.");
            }
            if (0 == m_Settings.DocumentName.Length) {
                throw new Exception("No Document name defined in the setup dialog box.");
            }

            // Export with retry
            Utilities.DoRetry<bool>(15 * 60 * 1000, 1, 4, Export!, this);

            return 1;
        }

        // Private methods
        private static readonly Func<ExportToDocuWareAction, bool> Export = delegate (ExportToDocuWareAction action) {

            // Export with retry
            try {
                return TryExport(action);
            }
            catch (Exception exception) {
                // Walks the exception and each inner exception in turn. The first one whose
                // message matches a connection-loss text makes Retry throw a RetryException
                // wrapping it, which leaves the loop. Example: an outer upload error whose inner
                // message contains "Service Unavailable" becomes a RetryException around that
                // inner exception.
                for (Exception? tryException = exception; null != tryException; tryException = tryException.InnerException) {
                    Retry(tryException);
                }
                // No message matched, so the original exception is rethrown unchanged rather than
                // marked for retry.
                throw;
            }
        };

        private static void Retry(Exception exc)
        {
            // These are case-sensitive substring tests on the message text.
            if (exc.Message.Contains("The underlying connection was closed:") ||
                exc.Message.Contains("Connection was closed by the remote connection end") ||
                exc.Message.Contains("An existing connection was forcibly closed by the remote host") ||
                exc.Message.Contains("Server shutdown in progress") ||
                exc.Message.Contains("Service Unavailable") ||
                exc.Message.Contains("No connection could be made because the target machine actively refused it")) {
                throw new RetryException(exc);
            }
        }

        /// <summary>
        /// Returns true only after every selected file has been uploaded; any failure throws.
        /// </summary>
        private static bool TryExport(ExportToDocuWareAction action)
        {
            // Selected files
            WfDocument document = action.Document;
            ServerInfo serverInfo = action.ServerInfo;
            string actionTempDirectory = action.DocumentActionTempDirectory;
            string documentEmailDirectory = action.DocumentEmailDirectory;
            string documentCreatedFilesDirectory = action.DocumentCreatedFilesDirectory;
            string createdFilesDirectory = action.SetCreatedFilesDirectory;
            string processedDocumentDirectory = action.DocumentProcessedDirectory;
            ExportToDocuWareSettings settings = action.m_Settings;
            List<SelectedFile> selectedFiles = (new DocumentSelection(document, documentEmailDirectory, documentCreatedFilesDirectory, createdFilesDirectory, processedDocumentDirectory)).SelectedFiles(settings.FileSource, settings.FileSourceLabels);
            // Names are fixed before connecting, so an invalid name template fails without opening
            // a session.
            action.EvaluateFileNames(selectedFiles);

            // Connect
            DocuWareConnector connector = new DocuWareConnector();
            // Created before the try so the catch can also log failures of Open.
            Log log = new Log(Log.DirectoryName(settings.Log, "MetaServer"), "DocuWare");
            try {
                connector.Open(log, new Uri(settings.ServerUrl), settings.UserName, settings.Password, settings.Organization);

                // Verify Docuware fields and get cabinet
                Cabinet cabinet;
                // An empty CabinetFieldId means the cabinet is fixed by id in the settings.
                // Otherwise its name is read from a document field, so it can differ per document.
                if (Guid.Empty == settings.CabinetFieldId) {
                    cabinet = connector.GetCabinet(settings.CabinetId);
                    if (null == cabinet) {
                        throw new Exception("Cabinet '" + settings.CabinetId + "', as defined in the setup dialog box, does not exist.");
                    }
                }
                else {

                    // Get the cabinet name by evaluating the field value of the index field holding the cabinet's name
                    string cabinetName = document.FieldValues.GetValue(settings.CabinetFieldId).Value.Text(" ");
                    if (string.IsNullOrEmpty(cabinetName)) {
                        Field? field = document.WorkflowDefinition.Fields.FirstOrDefault(field => field.Id == settings.CabinetFieldId);
                        // The two messages separate a field missing from the workflow definition
                        // from a field that exists but holds no value.
                        throw new Exception(field is null ? "The field selected for the cabinet / tray does not exist." : "Field " + field.FieldLabel + " does not contain any cabinet / tray.");
                    }
                    else {
                        // The cabinet is matched by name, ignoring case under the current culture,
                        // and the first match is used.
                        cabinet = connector.GetCabinets().FirstOrDefault(cab => 0 == string.Compare(cab.Name, cabinetName, StringComparison.CurrentCultureIgnoreCase));
                    }

                    // Check that the cabinet exist
                    if (null == cabinet) {
                        Field? field = document.WorkflowDefinition.Fields.FirstOrDefault(field => field.Id == settings.CabinetFieldId);
                        throw new Exception("Cabinet / Tray '" + cabinetName + "', as defined in field " + field!.FieldLabel + ", does not exist.");
                    }
                }
                IndexField[] indexFields = connector.GetIndexFields(cabinet);

                // Verify mapping
                foreach (KeyValuePair<string, string[]> item in settings.FieldMapping) {
                    // IsField also searches the columns of table fields, so a mapping key may name
                    // a column inside a table field.
                    if (! IsField(indexFields, item.Key)) {
                        throw new Exception("DocuWare field not found: " + item.Key);
                    }
                }

                // Files
                EvaluateDocument evaluateDocument = new EvaluateDocument();
                foreach (SelectedFile selectedFile in selectedFiles) {

                    // Selected file
                    string sourceFullPath = selectedFile.SelectedFileName;

                    // Mapping
                    IDictionary<string, string> mapped = new Dictionary<string, string>();
                    foreach(KeyValuePair<string, string[]> item in settings.FieldMapping) {
                        // Evaluated with the selected file, so each file can get its own index
                        // values.
                        string value = evaluateDocument.Evaluate(item.Value, serverInfo, document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text("\r\n", "", " ", false);
                        mapped.Add(item.Key, value);
                    }

                    // Export
                    string exportFile = sourceFullPath;
                    // EvaluateFileNames either assigns a non-empty ExportFileName to every file or
                    // throws, so in this flow every file is copied under its new name.
                    if (! string.IsNullOrEmpty(selectedFile.ExportFileName)) {

                        // Copy file in export directory for renaming
                        exportFile = Path.Combine(Path.Combine(actionTempDirectory, @"DocuWare"), selectedFile.ExportFileName + Path.GetExtension(sourceFullPath));
                        Utilities.CopyFile(sourceFullPath, exportFile);
                    }

                    // Upload
                    string documentId = connector.UploadFile(document.StringId, actionTempDirectory, exportFile, cabinet, indexFields, mapped, settings.DateFormat);

                    // Update document's link index field
                    if (Guid.Empty != settings.DocumentLink) {
                        // With several files each upload overwrites this field, so it ends up
                        // holding the id of the last uploaded file.
                        document.SetFieldValue(settings.DocumentLink, documentId);
                    }
                }
            }
            catch (Exception exception) {
                // Logged to the action's log and rethrown, so Export can still inspect it for a
                // retry.
                log.Write("Error", exception);
                throw;
            }
            finally {
                // Runs on success and on failure, before Export decides whether to retry.
                connector.Disconnect();
            }

            // Done
            return true;
        }

        /// <summary>
        /// Recursive: a table field's TableFields are searched the same way, at any depth.
        /// </summary>
        private static bool IsField(IndexField[] indexFields, string fieldId)
        {
            foreach (IndexField indexField in indexFields)
            {
                if (indexField.Id == fieldId) {
                    return true;
                }
                if (DWFieldType.Table == indexField.FieldType && IsField(indexField.TableFields, fieldId)){
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives each selected file a name from the DocumentName template that is unique, ignoring
        /// case, among the files of this batch. The server is never consulted here.
        /// </summary>
        private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
        {
            EvaluateFileFileName exportFileNameFormat = new EvaluateFileFileName(m_Settings.DocumentName, EvaluateText.SyntaxType.UnixPath);
            List<string> exportFileNames = new List<string>();
            foreach (SelectedFile selectedFile in selectedFiles) {

                // Reset for each file, so it only compares consecutive attempts for the same file.
                string lastExportFileName = string.Empty;
                for (int indexStart = 1; ; indexStart++) {

                    string exportFileName;
                    try {

                        // Evaluate path and file name
                        exportFileName = exportFileNameFormat.Evaluate(ServerInfo, Document, selectedFile, indexStart, selectedFile.MimeTypeExtension).Text(exportFileNameFormat.Syntax).Replace('\\', '/').Replace('/', '¦').Trim('/');
                        if (string.IsNullOrEmpty(exportFileName)) {
                            throw new Exception("No document name defined.");
                        }
                    }
                    catch (Exception exception) {
                        throw new Exception("Invalid document name.", exception);
                    }

                    // Keep track of exported files if not new file
                    if (! exportFileNames.Contains(exportFileName, StringComparer.CurrentCultureIgnoreCase)) {
                        // Only ExportFileName carries the name. Directory and extension are
                        // cleared, and TryExport adds the source extension when copying.
                        selectedFile.ExportDirectory = "";
                        selectedFile.ExportFileName = exportFileName;
                        selectedFile.ExportExtension = "";
                        exportFileNames.Add(exportFileName);
                        break;
                    }

                    // Paranoia check for EvaluateFileName() bug
                    else if (lastExportFileName == exportFileName) {
                        throw new Exception("Trying to export multiple files with the same name: " + exportFileName);
                    }
                    else {
                        lastExportFileName = exportFileName;
                    }
                }
            }
        }
    }
}
