using MetaServer.Managers;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.EditAddDocument;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Destination;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom;
using EvlaNia.Actions.ExportToFolder.Formatter.File.Custom;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using EvlaNia.Evaluate;

namespace MetaServer.Actions.Actions
{
    /// <summary>
    /// Workflow action that copies a document's selected files to a disk folder or an FTP/FTPS/SFTP
    /// server and can also write one document index file and per-file index files. Settings are
    /// cast from ActionSettings at the start of each ApplyAction call, so the instance keeps no
    /// per-document state apart from m_LastException.
    /// </summary>
    class ExportToFolderAction : ProcessAction
    {
        /// <summary>
        /// Holds the message of the last folder exception that was written to the exception log.
        /// The same message is not logged again on each retry, and the field is cleared once the
        /// folders become reachable.
        /// </summary>
        private string m_LastException = string.Empty;
        private const int RetryTimeoutSeconds = 10; // Retry delay, in seconds

        private ExportToFolderSettings m_Settings;
        private EvaluateFileFileName m_EvaluateFileFileName;
        private EvaluateDIndexFileName m_EvaluateDIndexFileName;
        private EvaluateFIndexFileName m_EvaluateFIndexFileName;
        /// <summary>
        /// Value returned to the workflow as the offset to the next action. It starts at 1 on each
        /// call and is set to 2 when a locked disk file is exported under an incremented name
        /// instead.
        /// </summary>
        private int nextActionOffsetIndex;

        public ExportToFolderAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new ExportToFolderSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.FolderExport)
        {
        }

        /// <summary>
        /// Returns the offset of the next action to run, 1 on an empty export directory, or -1 with
        /// delaySeconds set when a disk folder is unreachable and the document has to be retried
        /// later. The action does nothing unless FileSource is positive and at least one of file
        /// export, document index or file index is enabled.
        /// </summary>
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            nextActionOffsetIndex = 1; // Default offset to next action

            m_Settings = (ExportToFolderSettings)ActionSettings;

