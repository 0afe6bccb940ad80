/*
 * Uploads a document's selected files to a Box folder, optionally under a per-file subfolder name,
 * with template metadata and optional document and shared links written back to fields.
 * ApplyAction checks the setup values and runs TryExport through Utilities.DoRetry via the static
 * Export delegate. Export turns three connection-closed errors into RetryException and rethrows
 * the rest. TryExport selects files, evaluates export and subfolder names, connects, validates
 * template fields and uploads each file. m_Settings must be set by ApplyAction before TryExport
 * and EvaluateFileNames read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Extensions;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToBox;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Common.Exceptions;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
    internal class ExportToBoxAction : ProcessAction
    {
        /// <summary>
        /// Created once in the constructor and reused, and TryExport calls Connect on it each time
        /// it runs.
        /// </summary>
        private readonly BoxConnection m_BoxConnection;
        private ExportToBoxSettings m_Settings;
        public ExportToBoxAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
            base(new ExportToBoxSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.ExportToBox)
        {
            m_BoxConnection = new BoxConnection();
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            m_Settings = (ExportToBoxSettings)ActionSettings;

            if (m_Settings.FileSource == 0) throw new Exception("No File source selected in the setup dialog box.");
            if (string.Empty == m_Settings.FolderPath) throw new Exception("No Folder selected in the setup dialog box.");
            if (m_Settings.DocumentName.Length == 0) throw new Exception("No Document name defined in the setup dialog box.");

            // Export is static and receives this action as its argument, so TryExport reaches the
            // action's state through that parameter.
            Utilities.DoRetry<bool>(500, 2, 4, Export, this);

            return 1;
        }

        private static readonly Func<ExportToBoxAction, int> Export = action =>
        {
            try
            {
                return TryExport(action);
            }
            catch (Exception e)
            {
                // Matching is on message text, so only errors containing one of these phrases are
                // wrapped in RetryException. Anything else propagates through throw with its stack
                // trace kept.
                if
                (
                    e.Message.Contains("The underlying connection was closed:") ||
                    e.Message.Contains("Connection was closed by the remote connection end") ||
                    e.Message.Contains("An existing connection was forcibly closed by the remote host")
                )
                    throw new RetryException(e);
                throw;
            }
        };

        private static int TryExport(ExportToBoxAction action)
        {
            WfDocument document = action.Document;
            ServerInfo serverInfo = action.ServerInfo;
            string activeDirectory = action.DocumentActionTempDirectory;
            string emailDirectory = action.DocumentEmailDirectory;
            string createdFilesDirectory = action.DocumentCreatedFilesDirectory;
            string setCreatedFilesDirectory = action.SetCreatedFilesDirectory;
            string processedDirectory = action.DocumentProcessedDirectory;

            ExportToBoxSettings settings = action.m_Settings;

            List<SelectedFile> selectedFiles = new DocumentSelection(document, emailDirectory, createdFilesDirectory, setCreatedFilesDirectory, processedDirectory).SelectedFiles(settings.FileSource, settings.FileSourceLabels);

            string subfolderId = string.Empty;
            string[] subfolderName = new string[0];
            // With no Subfolder field configured, the subfolder id stays empty and the name
            // template is an empty array. Otherwise the id is the text of that field's value.
            if (Guid.Empty != settings.Subfolder.SubfolderId)
            {
                subfolderId = document.FieldValues.GetValue(settings.Subfolder.SubfolderId).Value.Text(" ", "", " ", true);
                subfolderName = settings.Subfolder.SubfolderName;
            }

            // Returns one subfolder name per selected file in the same order, which the upload
            // loop reads by docidx.
            string[] exportedDocumentName = action.EvaluateFileNames(selectedFiles, subfolderName);

            // Folder caching is 0 unless CacheFolders is set, and then at least 100. For example,
            // CacheSize 40 gives 100 and CacheSize 250 gives 250. The Box user is looked up by
            // name through BoxManager.Instance.
            action.m_BoxConnection.Connect("MetaServer", Log.DirectoryName(settings.Log, "MetaServer"), true, settings.TimeoutSeconds, settings.RetryDelaySeconds, BoxManager.Instance.BoxUser(settings.UserName), settings.CacheFolders ? Math.Max(100, settings.CacheSize) : 0);

            // List of custom document fields
            var indexFields = new IndexField[0];
            // Template fields load only when both a TemplateId and at least one mapping exist.
            // Otherwise indexFields stays empty, though uploadIndexFields is still built from
            // FieldMapping below.
            if (string.Empty != settings.TemplateId && 0 < settings.FieldMapping.Count)
            {
                // Get Box metadata template fields
                indexFields = BoxConnector.GetIndexFields(action.m_BoxConnection, settings.TemplateId);

                // Validate that fields in field mapping exist in the template
                foreach (KeyValuePair<string, string[]> kvp in settings.FieldMapping)
                {
                    // Any mapping key missing from the template stops the export before any
                    // upload, and ids must match exactly.
                    if (indexFields.All(indexField => indexField.Id != kvp.Key)) throw new Exception("Box field not found: " + kvp.Key);
                }
            }
            
            var evaluate = new EvaluateDocument();
            for (int docidx = 0; docidx < selectedFiles.Count; docidx++)
            {
                string exportedFileName = exportedDocumentName[docidx];
                SelectedFile selectedFile = selectedFiles[docidx];
                string selectedFileName = selectedFile.SelectedFileName;
                // If ExportFullPathAndName is "Invoices/Report" and the extension is ".pdf", the
                // Box name is "Invoices/Report.pdf".
                string boxDocumentName = selectedFile.ExportFullPathAndName + selectedFile.MimeTypeExtension;

                // Page index -1 and a fixed 21 x 29.7 cm page size are passed, with no PDF file
                // name.
                string textDescription = evaluate.Evaluate(settings.DocumentDescription, serverInfo, document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21F, 29.7F) }).Text();

                // Set document custom fields
                IDictionary<string, string> uploadIndexFields = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string[]> kvp in settings.FieldMapping)
                {
                    string indexFieldValue = evaluate.Evaluate(kvp.Value, serverInfo, document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21F, 29.7F) }).Text();
                    uploadIndexFields.Add(kvp.Key, indexFieldValue);
                }

                bool createSharedLink = Guid.Empty != settings.SharedLink;
                string password = string.Empty;
                // A password is evaluated only for a shared link when Company is false, and it
                // stays empty otherwise. It goes through the file-name evaluator with index 1, so
                // slashes are normalised and trimmed as in a file name.
                if (createSharedLink && !settings.Company)
                {
                    EvaluateFileFileName passwordEvaluate = new EvaluateFileFileName(settings.Password);
                    password = passwordEvaluate.Evaluate(serverInfo, document, selectedFile, 1, selectedFile.MimeTypeExtension).Text(passwordEvaluate.Syntax).Replace('\\', '/').Trim('/');
                }

                // The target folder is FolderPath plus the evaluated subfolder name. Expiry days
                // are 0 unless Expires is set.
                IDictionary<string, string> uploadResult = BoxConnector.UploadFile
                (
                    action.m_BoxConnection,
                    selectedFileName,
                    settings.FolderPath + "/" + exportedFileName,
                    subfolderId,
                    boxDocumentName,
                    RaltaVik.Mime.Type(selectedFile.MimeTypeExtension),
                    textDescription,
                    createSharedLink,
                    !settings.Company,
                    settings.Download,
                    password,
                    settings.Expires ? settings.Days : 0,
                    settings.TemplateId,
                    indexFields,
                    uploadIndexFields,
                    settings.DateFormat
                );

                // The result must hold "link" when DocumentLink is set and "sharedLink" when a
                // shared link was requested. Otherwise the indexer throws after the file was
                // uploaded.
                if (Guid.Empty != settings.DocumentLink) document.SetFieldValue(settings.DocumentLink, uploadResult["link"]);

                if (createSharedLink) document.SetFieldValue(settings.SharedLink, uploadResult["sharedLink"]);
            }

            return 1;
        }

        /// <summary>
        /// Searches for a unique name per file: the DocumentName template is evaluated with index
        /// 1, 2 and onward until a name not yet used appears, compared case-insensitively in the
        /// current culture. That name sets the file's export directory, name and extension. The
        /// subfolderName template is evaluated with the same index and added to the result, giving
        /// one entry per file in selection order.
        /// </summary>
        private string[] EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles, string[] subfolderName)
        {
            EvaluateFileFileName evaluate = new EvaluateFileFileName(m_Settings.DocumentName);
            List<string> uploadFileNames = new List<string>();
            List<string> fileNames = new List<string>();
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
                        // Evaluation errors and empty names surface as one message with the cause
                        // in InnerException.
                        throw new Exception("Invalid export file name.", e);
                    }

                    if (!uploadFileNames.Contains(uploadFileNameTmp, StringComparer.CurrentCultureIgnoreCase))
                    {
                        selectedFile.ExportDirectory = Path.GetDirectoryName(uploadFileNameTmp);
                        selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(uploadFileNameTmp);
                        selectedFile.ExportExtension = Path.GetExtension(uploadFileNameTmp);

                        uploadFileNames.Add(uploadFileNameTmp);
                        fileNames.Add(new EvaluateFileFileName(subfolderName).Evaluate(ServerInfo, Document, selectedFile, index, selectedFile.MimeTypeExtension).Text(evaluate.Syntax).Replace('\\', '/').Trim('/'));
                        break;
                    }
                    // Two indexes in a row giving the same taken name mean the template ignores
                    // the index, so the method throws rather than loop forever. For example, this
                    // happens when index 1 and index 2 both give "Report.pdf" and that name is
                    // already used.
                    if (uploadFileName == uploadFileNameTmp)
                        throw new Exception("Trying to export multiple files with the same name: " + uploadFileNameTmp);
                    uploadFileName = uploadFileNameTmp;
                    ++index;
                }
            }

            return fileNames.ToArray();
        }
    }
}
