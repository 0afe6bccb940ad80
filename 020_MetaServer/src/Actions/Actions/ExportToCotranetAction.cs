/*
 * Uploads the files selected from the current workflow document to a remote repository, one file
 * at a time, tagging each with index values evaluated from the document. ApplyAction checks the
 * settings, opens the connector, reads the target document type and its index fields, and rejects
 * any mapping key that is not among those fields. Every file goes to one remote folder: the
 * configured folder plus an evaluated subpath. For each file the mapped values are evaluated,
 * EvaluateFileName picks a flat name that is unique within the batch and, where checked, free on
 * the target, and the file is uploaded. Errors go to the action's own log and are rethrown, and
 * the connector is closed whether or not the upload succeeded.
 */
using EvlaNia.Actions.Validate;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using EvlaNia.Actions.ExportToCotranet;

namespace MetaServer.Actions.Actions
{
    internal class ExportToCotranetAction : ProcessAction
    {
        // Private members
        private ExportToCotranetSettings m_Settings = null;

        // Constructors
        public ExportToCotranetAction (ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new ExportToCotranetSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.EXPORT_TO_COTRANET)
        {
        }

        // Private methods
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            // Kept in the field because EvaluateFileName reads m_Settings.FileName, so it must be
            // set before that helper runs.
            m_Settings = (ExportToCotranetSettings)ActionSettings;
            // These three checks run before any file is selected or any connection is opened, so a
            // misconfigured action fails without touching the target.
            if (0 == m_Settings.FileSource) {
                throw new Exception("Aucun fichier sélectionné dans la boîte de dialogue de configuration.");
            }
            if (string.Empty == m_Settings.FolderPath) {
                throw new Exception("Aucun répertoire sélectionné dans la boîte de dialogue de configuration.");
            }
            if (! (0 < m_Settings.FileName.Length)) {
                throw new Exception("Aucun nom de fichier spécifié dans la boîte de dialogue de configuration");
            }

