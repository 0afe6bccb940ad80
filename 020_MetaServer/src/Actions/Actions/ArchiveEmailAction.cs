/*
 * Archives or deletes the IMAP message a document came from, once every document produced from
 * that message has finished processing. ApplyAction calls Completed to find out whether the whole
 * set is done and whether every document in it was rejected. It then picks one of the four IMAP
 * destinations and uses ArchiveEmail to copy the message and DeleteEmail to remove it. The
 * Archived and Deleted flags on the email record which steps have already succeeded, so a repeated
 * run does not copy or delete twice. A retriable mail error delays the document and repeats the
 * action instead of failing it.
 */
using System;
using System.Globalization;
using System.IO;
using MetaServer.Managers;
using MiroNor;
using EvlaNia.Actions.ArchiveEmail;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Activation;
using EvlaNia.Document;
using static EvlaNia.Document.Validated;
using EvlaNia.MetaServer;
using EvlaNia.RebexExt;

namespace MetaServer.Actions.Actions
{
    class ArchiveEmailAction : ProcessAction
    {
        /// <summary>
        /// Delay before a repeat after a retriable IMAP error, converted to seconds for
        /// delaySeconds below.
        /// </summary>
        private const int RetrySendTimeoutMinutes = 5;
        public ArchiveEmailAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
            base(new ArchiveEmailSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ScheduledTask){ }
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            // Documents that did not come from a mail server pass straight through with Ok.
            if (Document.Email.FromServer)
            {
                bool deleted;
                // Completed reads the validation state stored on the document, not the validatedAs
                // argument. When other documents of the same set are still pending, the message is
                // left alone and the action reports Ok.
                if (!Completed(Document.Validated.ValidatedAs, out deleted))
                {
                    return (int)SettingsBase.ResultType.Ok;
                }
                Email email = Document.Email;
                try
                {
                    // Chooses the destination slot: 3 when every document of the set was deleted
                    // or invalid, otherwise 0 for ImportCondition All, 1 for SuccessfulOnly and 2
                    // for any other condition.
                    int destinationIndex = deleted ? 3 : Email.ImportConditionType.All == Document.Email.ImportCondition ? 0 : Email.ImportConditionType.SuccessfulOnly == Document.Email.ImportCondition ? 1 : 2;
                    ImapDestination destination = email.ImapDestinations[destinationIndex];
                    EvlaNia.Office.OfficeConnector officeConnector = new EvlaNia.Office.OfficeConnector();
                    if (ImapDestination.ArchiveMode.MoveToFolder == destination.Archive && !Document.Email.Archived)
                    {
                        string archiveFolder = destination.Folder;
                        // The subfolder setting is evaluated against this document, so its text
                        // can differ from message to message.
                        string subfolder = new EvlaNia.Evaluate.Values.EvaluateEmail(destination.Subfolder, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(ServerInfo, Document).Text(true);
                        if (!string.IsNullOrWhiteSpace(subfolder))
                        {
                            archiveFolder = Path.Combine(archiveFolder, subfolder);
                        }
                        // Turns Windows separators from Path.Combine into IMAP slashes. For
                        // example, "Archive" plus "Done" becomes "Archive\Done" and then
                        // "Archive/Done". Replace collapses each non-overlapping "//" once, so
                        // "///" becomes "//".
                        archiveFolder = archiveFolder.Replace('\\', '/').Replace("//", "/");
                        ArchiveEmail(email, archiveFolder, officeConnector);
                        // Setting the flag right after the copy means that, if the delete below
                        // fails and the action repeats, the message is not copied a second time.
                        Document.Email.Archived = true;
                    }
                    // Any archive mode other than KeepInInbox removes the original, including after
                    // the copy above.
                    if (ImapDestination.ArchiveMode.KeepInInbox != destination.Archive && !Document.Email.Deleted)
                    {
                        DeleteEmail(email, officeConnector);
                        Document.Email.Deleted = true;
                    }
                }
                catch (System.Exception ex)
                {
                    // Whether an error is retriable is decided only from its message text. Any
                    // other exception goes to the caller unchanged.
                    if (!global::MetaServer.RebexExt.Smtp.RetriableError(ex.Message))
                    {
                        throw;
                    }
                    delaySeconds = RetrySendTimeoutMinutes * 60;
                    // The status is logged here as AutoResumeError, and SkipLogQueueStatus stops
                    // it from being logged again as an ordinary failure.
                    SkipLogQueueStatus = true;
                    LogQueueStatus(ex.Message, QueueProgress.QueueStatus.AutoResumeError, string.Empty);
                    return (int)SettingsBase.ResultType.Repeat;
                }
            }
            return (int)SettingsBase.ResultType.Ok;
        }
        /// <summary>
        /// Returns false while the number of processed documents in the set differs from the count
        /// in the set header. Otherwise it returns true and sets deleted to true only when every
        /// document of the set was validated as Deleted or InvalidFile. Version 1 emails use the
        /// email set directories; other versions use the document set directories.
        /// </summary>
        private bool Completed(ValidatedType validatedAs, out bool deleted)
        {
            SetInfo setInfo;
            string setdir;
            if (1 == Document.Email.Version)
            {
                setInfo = Document.EmailSetInfo;
                setdir = DocumentManager.Instance.DocumentEmailSetDirectory(setInfo.Id);
            }
            else
            {
                setInfo = Document.SetInfo;
                setdir = DocumentManager.Instance.DocumentSetDirectory(setInfo.Id);
            }            
            // A set Id of DateTime.MinValue means the document has no set, so only its own
            // validation decides deleted.
            if (DateTime.MinValue != setInfo.Id)
            {
                string sync = Path.Combine(setdir, "Set");
                // The marker file for this document is named after its Id formatted to
                // milliseconds with the invariant culture, so the name is the same on any server
                // locale.
                string docProcessedFileName = Path.Combine(sync, Document.Id.ToString("yyyy-MM-dd HH-mm-ss-fff", CultureInfo.InvariantCulture) + ".DocProcessed");
                int setFilesCount = Directory.GetFiles(sync, "*.DocProcessed").Length;
                if (!File.Exists(docProcessedFileName))
                {
                    // This document is counted even when its marker file has not been written yet.
                    // For example, with 2 marker files on disk, none of them its own, and a header
                    // count of 3, the set counts as complete.
                    setFilesCount++;
                }
                deleted = false;
                SetHeader setHeader = DocumentManager.Instance.ReadSetHeader(sync);
                if (setFilesCount != setHeader.DocumentCount)
                {
                    return false;
                }
                // This document's own result comes from the validatedAs argument; the other
                // documents' results are read from their marker files.
                int deletedDocumentCount = (ValidatedType.Deleted != validatedAs) && (ValidatedType.InvalidFile != validatedAs) ? 0 : 1;
                foreach (string fileName in Directory.GetFiles(sync, "*.DocProcessed"))
                {
                    // Empty marker files still count toward setFilesCount but are never read, so
                    // they never count as deleted and deleted stays false for the set.
                    if (fileName != docProcessedFileName && 0 < new FileInfo(fileName).Length)
                    {
                        DocProcessed docProcessed = TextDeserializer.FromFile<DocProcessed>(fileName);
                        if ((ValidatedType.Deleted == docProcessed.ValidatedAs) || (ValidatedType.InvalidFile == docProcessed.ValidatedAs))
                        {
                            deletedDocumentCount++;
                        }
                    }
                }
                deleted = (setFilesCount == deletedDocumentCount);
            }
            else
            {
                deleted = (ValidatedType.Deleted == validatedAs) || (ValidatedType.InvalidFile == validatedAs);
            }
            return true;
        }
        /// <summary>
        /// Opens its own IMAP connection, creates the target path, and copies the message by its
        /// unique id from the watched folder. The original message is left in place.
        /// </summary>
        private void ArchiveEmail(Email email, string folder, EvlaNia.Office.OfficeConnector officeConnector)
        {
            using (Imap imap = new Imap(Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name))
            {
                ImportEmailAction.Connect(Label, imap, Document.Email.ImapServer, officeConnector);
                imap.CreatePath(folder);
                imap.SelectFolder(email.ImapServer.WatchedFolder);
                imap.CopyMessage(email.UniqueId, folder);
            }
        }
        /// <summary>
        /// Marks the message deleted in the watched folder and then purges. A purge failure is only
        /// logged, so the caller still sets Deleted to true.
        /// </summary>
        private void DeleteEmail(Email email, EvlaNia.Office.OfficeConnector officeConnector)
        {
            using (Imap imap = new Imap(Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name))
            {
                ImportEmailAction.Connect(Label, imap, Document.Email.ImapServer, officeConnector);
                imap.SelectFolder(email.ImapServer.WatchedFolder);
                imap.DeleteMessage(email.UniqueId);
                try
                {
                    imap.Purge();
                }
                catch (System.Exception ex)
                {
                    EvlaNia.DebugInfo.LogException.WriteException(
                            "MetaServer",
                            MetaServer.ServerValues(false),
                            Label,
                            "DeleteEmail.Purge",
                            ex, Document);
                }
            }
        }
    }
}
