/*
 * Uploads a document's selected files to an Alfresco repository, filling content-type and aspect
 * metadata from evaluated field mappings. ApplyAction checks the setup values, picks files through
 * DocumentSelection, and has EvaluateFileNames give each a unique export directory, name and
 * extension before connecting. It then loads the content type and aspects, confirms every mapped
 * field exists, and uploads the files one by one. m_Settings is set first because
 * EvaluateFileNames reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Extensions;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToAlfresco;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
    internal class ExportToAlfrescoAction : ProcessAction
    {
        private ExportToAlfrescoSettings m_Settings;

        public ExportToAlfrescoAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) : base(new ExportToAlfrescoSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.ExportToAlfresco)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            m_Settings = (ExportToAlfrescoSettings)ActionSettings;

            // Each missing setup value fails the action before any file is selected or any
            // connection is opened.
            if (m_Settings.FileSource == 0) throw new Exception("No File source selected in the setup dialog box.");
            if (string.Empty == m_Settings.Repository) throw new Exception("No Repository selected in the setup dialog box.");
            if (m_Settings.DocumentName.Length == 0) throw new Exception("No Document name defined in the setup dialog box.");
            if (string.Empty == m_Settings.ContentTypeId) throw new Exception("No Content type selected in the setup dialog box.");

            List<SelectedFile> selectedFiles = new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory).SelectedFiles(m_Settings.FileSource, m_Settings.FileSourceLabels);

            // Names are evaluated before the connector opens, so a bad or colliding name throws
            // with nothing uploaded.
            EvaluateFileNames(selectedFiles);

            var alfrescoConnector = new AlfrescoConnector();
            try
            {

                // Connect to Alfresco
                string serverUrl = Document.FieldValues.GetValue(m_Settings.ServerUrl);
                string userName = Document.FieldValues.GetValue(m_Settings.UserName);
                string password = Document.FieldValues.GetValue(m_Settings.Password);
                // The URL and credentials are document field values, so they can differ per
                // document. A malformed URL throws from new Uri inside the try, and Close still
                // runs.
                alfrescoConnector.Open(Log.DirectoryName(m_Settings.Log, "MetaServer"), new Uri(serverUrl), userName, password, m_Settings.Authorization, m_Settings.TimeoutSeconds);

                // Get Alfresco metadata content type
                ContentType contentType = alfrescoConnector.GetContentType(m_Settings.ContentTypeId);
                if (contentType == null) throw new Exception("Content type '" + m_Settings.ContentTypeId + "', as defined in the setup dialog box, does not exist.");

                // List of custom document fields
                List<IndexField> indexFields = new List<IndexField>(alfrescoConnector.GetIndexFields(contentType.Xml, true));

                // Get Alfresco metadata aspects fields
                var uploadAspects = new List<Aspect>();
                // Aspect fields are appended to the content-type fields, so a mapping key may name
                // a field from either. With no AspectIds, uploads carry an empty aspect array.
                if (m_Settings.AspectIds.Length != 0)
                {
                    foreach (Aspect aspect in alfrescoConnector.GetAspects(m_Settings.AspectIds))
                    {
                        uploadAspects.Add(aspect);
                        indexFields.AddRange(alfrescoConnector.GetIndexFields(aspect.Xml, true));
                    }
                }

                // Validate that fields in field mapping exist in the template
                foreach (KeyValuePair<string, string[]> kvp in m_Settings.FieldMapping)
                {
                    // Ids are compared with ==, so a key that differs from the field id only in
                    // case is rejected.
                    if (indexFields.FirstOrDefault(indexField => indexField.Id == kvp.Key) == null) throw new Exception("Alfresco field not found: " + kvp.Key);
                }

                var evaluate = new EvaluateDocument();
                // The first disk file's processed PDF is given to every evaluation below as page
                // 0, so this needs at least one disk file even when other files are uploaded.
                DiskFile mainSelectedFile = Document.DiskDocument.DiskFiles[0];
                string mainPdfFileName = Path.Combine(DocumentProcessedDirectory, mainSelectedFile.ProcessedFileName);
                foreach (SelectedFile selectedFile in selectedFiles)
                {
                    string selectedFileName = selectedFile.SelectedFileName;
                    // For example, Repository "Sites/docs" and export path "Invoices/Report"
                    // combine with a backslash where Path.Combine uses one, and Replace turns the
                    // result into "Sites/docs/Invoices/Report".
                    string uploadPathAndFileName = Path.Combine(m_Settings.Repository, selectedFile.ExportFullPathAndName).Replace('\\', '/');
                    string textDescription = evaluate.Evaluate(m_Settings.DocumentDescription, ServerInfo, Document, selectedFile, new SeparatePageInfo { PageIndex = 0, PdfFileName = mainPdfFileName }).Text();

                    // Set document custom fields
                    IDictionary<string, string> uploadIndexFields = new Dictionary<string, string>();
                    foreach (KeyValuePair<string, string[]> kvp in m_Settings.FieldMapping)
                    {
                        string indexFieldValue = evaluate.Evaluate(kvp.Value, ServerInfo, Document, selectedFile, new SeparatePageInfo { PageIndex = 0, PdfFileName = mainPdfFileName }).Text();
                        uploadIndexFields.Add(kvp.Key, indexFieldValue);
                    }

                    // Uploads run in selection order, and an exception here ends the loop, so
                    // later files are not sent.
                    alfrescoConnector.UploadFile(Document.StringId, DocumentActionTempDirectory, selectedFileName, contentType, uploadAspects.ToArray(), uploadPathAndFileName, Mime.Type(selectedFile.MimeTypeExtension), textDescription, uploadIndexFields, m_Settings.DateFormat, m_Settings.NoChunk, m_Settings.ChunkSize, m_Settings.CheckOut);
                }
            }
            finally
            {
                // Runs even when Open, a lookup or an upload throws.
                alfrescoConnector.Close();
            }

            return 1;
        }

        /// <summary>
        /// Evaluates the DocumentName template with a rising index, starting at 1, until the result
        /// is not already taken, comparing case-insensitively in the current culture. Backslashes
        /// become slashes and outer slashes are trimmed. For example, "Invoices/Report.pdf" sets
        /// ExportDirectory "Invoices", ExportFileName "Report" and ExportExtension ".pdf".
        /// </summary>
        private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
        {
            EvaluateFileFileName evaluate = new EvaluateFileFileName(m_Settings.DocumentName);
            var uploadFileNames = new List<string>();
            foreach (SelectedFile selectedFile in selectedFiles)
            {
                string uploadFileName = string.Empty;
                int index = 1;
                while (true)
                {
                    string uploadFileNameTmp;
                    try
                    {
                        uploadFileNameTmp = evaluate.Evaluate(ServerInfo, Document, selectedFile, index, selectedFile.MimeTypeExtension).Text(evaluate.Syntax).Replace('\\', '/').Trim('/');
                        if (string.IsNullOrEmpty(uploadFileNameTmp)) throw new Exception("No export file name defined.");
                    }
                    catch (Exception e)
                    {
                        // Any evaluation failure, including an empty result, becomes one message
                        // with the cause kept as InnerException.
                        throw new Exception("Invalid export file name.", e);
                    }

                    if (!uploadFileNames.Contains(uploadFileNameTmp, StringComparer.CurrentCultureIgnoreCase))
                    {
                        selectedFile.ExportDirectory = Path.GetDirectoryName(uploadFileNameTmp);
                        selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(uploadFileNameTmp);
                        selectedFile.ExportExtension = Path.GetExtension(uploadFileNameTmp);
                        uploadFileNames.Add(uploadFileNameTmp);
                        break;
                    }
                    // If the next index yields the same taken name as the previous one, the
                    // template ignores the index, so the method throws instead of looping forever.
                    // The first comparison is against an empty string, which a valid name never
                    // equals, so at least one higher index is always tried.
                    if (uploadFileName == uploadFileNameTmp)
                        throw new Exception("Trying to export multiple files with the same name: " + uploadFileNameTmp);
                    uploadFileName = uploadFileNameTmp;
                    ++index;
                }
            }
        }
    }
}
