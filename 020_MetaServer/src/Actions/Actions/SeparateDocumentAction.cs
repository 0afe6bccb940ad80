/*
 * Splits the first file of a document into separate documents and saves them under the original
 * document's Id, recording how many were made in its set info. Once each time the day of the month
 * changes, it checks the separate license. If the license has expired, it passes -1 to the
 * extract, separate-classify and separate queue settings. Some failures are turned into delayed
 * repeats instead of errors: external process errors of the DontStopQueueException type, and
 * OCR/VRS job errors matched by message, which are retried up to four times with growing delays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MetaServer.Environment;
using MetaServer.Managers;
using MetaServer.Properties;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Separate;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.Document.History;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;

namespace MetaServer.Actions.Actions
{
    class SeparateDocumentAction : ProcessAction
    {
        private const int RetryNonStopTimeoutSeconds = 300;
        /// <summary>
        /// Delays for the first to fourth repeat of a matched OCR/VRS error, chosen by how many
        /// earlier attempts are still open in the document history.
        /// </summary>
        private static readonly int[] RetryTimeoutSeconds = {60, RetryNonStopTimeoutSeconds, 600, 1200};
        #region pause queues if license expired
        private static readonly object CheckLock = new object();
        /// <summary>
        /// Starts at 0, which no day of the month equals, so the first call after start-up always
        /// runs the license check. The field is static and guarded by CheckLock, so all instances
        /// share one check per day.
        /// </summary>
        private static int m_CheckedDay = DateTime.MinValue.Hour;
        #endregion
        public SeparateDocumentAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
            base(new SeparateDocumentSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ScheduledTask) { }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            #region pause queues if license expired
            lock (CheckLock)
            {
                // Only the day of the month is compared, so the check runs at most once per
                // calendar day across all threads.
                if (m_CheckedDay != DateTime.Now.Day)
                {
                    m_CheckedDay = DateTime.Now.Day;
                    if (LicenseManager.Status.Expired == LicenseManager.Instance.LicenseStatus(LicenseInfo.MsModule.SeparateFee))
                    {
                        WorkflowManager.Instance.SetExtractQueues(-1);
                        WorkflowManager.Instance.SetSeparateClassifyQueues(-1);
                        WorkflowManager.Instance.SetSeparateQueues(-1);
                    }
                }
            }
            #endregion
            SeparateDocumentSettings settings = (SeparateDocumentSettings)ActionSettings;
            if (0 < Document.DiskDocument.DiskFiles.Length)
            {
                DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
                string sourceFile = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
                try
                {
                    SeparateDocuments separatedDocuments = settings.Apply(
                        DocumentActionTempDirectory,
                        DocumentProcessedDirectory,
                        ServerInfo,
                        new LicenseInfo(LicenseManager.ModulesLicenseInfo),
                        EditingActionIndex,
                        ActionIndex,
                        Document, Document.StringId,
                        Pdf.FilePageCount(sourceFile),
                        ReportProgress);
                    // When separation produced no documents, the original is reported as
                    // SetDocumentUnchanged and nothing is saved.
                    if (0 == separatedDocuments.Documents.Length)
                    {
                        return (int)SettingsBase.ResultType.SetDocumentUnchanged;
                    }
                    Document.SetInfo.DocumentCount = separatedDocuments.Documents.Length;
                    DocumentManager.SaveSeparateDocuments(Document.Id, separatedDocuments);
                }
                catch (ExternalExeException ex)
                {
                    // The exception type is matched by name suffix. A match delays the document by
                    // 300 seconds, logs an auto-resume status and repeats, and any other external
                    // process error is rethrown.
                    if (ex.ExceptionType.EndsWith("DontStopQueueException"))
                    {
                        delaySeconds = RetryNonStopTimeoutSeconds;
                        SkipLogQueueStatus = true;
                        LogQueueStatus("Document " + Document.ShortStringId + ", " + ex.Message,
                            QueueProgress.QueueStatus.AutoResumeError, string.Empty);
                        return (int)SettingsBase.ResultType.Repeat;
                    }
                    throw;
                }
                catch (Exception ex)
                {
                    if (AzureExceptionHelper.ExcMessageContains(ex, new List<string>{ "TOCRDoJob_EG", "missing process one PDF page with VRS job result file" }))
                    {
                        // Walks the history backwards from the last entry and never looks at entry
                        // 0. It counts trailing HistoryOpen entries of this action and stops at
                        // the first entry that is from another action or is not open; index ends
                        // one below that count. For example, with 5 entries, where entries 4 and 3
                        // are open for this action and entry 2 is not, index becomes 1 and the
                        // delay is 300 seconds.
                        int index = -1;
                        int i = Document.History.Count;
                        while (0 < --i)
                        {
                            if (ActionIndex != Document.History[i].ActionIndex)
                            {
                                break;
                            }
                            if (!(Document.History[i] is HistoryOpen))
                            {
                                break;
                            }
                            index++;
                        }
                        // With no open entry (index -1), or after four repeats, the error is
                        // rethrown instead of being retried again.
                        if ((index < 0) || (4 <= index))
                        {
                            throw;
                        }
                        delaySeconds = RetryTimeoutSeconds[index];
                        SkipLogQueueStatus = true;
                        return (int) SettingsBase.ResultType.Repeat;
                    }
                    throw;
                }
            }
            GC.Collect();
            return (int)SettingsBase.ResultType.Ok;
        }
    }
}
