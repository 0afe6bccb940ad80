/*
 * Watches a folder for document files and feeds each file, or each ready subdirectory, into the
 * active workflow as a new document. Start runs a loop on the thread that calls it. The loop moves
 * through connect, list, import and wait steps, and sleeps in half-delay slices so that Pause and
 * Stop take effect between slices. Listing builds a sorted set of candidates according to the
 * creation mode. Importing renames the sources with a machine-specific reserved suffix, reads
 * optional metadata, hands the document to the document manager, and then archives or deletes the
 * sources. Status, the reload flag and the queue status object are shared with other threads
 * through locks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;

using MetaServer.Actions.Actions.Exceptions;
using MetaServer.Managers;

using RaltaVik;
using RaltaVik.Extensions;

using EvlaNia;
using EvlaNia.Activation;
using EvlaNia.Actions;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using DebugInfo = EvlaNia.DebugInfo;

namespace MetaServer.Actions.Actions
{
    class ImportFromFolderAction : IImportAction
    {
        /// <summary>
        /// Seconds to wait after a pass that finds nothing before listing again. It is not const
        /// because the constructor lowers it to 0 for instant import or raises it to the limit
        /// value when a per-folder maximum is set.
        /// </summary>
        private readonly int WaitForDocumentTimeoutSeconds = 5;
        /// <summary>
        /// Longer wait used when a folder limit is active, which gives already imported documents
        /// time to leave the count before the next listing.
        /// </summary>
        private const int WaitForLimitDocumentTimeoutSeconds = 20;
        private const int ResumeTimeoutSeconds = 5;
        private const int ImportTimeoutSeconds = 10;

        /// <summary>
        /// Suffix appended to a source file while it is being imported, built from the computer
        /// name with its dots turned into underscores. Because the suffix holds only its leading
        /// dot, Path.ChangeExtension(name, null) removes exactly this suffix when a reservation is
        /// rolled back.
        /// </summary>
        private readonly string ImportReservedExtension;

        public string Label => $"Import from Folder" + m_LabelInfo;
        public Guid ActionId { get; }

        #region object variables

        private readonly String m_LabelInfo;
        /// <summary>
        /// Half of the configured polling delay. Each waiting loop iteration sleeps twice this
        /// value, once before and once after a Pause re-check.
        /// </summary>
        private readonly int m_HalfDelayMilliseconds;

        /// <summary>
        /// Read and written only through the Status property, so Stop or Abort from another thread
        /// is seen by the Start loop on its next iteration.
        /// </summary>
        private volatile ProcessAction.ActionStatus m_Status;

        private readonly int m_ActionIndex;
        private readonly ImportFromFolderSettings m_Settings;
        /// <summary>
        /// Replaced inside Start when ReloadWorkflow has set the flag below, so a changed workflow
        /// is picked up between loop iterations rather than mid-import.
        /// </summary>
        private WorkflowDefinition m_WorkflowDefinition;
        private bool m_ReloadWorkflow;

        /// <summary>
        /// States of the Start loop: Connect runs once at start-up, ListDocuments and
        /// ImportDocument alternate while files exist, and WaitForDocument idles before the next
        /// listing.
        /// </summary>
        private enum Step
        {
            Connect,
            ListDocuments,
            ImportDocument,
            WaitForDocument
        }
        /// <summary>
        /// True while listing is held back until m_NextScheduledProcessing. This only matters when
        /// the first scheduled slot is enabled, and that flag is used throughout as the on-switch
        /// for scheduling.
        /// </summary>
        private bool m_WaitForScheduledProcessing;
        private DateTime m_NextScheduledProcessing;
        /// <summary>
        /// Upper-case extensions accepted for import. This list is filled in step with m_MimeTypes,
        /// so the index found for an extension also selects its MIME type.
        /// </summary>
        private readonly List<String> m_ValidExtensions;
        private readonly List<String> m_MimeTypes;
        /// <summary>
        /// When true, a data file is only listed if its metadata file already exists; see
        /// MetadataFileName for how that name is derived.
        /// </summary>
        private readonly bool m_ReadMetadataFile;

        private readonly DocumentManager m_DocumentManager;

        /// <summary>
        /// Fallback PDF and its page count, resolved once here and passed to every disk document
        /// this action creates.
        /// </summary>
        private readonly string m_InvalidPdfFileName;
        private readonly int m_InvalidPdfPageCount;

        private Step m_Step;
        /// <summary>
        /// The document being created or started. It is kept in a field so the error email and the
        /// log in Start can attach it, and it is cleared when ImportDocument returns.
        /// </summary>
        private WfDocument m_Document;
        /// <summary>
        /// Time the watched folder was first found unreachable. DateTime.MaxValue means no outage
        /// is being timed.
        /// </summary>
        private DateTime m_ErrorTimeoutStart;
        /// <summary>
        /// Date of the last workflow-count check. Starting at MinValue.Date forces a check before
        /// the first import.
        /// </summary>
        private DateTime m_LicenseCheck = DateTime.MinValue.Date;

        #endregion object variables

        #region IAction Members

        public ServerInfo ServerInfo => null;
        public QueueProgress QueueStatus { get; }
        public RefBoolean Pause { get; }
        private Guid WorkflowId { get; }

        #endregion IAction Members

        #region Constructor

        public ImportFromFolderAction(ImportFromFolderSettings settings, QueueProgress queueStatus, int delayMilliseconds,
            RefBoolean pause, Guid workflowId, int actionIndex)
        {
            // For example, a computer name "PC.LAN" gives the suffix ".PC_LAN_Reserved".
            ImportReservedExtension = "." + EvlaNia.Environment.MsEnvironment.ComputerName
                                               .Replace('.', '_') + "_Reserved";

            ActionId = settings.TypeId;

            QueueStatus = queueStatus;
            // The workflow is looked up here as well as on reload, because the label built from
            // its name is needed before Start runs.
            m_WorkflowDefinition = WorkflowManager.Instance.ActiveWorkflow(workflowId);
            m_LabelInfo = $" (" + m_WorkflowDefinition.Name + ", " + Path.GetFileName(settings.WatchedDirectory) + ")";
            QueueStatus.Description = Label;

            // Integer division rounds odd delays down; a delay of 1001 ms gives a 500 ms half.
            m_HalfDelayMilliseconds = delayMilliseconds / 2;
            // Instant import polls every 50 ms and re-lists at once when nothing is found, since
            // Loops(0) still returns one iteration.
            if (settings.InstantImport)
            {
                m_HalfDelayMilliseconds = 25;
                WaitForDocumentTimeoutSeconds = 0;
            }
            else if (settings.Limit)
            {
                WaitForDocumentTimeoutSeconds = WaitForLimitDocumentTimeoutSeconds;
            }
            Pause = pause;
            WorkflowId = workflowId;

            m_ActionIndex = actionIndex;
            m_Settings = settings;

            m_ValidExtensions = new List<string>();
            m_MimeTypes = new List<string>();
            // FileTypes is a bit mask. Bit 1 adds the TIFF extensions, 2 PDF, 4 JPEG, 8 PNG, 16
            // spreadsheet, 32 word-processor and 64 plain text and CSV, so a value of 3 accepts
            // .TIF, .TIFF and .PDF.
            if ((1 & m_Settings.FileTypes) != 0)
            {
                m_ValidExtensions.Add(".TIF");
                m_MimeTypes.Add("image/tiff");
                m_ValidExtensions.Add(".TIFF");
                m_MimeTypes.Add("image/tiff");
            }
            if ((2 & m_Settings.FileTypes) != 0)
            {
                m_ValidExtensions.Add(".PDF");
                m_MimeTypes.Add("application/pdf");
            }
            if ((4 & m_Settings.FileTypes) != 0)
            {
                m_ValidExtensions.Add(".JPG");
                m_MimeTypes.Add("image/jpeg");
                m_ValidExtensions.Add(".JPEG");
                m_MimeTypes.Add("image/jpeg");
                m_ValidExtensions.Add(".JPE");
                m_MimeTypes.Add("image/jpeg");
                m_ValidExtensions.Add(".JFIF");
                m_MimeTypes.Add("image/jpeg");
                m_ValidExtensions.Add(".JIF");
                m_MimeTypes.Add("image/jpeg");
            }
            if ((8 & m_Settings.FileTypes) != 0)
            {
                m_ValidExtensions.Add(".PNG");
                m_MimeTypes.Add("image/png");
            }
            if ((16 & m_Settings.FileTypes) != 0)
            {
                m_ValidExtensions.Add(".XLS");
                m_MimeTypes.Add("application/vnd.ms-excel");
                m_ValidExtensions.Add(".XLSX");
                m_MimeTypes.Add("application/vnd.ms-excel");
            }
            if ((32 & m_Settings.FileTypes) != 0)
            {
                m_ValidExtensions.Add(".DOC");
                m_MimeTypes.Add("application/msword");
                m_ValidExtensions.Add(".DOCX");
                m_MimeTypes.Add("application/msword");
                m_ValidExtensions.Add(".RTF");
                m_MimeTypes.Add("application/rtf");
            }
            if ((64 & m_Settings.FileTypes) != 0)
            {
                m_ValidExtensions.Add(".TXT");
                m_MimeTypes.Add("text/plain");
                m_ValidExtensions.Add(".CSV");
                m_MimeTypes.Add("text/csv");
            }

            // Any non-zero metadata type, 1 to 4, is read by ReadIndexFieldsFromDataFile.
            m_ReadMetadataFile = m_Settings.MetadataFileType != 0;

            m_DocumentManager = DocumentManager.Instance;

            // The fallback PDF is expected under the machine's program files folder; its page
            // count is read once here, so the file must exist when the action is constructed.
            var invalidPdfPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer");
            m_InvalidPdfFileName = Path.Combine(invalidPdfPath, "Invalid File.pdf");
            m_InvalidPdfPageCount = EvlaNia.PdfLib.Pdf.FilePageCount(m_InvalidPdfFileName);
        }

        #endregion Constructor

        #region IAction Methods

        /// <summary>
        /// Only sets a flag. The Start loop swaps in the active workflow definition at the top of
        /// its next iteration, so an import in progress keeps the old definition.
        /// </summary>
        public void ReloadWorkflow()
        {
            lock (this)
            {
                m_ReloadWorkflow = true;
            }
        }

        /// <summary>
        /// Every read and write goes through lock(this), the same lock that guards the reload flag.
        /// </summary>
        public ProcessAction.ActionStatus Status
        {
            get { lock (this) { return m_Status; } }
            set { lock (this) { m_Status = value; } }
        }

        /// <summary>
        /// Blocks until Status leaves Running. Any exception that escapes a step sends an error
        /// email, writes the exception log, marks the queue Aborted and sets Status to Aborted, so
        /// one failed import stops the whole action.
        /// </summary>
        public void Start()
        {
            Status = ProcessAction.ActionStatus.Running;
            // Clear any outage timing left from an earlier run.
            m_ErrorTimeoutStart = DateTime.MaxValue;
            try
            {
                LogQueueStatus("Connecting", QueueProgress.QueueStatus.Initializing);
                m_Step = Step.Connect;
                // The current batch and the index into it persist across loop iterations, because
                // each import step handles one document and then continues the loop.
                DocumentInfo[] documentsAvailable = new DocumentInfo[0];
                int documentProcessing = 0;
                // Number of remaining sleep iterations. Each one costs two half-delay sleeps, and
                // any step that wants to wait sets it through Loops.
                int retryListDocuments = 0;

                // With scheduling on, the first listing is held back until the next enabled slot.
                if (m_Settings.ScheduledProcessing.Run[0])
                {
                    m_WaitForScheduledProcessing = true;
                    m_NextScheduledProcessing = NextScheduledProcessing();
                }

                while (ProcessAction.ActionStatus.Running == Status)
                {
                    // Waiting is done here, one iteration at a time, rather than inside the steps,
                    // so Stop ends the loop within one delay period.
                    if (0 < retryListDocuments)
                    {
                        var pause = Pause.True;
                        Thread.Sleep(m_HalfDelayMilliseconds);
                        // If Pause flipped during the first half sleep, the rest of the wait is
                        // skipped and the new pause state is handled straight away in this
                        // iteration.
                        if (Pause.True == pause)
                        {
                            Thread.Sleep(m_HalfDelayMilliseconds);
                            retryListDocuments--;
                            continue;
                        }
                    }
                    if (m_ReloadWorkflow)
                    {
                        lock (this)
                        {
                            m_ReloadWorkflow = false;
                            m_WorkflowDefinition = WorkflowManager.Instance.ActiveWorkflow(WorkflowId);
                        }
                    }
                    // While paused, the state machine does not advance; it rechecks every
                    // ResumeTimeoutSeconds.
                    if (Pause.True)
                    {
                        LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                        retryListDocuments = Loops(ResumeTimeoutSeconds);
                    }
                    else switch (m_Step)
                        {
                            // Connect only proves the folder is reachable. An unreachable folder
                            // retries every ImportTimeoutSeconds and stays in this state.
                            case Step.Connect:
                                if (!IsWatchedFolderReachable())
                                {
                                    retryListDocuments = Loops(ImportTimeoutSeconds);
                                    continue;
                                }
                                m_Step = Step.ListDocuments;
                                continue;
                            // The folder is checked again before every listing, so a network share
                            // that drops out is reported and retried rather than listed as empty.
                            case Step.ListDocuments:
                                if (!IsWatchedFolderReachable())
                                {
                                    retryListDocuments = Loops(ImportTimeoutSeconds);
                                    continue;
                                }
                                if (m_Settings.ScheduledProcessing.Run[0] && m_WaitForScheduledProcessing)
                                {
                                    // Before the scheduled time, the queue message shows the next
                                    // run and listing is retried every ImportTimeoutSeconds.
                                    if (DateTime.Now < m_NextScheduledProcessing)
                                    {
                                        LogQueueStatus(String.Format($"Next import will start on " +
                                                                     (m_NextScheduledProcessing).ToLongDateString() + " at " +
                                                                     (m_NextScheduledProcessing).ToShortTimeString()), QueueProgress.QueueStatus.Running);
                                        retryListDocuments = Loops(ImportTimeoutSeconds);
                                        continue;
                                    }
                                    // Once the slot is reached, listing continues freely until a
                                    // pass finds no documents.
                                    m_WaitForScheduledProcessing = false;
                                }
                                LogQueueStatus("Retrieving list of documents", QueueProgress.QueueStatus.Running);
                                documentsAvailable = ListDocuments();
                                documentProcessing = 0;
                                m_Step = documentsAvailable.Length > 0 ? Step.ImportDocument : Step.WaitForDocument;
                                // An empty pass during a scheduled run ends that run and arms the
                                // wait for the next slot, so a run drains the folder and then
                                // stops until the next scheduled time.
                                if (documentsAvailable.Length == 0 && m_Settings.ScheduledProcessing.Run[0] && !m_WaitForScheduledProcessing)
                                {
                                    m_WaitForScheduledProcessing = true;
                                    m_NextScheduledProcessing = NextScheduledProcessing();
                                }
                                continue;
                            case Step.ImportDocument:
                                {
                                    // Checked once per calendar day. If the first workflow count
                                    // is greater than the sum of the second and third, the
                                    // exception aborts the action.
                                    if (DateTime.Today != m_LicenseCheck)
                                    {
                                        var workflowCounts = WorkflowManager.Instance.WorkflowCounts();
                                        if (workflowCounts[0] > workflowCounts[1] + workflowCounts[2])
                                        {
                                            throw new Exception(String.Format("You are only licensed for {0} workflows.", workflowCounts[1] + workflowCounts[2]));
                                        }
                                        m_LicenseCheck = DateTime.Today;
                                    }
                                    // When the document manager reports it is full, the same
                                    // document index is retried after ImportTimeoutSeconds instead
                                    // of being skipped.
                                    if (m_DocumentManager.IsFull(m_Settings.Prioritize))
                                    {
                                        LogQueueStatus("Paused: Waiting for documents to be processed", QueueProgress.QueueStatus.Pause);
                                        retryListDocuments = Loops(ImportTimeoutSeconds);
                                        continue;
                                    }
                                    var documentInfo = documentsAvailable[documentProcessing];
                                    string limitDirectory = "";
                                    bool limitReached = false;
                                    // The limit counts imported documents per top-level subfolder,
                                    // as computed by LimitDirectory. A document whose folder has
                                    // reached Maximum is skipped in this pass and is seen again at
                                    // the next listing.
                                    if (m_Settings.Limit)
                                    {
                                        limitDirectory = LimitDirectory(documentsAvailable[documentProcessing]);
                                        if (m_Settings.Maximum <= m_DocumentManager.ImportedDocumentCount(limitDirectory))
                                        {
                                            LogQueueStatus(String.Format("Folder import limit reached, document {0} of {1}: {2}", documentProcessing + 1,
                                                                         documentsAvailable.Length, documentInfo.Name),
                                                           QueueProgress.QueueStatus.Running);
                                            limitReached = true;
                                        }
                                    }
                                    if (!limitReached)
                                    {
                                        ImportDocument(documentInfo, documentProcessing, documentsAvailable.Length, limitDirectory);
                                    }
                                    // Continue with the next document of the batch. After the last
                                    // one the folder is listed again, so files that arrived during
                                    // the batch are picked up.
                                    if (++documentProcessing < documentsAvailable.Length)
                                    {
                                        continue;
                                    }
                                    documentProcessing = 0;
                                    // With a limit, wait before relisting so documents already
                                    // started can finish and lower the per-folder counts.
                                    if (m_Settings.Limit)
                                    {
                                        LogQueueStatus("Paused: Waiting for documents to be processed", QueueProgress.QueueStatus.Pause);
                                        retryListDocuments = Loops(WaitForDocumentTimeoutSeconds);
                                    }
                                    m_Step = Step.ListDocuments;
                                    continue;
                                }
                            case Step.WaitForDocument:
                                {
                                    // Both branches wait WaitForDocumentTimeoutSeconds; only the
                                    // message differs when a scheduled run is pending.
                                    String message = "Waiting for document";
                                    if (m_Settings.ScheduledProcessing.Run[0] && m_WaitForScheduledProcessing)
                                    {
                                        message = String.Format($"Next import will start on " + (m_NextScheduledProcessing).ToLongDateString()
                                                                + " at " + (m_NextScheduledProcessing).ToShortTimeString());
                                    }
                                    LogQueueStatus(message, QueueProgress.QueueStatus.Running);
                                    retryListDocuments = Loops(WaitForDocumentTimeoutSeconds);
                                    m_Step = Step.ListDocuments;
                                    continue;
                                }
                            default:
                                continue;
                        }
                }
            }
            catch (Exception e)
            {
                // The email is best effort. The workflow's first action is cast to email alert
                // settings, and any failure there is swallowed so the log entry and the Aborted
                // status are still written.
                try
                {
                    EmailAlertAction.SendErrorEmail((EmailAlertSettings)m_WorkflowDefinition.Actions[0], this.GetType().Name, m_WorkflowDefinition.LogEmail,
                                                    MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label, "", e, m_Document, LogValues());
                }
                catch { }
                // The stage name depends on whether a document was being handled when the
                // exception reached this point.
                DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label,
                    m_Document == null ? "WatchFolder" : "CreateDocument", e, null, LogValues());
                LogQueueStatus("Aborted\r\n" + m_Step + "\r\nError: " + e.Message, QueueProgress.QueueStatus.Aborted);
                Status = ProcessAction.ActionStatus.Aborted;
            }
        }

        /// <summary>
        /// Returns the folder whose imported documents count toward the limit: the watched folder
        /// for files at top level, otherwise its first-level subfolder. For example, SubDirectory
        /// "A\B" becomes "A\B\", splits to "A", and the result is WatchedDirectory\A. An empty
        /// SubDirectory returns the watched folder.
        /// </summary>
        string LimitDirectory(DocumentInfo documentInfo)
        {
            string limitDirectory = m_Settings.WatchedDirectory;
            if (!string.IsNullOrEmpty(documentInfo.SubDirectory))
            {
                limitDirectory = Path.Combine(limitDirectory, (documentInfo.SubDirectory + @"\").Split('\\')[0]);
            }
            return limitDirectory;
        }

        /// <summary>
        /// Each value is added in order inside one try, so if one fails the earlier ones are still
        /// returned and the error report is not lost.
        /// </summary>
        private List<(string, string)> LogValues()
        {
            var logValues = new List<(string, string)>();
            try
            {
                logValues.Add(("Computer", Environment.MsEnvironment.ComputerName));
                logValues.Add(("Workflow", m_WorkflowDefinition.Name));
                logValues.Add(("Watched folder", m_Settings.WatchedDirectory));
            }
            catch { }
            return logValues;
        }

        /// <summary>
        /// Returns the earliest enabled slot time after now: today if that time has not yet passed,
        /// otherwise tomorrow. With no slot enabled it returns two days from now. For example, at
        /// 14:00 with slots at 08:00 and 18:00, the 08:00 slot moves to tomorrow and 18:00 today
        /// wins.
        /// </summary>
        private DateTime NextScheduledProcessing()
        {
            DateTime result = DateTime.Now + new TimeSpan(2, 0, 0, 0);
            DateTime processingTime = DateTime.Now;
            for (int i = 0; i < m_Settings.ScheduledProcessing.Run.Length; i++)
            {
                if (m_Settings.ScheduledProcessing.Run[i])
                {
                    DateTime actionTime = new DateTime(processingTime.Year, processingTime.Month, processingTime.Day, m_Settings.ScheduledProcessing.Time[i].Hour,
                                                       m_Settings.ScheduledProcessing.Time[i].Minute, 0);
                    // A slot equal to the current minute counts as passed and moves to the next
                    // day, so a run that just ended does not restart at once.
                    if (actionTime <= processingTime)
                    {
                        actionTime += new TimeSpan(1, 0, 0, 0);
                    }
                    if (result > actionTime)
                    {
                        result = actionTime;
                    }
                }
            }

            return result;
        }

        public void Stop()
        {
            Status = ProcessAction.ActionStatus.Stop;
        }

        /// <summary>
        /// Abort sets the same Stop status as Stop; the loop exits at its next status check.
        /// </summary>
        public void Abort()
        {
            Status = ProcessAction.ActionStatus.Stop;
        }

        #endregion

        /// <summary>
        /// Converts seconds into loop iterations of two half-delay sleeps, with at least one. For
        /// example, a 1000 ms delay gives a 500 ms half, and Loops(10) = 10000 / 1000 = 10
        /// iterations; instant import with its 25 ms half gives Loops(10) = 200.
        /// </summary>
        private int Loops(int seconds)
        {
            return Math.Max(1, seconds * 1000 / (m_HalfDelayMilliseconds * 2));
        }

        /// <summary>
        /// Locks the shared queue status so readers on other threads never see a message paired
        /// with the wrong status. A non-empty document id also stamps the last-applied time and id.
        /// </summary>
        private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, String documentStringId = "")
        {
            lock (QueueStatus)
            {
                QueueStatus.LastCall = DateTime.Now;
                QueueStatus.Message = message;
                if (!string.IsNullOrEmpty(documentStringId))
                {
                    QueueStatus.LastTimeApplied = QueueStatus.LastCall;
                    QueueStatus.LastApplied = documentStringId.Trim();
                }
                QueueStatus.Status = status;
            }
        }

        /// <summary>
        /// Returns true when the folder can be created or already exists and can be enumerated. On
        /// failure it reports an auto-resume error, may send one email per outage and asks the
        /// server settings to retry network folders.
        /// </summary>
        private bool IsWatchedFolderReachable()
        {
            try
            {
                // Creating the folder first lets a missing local watched folder come into being
                // instead of counting as unreachable.
                Utilities.CreateDirectory(m_Settings.WatchedDirectory);
                Directory.EnumerateFiles(m_Settings.WatchedDirectory, "*.*", SearchOption.AllDirectories);
                // Success ends any outage timing, so a later outage starts a fresh timeout.
                m_ErrorTimeoutStart = DateTime.MaxValue;
            }
            catch
            {
                LogQueueStatus(m_Step + ": Watched folder is not reachable", QueueProgress.QueueStatus.AutoResumeError);
                // With folder messages switched off the timer is restarted on every failure, so
                // the timeout below is never reached and no email is sent.
                if (ServerSettings.Instance.FolderMessage == false)
                {
                    m_ErrorTimeoutStart = DateTime.MaxValue;
                }
                if (DateTime.MaxValue == m_ErrorTimeoutStart)
                {
                    m_ErrorTimeoutStart = DateTime.Now;
                }
                else if (m_ErrorTimeoutStart + TimeSpan.FromMinutes(ServerSettings.Instance.FolderTimeoutMinutes) < DateTime.Now)
                {
                    try
                    {
                        EmailAlertAction.SendErrorEmail((EmailAlertSettings)m_WorkflowDefinition.Actions[0], this.GetType().Name, m_WorkflowDefinition.LogEmail,
                                                        MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label, "", new Exception("Watched folder is not reachable"), null, LogValues());
                    }
                    catch { }
                    // After the email the start is parked just far enough below MaxValue that
                    // start + timeout is still in the far future and still differs from MaxValue.
                    // The timer therefore neither restarts nor fires again until a success resets
                    // it, which gives one email per outage.
                    m_ErrorTimeoutStart = DateTime.MaxValue - TimeSpan.FromMinutes(ServerSettings.Instance.FolderTimeoutMinutes) - TimeSpan.FromMinutes(5);
                }
                ServerSettings.Instance.RetryNetworkFolders();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns this pass's candidates in key order, either by file date or by name according to
        /// ImportSequence. A NoLicenseException always propagates. Other errors propagate only if
        /// some candidates were already collected; with none they are swallowed and the pass
        /// returns an empty array, which leads to a normal wait.
        /// </summary>
        private DocumentInfo[] ListDocuments()
        {
            SortedList<string, DocumentInfo> availableDocuments = new SortedList<string, DocumentInfo>();
            try
            {
                var validateLicense = false;
                switch (m_Settings.DocCreation)
                {
                    case 0:		// Legacy
                        // With a limit, the top-level files and each first-level subfolder are
                        // listed separately, each trimmed to Maximum, so a single subfolder cannot
                        // fill the batch and starve the others. The shared count keeps key
                        // suffixes unique across these separate lists.
                        if (m_Settings.Limit)
                        {
                            int count = 0;
                            validateLicense = ListDocuments(availableDocuments, m_Settings.WatchedDirectory, true, m_Settings.Maximum, ref count);
                            foreach (string directory in Directory.EnumerateDirectories(m_Settings.WatchedDirectory, "*.*", SearchOption.TopDirectoryOnly))
                            {
                                SortedList<string, DocumentInfo> availableDocumentsSubFolder = new SortedList<string, DocumentInfo>();
                                if (ListDocuments(availableDocumentsSubFolder, directory, false, m_Settings.Maximum, ref count))
                                {
                                    validateLicense = true;
                                }
                                foreach (var documentItem in availableDocumentsSubFolder)
                                {
                                    availableDocuments.Add(documentItem.Key, documentItem.Value);
                                }
                            }
                        }
                        else
                        {
                            validateLicense = ListDocuments(availableDocuments, m_Settings.WatchedDirectory);
                        }
                        break;
                    case 1:		// Subdirectory Delay
                        {
                            string firstDirectory = FirstDirectory(m_Settings.DocSubDirectoryDelaySeconds, m_Settings.DocSubDirectoryDate);
                            if (!String.IsNullOrEmpty(firstDirectory))
                            {
                                AddFilesInDirToAvailableDocuments(availableDocuments, firstDirectory);
                            }
                            break;
                        }
                    case 2:		// Subdirectory Trigger File Name
                        {
                            string firstDirectory = FirstDirectory(m_Settings.DocSubDirectoryFileName);
                            if (!String.IsNullOrEmpty(firstDirectory))
                            {
                                AddFilesInDirToAvailableDocuments(availableDocuments, firstDirectory);
                                // The trigger file is deleted here when the directory has nothing to
                                // import, otherwise once its document is started, so the same
                                // directory is not picked again on a later pass.
                                if (0 == availableDocuments.Count)
                                {
                                    Utilities.DeleteFile(Path.Combine(firstDirectory, m_Settings.DocSubDirectoryFileName));
                                }
                            }
                            break;
                        }
                }
                // Set when a word-processor, spreadsheet or text file was listed in legacy mode;
                // those types need the document-processing module licence.
                if (validateLicense)
                {
                    ValidateLicense(LicenseInfo.MsModule.DocumentProcessing);
                }
            }
            catch (NoLicenseException)
            {
                throw;
            }
            catch
            {
                if (0 < availableDocuments.Count)
                {
                    throw;
                }
            }
            return availableDocuments.Select(kvp => kvp.Value).ToArray();
        }

        /// <summary>
        /// Lists ready files of one directory into availableDocuments and trims it after each
        /// addition, so at most maximum entries remain and they are the lowest keys. Returns true
        /// if any listed file is a word-processor, spreadsheet or text type. The count is advanced
        /// by AddToAvailableDocuments to make key suffixes unique.
        /// </summary>
        private bool ListDocuments(SortedList<string, DocumentInfo> availableDocuments, string watchedDirectory, bool topDirectoryOnly, int maximum, ref int count)
        {
            bool result = false;
            foreach (string fileName in Directory.EnumerateFiles(watchedDirectory, "*.*", topDirectoryOnly ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories))
            {
                // With OnlyImportFromSubfolders, files directly in the watched folder are skipped
                // by a case-insensitive path comparison.
                if (m_Settings.OnlyImportFromSubfolders && string.Compare(m_Settings.WatchedDirectory, Path.GetDirectoryName(fileName), true) == 0)
                {
                    continue;
                }
                string extension = Path.GetExtension(fileName)?.ToUpper();
                // Matching is done on the upper-cased extension because the valid list holds
                // upper-case entries; an unknown extension gives -1 and the file is skipped.
                int index = m_ValidExtensions.IndexOf(extension!);
                if (-1 == index)
                {
                    continue;
                }
                if (m_ReadMetadataFile && !File.Exists(MetadataFileName(fileName)))
                {
                    continue;
                }
                FileInfo fileInfo = null;
                long size = 0L;
                try
                {
                    fileInfo = new FileInfo(fileName); 
                    size = fileInfo.Length;
                }
                catch { }
                // Empty files and files whose size could not be read are skipped, so a file still
                // being created with zero bytes is not imported.
                if (size <= 0)
                {
                    continue;
                }
                if (extension.IsWord() || extension.IsExcel() || extension.IsTxt())
                {
                    result = true;
                }
                // The returned count is carried forward so the next file gets the next suffix.
                count = AddToAvailableDocuments(availableDocuments, fileName, fileInfo, m_MimeTypes[index], m_Settings.ImportDelaySeconds, m_Settings.ImportDate, count);
                // Removing the last key drops the newest or highest-named entry, keeping the
                // earliest candidates.
                while (availableDocuments.Count > maximum)
                {
                    availableDocuments.RemoveAt(availableDocuments.Count - 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Unlimited variant: same filters across all subdirectories, with no trimming. Suffixes
        /// come from the running list size.
        /// </summary>
        private bool ListDocuments(SortedList<string, DocumentInfo> availableDocuments, string watchedDirectory)
        {
            bool result = false;
            foreach (string fileName in Directory.EnumerateFiles(watchedDirectory, "*.*", SearchOption.AllDirectories))
            {
                if (m_Settings.OnlyImportFromSubfolders && string.Compare(m_Settings.WatchedDirectory, Path.GetDirectoryName(fileName), true) == 0)
                {
                    continue;
                }
                string extension = Path.GetExtension(fileName)?.ToUpper();
                int index = m_ValidExtensions.IndexOf(extension!);
                if (-1 == index)
                {
                    continue;
                }
                if (m_ReadMetadataFile && !File.Exists(MetadataFileName(fileName)))
                {
                    continue;
                }
                FileInfo fileInfo = null;
                long size = 0L;
                try
                {
                    fileInfo = new FileInfo(fileName); 
                    size = fileInfo.Length;
                }
                catch { }
                if (size <= 0)
                {
                    continue;
                }
                if (extension.IsWord() || extension.IsExcel() || extension.IsTxt())
                {
                    result = true;
                }
                AddToAvailableDocuments(availableDocuments, fileName, fileInfo, m_MimeTypes[index], m_Settings.ImportDelaySeconds, m_Settings.ImportDate);
            }
            return result;
        }

        /// <summary>
        /// Returns only when the module is licensed; an expired module or any other status throws
        /// NoLicenseException, which ListDocuments passes on to abort Start.
        /// </summary>
        internal static void ValidateLicense(LicenseInfo.MsModule module)
        {
            var status = LicenseManager.Instance.LicenseStatus(module);
            switch (status)
            {
                case LicenseManager.Status.Licensed:
                    return;
                case LicenseManager.Status.Expired:
                    throw new NoLicenseException($"Module {module} has expired.");
                default:
                    throw new NoLicenseException($"Module {module} is not licensed.");
            }
        }

        /// <summary>
        /// Derives the metadata file for a data file from MetadataFileType, which indexes the
        /// extension table, so only values 0 to 4 are handled. The counter argument is only
        /// appended for type 4.
        /// </summary>
        private String MetadataFileName(String fileName, string counter = "")
        {
            string[] fileNameExtension = { "", ".xml", ".xml", ".xst", ".xml" };
            string extension = fileNameExtension[m_Settings.MetadataFileType];
            // In subdirectory modes the whole directory shares one metadata file named after the
            // directory, for example Batch1\Batch1.xml.
            if (m_Settings.DocCreation != 0)  // Subdirectory
			{
                string directory = Path.GetDirectoryName(fileName);
                return Path.Combine(directory, Path.GetFileName(directory) + extension);
            }
            // Types 1 to 3 use the data file's own name with a new extension, so scan.pdf pairs
            // with scan.xml, or scan.xst for type 3. Type 4 uses a fixed configuration.xml in the
            // same folder.
            switch (m_Settings.MetadataFileType)
            {
                case 1:		// Canon ScanFront
                case 2:		// Galtarix Express
                case 3:		// Xerox Metadata Cache
                    return Path.ChangeExtension(fileName, extension);
                case 4:		// Cumulus Pro
                    return Path.Combine(Path.GetDirectoryName(fileName), "configuration" + counter + ".xml");
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds a file only when it is available and older than delaySeconds. Returns the updated
        /// count: with count -1 the suffix is the current list size and count stays -1; otherwise
        /// count is incremented and used.
        /// </summary>
        private int AddToAvailableDocuments(SortedList<string, DocumentInfo> availableDocuments, string fileName, FileInfo fileInfo, string mimeType, int delaySeconds, int dateReference, int count = -1)
        {
            if (!Utilities.IsFileAvailable(fileName))
            {
                return count;
            }
            // dateReference 0 uses the last write time; any other value uses the last access time.
            DateTime fileDate = dateReference == 0 ? fileInfo.LastWriteTime : fileInfo.LastAccessTime;
            // A file touched within the delay is treated as still being written and is left for a
            // later pass. For example, with a 30 s delay a file written 10 s ago is skipped.
            if (delaySeconds >= (DateTime.Now - fileDate).TotalSeconds)
            {
                return count;
            }
            string name = Path.GetFileName(fileName);
            // ImportSequence 0 sorts by date through a timestamp prefix that orders as text; other
            // values sort by file name.
            string prefix = m_Settings.ImportSequence == 0 ? fileDate.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) : name;
            string suffix = "{0:D10}";
            // The ten-digit suffix keeps keys unique when two files share a prefix. For example, a
            // list holding 3 entries gives the suffix "0000000003".
            string key = prefix + string.Format(suffix, count == -1 ? availableDocuments.Count : ++count);
            // SubDirectory is the path between the watched folder and the file name with
            // separators trimmed. For example, watched C:\In and file C:\In\A\B\x.pdf give "A\B".
            DocumentInfo documentInfo = new DocumentInfo(Path.GetFileNameWithoutExtension(fileName),
                                                         fileName.Substring(m_Settings.WatchedDirectory.Length, fileName.Length - m_Settings.WatchedDirectory.Length - name.Length).Trim('\\', '/'),
                                                         name, mimeType);
            availableDocuments.Add(key, documentInfo);
            return count;
        }
        /// <summary>
        /// Picks the directory to import next in delay mode. Sequence 2 takes the first top-level
        /// directory, in enumeration order, with a ready file. Sequence 1 scans all nested
        /// directories and takes the one whose first ready file name sorts lowest,
        /// case-insensitive. Sequence 0 takes the one whose newest file is oldest. Returns empty
        /// when none is ready or for any other sequence value.
        /// </summary>
        private string FirstDirectory(int delayS, int dateReference)
        {
            string result = string.Empty;
            if (2 == m_Settings.ImportSequence)
            {
                foreach (string directory in Directory.EnumerateDirectories(m_Settings.WatchedDirectory, "*.*", SearchOption.TopDirectoryOnly))
                {
                    if (!String.IsNullOrEmpty(FirstFileOfDirectory(directory, delayS, dateReference)))
                    {
                        result = directory;
                        break;
                    }
                }
            }
            else if (1 == m_Settings.ImportSequence)
            {
                string first = string.Empty;
                foreach (string directory in Directory.EnumerateDirectories(m_Settings.WatchedDirectory, "*.*", SearchOption.AllDirectories))
                {
                    string fileName = FirstFileOfDirectory(directory, delayS, dateReference);
                    if (!String.IsNullOrEmpty(fileName))
                    {
                        var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                        if (string.IsNullOrEmpty(result) || 0 < string.Compare(first, fileNameWithoutExtension, true))
                        {
                            result = directory;
                            first = fileNameWithoutExtension;
                        }
                    }
                }
            }
            else if (m_Settings.ImportSequence == 0)
            {
                // default(DateTime) means no ready file; MostRecentFileOfDirectory returns it
                // whenever any file in the directory is still within the delay.
                DateTime first = new DateTime();
                foreach (string directory in Directory.EnumerateDirectories(m_Settings.WatchedDirectory, "*.*", SearchOption.AllDirectories))
                {
                    DateTime fileDate = MostRecentFileOfDirectory(directory, delayS, dateReference);
                    if (fileDate != new DateTime())
                    {
                        if (string.IsNullOrEmpty(result) || first > fileDate)
                        {
                            result = directory;
                            first = fileDate;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Picks the next directory in trigger mode among those holding the trigger file: by lowest
        /// directory name, case-insensitive, for sequence 1, or by oldest trigger file write time
        /// for sequence 0. Any other sequence returns empty.
        /// </summary>
        private string FirstDirectory(string triggerFileName)
        {
            string result = string.Empty;
            if (1 == m_Settings.ImportSequence)
            {
                string first = string.Empty;
                foreach (string directory in Directory.EnumerateDirectories(m_Settings.WatchedDirectory, "*.*", SearchOption.AllDirectories))
                {
                    if (File.Exists(Path.Combine(directory, triggerFileName)))
                    {
                        var fileNameWithoutExtension = Path.GetFileName(directory);
                        if (string.IsNullOrEmpty(result) || 0 < string.Compare(first, fileNameWithoutExtension, true))
                        {
                            result = directory;
                            first = fileNameWithoutExtension;
                        }
                    }
                }
            }
            else if (m_Settings.ImportSequence == 0)
            {
                DateTime first = new DateTime();
                foreach (string directory in Directory.EnumerateDirectories(m_Settings.WatchedDirectory, "*.*", SearchOption.AllDirectories))
                {
                    string triggerFile = Path.Combine(directory, triggerFileName);
                    if (File.Exists(triggerFile))
                    {
                        DateTime fileDate = new FileInfo(triggerFile).LastWriteTime;
                        if (string.IsNullOrEmpty(result) || first > fileDate)
                        {
                            result = directory;
                            first = fileDate;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first qualifying file in enumeration order. It returns empty as soon as any
        /// qualifying file is still within the delay, so a directory is only offered once all of
        /// its files have settled.
        /// </summary>
        private string FirstFileOfDirectory(string directory, int delaySeconds, int dateReference = 0)
        {
            string result = string.Empty;
            foreach (string fileName in Directory.EnumerateFiles(directory, "*.*", SearchOption.TopDirectoryOnly))
            {
                string extension = Path.GetExtension(fileName)?.ToUpper();
                if (!m_ValidExtensions.Contains(extension!))
                {
                    continue;
                }
                if (m_ReadMetadataFile && !File.Exists(MetadataFileName(fileName)))
                {
                    continue;
                }
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Length <= 0)
                {
                    continue;
                }
                DateTime fileDate = dateReference == 0 ? fileInfo.LastWriteTime : fileInfo.LastAccessTime;
                if (delaySeconds >= (DateTime.Now - fileDate).TotalSeconds)
                {
                    return string.Empty;
                }
                // Later files do not replace the first; the loop continues only to check that they
                // are past the delay as well.
                if (string.IsNullOrEmpty(result))
                {
                    result = fileName;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the latest date among qualifying files, or default(DateTime) if there are none
        /// or if any of them is still within the delay.
        /// </summary>
        private DateTime MostRecentFileOfDirectory(string directory, int delaySeconds, int dateReference)
        {
            DateTime result = new DateTime();

            foreach (string fileName in Directory.EnumerateFiles(directory, "*.*", SearchOption.TopDirectoryOnly))
            {
                string extension = Path.GetExtension(fileName)?.ToUpper();
                if (!m_ValidExtensions.Contains(extension!))
                {
                    continue;
                }
                if (m_ReadMetadataFile && !File.Exists(MetadataFileName(fileName)))
                {
                    continue;
                }
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Length <= 0)
                {
                    continue;
                }
                DateTime fileDate = dateReference == 0 ? fileInfo.LastWriteTime : fileInfo.LastAccessTime;
                if (delaySeconds >= (DateTime.Now - fileDate).TotalSeconds)
                {
                    return new DateTime();
                }
                if (result < fileDate)
                {
                    result = fileDate;
                }
            }
            return result;
        }

        /// <summary>
        /// Collects every qualifying file of one directory into a single document whose files
        /// follow key order. The document is stored under the lowest key and named after the last
        /// segment of its subdirectory. Nothing is added when no file qualifies.
        /// </summary>
        private void AddFilesInDirToAvailableDocuments(SortedList<string, DocumentInfo> availableFiles, string directory)
        {
            SortedList<string, DocumentInfo> foundDocuments = new SortedList<string, DocumentInfo>();
            // In subdirectory modes all files share one metadata file, so after the first file
            // passes the check the flag is cleared and later files skip it.
            bool validateMetadataFile = m_ReadMetadataFile;

            foreach (string fileName in Directory.EnumerateFiles(directory, "*.*", SearchOption.TopDirectoryOnly))
            {
                string extension = Path.GetExtension(fileName)?.ToUpper();
                int index = m_ValidExtensions.IndexOf(extension!);
                if (-1 == index)
                {
                    continue;
                }
                if (validateMetadataFile && !File.Exists(MetadataFileName(fileName)))
                {
                    continue;
                }
                validateMetadataFile = false;
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Length <= 0)
                {
                    continue;
                }
                // Delay 0 is passed because the directory was already judged ready by
                // FirstDirectory.
                AddToAvailableDocuments(foundDocuments, fileName, fileInfo, m_MimeTypes[index], 0, m_Settings.DocSubDirectoryDate);
            }
            if (0 >= foundDocuments.Count)
            {
                return;
            }
            string firstKey = foundDocuments.Keys[0];
            String[] name = foundDocuments.Select(kvp => kvp.Value.FileNames[0]).ToArray();
            String[] mimeType = foundDocuments.Select(kvp => kvp.Value.MimeTypes[0]).ToArray();
            // All files come from the same directory, so the first entry's SubDirectory stands for
            // the whole document.
            availableFiles.Add(firstKey, new DocumentInfo(Path.GetFileName(foundDocuments.Values[0].SubDirectory),
                                                          foundDocuments.Values[0].SubDirectory, name, mimeType));
        }

        #region ImportDocument

        /// <summary>
        /// Imports one listed document. A silent return, with nothing changed, is used when a
        /// source file is missing or busy, or when reserving a file fails; the document is then
        /// tried again at a later listing. Errors after reservation roll back renames, remove an
        /// unstarted document and rethrow, which aborts Start.
        /// </summary>
        private void ImportDocument(DocumentInfo documentInfo, int documentIndex, int documentCount, String countDirectory)
        {
            m_Document = null;
            string name = string.Empty;
            bool startedDocument = false;
            var addedReservedExtensionFiles = new List<string>();
            string dataFileNameTemp = string.Empty;
            try
            {
                name = documentInfo.Name;
                LogQueueStatus(string.Format("Importing document {0} of {1}: {2}", documentIndex + 1, documentCount, name));
                string sourceDirectory = Path.Combine(m_Settings.WatchedDirectory, documentInfo.SubDirectory);

                // Every file of the document must exist and be available before any is renamed, so
                // a document is never reserved halfway for this reason.
                if (documentInfo.FileNames.Select(fileName => Path.Combine(sourceDirectory, fileName)).Any(sourceFileName => !File.Exists(sourceFileName) || !Utilities.IsFileAvailable(sourceFileName)))
                {
                    return;
                }

                // Renaming to the reserved name marks the file as taken by this computer. If one
                // rename fails, those already renamed get their original names back.
                try
                {
                    foreach (string fileName in documentInfo.FileNames)
                    {
                        string sourceFileName = Path.Combine(sourceDirectory, fileName);
                        string reservedFileName = sourceFileName + ImportReservedExtension;
                        Utilities.MoveFile(sourceFileName, reservedFileName); // Indicates that this file is reserved
                        addedReservedExtensionFiles.Add(reservedFileName);
                    }
                }
                catch
                {
                    foreach (var fileName in addedReservedExtensionFiles)
                    {
                        try
                        {
                            Utilities.MoveFile(fileName, Path.ChangeExtension(fileName, null)); // return to original file name
                        }
                        catch { }
                    }
                    return;
                }
                
                // The metadata is read before the document is created, so a missing or invalid
                // metadata file fails without creating a document.
                string dataFileName = MetadataFileName(Path.Combine(sourceDirectory, documentInfo.FileNames[0]));  // Data file name always has accociated it with the first file name
                Metadata metadata = ReadIndexFieldsFromDataFile(dataFileName);
                // countDirectory, which is empty without a limit, is passed so the manager can
                // count this document against its folder for ImportedDocumentCount.
                m_Document = m_DocumentManager.CreateDocument("[Server " + Label + "]", m_WorkflowDefinition, m_ActionIndex, m_Settings.ImportPageSetupSettings.ImageJpegQuality,
                                                              null, null, null, default, m_Settings.Prioritize, countDirectory);
                // The file date comes from the first reserved file.
                m_Document.FileDate = addedReservedExtensionFiles.Count == 0 ? m_Document.Id : new FileInfo(addedReservedExtensionFiles[0]).LastWriteTime;
                m_Document.SetDiskDocument(DiskDocument.DocumentSource.Folder,
                                           m_DocumentManager.DocumentCreatedFilesDirectory(m_Document.Id),
                                           m_DocumentManager.DocumentProcessedDirectory(m_Document.Id),
                                           m_Settings.WatchedDirectory,
                                           documentInfo.SubDirectory,
                                           documentInfo.FileNames,
                                           true,
                                           metadata,
                                           m_InvalidPdfFileName,
                                           ImportReservedExtension,
                                           m_InvalidPdfPageCount);
                // Once started, the document is not rolled back. The trigger file is removed and
                // the sources are archived after this point.
                m_DocumentManager.StartNewDocument(m_Document, m_ActionIndex, 1);
                if (m_Settings.Prioritize)
                {
                    m_DocumentManager.IncPrioritized(m_Document.Id);
                }
                startedDocument = true;
                // In trigger mode the trigger file is removed only after the document has started,
                // so a failed import leaves the directory eligible again.
                if (2 == m_Settings.DocCreation)
                {
                    Utilities.DeleteFile(Path.Combine(sourceDirectory, m_Settings.DocSubDirectoryFileName));
                }
                LogQueueStatus(String.Format("Importing document {0} of {1}: {2}", documentIndex + 1, documentCount, name), QueueProgress.QueueStatus.Running, "Document " + m_Document.ShortStringId);
                
                // Successful documents are saved to log file and archived regardless of StartNewDocument Success
                ArchiveFile(m_WorkflowDefinition.Name,
                            m_Settings.WatchedDirectory,
                            documentInfo,
                            ImportReservedExtension,
                            m_Settings.ArchiveFile,
                            m_Settings.ArchiveDirectory,
                            m_Settings.DeleteEmptyDirectories,
                            m_ReadMetadataFile,
                            dataFileName,
                            m_Settings.LogProcessed,
                            m_Settings.LogProcessedDirectory,
                            m_Settings.LogProcessedFileNameFormat);
            }
            catch (Exception e)
            {
                // On a failure before the document is started, reserved files get their original
                // names back so they can be retried. The exception is then rethrown with the first
                // file name, which aborts Start.
                foreach (var fileName in startedDocument ? new List<string>() : addedReservedExtensionFiles)
                {
                    try
                    {
                        Utilities.MoveFile(fileName, Path.ChangeExtension(fileName, null)); // return to original file name
                    }
                    catch { }
                }
                DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label,
                    m_Document == null ? "CreateDocument" : "StartDocument", e, m_Document, new List<(string, string)> { ("Document name", name),
                                                                                                                               ("Watched folder", Path.GetFileName(m_Settings.WatchedDirectory)),
                                                                                                                               ("File name", documentInfo.FileNames[0])});
                // A document that was created but never started is deleted so it does not linger
                // in the manager.
                if (null != m_Document && (startedDocument == false))
                {
                    m_DocumentManager.DeleteDocument(m_Document);
                }
                // The first file name is put in the message so the abort status shows which file
                // failed.
                throw new Exception("File: " + documentInfo.FileNames[0] + ", " + e.Message, e);
            }
            finally
            {
                m_Document = null;
                if (!string.IsNullOrEmpty(dataFileNameTemp))
                {
                    Utilities.DeleteFile(dataFileNameTemp);
                }
            }
        }

        /// <summary>
        /// Returns empty metadata when no metadata type is set. Otherwise it waits up to 10 s for
        /// the file and parses it by type; a parse failure surfaces as an exception naming the
        /// format.
        /// </summary>
        private Metadata ReadIndexFieldsFromDataFile(string dataFileName)
        {
            if (m_Settings.MetadataFileType == 0)
            {
                return new Metadata();
            }
            // The metadata file may arrive after its data file, so its absence is only an error
            // after the wait.
            if (!WaitForFile(dataFileName, 10000))
            {
                throw new FileNotFoundException("Missing associated metadata file.");
            }

            MetadataField[] options;
            switch (m_Settings.MetadataFileType)
            {
                case 1:		// Canon ScanFront
                    options = ReadMetadataScanFront(dataFileName);
                    break;
                case 2:		// Galtarix Express
                    options = ReadMetadataExpress(dataFileName);
                    break;
                case 3:		// Xerox Metadata Cache
                    options = ReadMetadataXerox(dataFileName);
                    break;
                case 4:		// Cumulus Pro
                    options = ReadMetadataCumulusPro(dataFileName);
                    break;
                default:
                    throw new Exception("Unexpected metadata file format.");
            }
            return new Metadata
            {
                OriginalFileName = Path.GetFileName(dataFileName),
                Fields = options
            };
        }

        /// <summary>
        /// Metadata type 1: the root element must be "data". Each index element becomes a field
        /// named by its id attribute, with its text as the value; a missing id attribute fails the
        /// whole file.
        /// </summary>
        private MetadataField[] ReadMetadataScanFront(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                if ("data" != doc.DocumentElement.Name)
                {
                    throw new Exception();
                }
                XmlNodeList indices = doc.SelectNodes("//data/index");
                MetadataField[] result = new MetadataField[indices.Count];
                int i = 0;
                foreach (XmlNode index in indices)
                {
                    result[i++] = new MetadataField
                    {
                        Name = index.Attributes["id"].Value,
                        Value = index.InnerText
                    };
                }
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("Invalid Canon ScanFront metadata file.", e);
            }
        }

        /// <summary>
        /// Metadata type 2: the root must be "Document". Each IndexValue gives a field from its
        /// Label and Value children, and a missing child fails the file.
        /// </summary>
        private MetadataField[] ReadMetadataExpress(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                if ("Document" != doc.DocumentElement.Name)
                {
                    throw new Exception();
                }
                XmlNodeList indexValues = doc.SelectNodes("//Document/IndexValues/IndexValue");
                MetadataField[] result = new MetadataField[indexValues.Count];
                int i = 0;
                foreach (XmlNode indexValue in indexValues)
                {
                    result[i++] = new MetadataField
                    {
                        Name = indexValue.SelectSingleNode("Label").InnerText,
                        Value = indexValue.SelectSingleNode("Value").InnerText
                    };
                }
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("Invalid Galtarix Express metadata file.", e);
            }
        }

        /// <summary>
        /// Metadata type 3 is parsed as text rather than XML. Field names come from the comma list
        /// after the invocation marker, up to the next semicolon. Each value is then found, in list
        /// order, after the description marker.
        /// </summary>
        private MetadataField[] ReadMetadataXerox(string fileName)
        {
            try
            {
                var result = new List<MetadataField>();
                string content = File.ReadAllText(fileName, Encoding.UTF8);

                int fromIndex = content.IndexOf(" ref_invocation UserData = xrx_dscrpt_metadata:", 0);
                if (-1 == fromIndex)
                {
                    throw new Exception();
                }
                fromIndex += " ref_invocation UserData = xrx_dscrpt_metadata:".Length;
                int endIndex = content.IndexOf(";", fromIndex);
                if (-1 == endIndex)
                {
                    throw new Exception();
                }
                // Spaces and newlines are removed, and any repeated prefix is stripped, so the
                // list splits into bare field names.
                var fieldList = content.Substring(fromIndex, endIndex - fromIndex)
                                       .Replace("xrx_dscrpt_metadata:", "")
                                       .Replace(" ", "")
                                       .Replace("\n", "")
                                       .Split(',');

                fromIndex = content.IndexOf("[description xrx_dscrpt_metadata]", 0);
                if (-1 == fromIndex)
                {
                    throw new Exception();
                }
                foreach (var fieldName in fieldList)
                {
                    // Each search starts where the previous field ended, so fields must appear in
                    // the file in the same order as in the list. A missing field fails the whole
                    // file.
                    fromIndex = content.IndexOf(fieldName + "{", fromIndex);
                    if (-1 == fromIndex)
                    {
                        throw new Exception();
                    }
                    fromIndex = content.IndexOf(" string MetaDataValue = \"", fromIndex);
                    if (-1 == fromIndex)
                    {
                        throw new Exception();
                    }
                    fromIndex += " string MetaDataValue = \"".Length;
                    // A value ends at a closing quote followed by a semicolon and a line feed.
                    endIndex = content.IndexOf("\";\n", fromIndex);
                    if (-1 == endIndex)
                    {
                        throw new Exception();
                    }
                    string fieldValue = content.Substring(fromIndex, endIndex - fromIndex);
                    result.Add(new MetadataField
                    {
                        Name = fieldName,
                        Value = fieldValue
                    });

                }
                return result.ToArray();
            }
            catch (Exception e)
            {
                throw new Exception("Invalid Xerox metadata file.", e);
            }
        }

        /// <summary>
        /// Metadata type 4: the root must be "Configuration". Fields are read from every Document's
        /// Fields/Field, each with Name and Value children.
        /// </summary>
        private MetadataField[] ReadMetadataCumulusPro(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                if ("Configuration" != doc.DocumentElement.Name)
                {
                    throw new Exception();
                }
                XmlNodeList fields = doc.SelectNodes("//Configuration/Documents/Document/Fields/Field");
                MetadataField[] result = new MetadataField[fields.Count];
                int i = 0;
                foreach (XmlNode field in fields)
                {
                    result[i++] = new MetadataField
                    {
                        Name = field.SelectSingleNode("Name").InnerText,
                        Value = field.SelectSingleNode("Value").InnerText
                    };
                }
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("Invalid Cumulus Pro metadata file.", e);
            }
        }

        /// <summary>
        /// Polls every 500 ms until the file exists or the timeout has passed. The first sleep
        /// happens before any check, and a final 500 ms sleep follows success, so even an existing
        /// file costs about one second; with 10000 ms, about 20 checks are made.
        /// </summary>
        private static bool WaitForFile(string fileName, int timeoutMilliseconds)
        {
            DateTime start = DateTime.Now;
            do
            {
                Thread.Sleep(500);
                if ((DateTime.Now - start).TotalMilliseconds > timeoutMilliseconds)
                {
                    return false;
                }
            }
            while (!File.Exists(fileName));
            Thread.Sleep(500);
            return true;
        }

        /// <summary>
        /// Finishes a started import. It optionally logs each file, deletes each file's extract
        /// data file, and then deletes or archives the reserved files and the metadata file.
        /// Finally it may remove directories left empty, climbing up to, but never including, the
        /// watched folder.
        /// </summary>
        internal static void ArchiveFile(String workflowName, String watchedDirectory, DocumentInfo documentInfo, String importReservedExtension,
                                         Boolean archiveFile, String archiveDirectory, Boolean deleteEmptyDirectories, Boolean readMetadataFile = false, String dataFileName = "",
                                         Boolean logProcessed = false, String logProcessedDirectory = "", Int32 logProcessedFileNameFormat = 0)
        {
            if (logProcessed)
            {
                foreach (String fileName in documentInfo.FileNames)
                {
                    LogImportedFiles.Write(logProcessedDirectory, logProcessedFileNameFormat, workflowName, documentInfo.Name, documentInfo.SubDirectory, fileName);
                }
            }

            String directory = Path.Combine(watchedDirectory, documentInfo.SubDirectory);

            // The extract data name is derived from the original, unreserved file name.
            foreach (String fileName in documentInfo.FileNames)
            {
                Utilities.DeleteFile(EvlaNia.Actions.Extract.Extract.ExtractData.FileName(Path.Combine(directory, fileName)));
            }

            // Without archiving, the reserved copies are deleted, and so is the metadata file when
            // one was read.
            if (!archiveFile)
            {
                foreach (String fileName in documentInfo.FileNames)
                {
                    Utilities.DeleteFile(Path.Combine(directory, fileName + importReservedExtension));
                }
                if (readMetadataFile)
                {
                    Utilities.DeleteFile(dataFileName);
                }
            }
            else
            {
                // The archive mirrors the source subdirectory, so Archive\A\B receives the files
                // from In\A\B.
                String archiveDirectoryTimestamped = Path.Combine(archiveDirectory, documentInfo.SubDirectory);
                Directory.CreateDirectory(archiveDirectoryTimestamped);
                foreach (String fileName in documentInfo.FileNames)
                {
                    ArchiveFile(Path.Combine(directory, fileName), importReservedExtension, archiveDirectoryTimestamped);
                }
                // The metadata file is moved without a reserved suffix, since it was never
                // renamed.
                if (readMetadataFile && File.Exists(dataFileName))
                {
                    ArchiveFile(dataFileName, "", archiveDirectoryTimestamped);
                }
            }

            if (deleteEmptyDirectories)
            {
                try
                {
                    String path = directory;
                    // Climbs from the document's directory toward the watched folder. For example,
                    // with watched C:\In and SubDirectory A\B it removes C:\In\A\B and then
                    // C:\In\A if each is empty, and stops at C:\In. A top-level document starts at
                    // the watched folder itself, so nothing is removed.
                    while (path != null && NativeMethods.IsDirectoryEmpty(path) && path != watchedDirectory)
                    {
                        try
                        {
                            Directory.Delete(path);
                        }
                        catch (IOException)
                        {
                            // A delete that fails is retried after 1 s and then after 5 s. An
                            // IOException from the last try reaches the outer catch and ends the
                            // climb.
                            try
                            {
                                Thread.Sleep(1000);
                                Directory.Delete(path);
                            }
                            catch (IOException)
                            {
                                Thread.Sleep(5000);
                                Directory.Delete(path);
                            }
                        }
                        path = Path.GetDirectoryName(path);
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>
        /// Moves the reserved file into the archive under a name that is not taken: name.ext first,
        /// then "name (2).ext", "name (3).ext" and so on.
        /// </summary>
        private static void ArchiveFile(string fileName, string reserved, string archiveDirectory)
        {
            var name = Path.GetFileNameWithoutExtension(fileName);
            var format = "";
            var extension = Path.GetExtension(fileName);
            var tries = 1;
            while (true)
            {
                // On the first pass the format is empty, so string.Format adds nothing; from then
                // on it adds the try number in brackets.
                var archiveFile = Path.Combine(archiveDirectory, name + string.Format(format, tries) + extension);
                format = " ({0})";
                if (!File.Exists(archiveFile))
                {
                    Utilities.MoveFile(fileName + reserved, archiveFile);
                    return;
                }
                tries++;
            }
        }

        #endregion ImportDocument
    }
}
