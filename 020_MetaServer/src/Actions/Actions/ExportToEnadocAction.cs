/*
 * Uploads files selected from a workflow document to a remote document library, tagging each with
 * values evaluated from the document and optionally storing the link returned for it in a document
 * field. ApplyAction validates the settings and assigns export names with EvaluateFileNames. It
 * then connects through the connection object created in the constructor, and fetches the
 * library's index fields only when a field mapping exists, rejecting unknown keys. Each file then
 * gets its own evaluated document name and tag values and is uploaded in turn.
 */
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToEnadoc;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.Validate;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate.Values;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Evaluate;

namespace MetaServer.Actions.Actions
{
    internal class ExportToEnadocAction : ProcessAction
    {
        // Private members
        private readonly EnadocConnection m_EnadocConnection;
        private ExportToEnadocSettings m_Settings = null;

        public ExportToEnadocAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new ExportToEnadocSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.EXPORT_TO_ENADOC)
        {
             // Created once per action instance and reused by each call to ApplyAction.
             m_EnadocConnection = new EnadocConnection();
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            // Set first because EvaluateFileNames and the upload loop read the settings from this
            // field.
            m_Settings = (ExportToEnadocSettings)ActionSettings;

            if (m_Settings.FileSource == 0) {
                throw new Exception("No File source selected in the setup dialog box.");
            }
            // The checks run before any file is selected or connection is made; a TagProfileId of
            // -1 means no profile was chosen.
            if (m_Settings.TagProfileId == -1) {
                throw new Exception("No Tag Profile selected in the setup dialog box.");
            }
            if (m_Settings.DocumentName.Length == 0) {
                throw new Exception("No Document name defined in the setup dialog box.");
            }

            List<SelectedFile> selectedFiles = (new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory)).SelectedFiles(m_Settings.FileSource, m_Settings.FileSourceLabels);
            // Runs before connecting, so naming errors fail without contacting the server.
            EvaluateFileNames(selectedFiles);

            // For on-premise servers the client id, secret and redirect URL come from the
            // settings; otherwise the connector's built-in values are used. The user name is
            // resolved through the manager instance before it is passed.
            m_EnadocConnection.Connect(
                "MetaServer",
                Log.DirectoryName(m_Settings.Log, "MetaServer"),
                true,
                m_Settings.ServerUrl,
                m_Settings.EipUrl,
                m_Settings.OnPremise ? m_Settings.ClientId : EnadocConnector.ClientId,
                m_Settings.OnPremise ? m_Settings.ClientSecret : EnadocConnector.ClientSecret,
                m_Settings.OnPremise ? m_Settings.RedirectUrl : EnadocConnector.RedirectUrl,
                m_Settings.TimeoutSeconds,
                m_Settings.RetryDelaySeconds,
                EnadocManager.Instance.EnadocUser(m_Settings.UserName)
            );

            // Stays empty when there is no mapping, so the server is not asked for fields that
            // would go unused. The empty array is still passed to UploadFile.
            IndexField[] indexFields = new IndexField[0];
            // Verify mapping
            if (0 < m_Settings.FieldMapping.Count) {
                indexFields = EnadocConnector.GetIndexFields(m_EnadocConnection, m_Settings.LibraryId);
                foreach (KeyValuePair<int, string[]> kvp in m_Settings.FieldMapping) {
                    // Keys are numeric field ids. The first key not found among the library's
                    // fields aborts the action before any upload.
                    if (indexFields.All(indexField => indexField.Id != kvp.Key)) {
                        throw new Exception(string.Format("Enadoc field not found: {0}", kvp.Key));
                    }
                }
            }

            EvaluateDocument evaluateDocument = new EvaluateDocument();

            foreach (SelectedFile selectedFile in selectedFiles) {

                // Retrieve the document name
                string documentName = evaluateDocument.Evaluate(m_Settings.DocumentName, ServerInfo, Document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text(false);
                if (string.IsNullOrEmpty(documentName)) {
                    throw new Exception("No document name defined.");
                }

                // Export to Enadoc
                string fullName = selectedFile.SelectedFileName;
                IDictionary<int, string> mappedTags = new Dictionary<int, string>();
                foreach (KeyValuePair<int, string[]> kvp in m_Settings.FieldMapping) {
                    // Evaluated with the selected file, so tag values can differ between files.
                    string value = evaluateDocument.Evaluate(kvp.Value, ServerInfo, Document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text(false);
                    mappedTags.Add(kvp.Key, value);
                }

                // The selected file's own path is uploaded, with the MIME type derived from its
                // MimeTypeExtension.
                IDictionary<string, string> result = EnadocConnector.UploadFile(m_EnadocConnection, fullName, Mime.Type(selectedFile.MimeTypeExtension), m_Settings.TagProfileId, documentName, indexFields, mappedTags, m_Settings.DateFormat);

                // Update document's link index field
                if (Guid.Empty != m_Settings.DocumentLink) {
                    // Reads the "link" entry of the upload result. With several files the field
                    // ends up holding the last file's link.
                    Document.SetFieldValue(m_Settings.DocumentLink, result["link"]);
                }
            }

            return 1;
        }

        private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
        {
            // A fixed template is used here rather than one taken from the settings.
            EvaluateFileFileName exportFileNameFormat = new EvaluateFileFileName(["", "SoFN", "", "FTEx"], EvaluateText.SyntaxType.UnixPath);
            List<string> exportFileNames = new List<string>();

            foreach (SelectedFile selectedFile in selectedFiles) {

                // Reset for each file, so it only compares consecutive attempts for the same file.
                string lastExportFileName = string.Empty;

                for (int indexStart = 1; ; indexStart++) {

                    string exportFileName;
                    try {

                        // Evaluate path and file name
                        exportFileName = exportFileNameFormat.Evaluate(ServerInfo, Document, selectedFile, indexStart, selectedFile.MimeTypeExtension).Text(exportFileNameFormat.Syntax).Replace('\\', '/').Trim('/');
                        if (string.IsNullOrEmpty(exportFileName)) {
                            throw new Exception("No export file name defined.");
                        }
                    }
                    catch (Exception exception) {
                        throw new Exception("Invalid export file name.", exception);
                    }

                    // Keep track of exported files if not new file
                    if (! exportFileNames.Contains(exportFileName, StringComparer.CurrentCultureIgnoreCase)) {

                        // Update the path and file name
                        selectedFile.ExportDirectory = Path.GetDirectoryName(exportFileName);
                        selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(exportFileName);
                        selectedFile.ExportExtension = Path.GetExtension(exportFileName);
                        exportFileNames.Add(exportFileName);
                        break;
                    }

                    // Paranoia check for EvaluateFileName() bug
                    if (lastExportFileName == exportFileName) {
                        throw new Exception("Trying to export multiple files with the same name: " + exportFileName);
                    }

                    lastExportFileName = exportFileName;
                }
            }
        }
    }
}