            // selectedFiles stays empty when nothing is exported, so both index steps below are
            // skipped. Index files are therefore only written when at least one file was selected.
            if (0 < m_Settings.FileSource && 
                (m_Settings.FileExport || m_Settings.DocCreateIndex || m_Settings.FileCreateIndex))
            {
                List<SelectedFile> selectedFiles = new List<SelectedFile>();

                // Security value 2 selects SFTP. Any other value creates an FTPS destination,
                // where the array maps the setting to the FTPS mode: 0 stays 0, 1 stays 1, 2
                // becomes 3 and 3 becomes 2. A Security value above 3 throws
                // IndexOutOfRangeException.
                if (m_Settings.ToFtp)
                {
                    // Export to Ftp

                    using (IDestination destination =
                        2 == m_Settings.FtpServer.Security ? (IDestination)new DestRebexSftp(
                            m_Settings.FtpServer.Url,
                            m_Settings.FtpServer.Port,
                            m_Settings.FtpServer.UserName,
                            m_Settings.FtpServer.UsePassword,
                            m_Settings.FtpServer.Password,
                            m_Settings.FtpServer.KeyFileName,
                            m_Settings.FtpServer.Proxy.ProxyType,
                            m_Settings.FtpServer.Proxy.ProxyHost,
                            m_Settings.FtpServer.Proxy.ProxyPort,
                            m_Settings.FtpServer.Proxy.ProxyUserName,
                            m_Settings.FtpServer.Proxy.ProxyPassword,
                            m_Settings.TimeoutSeconds,
                            m_Settings.HighSpeed,
                            m_Settings.DoNotCreatePath,
                            Log.FileName(Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name, ".CBMSSFtp"))
                        : new DestRebexFtps(
                            m_Settings.FtpServer.Url,
                            m_Settings.FtpServer.Port,
                            m_Settings.FtpServer.UserName,
                            m_Settings.FtpServer.Password,
                            new int[] { 0, 1, 3, 2 }[m_Settings.FtpServer.Security],
                            m_Settings.FtpServer.SslAllowedVersions,
                            m_Settings.FtpServer.Proxy.ProxyType,
                            m_Settings.FtpServer.Proxy.ProxyHost,
                            m_Settings.FtpServer.Proxy.ProxyPort,
                            m_Settings.FtpServer.Proxy.ProxyUserName,
                            m_Settings.FtpServer.Proxy.ProxyPassword,
                            m_Settings.TimeoutSeconds,
                            m_Settings.HighSpeed,
                            m_Settings.DoNotCreatePath,
                            Log.FileName(Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name, ".ZALSANORFtpS")))
                    {
                        // This repeats the outer FileSource check, so inside this block it is
                        // always true.
                        if (0 < m_Settings.FileSource)
                        {
                            m_EvaluateFileFileName = new EvaluateFileFileName(m_Settings.FileFileName, EvaluateText.SyntaxType.UnixPath);
                            // Field values are trimmed of path levels with '/' as the FTP
                            // separator. An empty result makes the whole action end here with
                            // offset 1, and no index files are written.
                            string directory = Document.FieldValues.GetValue(m_Settings.FileFtpDirectory, true).TrimPathLevels("/");
                            if (string.IsNullOrEmpty(directory))
                            {
                                return 1; // Skip exporting for empty directory path
                            }

                            selectedFiles = ExportFiles(destination, directory);
                        }

                        // Document index and file index use their own temporary local file. The
                        // formatter writes to that file first and the result is then uploaded to
                        // the server.
                        if (0 < selectedFiles.Count)
                        {
                            if (m_Settings.DocCreateIndex)
                            {
                                m_EvaluateDIndexFileName = new EvaluateDIndexFileName(m_Settings.DocIndexFileName, EvaluateText.SyntaxType.UnixPath);

                                string tempFileName = Path.Combine(DocumentActionTempDirectory, "EmailIndex.Temp");
                                ExportFtpDocIndex(selectedFiles, destination, Document.FieldValues.GetValue(m_Settings.DocIndexFtpDirectory), tempFileName);
                            }

                            if (m_Settings.FileCreateIndex)
                            {
                                m_EvaluateFIndexFileName = new EvaluateFIndexFileName(m_Settings.FileIndexFileName, EvaluateText.SyntaxType.UnixPath);

                                string tempFileName = Path.Combine(DocumentActionTempDirectory, "FileIndex.Temp");
                                ExportFtpFileIndex(selectedFiles, destination, Document.FieldValues.GetValue(m_Settings.FileIndexFtpDirectory), tempFileName);
                            }
                        }
                    }
                }
                else
                {
                    // Export to Disk

                    string invalidFiguration = string.Empty; // return message for bad network folder settings

                    // check all folders in sequence for not reachable network folder
                    foreach (var exportFolder in new[] { new { CheckFolder = m_Settings.FileExport, DiskDirectory = m_Settings.FileDiskDirectory },
                                                         new { CheckFolder = m_Settings.DocCreateIndex, DiskDirectory = m_Settings.DocIndexDiskDirectory },
                                                         new { CheckFolder = m_Settings.FileCreateIndex, DiskDirectory = m_Settings.FileIndexDiskDirectory } })
                    {
                        // Each folder that is enabled is checked before any file is written. This
                        // way an unreachable share delays the whole document instead of leaving a
                        // partial export behind.
                        if (exportFolder.CheckFolder) // only check when used
                        {
                            // disk specification protects from special zero directory path; no other parameter to influence disk
                            string checkDirectory = Document.FieldValues.GetValue(exportFolder.DiskDirectory, true).TrimPathLevels("\\");

                            if (!string.IsNullOrEmpty(checkDirectory))
                            {
                                // check for existing directory 
                                try
                                {
                                    // waits 3-5 seconds in case of unreachable/inaccessible directory
                                    if (!Directory.Exists(checkDirectory))
                                    {
                                        // On a UNC path, Directory.Exists can return false for a
                                        // share that does exist. Creating the directory then
                                        // either succeeds or throws the exception that tells why
                                        // the share cannot be reached.
                                        Utilities.CreateDirectory(checkDirectory); // needed for UNC directory path specification
                                    }
                                }
                                catch (Exception exc) // CDirectory.Exists can also generate an exception in case of unobtainable permission
                                {
                                    // An ArgumentException with this exact message comes from a
                                    // UNC path that is only \\server. If DNS can resolve the host,
                                    // the folder loop is left at once and no reachability error is
                                    // recorded. Any folders after this one are then not checked.
                                    if (exc is ArgumentException && exc.Message == "The UNC path should be of the form \\\\server\\share.") // server does not exist
                                    {
                                        try
                                        {
                                            Dns.GetHostEntry(checkDirectory.Trim('\\'));
                                            // overcomes invalid UNC path for directory network server; run into correct exception with no server
                                            // not stopping in case of "No such host is known" -> correct delayed apply message with message further down
                                            break; // ... standing OK ... 
                                        }
                                        catch { }
                                    }

                                    // Only the first unreachable folder goes into the alert
                                    // message. Every unreachable folder still gets its own queue
                                    // status line.
                                    if (string.IsNullOrEmpty(invalidFiguration))
                                    {
                                        invalidFiguration = "Export folder is not reachable: " + checkDirectory;
                                    }

                                    LogQueueStatus(
                                        "Document " + Document.ShortStringId + ", " + "Export folder is not reachable: " + checkDirectory,
                                        QueueProgress.QueueStatus.AutoResumeError); // extra line; would be swallowed after inner exception in case of DontStopQueueException

                                    // An exception is written to the log only when its message
                                    // differs from the previous one. This keeps the retry every
                                    // RetryTimeoutSeconds from flooding the log.
                                    if (m_LastException != exc.Message)
                                    {
                                        m_LastException = exc.Message;
                                        LogException.WriteException(
                                            "MetaServer", MetaServer.ServerValues(false), Label, "CreateDirectory", exc, Document,
                                            new List<(string, string)> { ("Directory", checkDirectory) });
                                    }
                                }
                            }
                        }
                    }

                    using (IDestination destination = new DestDisk())
                    {
                        // File export only runs when every enabled folder passed the check above.
                        if (string.IsNullOrEmpty(invalidFiguration)) // verified further up in folder checks
                        {
                            if (0 < m_Settings.FileSource)
                            {
                                m_EvaluateFileFileName = new EvaluateFileFileName(m_Settings.FileFileName, EvaluateText.SyntaxType.WindowsPath);
                                string directory = Document.FieldValues.GetValue(m_Settings.FileDiskDirectory, true).TrimPathLevels("\\");
                                if (string.IsNullOrEmpty(directory))
                                {
                                    return 1; // Skip exporting for empty directory path
                                }

                                try
                                {
                                    selectedFiles = ExportFiles(destination, directory);
                                }
                                catch (DontStopQueueException exception)
                                {
                                    // A missing or inaccessible directory that is found during the
                                    // export itself is turned into the same delayed retry as a
                                    // failed folder check. Any other DontStopQueueException is
                                    // swallowed here, and processing goes on with whatever files
                                    // were selected.
                                    if (exception.InnerException is DirectoryNotFoundException || exception.InnerException is UnauthorizedAccessException)
                                    {
                                        invalidFiguration = exception.Message;

                                        LogQueueStatus(
                                            "Document " + Document.ShortStringId + ", " + "Export folder is not reachable: " + invalidFiguration,
                                            QueueProgress.QueueStatus.AutoResumeError);
                                    }
                                }
                                catch (global::MetaServer.Actions.Actions.Exceptions.FileLockedException)
                                {
                                    // FileLockedException is rethrown as DontStopQueueException
                                    // only after a locked file was redirected (offset 2) and there
                                    // is no action at that offset. Otherwise it is swallowed, and
                                    // selectedFiles stays empty, so no index files are written.
                                    if (nextActionOffsetIndex == 2 && WorkflowManager.HasNoNextAction(
                                            Document.WorkflowDefinition.Actions, ActionIndex, nextActionOffsetIndex))
                                    {
                                        throw new DontStopQueueException("Export file is locked.");
                                    }
                                }
                            }
                        }
                        
                        if (!string.IsNullOrEmpty(invalidFiguration))
                        {
                            if (ServerSettings.Instance.FolderMessage)
                            {
                                ActionsState[] actionsStates = Document.WorkflowStatus.ActionsStates;

                                // The alert e-mail is sent only when the time in
                                // ReadyForDelayedApply plus FolderTimeoutMinutes has passed. The
                                // time is then moved about 1000 days ahead, so at most one e-mail
                                // goes out for each outage.
                                if (actionsStates[ActionIndex].ReadyForDelayedApply + TimeSpan.FromMinutes(ServerSettings.Instance.FolderTimeoutMinutes) < DateTime.Now)
                                {
                                    try
                                    {
                                        WorkflowDefinition workflowDefinition = Document.WorkflowDefinition;
                                        // Settings for the alert e-mail are read from the first
                                        // workflow action, which has to be an EmailAlertSettings
                                        // or the cast throws. Any failure while sending is
                                        // ignored, so the retry still goes ahead.
                                        EmailAlertAction.SendErrorEmail(
                                            (EmailAlertSettings) workflowDefinition.Actions[0],
                                            GetType().Name,
                                            workflowDefinition.LogEmail,
                                            MetaServer.ServerValues(Stopping), Label, "", new Exception(invalidFiguration), Document);
                                    }
                                    catch { }

                                    actionsStates[ActionIndex].ReadyForDelayedApply = DateTime.Now + TimeSpan.FromDays(1000);
                                }
                            }

                            ServerSettings.Instance.RetryNetworkFolders();
                            // Returning -1 together with SkipLogQueueStatus keeps the
                            // AutoResumeError status already logged and asks for a new attempt
                            // after RetryTimeoutSeconds.
                            delaySeconds = RetryTimeoutSeconds;
                            SkipLogQueueStatus = true;
                            return -1;
                        }
                        else
                        {
                            // Reaching this point means all folders are reachable again, so the
                            // next failure will be logged again.
                            m_LastException = string.Empty;

                            LogQueueStatus("Processing document "
                                + Document.ShortStringId,
                                QueueProgress.QueueStatus.Running);

                            if (0 < selectedFiles.Count)
                            {
                                if (m_Settings.DocCreateIndex)
                                {
                                    m_EvaluateDIndexFileName = new EvaluateDIndexFileName(m_Settings.DocIndexFileName, EvaluateText.SyntaxType.WindowsPath);
                                    ExportDiskDocIndex(selectedFiles, destination, 
                                        Document.FieldValues.GetValue(m_Settings.DocIndexDiskDirectory).TrimPathLevels("\\"));
                                }

                                if (m_Settings.FileCreateIndex)
                                {
                                    m_EvaluateFIndexFileName = new EvaluateFIndexFileName(m_Settings.FileIndexFileName, EvaluateText.SyntaxType.WindowsPath);
                                    ExportDiskFileIndex(selectedFiles, destination,
                                        Document.FieldValues.GetValue(m_Settings.FileIndexDiskDirectory).TrimPathLevels("\\"));
                                }
                            }
                        }
                    }
                }
            }