            // Files selection
            List<SelectedFile> selectedFiles = (new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory)).SelectedFiles(m_Settings.FileSource, m_Settings.FileSourceLabels);
            CotranetConnector connector = new CotranetConnector();
            // Created before the try block so the catch can write to it even when opening the
            // connector fails.
            Log log = new Log(Log.DirectoryName(m_Settings.Log, "MetaServer"), "Cotranet");
            try {
                // Get target information
                connector.Open("MetaServer", log, m_Settings.Url, m_Settings.UserName, m_Settings.Password, m_Settings.TimeoutSeconds, m_Settings.RetryDelaySeconds);
                // The document type and its index fields are fetched once and shared by every file
                // of the document.
                DocumentType documentType = connector.GetDocumentType(m_Settings.DocumentTypeId);
                IndexField[] indexFields = connector.GetIndexFields(m_Settings.DocumentTypeId);

                // Verify mapping
                foreach (KeyValuePair<string, string[]> item in m_Settings.FieldMapping) {
                    // IsField compares ids with exact, case-sensitive equality, so a mapping key
                    // must match the target's field id character for character. The first unknown
                    // key aborts the whole action before anything is uploaded.
                    if (! IsField(indexFields, item.Key)) {
                        throw new Exception("Le champ n'existe pas: " + item.Key);
                    }
                }

                // Upload
                EvaluateDocument evaluateFolder = new EvaluateDocument(null, EvaluateText.SyntaxType.UnixPath);
                // The folder template is evaluated once without a selected file, so every file of
                // the document goes to the same remote subfolder.
                string path = evaluateFolder.Evaluate(m_Settings.DocumentFolder, ServerInfo, Document, null, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text(false);
                EvaluateFileFileName evaluateFileName = new EvaluateFileFileName(m_Settings.FileName, EvaluateText.SyntaxType.UnixPath);
                string remoteDirectory = m_Settings.FolderPath;
                // Example: FolderPath "/archive" and an evaluated path "clients/a" give
                // "/archive/clients/a", while an empty evaluation leaves "/archive".
                if (! string.IsNullOrEmpty(path)) {
                    remoteDirectory += "/" + path;
                }
                // Names already assigned in this run. The list is shared across all files so
                // EvaluateFileName can keep their names distinct.
                List<string> exportFileNames = new List<string>();
                foreach (SelectedFile selectedFile in selectedFiles) {

                    // Mapping
                    string documentName = string.Empty;
                    // Rebuilt for each file because the mapping is evaluated with the selected
                    // file, so values may differ between files.
                    IDictionary<string, string> mapped = new Dictionary<string, string>();
                    foreach(KeyValuePair<string, string[]> item in m_Settings.FieldMapping) {

                        // Set from document variable
                        string value = evaluateFolder.Evaluate(item.Value, ServerInfo, Document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text("\r\n", "", " ", false);
                        mapped.Add(item.Key, value);

                        // Document name
                        if (item.Key == documentType.IdentifierFieldId) {
                            documentName = value;
                        }
                    }

                    // Set the file name is path
                    EvaluateFileName(connector, exportFileNames, remoteDirectory, documentName, evaluateFileName, selectedFile);

                    // Upload
                    string localFile = selectedFile.SelectedFileName;
                    // Backslashes inserted by Path.Combine are turned into '/' for the remote
                    // path. For example, "/archive" with "scan" and ".pdf" gives
                    // "/archive/scan.pdf".
                    string remoteFile = Path.Combine(remoteDirectory, selectedFile.ExportFullPathAndName + selectedFile.MimeTypeExtension).Replace('\\', '/');
                    connector.UploadFile(Document.StringId, DocumentActionTempDirectory, localFile, remoteFile, Mime.Type(selectedFile.MimeTypeExtension), documentType, m_Settings.FolderTypeId, documentName, indexFields, mapped, m_Settings.DateFormat);
                }
            }
            catch (Exception exception) {
                // The exception is logged to the action's log and rethrown unchanged, so the
                // caller still sees the failure.
                log.Write("Error", exception);
                throw;
            }
            finally {
                // Runs on success and on failure alike, including when Open itself threw.
                connector.Close();
            }

            return 1;
        }

        /// <summary>
        /// Linear scan over the target's fields; an empty array gives false.
        /// </summary>
        private static bool IsField(IndexField[] indexFields, string fieldId)
        {
            foreach(IndexField indexField in indexFields) {
                if (indexField.Id == fieldId) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries counter values 1, 2, 3 and so on in the name template until the resulting name is
        /// not already used in this batch and, when the check applies, is not present on the
        /// target. The chosen name is then stored on the selected file.
        /// </summary>
        private void EvaluateFileName(CotranetConnector connector, List<string> exportFileNames, string folderPath, string documentName, EvaluateFileFileName evaluateFileName, SelectedFile selectedFile)
        {
            // Holds the previous attempt's name. The loop has no upper bound, and this comparison
            // is what ends it when the template ignores the counter.
            string lastExportFileName = string.Empty;
            for (int indexStart = 1; ; indexStart++) {

                string baseExportFileName;
                try {

                    // Evaluate path and file name
                    baseExportFileName = evaluateFileName.Evaluate(ServerInfo, Document, selectedFile, indexStart, selectedFile.MimeTypeExtension).Text(evaluateFileName.Syntax).Replace('\\', '/').Replace('/', '¦').Trim('/');
                    if (string.IsNullOrEmpty(baseExportFileName)) {
                        throw new Exception("Aucun nom de fichier défini.");
                    }
                }
                catch (Exception exception) {
                    // Any evaluation failure, including the empty-name case above, surfaces as one
                    // message with the cause kept as the inner exception.
                    throw new Exception("Nom de fichier invalide.", exception);
                }

                // Check for duplicate
                string exportFileName = baseExportFileName + selectedFile.MimeTypeExtension;
                // Example: the template gives "scan" for every counter. If "scan.pdf" is taken,
                // the next pass yields the same name again, and this throws instead of looping
                // forever.
                if (lastExportFileName == exportFileName) {
                    throw new Exception("Tentative d'exportation de plusieurs fichiers portant le même nom: " + exportFileName);
                }
                lastExportFileName = exportFileName;
                // Only with a document name and a sequence tag in the name format is the target
                // asked whether the name is already taken.
                if (! string.IsNullOrEmpty(documentName) && EvaluateText.ContainsTag(m_Settings.FileName, ["SeNu", "SNW0", "SNWS"])) {
                    // Skip file if just created or updated in this batch
                    if (connector.FileExists(folderPath, documentName, exportFileName)) {
                        // A name that already exists on the target moves on to the next counter
                        // value.
                        continue;
                    }
                }

                // Keep track of exported files
                if (! exportFileNames.Contains(exportFileName, StringComparer.CurrentCultureIgnoreCase)) {
                    // Directory and extension are cleared, leaving only the flat base name. The
                    // extension is appended again from MimeTypeExtension when the remote path is
                    // built.
                    selectedFile.ExportDirectory = "";
                    selectedFile.ExportFileName = baseExportFileName;
                    selectedFile.ExportExtension = "";
                    exportFileNames.Add(exportFileName);
                    break;
                }
            }
        }
    }
}