            return nextActionOffsetIndex;
        }

        /// <summary>
        /// Export all selected file images and metadata to folder
        /// </summary>
        /// <param name="destination">Export destination</param>
        /// <param name="directory">Export directory</param>
        /// <returns></returns>
        private List<SelectedFile> ExportFiles(IDestination destination, string directory)
        {
            // Files are selected even when FileExport is off, because the index files need the
            // selection. In that case no SelectedFile gets its Export* names set.
            List<SelectedFile> selectedFiles = new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory,
                                    DocumentProcessedDirectory).SelectedFiles(m_Settings.FileSource, m_Settings.FileSourceLabels);

            if (m_Settings.FileExport)
            {
                // Export file images and meta data

                foreach (SelectedFile selectedFile in selectedFiles)
                {
                    string exportFileName = string.Empty;
                    try
                    {
                        // Get export file name, add increment only if Exists policy With Increment is selected
                        exportFileName = ExportFileName(destination, directory, selectedFile, selectedFile.MimeTypeExtension, increment: m_Settings.ToFtp ?
                            m_Settings.ImageFileFtpExists == 0 :
                            m_Settings.ImageFileDiskExists == 0);

                        // Export file data: - check for lock even if File Exists policy allows to create increment file
                        ExportFile(destination, directory, selectedFile, exportFileName);
                    }
                    catch (Exception exception)
                    {
                        // Lock errors and DontStopQueueException are passed on unchanged so the
                        // callers can tell them apart. Other errors are wrapped with the file name
                        // when it is already known.
                        if (!(exception is global::MetaServer.Actions.Actions.Exceptions.FileLockedException) &&
                            !(exception is DontStopQueueException) && !string.IsNullOrEmpty(exportFileName))
                        {
                            throw new Exception("Unable to export file: " + exportFileName, exception);
                        }
                        throw;
                    }
                }
            }

            return selectedFiles;
        }

        /// <summary>
        /// Export file image and meta data
        /// </summary>
        /// <param name="destination">Export destination</param>
        /// <param name="directory">Directory name</param>
        /// <param name="selectedFile">Exported file</param>
        /// <param name="exportFileName">Export file name</param>
        private void ExportFile(IDestination destination, string directory, SelectedFile selectedFile, string exportFileName)
        {
            // The Export* fields are set before the upload because the index formatters read them
            // later. They are set again if a locked file forces a different name.
            selectedFile.ExportDirectory = Path.GetDirectoryName(exportFileName);
            selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(exportFileName);
            selectedFile.ExportExtension = Path.GetExtension(exportFileName);

            string sourceFileName = selectedFile.SelectedFileName;

            if (m_Settings.ToFtp)
            {
                // Upload file to Ftp

                // Convert to slash; conversion done here (as opposed to disk) to support disk drives and UNC and relative paths
                exportFileName    = exportFileName?   .Replace('\\', '/');
                selectedFile.ExportDirectory = selectedFile.ExportDirectory?.Replace('\\', '/'); // in this context ExportDirectory only used in file / doc index and temporary disk purpose 

                Document.LastExportFile = selectedFile;

                // Upload file, keep overwrite-policy inside upload function

                destination.UploadFile(sourceFileName, exportFileName, 
                    m_Settings.ImageFileFtpExists == 2, m_Settings.DownloadAndCompare);
            }
            else
            {
                // Disk Exists policies used here: 0 is increment (the name is already free), 2 and
                // 3 merge PDFs, and 4 skips. For the other non-zero values, such as 1, the
                // existing file is deleted and written again.
                if (File.Exists(exportFileName))
                {
                    if (m_Settings.ImageFileDiskExists == 4) // Skip
                    {
                        return;
                    }

                    if (m_Settings.ImageFileDiskExists == 2 ||
                        m_Settings.ImageFileDiskExists == 3) // Append or Prepend
                    {
                        // Only PDFs can be merged. The merged result goes into a temporary file
                        // and becomes the source that is uploaded. Passing true for policy 2 tells
                        // MergeImageFiles which of the two merge orders to use.
                        if (selectedFile.MimeTypeExtension != ".PDF")
                        {
                            throw new Exception("Unable to modify (Append or Prepend) a file of type: " + selectedFile.MimeTypeExtension);
                        }

                        sourceFileName = Path.Combine(DocumentActionTempDirectory, "1.pdf");

                        int pageCount = EditAddDocumentSettings.MergeImageFiles(exportFileName, selectedFile.SelectedFileName, sourceFileName,
                            m_Settings.ImageFileDiskExists == 2);
                        selectedFile.ExportPageCount = pageCount;
                    }

                    // The existing file is deleted before it is written. If the delete fails, the
                    // file is taken as locked, for example by another thread that is still
                    // building an index from it.
                    if (m_Settings.ImageFileDiskExists != 0)
                    {
                        // Prevent to overwrite existing export file, that is still in use in another MS thread accumulating index file

                        try
                        {
                            // Check if the file is possibly locked; also, possibly freed after this check but before being overwritten
                            Utilities.DeleteFile(exportFileName);
                        }
                        catch
                        {
                            // An offset of 2 marks that the file was written under another name,
                            // and ApplyAction reads it when handling a lock.
                            nextActionOffsetIndex = 2; // Don't stop on exception

                            // Create file with increment index, assuming the original file was locked

                            string incrementedFileName;
                            try
                            {
                                // When the evaluated name has no index placeholder, the
                                // incremented name never changes. The "already exists" exception
                                // then turns into FileLockedException, which ApplyAction treats as
                                // not stopping the queue.
                                incrementedFileName = ExportFileName(destination, directory, selectedFile, selectedFile.MimeTypeExtension, increment: true);
                            }
                            catch (Exception exception)
                            {
                                if (exception.Message.StartsWith("Export file already exists: "))
                                {
                                    // Dont stop queue for continued processing ...
                                    throw new global::MetaServer.Actions.Actions.Exceptions.FileLockedException();
                                }

                                throw;
                            }

                            exportFileName = incrementedFileName;

                            selectedFile.ExportDirectory = Path.GetDirectoryName(exportFileName);
                            selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(exportFileName); // Incremented name
                            selectedFile.ExportExtension = Path.GetExtension(exportFileName);
                        }
                    }
                }

                Document.LastExportFile = selectedFile;
                // Overwrite is always true on disk because every existing-file policy has already
                // been applied above.
                destination.UploadFile(sourceFileName, exportFileName, true, m_Settings.DownloadAndCompare);
            }
        }

        /// <summary>
        /// Create an export file name, eventually adding an increment to the file name until the file name does not exist.
        /// </summary>
        /// <param name="destination">Export destination</param>
        /// <param name="directory">Export subdirectory</param>
        /// <param name="selectedFile">Document and file selection</param>
        /// <param name="fileExtension">Output file extension</param>
        /// <param name="increment">True if incremented file names should be created</param>
        /// <returns>Incremented export file name</returns>
        /// <exception cref="Exception">Exception if the export file exists</exception>
        private string ExportFileName(IDestination destination, string directory, SelectedFile selectedFile, string fileExtension, bool increment)
        {
            // Tries index 1, 2, 3 and so on until a name is free. If the name from one index is
            // the same as from the one before, the pattern ignores the index and the method throws
            // instead of looping forever. With increment false, the first name is returned whether
            // it exists or not.
            string previusFileName = string.Empty;
            int index = 1; // First file has index 1
            string exportFileName, joinedFileName;

            while (true)
            {
                try
                {
                    // Backslashes are used while building the name so Path.Combine works. They are
                    // turned into '/' afterwards only for FTP. Leading and trailing separators are
                    // trimmed so the name stays below the directory.
                    exportFileName = m_EvaluateFileFileName.Evaluate(ServerInfo, Document, selectedFile, index, fileExtension)
                        .Text(m_EvaluateFileFileName.Syntax, "", "", " ").Replace('/', '\\').Trim('\\');
                    if (string.IsNullOrEmpty(exportFileName))
                    {
                        throw new Exception("No export file name defined.");
                    }

                    joinedFileName = string.IsNullOrEmpty(directory) ? exportFileName : Path.Combine(directory, exportFileName);
                    if (string.IsNullOrEmpty(joinedFileName))
                    {
                        throw new Exception();
                    }

                    if (m_Settings.ToFtp)
                    {
                        joinedFileName = joinedFileName.Replace('\\', '/'); // Ftp needs '/'
                    }
                }
                catch (Exception exception)
                {
                    // Sample messages:
                    //   "No export file name defined." or
                    //   "Invalid export file name."
                    throw new Exception("Invalid export file name.", exception);
                }

                // The destination may change the name, for example to drop characters it does not
                // allow. The existence check and the loop test both use the changed name.
                joinedFileName = destination.ValidateFileName(joinedFileName);

                // Check if file already exists
                if (!destination.FileExists(joinedFileName) ||
                    !increment)
                {
                    // File does not exist, can be used
                    return joinedFileName;
                }

                // File exists, prevent endless loop if file name does not contain a changing index
                if (previusFileName == joinedFileName)
                {
                    // Last case, if file can't be incremented: exception with file locked
                    throw new Exception("Export file already exists: " + joinedFileName);
                }

                previusFileName = joinedFileName; // Save to detect endless loop
                index++;
            }
        }

        private void ExportFtpDocIndex(List<SelectedFile> selectedFiles, IDestination destination, string directory, string tempFileName)
        {
            ISelectedFileFormatter selectedFileFormatter = (ISelectedFileFormatter)TextDeserializer.Deserialize(m_Settings.FormattersSettings, Formatter(m_Settings.DocIndexFormat));
            // For FTP, the formatter writes first and the name is worked out afterwards. Every
            // name is tried against the server until a free one is found, and the upload never
            // overwrites.
            selectedFileFormatter.Export(ServerInfo, Document, tempFileName, FileMode.Create, new ExportedFiles(Document, selectedFiles.ToArray()));

            // Create name after formatting - so any changes to files can be reflected
            string fileName = DocIndexFileName(destination, directory, selectedFileFormatter.DefaultExtension);

            destination.UploadFile(tempFileName, fileName, false, false);
        }

        private void ExportDiskDocIndex(List<SelectedFile> selectedFiles, IDestination destination, string directory)
        {
            ISelectedFileFormatter selectedFileFormatter = (ISelectedFileFormatter)TextDeserializer.Deserialize(m_Settings.FormattersSettings, Formatter(m_Settings.DocIndexFormat));

            // On disk, the name is found first because the formatter writes directly to that path.
            string fileName = DocIndexFileName(destination, directory, selectedFileFormatter.DefaultExtension);

            selectedFileFormatter.Export(ServerInfo, Document, fileName, FileMode.Create, new ExportedFiles(Document, selectedFiles.ToArray()));
        }

        /// <summary>
        /// Create an export file name, eventually adding an increment to the index file name until the file name does not exist.
        /// This method is the base for the DocIndex and FileIndex file name version ...
        /// </summary>
        /// <param name="destination">Export destination</param>
        /// <param name="directory">Export subdirectory</param>
        /// <param name="fileExtension">Output file extension</param>
        /// <returns>Incremented export file name</returns>
        /// <exception cref="Exception">Exception if the export file exists</exception>
        private string DocIndexFileName(IDestination destination, string directory, string fileExtension)
        {
            // Method is not used for file index evaluation ...

            string previusFileName = string.Empty;
            int index = 1; // First file has index 1
            string exportFileName, joinedFileName;

            while (true)
            {
                try
                {
                    // Not using Selected Image document function for document and file selection
                    // They are not intended to be reevaluated post formatting of the entire selection at once

                    exportFileName = m_EvaluateDIndexFileName.Evaluate(ServerInfo, Document, index, fileExtension)
                        .Text(m_EvaluateDIndexFileName.Syntax, "", "", " ").Replace('/', '\\').Trim('\\');
                    if (string.IsNullOrEmpty(exportFileName))
                    {
                        throw new Exception("No index file name defined.");
                    }

                    joinedFileName = string.IsNullOrEmpty(directory) ? exportFileName : Path.Combine(directory, exportFileName);

                    if (m_Settings.ToFtp)
                    {
                        joinedFileName = joinedFileName.Replace('\\', '/'); // Ftp needs '/'
                    }

                    if (string.IsNullOrEmpty(joinedFileName))
                    {
                        throw new Exception();
                    }
                }
                catch (Exception exception)
                {
                    throw new Exception("Invalid index file name.", exception);
                }

                // Check if file already exists
                if (!destination.FileExists(joinedFileName))
                {
                    // File does not exist, can be used
                    return joinedFileName;
                }

                // File exists, prevent endless loop if file name does not contain a changing index
                if (previusFileName == joinedFileName)
                {
                    // Last case, if file can't be incremented: exception with file locked
                    throw new Exception("Export index file already exists: " + joinedFileName);
                }

                previusFileName = joinedFileName; // Save to detect endless loop
                index++;
            }
        }

        private void ExportFtpFileIndex(List<SelectedFile> selectedFiles, IDestination destination, string directory,
            string tempFileName)
        {
            ISelectedFileFormatter selectedFileFormatter = (ISelectedFileFormatter)
                TextDeserializer.Deserialize(m_Settings.FormattersSettings, Formatter(m_Settings.FileIndexFormat));

            // Files whose evaluated index name is the same share one index file. For example, a
            // name built only from the document gives one index file for every file in the
            // document.
            Dictionary<string, List<SelectedFile>> selectedFilesByName = new Dictionary<string, List<SelectedFile>>();
            foreach (SelectedFile selectedFile in selectedFiles)
            {
                // Use same import path but file name on export as destination file
                string indexFileName = FileIndexFileName(destination, directory, selectedFileFormatter.DefaultExtension, Document, selectedFile,
                    increment: m_Settings.FileFtpExists == 0);

                if (selectedFilesByName.TryGetValue(indexFileName, out List<SelectedFile> indexFilesByName))
                {
                    indexFilesByName.Add(selectedFile);
                }
                else
                {
                    selectedFilesByName.Add(indexFileName, new List<SelectedFile>() { selectedFile });
                }
            }

            // FTP policy 3 updates the existing index with this document's lines. Every other
            // policy creates the file, with overwrite only under policy 2.
            if (m_Settings.FileFtpExists == 3)
            {
                UpdateIndexFile(destination, selectedFileFormatter, selectedFilesByName, tempFileName);
            }
            else
            {
                CreateIndexFile(destination, selectedFileFormatter, selectedFilesByName, tempFileName);
            }
        }

        private void CreateIndexFile(IDestination destination, ISelectedFileFormatter formatter,
            IDictionary<string, List<SelectedFile>> selectedFilesByName, string tempFileName = "")
        {
            foreach (KeyValuePair<string, List<SelectedFile>> exportedFile in selectedFilesByName)
            {
                if (string.IsNullOrEmpty(tempFileName))
                {
                    // An empty tempFileName means a disk target, so the formatter writes directly
                    // to the index file. Otherwise it writes a temporary file that is then
                    // uploaded.
                    formatter.Export(ServerInfo, Document, exportedFile.Key, FileMode.Create, new ExportedFiles(Document, exportedFile.Value.ToArray()));
                }
                else
                {
                    formatter.Export(ServerInfo, Document, tempFileName, FileMode.Create, new ExportedFiles(Document, exportedFile.Value.ToArray()));

                    destination.UploadFile(tempFileName, exportedFile.Key, (m_Settings.FileFtpExists == 2), false);
                }
            }
        }

        private void UpdateIndexFile(IDestination destination, ISelectedFileFormatter formatter,
            IDictionary<string, List<SelectedFile>> selectedFilesByName, string tempFileName = "")
        {
            // An empty temp file name means the target is on disk. Lines can only be appended
            // directly on disk and only for formats without a footer. All other cases rebuild the
            // whole index from the history of exported documents kept locally.
            bool tempFile = string.IsNullOrEmpty(tempFileName); // Disk or ftp
            bool appendOnly = tempFile && !formatter.HasFooter; // And if the format supports this

            // The work folder for behind the scenes directories
            string workDirectory = WorkflowManager.Instance.WorkflowActionInstanceDirectory(Document.WorkflowDefinition.WorkflowId, m_Settings.InstanceId);

            // Leftover work files at the top of the instance directory are removed before each
            // update. The history that is kept lives in the GUID subdirectories.
            Utilities.DeleteFile(Path.Combine(workDirectory, "ExportedFiles.ZALSANORExportedFiles"));

            foreach (string fileName in Directory.GetFiles(workDirectory, "*.ZALSANORDocument", SearchOption.TopDirectoryOnly))
            {
                // Cleanup all document definitions that are not longer used for update
                Utilities.DeleteFile(fileName);
            }

            string exportFoldersFileName = Path.Combine(workDirectory, "ExportFolders.ZALSANORExportFolders");

            ExportFolders exportFolders = new ExportFolders();
            if (File.Exists(exportFoldersFileName))
            {
                exportFolders =
                    TextDeserializer.FromFile<ExportFolders>(exportFoldersFileName);
            }

            // Temp folders and ExportFolders.ZALSANORExportFolders are only for local storage and are saved on disk even if ToFTP is selected
            // local files version and current format version are local only ...

            foreach (KeyValuePair<string, List<SelectedFile>> exportedFile in selectedFilesByName)
            {
                // Folders are identified by a GUID for local storage ...
                Guid directoryId = exportFolders.Id(exportedFile.Key);

                string exportDirectory = Path.Combine(workDirectory, directoryId.ToString());
                // When the index file has gone from the destination, its local history is dropped,
                // so a fresh index does not pick up old lines.
                if (!destination.FileExists(exportedFile.Key))
                {
                    // Create a fresh exportFolder - does not exist on destination (even if a directory still exists)
                    Utilities.DeleteDirectory(exportDirectory);
                }

                if (appendOnly)
                {
                    // Append the new lines to the index file
                    Utilities.DeleteDirectory(exportDirectory); // get rid of obsolete files
                                                                // remove folder from ExportFolders.DirectoryIds ...
                    exportFolders.Delete(directoryId);

                    formatter.Export(ServerInfo, Document, exportedFile.Key, FileMode.Append, new ExportedFiles(Document, exportedFile.Value.ToArray()));
                }
                else
                {
                    // Create exportDirectory and subfolders in case none exists
                    Utilities.CreateDirectory(exportDirectory);

                    string exportedFilesFileName = Path.Combine(exportDirectory, "ExportedFiles.ZALSANORExportedFiles");
                    string documentFileNameFormat = Path.Combine(exportDirectory, "ExportedFiles_Document{0}.ZALSANORDocument");

                    // A .ZALSANORValid file is either the repaired copy written after a read
                    // failure or the previous version left by an interrupted save. In both cases
                    // it becomes the current file again.
                    if (File.Exists(exportedFilesFileName + ".ZALSANORValid")) // Repair processing has run before
                    {
                        // Read directly; these files should contain correct meta data in ExportedFiles format
                        Utilities.MoveFile(exportedFilesFileName + ".ZALSANORValid", exportedFilesFileName, true);
                    }

                    ExportedFiles sourceExportedFiles = new ExportedFiles();
                    if (File.Exists(exportedFilesFileName))
                    {
                        // Get the existing list values to update the index file with new values later
                        int documentCount = 0;
                        int processedDocument = 0;
                        try
                        {
                            sourceExportedFiles = new ExportedFiles();
                            using (TextDeserializer binaryReader = new TextDeserializer(exportedFilesFileName))
                            {
                                int version = binaryReader.ReadInt32();
                                if (version != 0)
                                {
                                    throw new DeserializeException(GetType(), version);
                                }

                                documentCount = binaryReader.ReadInt32();
                                // Counts down the stored documents while processedDocument counts
                                // up. If reading stops partway, processedDocument says how many
                                // documents are whole and can be repaired.
                                for (int index = documentCount; 0 <= --index;)
                                {
                                    sourceExportedFiles.Documents.Add(binaryReader.Read<WfDocument>());
                                    sourceExportedFiles.SelectedFiles.Add(binaryReader.ReadArray<SelectedFile>());

                                    // create new definition copy for each read document from file ...
                                    // Set associated WorkflowDefinition
                                    sourceExportedFiles.Documents[processedDocument].WorkflowDefinition =
                                        TextDeserializer.FromFile<WorkflowDefinition>(
                                            string.Format(documentFileNameFormat, processedDocument));

                                    processedDocument++;
                                }
                            }
                        }
                        catch
                        { // Best-effort basic repair...
                            // Only the documents that were read in full are kept in the repaired
                            // copy. The exception then stops the action so the user can back up
                            // the index before retrying, and the lost lines are documentCount -
                            // processedDocument.
                            TextSerializer.ToFile(new ExportedFiles(sourceExportedFiles, processedDocument), exportedFilesFileName + ".ZALSANORValid");
                            throw new Exception(string.Format("WARNING: {0} can't be updated. Some internal data files were damaged and have been repaired. This is often caused by a power interruption." +
                                "\r\n\r\n{1} Please make a backup of the file to recover the missing lines after there are no further updates to {0}." +
                                "\r\n\r\nInternal temporary data files can be found in {2}." +
                                "\r\n\r\nTo continue processing documents, press Retry Action.", exportedFile.Key,
                                (documentCount - processedDocument == 1 ? "However the last index line is unrecoverable." :
                                string.Format("However the last {0} index lines are unrecoverable.", documentCount - processedDocument)), exportDirectory));
                        }
                    }

                    sourceExportedFiles.Add(Document, exportedFile.Value.ToArray());

                    // Saving happens in steps: the new history is written to .tmp, the current
                    // file is moved to .ZALSANORValid, .tmp is moved into place and then the
                    // backup is deleted. If any step is interrupted, a valid copy is still left on
                    // disk.
                    TextSerializer.ToFile(sourceExportedFiles, exportedFilesFileName + ".tmp"); // Prepare update
                    for (int index = 0; index < sourceExportedFiles.DocumentCount; index++)
                    {
                        // create new set of definitions on disk with every update
                        TextSerializer.ToFile(sourceExportedFiles.Documents[index].WorkflowDefinition, string.Format(documentFileNameFormat, index));
                    }

                    Utilities.MoveFile(exportedFilesFileName, exportedFilesFileName + ".ZALSANORValid"); // Just in case a write process fails midway
                    Utilities.MoveFile(exportedFilesFileName + ".tmp", exportedFilesFileName);
                    Utilities.DeleteFile(exportedFilesFileName + ".ZALSANORValid");

                    if (tempFile)
                    {
                        formatter.Export(ServerInfo, Document, exportedFile.Key, FileMode.Create, sourceExportedFiles);
                    }
                    else
                    {
                        formatter.Export(ServerInfo, Document, tempFileName, FileMode.Create, sourceExportedFiles);

                        // The whole rebuilt index replaces the remote file, so overwrite is false
                        // here. How the destination handles an existing file is up to it.
                        destination.UploadFile(tempFileName, exportedFile.Key, false, false);
                    }
                }
            }

            // Cleanup unused working directories and update ExportFolders on disk
            for (int index = 0; index < exportFolders.DirectoryIds.Length; index++)
            {
                Guid directoryId = exportFolders.DirectoryIds[index];
                string exportDirectory = Path.Combine(workDirectory, directoryId.ToString());
                // A work directory is only removed after more than 24 hours (1440 minutes) without
                // a write, and only when its index file no longer exists on the destination.
                if ((DateTime.Now - Directory.GetLastWriteTime(exportDirectory)).TotalMinutes > 24 * 60)
                {
                    string fileName = exportFolders.DirectoryFileNames[index];
                    if (!destination.FileExists(fileName))
                    {
                        Utilities.DeleteDirectory(exportDirectory);
                        exportFolders.Delete(directoryId);
                    }
                }
            }

            // When no folders remain, the list file and the instance work directory are removed,
            // so nothing is left once all index files are gone.
            if (exportFolders.DirectoryCount == 0)
            {
                Utilities.DeleteFile(exportFoldersFileName);
                Utilities.DeleteDirectory(WorkflowManager.Instance.WorkflowsDirectory, workDirectory, onlyIfEmpty: false);
            }
            else
            {
                TextSerializer.ToFile(exportFolders, exportFoldersFileName);
            }
        }

        private void ExportDiskFileIndex(List<SelectedFile> selectedFiles, IDestination destination, string directory)
        {
            ISelectedFileFormatter selectedFileFormatter = (ISelectedFileFormatter)
                TextDeserializer.Deserialize(m_Settings.FormattersSettings, Formatter(m_Settings.FileIndexFormat));

            Dictionary<string, List<SelectedFile>> selectedFilesByName = new Dictionary<string, List<SelectedFile>>();
            foreach (SelectedFile selectedFile in selectedFiles)
            {
                // Use same import path but file name on export as destination file
                string indexFileName = FileIndexFileName(destination, directory, selectedFileFormatter.DefaultExtension, Document, selectedFile,
                    increment: m_Settings.FileDiskExists == 0);

                // Under disk policy 3, a file whose index already exists is left out, and its
                // existing index is neither updated nor written again. Disk policy 2 means update,
                // while for FTP the update policy is 3.
                if (!destination.FileExists(indexFileName) ||
                    m_Settings.FileDiskExists != 3)
                {
                    if (selectedFilesByName.TryGetValue(indexFileName, out List<SelectedFile> indexFilesByName))
                    {
                        indexFilesByName.Add(selectedFile);
                    }
                    else
                    {
                        selectedFilesByName.Add(indexFileName, new List<SelectedFile>() { selectedFile });
                    }
                }
            }

            if (m_Settings.FileDiskExists == 2)
            {
                UpdateIndexFile(destination, selectedFileFormatter, selectedFilesByName);
            }
            else
            {
                CreateIndexFile(destination, selectedFileFormatter, selectedFilesByName);
            }
        }

        /// <summary>
        /// Create an export file name, eventually adding an increment to the index file name until the file name does not exist.
        /// This method is the base for the DocIndex and FileIndex file name version ...
        /// </summary>
        /// <param name="destination">Export destination</param>
        /// <param name="directory">Export subdirectory</param>
        /// <param name="fileExtension">Output file extension</param>
        /// <param name="document">Evaluated document</param>
        /// <param name="selectedFile">Used for document and file selection</param>
        /// <param name="increment">True if incremented file names should be created</param>
        /// <returns>Incremented export file name</returns>
        /// <exception cref="Exception">Exception if the export file exists</exception>
        private string FileIndexFileName(IDestination destination, string directory, string fileExtension, WfDocument document,
            SelectedFile selectedFile, bool increment)
        {
            string previusFileName = string.Empty;
            int index = 1; // First file has index 1
            string exportFileName, joinedFileName;

            while (true)
            {
                try
                {
                    // Selected Image document function for document and file selection, can be reevaluated post formatting

                    exportFileName = m_EvaluateFIndexFileName.Evaluate(ServerInfo, document, selectedFile, index, fileExtension)
                        .Text(m_EvaluateFIndexFileName.Syntax, "", "", " ").Replace('/', '\\').Trim('\\');
                    if (string.IsNullOrEmpty(exportFileName))
                    {
                        throw new Exception("No file index file name defined.");
                    }

                    joinedFileName = string.IsNullOrEmpty(directory) ? exportFileName : Path.Combine(directory, exportFileName);
                    if (m_Settings.ToFtp)
                    {
                        joinedFileName = joinedFileName.Replace('\\', '/'); // Ftp needs '/'
                    }

                    if (string.IsNullOrEmpty(joinedFileName))
                    {
                        throw new Exception();
                    }
                }
                catch (Exception exception)
                {
                    throw new Exception("Invalid file index file name.", exception);
                }

                // Check if file already exists
                if (!destination.FileExists(joinedFileName) ||
                    !increment)
                {
                    // File does not exist, can be used
                    return joinedFileName;
                }

                // File exists, prevent endless loop if file name does not contain a changing index
                if (previusFileName == joinedFileName)
                {
                    // Last case, if file can't be incremented: exception with file locked
                    throw new Exception("Export file index file already exists: " + joinedFileName);
                }

                previusFileName = joinedFileName; // Save to detect endless loop
                index++;
            }
        }

        /// <summary>
        /// A formatter is looked up by TypeId among the two custom formatters and then filled from
        /// FormattersSettings. An unknown id throws.
        /// </summary>
        private ISelectedFileFormatter Formatter(Guid formatterId)
        {
            foreach (ISelectedFileFormatter selectedFileFormatter in new ISelectedFileFormatter[]
            {
                new FormatterDCustomSettings(),
                new FormatterFCustomSettings()
            })
            {
                if (formatterId == selectedFileFormatter.TypeId)
                {
                    return selectedFileFormatter;
                }
            }

            throw new Exception(string.Format("Index formatter not found: {0}", formatterId));
        }
    }
}
