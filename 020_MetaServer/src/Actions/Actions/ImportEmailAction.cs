/*
 * Watches either an IMAP mailbox or a disk folder of .eml/.msg files and turns each message into
 * one or more workflow documents through DocumentManager. Start runs a blocking state loop,
 * WatchEmails or WatchFiles, driven by m_Step: it connects, lists, imports one item per pass and
 * then waits. Between passes the loop checks the status, pause flag and reload flag that Stop,
 * Abort, Pause and ReloadWorkflow set. An import goes ImportEmail → ImportMailMessage →
 * ImportMessage, which expands zip/rar attachments, selects attachments by the configured
 * file-type bit mask, and calls StartDocument once or, through SplitEmail, once per selected
 * attachment as a linked set. Any failure the loop does not treat as temporary ends it with an
 * alert email, an exception log and the Aborted status.
 */
using DevExpress.Compression;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ConvertHtmlToText;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Activation;
using EvlaNia.Common.Exceptions;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Office;
using EvlaNia.RebexExt;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using SharpCompress.Archives;
using static EvlaNia.Document.Email;
using EmailAttachment = EvlaNia.RebexExt.EmailAttachment;
using ZipArchive = DevExpress.Compression.ZipArchive;

namespace MetaServer.Actions.Actions
{
    /// <summary>
    /// One instance serves one action of one workflow. Its watch loop runs on the thread that calls
    /// Start, while Status, ReloadWorkflow, Stop and Abort may be called from other threads, so the
    /// fields those callers touch are guarded by lock(this).
    /// </summary>
    internal class ImportEmailAction : IImportAction
    {
        /// <summary>
        /// The declaration order matters: the pause check in WatchEmails compares with
        /// Step.ListEmails, so ImportEmail and WaitForEmail fall back to listing while Connect is
        /// kept. The first four values drive the email loop and the last three drive the disk loop.
        /// </summary>
        private enum Step { Connect, ListEmails, ImportEmail, WaitForEmail, ListDocuments, ImportDocument, WaitForDocument }

        /// <summary>
        /// 600 seconds. When no message has been imported for this long, WaitForEmail goes back to
        /// listing even without an IMAP notification.
        /// </summary>
        private const int ForceImportTimeoutSeconds = 10 * 60;
        private const int WaitForDocumentTimeoutSeconds = 5;
        private const int WaitForEmailTimeoutSeconds = 5;
        private const int ResumeTimeoutSeconds = 5;
        private const int ImportTimeoutSeconds = 10;
        private const int ReconnectTimeoutSeconds = 1 * 60;

        /// <summary>
        /// Dots in the computer name become underscores so the suffix is one extension. For
        /// example, "host.lan" gives ".host_lan_Reserved", and a claimed "x.eml" becomes
        /// "x.eml.host_lan_Reserved", which ListDocuments no longer picks up because its extension
        /// is not .EML or .MSG.
        /// </summary>
        private readonly string ImportReservedExtension = "." + MsEnvironment.ComputerName.Replace('.', '_') + "_Reserved";
        private readonly string m_LabelInfo;
        /// <summary>
        /// Each wait loop sleeps twice for this value, so a pause change that happens midway can
        /// end a wait after half a delay.
        /// </summary>
        private readonly int m_HalfDelayMilliseconds;
        /// <summary>
        /// Read and written only through the locked Status property. The watch loop runs while this
        /// is Running and ends as soon as it changes.
        /// </summary>
        private volatile ProcessAction.ActionStatus m_Status;
        private readonly int m_ActionIndex;
        private readonly OfficeConnector m_OfficeConnector;

        private readonly ImportEmailSettings m_Settings;
        /// <summary>
        /// Replaced at the top of a loop pass when m_ReloadWorkflow has been set, so a reload takes
        /// effect between imports and never during one.
        /// </summary>
        private WorkflowDefinition m_WorkflowDefinition;
        private bool m_ReloadWorkflow;
        private readonly ImapServer m_ImapServer;
        private readonly ImapDestination[] m_ImapDestinations;
        private readonly int m_ImportDelaySeconds;
        private readonly DocumentManager m_DocumentManager;
        /// <summary>
        /// Path and page count of the placeholder PDF, handed to every document created by
        /// StartDocument.
        /// </summary>
        private readonly string m_InvalidPdfFileName;
        private readonly int m_InvalidPdfPageCount;
        private readonly string m_TempDirectory;
        /// <summary>
        /// Holds 5 × 1000 = 5000 and is the value passed to Imap.CheckForUpdates in the
        /// WaitForEmail step.
        /// </summary>
        private readonly int m_WaitTimeoutSeconds;

        /// <summary>
        /// Created in WatchEmails and closed when that method ends. In disk mode it stays null, and
        /// Abort then does nothing to it.
        /// </summary>
        private Imap m_Imap;
        private Step m_Step;
        /// <summary>
        /// Set by the Notification handler and cleared before each listing and each wait, so a true
        /// value means a mailbox change arrived after the last clear.
        /// </summary>
        private bool m_EmailAvailable;
        /// <summary>
        /// Non-null only while one message is being imported. The error handlers use it, together
        /// with m_Document, to choose the stage name they log.
        /// </summary>
        private Rebex.Mail.MailMessage m_Message;
        /// <summary>
        /// Unique id of the message whose download began but did not finish. ListEmails puts it
        /// first in the next list so it is retried before newer mail.
        /// </summary>
        private string m_FailedMessageId = string.Empty;
        private WfDocument m_Document;
        /// <summary>
        /// Starts at MinValue so nothing is forced before WatchEmails sets it. It is pushed 10
        /// minutes ahead after each successful import.
        /// </summary>
        private DateTime m_ForceImportTimeout = DateTime.MinValue;
        private readonly List<string> m_ValidExtensions;
        /// <summary>
        /// MaxValue means the watched folder has no ongoing outage. Any other value is when the
        /// current outage began, or a value far enough in the future to stop repeat alerts.
        /// </summary>
        private DateTime m_ErrorTimeoutStart = DateTime.MaxValue;
        /// <summary>
        /// Date of the last workflow-count check. MinValue.Date never equals today, so the first
        /// import pass always runs the check.
        /// </summary>
        private DateTime m_LicenseCheck = DateTime.MinValue.Date;

        public string Label => "Import Email" + m_LabelInfo;
        public Guid ActionId { get; }
        public EvlaNia.MetaServer.ServerInfo ServerInfo => null;
        public QueueProgress QueueStatus { get; }
        public RefBoolean Pause { get; }
        private Guid WorkflowId { get; }

        /// <summary>
        /// Reads the active workflow definition at once, so the workflow must exist when the action
        /// is built. The constructor also reads the page count of the placeholder PDF and reserves
        /// a temp directory for this action.
        /// </summary>
        public ImportEmailAction(ImportEmailSettings settings, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause, Guid workflowId, int actionIndex)
        {
            ActionId = settings.TypeId;
            QueueStatus = queueStatus;
            m_WorkflowDefinition = WorkflowManager.Instance.ActiveWorkflow(workflowId);
            // For example, a disk source gives " (Name, C:\In)", and an IMAP source gives " (Name,
            // Inbox, user)".
            m_LabelInfo = " (" + m_WorkflowDefinition.Name + ", " + (ImportEmailSettings.AttachmentMode.Disk == settings.Source ? settings.WatchedDirectory : settings.ImapServer.InboxName + ", " + settings.ImapServer.UserName) + ")";
            QueueStatus.Description = Label;

            // With delayMilliseconds = 1000, each wait loop is two sleeps of 500 ms. Loops uses
            // this half value to turn seconds into a loop count.
            m_HalfDelayMilliseconds = delayMilliseconds / 2;
            m_WaitTimeoutSeconds = WaitForEmailTimeoutSeconds * 1000;
            Pause = pause;
            WorkflowId = workflowId;
            m_ActionIndex = actionIndex;

            m_OfficeConnector = new OfficeConnector();

            m_Settings = settings;
            m_ImapServer = m_Settings.ImapServer;
            m_ImapDestinations = m_Settings.ImapDestinations;
            m_ImportDelaySeconds = settings.ImportDelaySeconds;

            // Upper case, because ListDocuments upper-cases each extension before the lookup.
            m_ValidExtensions = new List<string> { ".EML", ".MSG" };

            m_DocumentManager = DocumentManager.Instance;
            // The placeholder PDF is expected in the program folder under Program Files.
            // FilePageCount reads it here, once per action.
            var transfersPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer");
            m_InvalidPdfFileName = Path.Combine(transfersPath, "Invalid File.pdf");
            m_InvalidPdfPageCount = EvlaNia.PdfLib.Pdf.FilePageCount(m_InvalidPdfFileName);

            // Keyed by workflow id and action index, so two actions of the same workflow get
            // separate temp folders.
            m_TempDirectory = MetaServer.GetTempDirectory("Import Email", $"{WorkflowId} {m_ActionIndex}");
        }

        /// <summary>
        /// Only raises the flag. The running loop swaps in the fresh definition at the start of its
        /// next pass.
        /// </summary>
        public void ReloadWorkflow()
        {
            lock (this)
                m_ReloadWorkflow = true;
        }

        /// <summary>
        /// Stop, Abort and both watch loops change the status from different threads, so access is
        /// locked in addition to the field being volatile.
        /// </summary>
        public ProcessAction.ActionStatus Status
        {
            get { lock (this) return m_Status; }
            set { lock (this) m_Status = value; }
        }

        /// <summary>
        /// Blocks until the watch loop ends through Stop, Abort or an abort on error. The
        /// configured source alone picks disk watching or IMAP watching.
        /// </summary>
        public void Start()
        {
            Status = ProcessAction.ActionStatus.Running;

            if (ImportEmailSettings.AttachmentMode.Disk == m_Settings.Source)
                WatchFiles();
            else
                WatchEmails();
        }

        /// <summary>
        /// A state machine on m_Step. Each pass does one step: connect, list unseen messages,
        /// import one message, or wait for an update. Network and sign-in failures return to
        /// Connect after a minute of waiting, and any other exception ends the loop with the
        /// Aborted status.
        /// </summary>
        private void WatchEmails()
        {
            try
            {
                m_Imap = new Imap(m_WorkflowDefinition.LogEmail, "MetaServer", GetType().Name);
                m_Step = Step.Connect;
                m_ForceImportTimeout = DateTime.Now + TimeSpan.FromSeconds(ForceImportTimeoutSeconds);
                // The current list of unique ids and the position in it. Both survive across
                // passes so that one message is imported per pass.
                List<string> messageUniqueIds = new List<string>();
                int messageIndex = 0;
                int watchDelayLoops = 0;

                while (ProcessAction.ActionStatus.Running == Status)
                {
                    // A pending delay uses up one loop per pass. Pause.True is sampled before the
                    // first half-sleep, and if it changed by the time that sleep ends, the rest of
                    // the delay is skipped and the pass runs now.
                    if (0 < watchDelayLoops)
                    {
                        var pause = Pause.True;
                        Thread.Sleep(m_HalfDelayMilliseconds);
                        if (pause == Pause.True)
                        {
                            Thread.Sleep(m_HalfDelayMilliseconds);
                            watchDelayLoops--;
                            continue;
                        }
                    }

                    // The flag is read without the lock and cleared under it. A reload requested
                    // during the swap is still seen on a later pass.
                    if (m_ReloadWorkflow)
                        lock (this)
                        {
                            m_ReloadWorkflow = false;
                            m_WorkflowDefinition = WorkflowManager.Instance.ActiveWorkflow(WorkflowId);
                        }

                    // While paused, the loop only updates the status and sleeps in blocks of
                    // WaitForEmailTimeoutSeconds.
                    if (Pause.True)
                    {
                        LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                        // Resuming from a pause re-lists the mailbox rather than continuing the
                        // old list or wait. Connect is left as it is because it sorts before
                        // ListEmails.
                        if (Step.ListEmails < m_Step)
                            m_Step = Step.ListEmails;

                        watchDelayLoops = Loops(WaitForEmailTimeoutSeconds);
                        continue;
                    }

                    try
                    {
                        switch (m_Step)
                        {
                            // Drops any earlier session before connecting, which is how the
                            // network-error handlers below force a fresh session.
                            case Step.Connect:
                                LogQueueStatus("Connecting", QueueProgress.QueueStatus.Running);
                                if (m_Imap.IsConnected)
                                    m_Imap.Disconnect();

                                Connect(Label, m_Imap, m_ImapServer, m_OfficeConnector);
                                m_Imap.SelectFolder(m_ImapServer.WatchedFolder);

                                m_Step = Step.ListEmails;
                                break;

                            // m_EmailAvailable is cleared first. If a notification arrives during
                            // the search and the search finds nothing, the step stays ListEmails
                            // and lists again on the next pass instead of waiting.
                            case Step.ListEmails:
                                LogQueueStatus("Retrieving list of emails", QueueProgress.QueueStatus.Running);
                                m_EmailAvailable = false;
                                messageUniqueIds = ListEmails();
                                messageIndex = 0;
                                if (0 < messageUniqueIds.Count)
                                    m_Step = Step.ImportEmail;
                                else if (!m_EmailAvailable)
                                    m_Step = Step.WaitForEmail;
                                break;

                            // Runs the workflow-count check at most once per day. It throws, and
                            // so aborts the action, when counts[0] exceeds counts[1] + counts[2];
                            // for example 5 > 3 + 1 throws "only licensed for 4 workflows".
                            case Step.ImportEmail:
                            {
                                var today = DateTime.Today;
                                if (today != m_LicenseCheck)
                                {
                                    var workflowCounts = WorkflowManager.Instance.WorkflowCounts();
                                    if (workflowCounts[0] > workflowCounts[1] + workflowCounts[2])
                                        throw new Exception($"You are only licensed for {workflowCounts[1] + workflowCounts[2]} workflows.");

                                    m_LicenseCheck = today;
                                }

                                // An unlicensed or expired module, or a full document queue,
                                // pauses for ImportTimeoutSeconds and keeps the step. The same
                                // message is tried again after the wait.
                                var licenseStatus = LicenseManager.Instance.LicenseStatus(LicenseInfo.MsModule.MetaServerActions);
                                if (LicenseManager.Status.Licensed != licenseStatus)
                                {
                                    LogQueueStatus(LicenseManager.Status.NotLicensed == licenseStatus ? "Paused: Module is not licensed" : "Paused: Module has expired", QueueProgress.QueueStatus.Pause);
                                    watchDelayLoops = Loops(ImportTimeoutSeconds);
                                }
                                else if (m_DocumentManager.IsFull(false))
                                {
                                    LogQueueStatus("Paused: Waiting for documents to be processed", QueueProgress.QueueStatus.Pause);
                                    watchDelayLoops = Loops(ImportTimeoutSeconds);
                                }
                                else
                                {
                                    // Imports exactly one message per pass. After the last one,
                                    // the step goes back to listing if a notification came in
                                    // meanwhile, and to waiting otherwise.
                                    ImportEmail(messageUniqueIds[messageIndex], null, messageIndex, messageUniqueIds.Count);
                                    if (++messageIndex >= messageUniqueIds.Count)
                                    {
                                        messageUniqueIds.Clear();
                                        messageIndex = 0;
                                        m_Step = m_EmailAvailable ? Step.ListEmails : Step.WaitForEmail;
                                    }
                                }
                                break;
                            }

                            // Leaves the wait when CheckForUpdates reports a change, when the
                            // Notification handler set the flag during the call, or when the
                            // forced-import time has passed. That time stays passed until the next
                            // import moves it, so until then every wait pass lists again.
                            case Step.WaitForEmail:
                                LogQueueStatus("Waiting for email", QueueProgress.QueueStatus.Running);
                                m_EmailAvailable = false;
                                if (m_Imap.CheckForUpdates(m_WaitTimeoutSeconds) || m_EmailAvailable || m_ForceImportTimeout < DateTime.Now)
                                    m_Step = Step.ListEmails;
                                break;
                        }
                    }
                    catch (Rebex.Net.NetworkSessionException nEx)
                    {
                        // Session errors do not abort the action. The step goes back to Connect
                        // after ReconnectTimeoutSeconds, which gives 60 loops when the delay is
                        // 1000 ms.
                        LogQueueStatus(m_Step.ToString() + ": " + nEx.Message, QueueProgress.QueueStatus.AutoResumeError);
                        m_Step = Step.Connect;
                        watchDelayLoops = Loops(ReconnectTimeoutSeconds);
                    }
                    catch (System.Net.WebException wEx)
                    {
                        // Only a web error whose message names the online sign-in host checked
                        // here is treated as temporary. Every other web error goes to the outer
                        // handler and aborts the action.
                        if (!wEx.Message.Contains("login.microsoftonline.com"))
                            throw;

                        LogQueueStatus(m_Step.ToString() + ": " + wEx.Message, QueueProgress.QueueStatus.AutoResumeError);
                        m_Step = Step.Connect;
                        watchDelayLoops = Loops(ReconnectTimeoutSeconds);
                    }
                    catch (Exception ex)
                    {
                        // Walks the inner-exception chain and stops at the first name-resolution
                        // failure for the Google API host. Only that case leads to a reconnect,
                        // and the message logged is the matching inner one.
                        bool googleAuth = false;
                        Exception innerEx = ex;
                        while (null != innerEx.InnerException)
                        {
                            innerEx = innerEx.InnerException;
                            if (innerEx.Message.StartsWith("The remote name could not be resolved:") &&
                                innerEx.Message.Contains("googleapis.com"))
                            {
                                googleAuth = true;
                                break;
                            }
                        }
                        if (!googleAuth)
                            throw;

                        LogQueueStatus(m_Step.ToString() + ": " + innerEx.Message, QueueProgress.QueueStatus.AutoResumeError);
                        m_Step = Step.Connect;
                        watchDelayLoops = Loops(ReconnectTimeoutSeconds);
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The first workflow action is cast to EmailAlertSettings to get the alert
                    // settings. Any failure while sending is swallowed so that the exception log
                    // below is still written.
                    EmailAlertAction.SendErrorEmail((EmailAlertSettings)m_WorkflowDefinition.Actions[0], GetType().Name, m_WorkflowDefinition.LogEmail, MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label, m_Message == null ? "WatchEmails" : m_Document == null ? "StartDocument" : "CreateDocument", ex, m_Document, LogValues());
                }
                catch { }

                // The stage name follows from the fields: no current message gives "WatchEmails",
                // a message without a document gives "StartDocument", and both give
                // "CreateDocument".
                LogException.WriteException("MetaServer", MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label, m_Message == null ? "WatchEmails" : m_Document == null ? "StartDocument" : "CreateDocument", ex, m_Document, LogValues());
                m_Document = null;
                // Setting Aborted here, after the loop has already left, tells callers polling
                // Status that the action ended on an error and not on Stop.
                LogQueueStatus("Aborted\r\n" + m_Step + "\r\nError: " + ex.Message, QueueProgress.QueueStatus.Aborted);
                Status = ProcessAction.ActionStatus.Aborted;
            }
            // Runs after both a normal stop and an abort. It detaches the notification handler and
            // closes the session, and errors are ignored because the action is ending anyway.
            if (null != m_Imap)
                try
                {
                    m_Imap.Notification -= Notification;
                    if (m_Imap.IsConnected)
                        m_Imap.Disconnect();
                    m_Imap.Close();
                }
                catch
                {
                }
        }

        /// <summary>
        /// Builds the field list attached to alert emails and exception logs. Any failure returns
        /// the fields gathered so far, so logging never throws from here.
        /// </summary>
        private List<(string FieldName, string FieldValue)> LogValues()
        {
            var values = new List<(string FieldName, string FieldValue)>();
            try
            {
                values.Add(("Computer", Environment.MsEnvironment.ComputerName));
                values.Add(("Workflow", m_WorkflowDefinition.Name));
                // The array is indexed by the numeric value of the source enum, so its order must
                // follow that enum.
                values.Add(("Source", new[] { "IMAP Server", "Disk", "Gmail", "Office 365" }[(int)m_Settings.Source]));
                if (ImportEmailSettings.AttachmentMode.Disk == m_Settings.Source)
                    values.Add(("Watched folder", m_Settings.WatchedDirectory));
                else
                {
                    values.Add(("Name", m_Settings.ImapServer.InboxName));
                    values.Add(("User name", m_Settings.ImapServer.UserName));
                    values.Add(("Watched folder", m_Settings.ImapServer.WatchedFolder));
                }

                if (null != m_Message)
                {
                    var uniqueId = m_Message.MessageId.Id;
                    if (null != m_Document) values.Add(("Document", m_Document.StringId));
                    values.Add(("Id", uniqueId));
                    // A missing message date falls back to the current time. A failing date lookup
                    // only leaves out the Date field.
                    try { var date = m_Message.Date == null ? DateTime.Now : m_Message.Date.LocalTime; values.Add(("Date", date.ToLongDateString() + " " + date.ToShortTimeString())); }
                    catch { }
                    if (0 < m_Message.From.Count) values.Add(("From", m_Message.From[0].DisplayName));
                    // Only the first recipient is labelled "To". The others get a blank label, so
                    // they show as continuation lines under it.
                    string fieldName = "To";
                    foreach (var recipient in m_Message.To)
                    {
                        values.Add((fieldName, recipient.DisplayName));
                        fieldName = "   ";
                    }
                    values.Add(("Subject", m_Message.Subject));
                }
            }
            catch { }
            return values;
        }

        /// <summary>
        /// Runs ConnectImap through Utilities.DoRetry. A final failure is rethrown with the IMAP
        /// trace file name added to the message, and the inner exception keeps the cause.
        /// </summary>
        internal static void Connect(string actionLabel, Imap imap, ImapServer imapServer, OfficeConnector officeConnector)
        {
            try
            {
                Utilities.DoRetry<bool>(500, 2, 4, ConnectImap, imap, imapServer, officeConnector);
            }
            catch (Exception ex)
            {
                throw new Exception((ex.Message + " " + imap.TraceFileName).Trim(), ex);
            }
        }

        /// <summary>
        /// Disconnects any half-open session on failure. Connection errors whose text matches one
        /// of the listed phrases are wrapped in RetryException for DoRetry, and any other error is
        /// rethrown as it is.
        /// </summary>
        private static readonly Func<Imap, ImapServer, OfficeConnector, bool> ConnectImap = (imap, imapServer, officeConnector) =>
        {
            try
            {
                Connect(imap, imapServer, officeConnector);
                return true;
            }
            catch (Exception ex)
            {
                if (imap.IsConnected)
                    imap.Disconnect();

                if (ex.Message.Contains("AUTHENTICATE failed") ||
                    ex.Message.Contains("User is authenticated but not connected") ||
                    ex.Message.Contains("did not properly respond after a period of time") ||
                    ex.Message.Contains("Connection attempt timed out.") ||
                    ex.Message.Contains("The operation was not completed within the specified time limit") ||
                    ex.Message.Contains("Connection was closed by the remote connection end") ||
                    ex.Message.Contains("An existing connection was forcibly closed by the remote host") ||
                    ex.Message.Contains("Fatal error 'ProtocolVersion' has been encountered on the local connection end."))
                    throw new RetryException(ex);

                throw;
            }
        };

        /// <summary>
        /// Authentication 1 uses a Gmail access token and 2 uses an Office connector token. Both go
        /// through the same initial-response builder, and any other value uses the server settings
        /// directly.
        /// </summary>
        private static void Connect(Imap imap, ImapServer imapServer, OfficeConnector officeConnector)
        {
            switch (imapServer.Authentication)
            {
                // An empty token throws before any connection attempt. The Gmail e-mail address is
                // looked up from the token itself.
                case 1:
                    var gmailToken = EvlaNia.Gmail.GmailConnector.GetAccessToken(new GmailServerDataStore(), imapServer.UserName);
                    if (string.IsNullOrEmpty(gmailToken))
                        throw new Exception("Missing access token");
                    var gmailResponse = EvlaNia.Gmail.GmailConnector.PrepareInitialResponse(EvlaNia.Gmail.GmailConnector.GetEmail(gmailToken), gmailToken);
                    imap.Connect("imap.gmail.com", gmailResponse);
                    break;

                case 2:
                    var officeLog = new Log(Log.DirectoryName(false, "MetaServer"), "Office");
                    officeConnector.Connect(officeLog, imapServer.UserName);
                    var officeToken = officeConnector.AccessToken;
                    if (string.IsNullOrEmpty(officeToken))
                        throw new Exception("Missing access token");
                    // A configured Mailbox wins over the signed-in user name, which allows a
                    // mailbox other than the account's own.
                    var officeResponse = EvlaNia.Gmail.GmailConnector.PrepareInitialResponse(string.IsNullOrEmpty(imapServer.Mailbox) ? officeConnector.UserName : imapServer.Mailbox, officeToken);
                    imap.Connect("outlook.office365.com", officeResponse);
                    break;

                default:
                    imap.Connect(imapServer);
                    break;
            }
        }

        /// <summary>
        /// The disk counterpart of WatchEmails. Each pass checks that the watched folder can be
        /// reached, lists ready .eml/.msg files oldest first, or imports one of them. An
        /// unreachable folder only delays, while any other exception aborts the action.
        /// </summary>
        private void WatchFiles()
        {
            // Each start begins with no recorded folder outage.
            m_ErrorTimeoutStart = DateTime.MaxValue;
            try
            {
                LogQueueStatus("Connecting", QueueProgress.QueueStatus.Initializing);
                m_Step = Step.Connect;
                var availableDocuments = new DocumentInfo[] { };
                var documentIndex = 0;
                int watchDelayLoops = 0;
                while (ProcessAction.ActionStatus.Running == Status)
                {
                    if (0 < watchDelayLoops)
                    {
                        var pause = Pause.True;
                        Thread.Sleep(m_HalfDelayMilliseconds);
                        if (pause == Pause.True)
                        {
                            Thread.Sleep(m_HalfDelayMilliseconds);
                            watchDelayLoops--;
                            continue;
                        }
                    }

                    if (m_ReloadWorkflow)
                        lock (this)
                        {
                            m_ReloadWorkflow = false;
                            m_WorkflowDefinition = WorkflowManager.Instance.ActiveWorkflow(WorkflowId);
                        }

                    // Unlike email mode, a pause keeps the current step. A run through the listed
                    // files goes on where it stopped once the pause ends.
                    if (Pause.True)
                    {
                        LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                        watchDelayLoops = Loops(WaitForDocumentTimeoutSeconds);
                        continue;
                    }

                    switch (m_Step)
                    {
                        case Step.Connect:
                            // The reachability check is repeated before every listing, so a lost
                            // network share delays the loop instead of aborting it.
                            if (!IsWatchedFolderReachable())
                            {
                                watchDelayLoops = Loops(ImportTimeoutSeconds);
                                continue;
                            }

                            m_Step = Step.ListDocuments;
                            break;

                        case Step.ListDocuments:
                            if (!IsWatchedFolderReachable())
                            {
                                watchDelayLoops = Loops(ImportTimeoutSeconds);
                                continue;
                            }

                            LogQueueStatus("Retrieving list of documents", QueueProgress.QueueStatus.Running);
                            availableDocuments = ListDocuments();
                            documentIndex = 0;
                            // An empty folder goes through WaitForDocument, which sleeps before
                            // listing again.
                            m_Step = 0 < availableDocuments.Length ? Step.ImportDocument : Step.WaitForDocument;
                            break;

                        case Step.ImportDocument:
                        {
                            var today = DateTime.Today;
                            if (today != m_LicenseCheck)
                            {
                                var workflowCounts = WorkflowManager.Instance.WorkflowCounts();
                                if (workflowCounts[0] > workflowCounts[1] + workflowCounts[2])
                                    throw new Exception($"You are only licensed for {workflowCounts[1] + workflowCounts[2]} workflows.");

                                m_LicenseCheck = today;
                            }

                            var licenseStatus = LicenseManager.Instance.LicenseStatus(LicenseInfo.MsModule.MetaServerActions);
                            if (LicenseManager.Status.Licensed != licenseStatus)
                            {
                                LogQueueStatus(LicenseManager.Status.NotLicensed == licenseStatus ? "Paused: Module is not licensed" : "Paused: Module has expired", QueueProgress.QueueStatus.Pause);
                                watchDelayLoops = Loops(ImportTimeoutSeconds);
                            }
                            else if (m_DocumentManager.IsFull(false))
                            {
                                LogQueueStatus("Paused: Waiting for documents to be processed", QueueProgress.QueueStatus.Pause);
                                watchDelayLoops = Loops(ImportTimeoutSeconds);
                            }
                            else
                            {
                                // An empty unique id tells ImportEmail to take the disk branch
                                // with this DocumentInfo. After the last file the folder is listed
                                // again at once.
                                ImportEmail(string.Empty, availableDocuments[documentIndex], documentIndex, availableDocuments.Length);
                                if (++documentIndex >= availableDocuments.Length)
                                {
                                    documentIndex = 0;
                                    m_Step = Step.ListDocuments;
                                }
                            }

                            break;
                        }

                        // Sleeps for WaitForDocumentTimeoutSeconds, then lists again. The disk
                        // loop has no change notifications and relies on polling alone.
                        case Step.WaitForDocument:
                            LogQueueStatus("Waiting for document", QueueProgress.QueueStatus.Running);
                            watchDelayLoops = Loops(WaitForDocumentTimeoutSeconds);
                            m_Step = Step.ListDocuments;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    EmailAlertAction.SendErrorEmail((EmailAlertSettings)m_WorkflowDefinition.Actions[0], GetType().Name, m_WorkflowDefinition.LogEmail, MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label, m_Message == null ? "WatchEmails" : m_Document == null ? "StartDocument" : "CreateDocument", ex, m_Document, LogValues());
                }
                catch { }

                LogException.WriteException("MetaServer", MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label, m_Message == null ? "WatchEmails" : m_Document == null ? "StartDocument" : "CreateDocument", ex, m_Document, LogValues());
                m_Document = null;
                LogQueueStatus("Aborted\r\n" + m_Step + "\r\nError: " + ex.Message, QueueProgress.QueueStatus.Aborted);
                Status = ProcessAction.ActionStatus.Aborted;
            }
        }

        /// <summary>
        /// Creates the watched folder if needed and enumerates it. Success clears the outage
        /// marker, and failure starts or advances the outage timer described below.
        /// </summary>
        private bool IsWatchedFolderReachable()
        {
            try
            {
                Utilities.CreateDirectory(m_Settings.WatchedDirectory);
                Directory.EnumerateFiles(m_Settings.WatchedDirectory, "*.*", SearchOption.AllDirectories);
                m_ErrorTimeoutStart = DateTime.MaxValue;
                return true;
            }
            catch
            {
                LogQueueStatus(m_Step + ": Watched folder is not reachable", QueueProgress.QueueStatus.AutoResumeError);
                // With folder messages turned off, the start is reset on every failure, so the
                // branch below is never reached and no alert is sent.
                if (!ServerSettings.Instance.FolderMessage)
                    m_ErrorTimeoutStart = DateTime.MaxValue;

                // The first failure records the time. With FolderTimeoutMinutes = 30, a failure at
                // minute 0 starts the clock, and a failure at minute 31 sends a single alert.
                if (DateTime.MaxValue == m_ErrorTimeoutStart)
                    m_ErrorTimeoutStart = DateTime.Now;
                else if (m_ErrorTimeoutStart + TimeSpan.FromMinutes(ServerSettings.Instance.FolderTimeoutMinutes) < DateTime.Now)
                {
                    try
                    {
                        EmailAlertAction.SendErrorEmail((EmailAlertSettings)m_WorkflowDefinition.Actions[0], GetType().Name, m_WorkflowDefinition.LogEmail, MetaServer.ServerValues(Status == ProcessAction.ActionStatus.Stop), Label, "", new Exception("Watched folder is not reachable"), null, LogValues());
                    }
                    catch { }

                    // After the alert, the start is moved to MaxValue minus the timeout minus 5
                    // minutes. Start plus timeout then never falls behind now, so no further
                    // alerts are sent until a success resets the marker.
                    m_ErrorTimeoutStart = DateTime.MaxValue - TimeSpan.FromMinutes(ServerSettings.Instance.FolderTimeoutMinutes) - TimeSpan.FromMinutes(5);
                }

                // Gives the server settings a chance to reconnect network folders before the next
                // check.
                ServerSettings.Instance.RetryNetworkFolders();
                return false;
            }
        }

        /// <summary>
        /// Collects every .eml/.msg file under the watched folder, in any letter case, that is
        /// ready to import, sorted by last write time. A file that was renamed with the reserved
        /// extension does not match and is left out.
        /// </summary>
        private DocumentInfo[] ListDocuments()
        {
            var availableDocuments = new SortedList<string, DocumentInfo>();
            try
            {
                var ff = Directory.EnumerateFiles(m_Settings.WatchedDirectory, "*.*", SearchOption.AllDirectories);
                foreach (var fileName in ff)
                {
                    var extension = Path.GetExtension(fileName)?.ToUpper();
                    var extensionIndex = m_ValidExtensions.IndexOf(extension);
                    if (-1 != extensionIndex)
                        AddToAvailableDocuments(availableDocuments, fileName);
                }
            }
            catch
            {
                // An error before any file was collected gives an empty list and a wait. An error
                // after some were collected is rethrown and aborts the action.
                if (0 < availableDocuments.Count)
                    throw;
            }

            return availableDocuments.Select(kvp => kvp.Value).ToArray();
        }

        private void AddToAvailableDocuments(SortedList<string, DocumentInfo> availableDocuments, string fileName)
        {
            // Skips files that Utilities.IsFileAvailable rejects, and files written within the
            // last m_ImportDelaySeconds, so files still being copied are left for a later listing.
            if (Utilities.IsFileAvailable(fileName, 5))
            {
                var fileInfo = new FileInfo(fileName);
                if (m_ImportDelaySeconds < (DateTime.Now - fileInfo.LastWriteTime).TotalSeconds)
                {
                    var jobFileName = Path.GetFileName(fileName);
                    // The key is a 17-digit last-write timestamp followed by the current count as
                    // 10 digits, such as "…0000000003" for the fourth file added. The SortedList
                    // then orders oldest first, and files with the same time cannot share a key.
                    var scanDateIndex = fileInfo.LastWriteTime.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + string.Format("{0:D10}", availableDocuments.Count);
                    // The subdirectory is the part between the watched folder and the file name.
                    // For "C:\In" and "C:\In\a\b\x.eml" the substring is "\a\b\", trimmed to
                    // "a\b".
                    var availableDocument = new DocumentInfo(Path.GetFileNameWithoutExtension(fileName), fileName.Substring(m_Settings.WatchedDirectory.Length, fileName.Length - m_Settings.WatchedDirectory.Length - jobFileName.Length).Trim('\\', '/'), jobFileName, "");
                    availableDocuments.Add(scanDateIndex, availableDocument);
                }
            }
        }

        /// <summary>
        /// Only changes the status. The loop ends at its next check, after any wait or import in
        /// progress finishes.
        /// </summary>
        public void Stop()
        {
            Status = ProcessAction.ActionStatus.Stop;
        }

        /// <summary>
        /// A running action disposes the IMAP session, and one that has already left Running only
        /// aborts it. The status then becomes Stop either way.
        /// </summary>
        public void Abort()
        {
            if (null != m_Imap)
            {
                if (ProcessAction.ActionStatus.Running == Status)
                    m_Imap.Dispose();
                else
                    m_Imap.Abort();
            }

            Status = ProcessAction.ActionStatus.Stop;
        }

        /// <summary>
        /// Turns seconds into wait loops of two half-delays each. With m_HalfDelayMilliseconds =
        /// 500, Loops(60) = 60 × 500 / 500 = 60, and the result is never below 1.
        /// </summary>
        private int Loops(int seconds) => Math.Max(1, seconds * 500 / m_HalfDelayMilliseconds);

        /// <summary>
        /// Updates the shared queue progress under its own lock, so readers never see a message
        /// paired with the wrong status.
        /// </summary>
        private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, string documentStringId = "")
        {
            lock (QueueStatus)
            {
                QueueStatus.LastCall = DateTime.Now;
                QueueStatus.Message = message;
                // Only calls that name a document also record it as the last applied document,
                // with the same timestamp as LastCall.
                if (!string.IsNullOrEmpty(documentStringId))
                {
                    QueueStatus.LastTimeApplied = QueueStatus.LastCall;
                    QueueStatus.LastApplied = documentStringId.Trim();
                }

                QueueStatus.Status = status;
            }
        }

        /// <summary>
        /// Returns the unique ids of unseen messages. An interrupted download is put first, even if
        /// it no longer shows as unseen.
        /// </summary>
        private List<string> ListEmails()
        {
            var messageIds = m_Imap.Search(Rebex.Net.ImapSearchParameter.NotSeen).Select(message => message.UniqueId).ToList();
            // The failed id is added only once; when it is already in the unseen results, it stays
            // where the search put it.
            if (!string.IsNullOrEmpty(m_FailedMessageId) && !messageIds.Contains(m_FailedMessageId))
                messageIds.Insert(0, m_FailedMessageId);

            return messageIds;
        }

        /// <summary>
        /// Imports one item. A non-null DocumentInfo means a disk file, and otherwise
        /// messageUniqueId names an IMAP message. A failure after a document was created logs
        /// against that document, deletes its directory, and rethrows so the loop aborts.
        /// </summary>
        private void ImportEmail(string messageUniqueId, DocumentInfo documentInfo, int messageIndex, int messageCount)
        {
            m_Document = null;
            m_Message = null;
            string sourceFileName = null;
            try
            {
                if (null == documentInfo)
                {
                    LogQueueStatus($"Importing email {messageIndex + 1} of {messageCount}: {messageUniqueId}", QueueProgress.QueueStatus.Running);
                    sourceFileName = MetaServer.GetTempFileName("Import Email", ".eml");
                    // Set before the download and cleared right after GetMessage returns. A failed
                    // download therefore leaves the id for ListEmails to retry.
                    m_FailedMessageId = messageUniqueId;

                    var messageInfo = m_Imap.GetMessageInfo(messageUniqueId, (Rebex.Net.ImapListFields)799);
                    // A sender not on the whitelist returns before the download. The message is
                    // not flagged and m_FailedMessageId still holds its id.
                    if (!IsWhitelisted(m_Settings.ImapServer.Whitelist, messageInfo.From))
                        return;

                    m_Imap.GetMessage(messageUniqueId, sourceFileName);
                    m_FailedMessageId = string.Empty;
                    m_Message = new Rebex.Mail.MailMessage();
                    m_Message.Load(sourceFileName);
                    ImportMailMessage(messageUniqueId, messageIndex, messageCount, "IMAP, " + m_ImapServer.UserName);
                    m_Message = null;

                    // The message is flagged only after ImportMailMessage succeeds, so a failed
                    // import leaves it as it was on the server.
                    m_Imap.SetMessageFlags(messageUniqueId, (Rebex.Net.ImapFlagAction)0, (Rebex.Net.ImapMessageFlags)1);
                }
                else
                {
                    // Rebuilds the full path from the watched folder, the subdirectory and the
                    // file name that ListDocuments stored.
                    var originalFileName = Path.Combine(Path.Combine(m_Settings.WatchedDirectory, documentInfo.SubDirectory), documentInfo.FileNames[0]);
                    var importFileName = originalFileName + ImportReservedExtension;
                    try
                    {
                        // Renaming with the reserved extension claims the file for this computer.
                        // If the move fails, for example because the file is gone or locked, the
                        // file is skipped without an error.
                        Utilities.MoveFile(originalFileName, importFileName);
                    }
                    catch
                    {
                        return;
                    }
                    LogQueueStatus($"Importing email {messageIndex + 1} of {messageCount}: {documentInfo.FileNames[0]}", QueueProgress.QueueStatus.Running);
                    try
                    {
                        m_Message = new Rebex.Mail.MailMessage();
                        m_Message.Load(importFileName);
                        m_FailedMessageId = messageUniqueId;
                        ImportMailMessage(messageUniqueId, messageIndex, messageCount, m_Settings.WatchedDirectory, documentInfo.SubDirectory, documentInfo.FileNames[0]);
                    }
                    catch
                    {
                        // A failed import renames the file back, so it shows up in the next
                        // listing again.
                        Utilities.MoveFile(importFileName, originalFileName);
                        throw;
                    }
                    // Only a successful import archives or removes the reserved file, following
                    // the archive settings.
                    ImportFromFolderAction.ArchiveFile(m_WorkflowDefinition.Name, m_Settings.WatchedDirectory, documentInfo, ImportReservedExtension, m_Settings.ArchiveFile, m_Settings.ArchiveDirectory, m_Settings.DeleteEmptyDirectories, false, "");
                }
            }
            catch (Exception ex)
            {
                if (null != m_Document)
                {
                    // ChangeExtension with null removes the extension from the written log path
                    // before DocumentManager.Log records it for the document.
                    var errorFileName = Path.ChangeExtension(LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "Unable to load file", ex, m_Document), null);
                    m_DocumentManager.Log(errorFileName, m_Document);
                    m_DocumentManager.DeleteDocumentDirectory(m_Document.Id);
                }

                // Disk imports are rethrown with the full file path in the message, so the abort
                // report names the file.
                if (null != documentInfo)
                    throw new Exception("Unable to load file: " + Path.Combine(Path.Combine(m_Settings.WatchedDirectory, documentInfo.SubDirectory), documentInfo.FileNames[0]), ex);

                throw;
            }
            finally
            {
                // The temporary .eml from an IMAP download is deleted on every path, including the
                // early whitelist return.
                if (null != sourceFileName)
                    Utilities.DeleteFile(sourceFileName);
            }
        }

        /// <summary>
        /// An empty whitelist name lets everyone through. Otherwise every row of the first field of
        /// the first table in the named database is a pattern, and the method returns true on the
        /// first sender address that matches.
        /// </summary>
        private bool IsWhitelisted(string dbName, Rebex.Mime.Headers.MailAddressCollection emailFrom)
        {
            if (string.IsNullOrEmpty(dbName))
                return true;

            var connector = (RaltaVik.Database.IDbConnector)MetaServerDbManager.Instance.MetaServerConnector(dbName);
            var dbTables = connector.GetTables(false);
            var dbFields = connector.GetQueryFields(dbTables[0]);
            var result = connector.FindAll(dbTables[0], new[] { dbFields[0] }, true, 0);
            foreach (var line in result.Lines)
            {
                // Only * and ? are turned into regex wildcards. "a?c*" becomes "^a.c.*$" and
                // matches "abcd" in any letter case, and other characters reach the regex as they
                // are.
                var pattern = "^" + line[0].Replace("*", ".*").Replace("?", ".") + "$";
                foreach (var from in emailFrom)
                    if (Regex.IsMatch(from.Address, pattern, RegexOptions.IgnoreCase))
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the archive attachment under a folder named by its index, extracts it there,
        /// nested archives included, and returns only the extracted files whose type passes the
        /// file-type mask. Everything else in the archive is dropped.
        /// </summary>
        private EmailAttachment[] ExtractArchive(string tempDirectory, Rebex.Mail.Attachment attachment, int attachmentIndex, string archiveExtension)
        {
            var attachmentsTempDirectory = Path.Combine(tempDirectory, $"{attachmentIndex}");
            Utilities.CreateDirectory(attachmentsTempDirectory);
            var zipFileName = Path.Combine(attachmentsTempDirectory, "Attachment" + archiveExtension);
            attachment.Save(zipFileName);
            var extractedAttachments = Path.Combine(attachmentsTempDirectory, "Extracted");
            Utilities.CreateDirectory(extractedAttachments);
            Extract(zipFileName, extractedAttachments);
            var emailAttachments = new List<EmailAttachment>();
            // The search is recursive, so files from nested archives, extracted into subfolders by
            // Extract, are also considered.
            foreach (var extractedAttachment in Directory.GetFiles(extractedAttachments, "*.*", SearchOption.AllDirectories))
            {
                var extractedExtension = Path.GetExtension(extractedAttachment);
                if (IsOfImageFileType(extractedExtension.ToUpper(), m_Settings.FileTypes))
                {
                    var fileName = extractedAttachment;
                    emailAttachments.Add(new EmailAttachment(fileName, Path.GetFileName(extractedAttachment), RaltaVik.Mime.Type(extractedExtension)));
                }
            }

            return emailAttachments.ToArray();
        }

        /// <summary>
        /// Extracts .zip and .rar by extension, then recurses over every file now in the folder.
        /// Each inner archive goes into a sibling folder named after it, and files of any other
        /// extension end the recursion at the default case.
        /// </summary>
        private static void Extract(string archiveFileName, string folder)
        {
            switch (Path.GetExtension(archiveFileName).ToLower())
            {
                case ".zip":
                    // Zip entries whose path would end up outside the target folder are skipped.
                    using (var zip = ZipArchive.Read(archiveFileName))
                        foreach (var item in zip)
                            if (IsInsideFolder(folder, item.Name))
                                item.Extract(folder);
                    break;

                case ".rar":
                    Utilities.CreateDirectory(folder); // SharpCompress extracts only into an existing folder
                    using (var rar = SharpCompress.Archives.Rar.RarArchive.Open(archiveFileName))
                        rar.WriteToDirectory(folder, new SharpCompress.Common.ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                    break;

                default:
                    return;
            }

            // The file list is taken once before the recursion, so folders created by inner
            // extractions are handled by the recursive calls and not by this loop.
            foreach (var innerArchiveFileName in Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories))
                Extract(innerArchiveFileName, Path.Combine(folder, Path.GetFileNameWithoutExtension(innerArchiveFileName)));
        }

        /// <summary>
        /// Resolves the entry against the folder and checks the prefix, ignoring case. For folder
        /// "C:\T\X", the entry "..\a.txt" resolves to "C:\T\a.txt", which does not start with
        /// "C:\T\X\", so it returns false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string entryName)
        {
            var basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var entryPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            return entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Bits select types: 1 TIFF, 2 PDF, 4 JPEG, 8 PNG, 16 Word, 32 Excel, 64 text. With 6,
        /// only PDF and JPEG pass, and a Word, Excel or text match also requires the OCR module
        /// license or throws.
        /// </summary>
        public static bool IsOfImageFileType(string extension, int imageFileTypes)
        {
            if ((1 & imageFileTypes) != 0 && extension.IsTif()) return true;
            if ((2 & imageFileTypes) != 0 && extension.IsPdf()) return true;
            if ((4 & imageFileTypes) != 0 && extension.IsJpg()) return true;
            if ((8 & imageFileTypes) != 0 && extension.IsPng()) return true;
            if ((16 & imageFileTypes) != 0 && extension.IsWord()) { ValidateLicense(LicenseInfo.MsModule.MetaServerOcr); return true; }
            if ((32 & imageFileTypes) != 0 && extension.IsExcel()) { ValidateLicense(LicenseInfo.MsModule.MetaServerOcr); return true; }
            if ((64 & imageFileTypes) != 0 && extension.IsTxt()) { ValidateLicense(LicenseInfo.MsModule.MetaServerOcr); return true; }
            return false;
        }

        /// <summary>
        /// Returns only for Licensed. Expired gets its own message, and every other status throws
        /// "not licensed".
        /// </summary>
        internal static void ValidateLicense(LicenseInfo.MsModule module)
        {
            switch (LicenseManager.Instance.LicenseStatus(module))
            {
                case LicenseManager.Status.Expired:
                    throw new Exception($"Module {module} has expired.");

                default:
                    throw new Exception($"Module {module} is not licensed.");

                case LicenseManager.Status.Licensed:
                    break;
            }
        }

        /// <summary>
        /// Gives each message a fresh Temp folder under the action's temp directory and deletes it
        /// afterwards even on failure. The forced-import time moves forward only when the import
        /// succeeds.
        /// </summary>
        private void ImportMailMessage(string messageUniqueId, int messageIndex, int messageCount, string watchedFolder, string subDirectory = "", string msgFileName = "")
        {
            var emailTempDirectory = Path.Combine(m_TempDirectory, "Temp");
            Utilities.DeleteDirectory(emailTempDirectory);
            Utilities.CreateDirectory(emailTempDirectory);

            try
            {
                ImportMessage(messageUniqueId, messageIndex, messageCount, watchedFolder, subDirectory, msgFileName, emailTempDirectory);
            }
            finally
            {
                Utilities.DeleteDirectory(emailTempDirectory);
            }

            var now = DateTime.Now;
            m_ForceImportTimeout = now + TimeSpan.FromSeconds(ForceImportTimeoutSeconds);
        }

        /// <summary>
        /// Builds the attachment list, expanding archives, takes the body text, chooses the
        /// attachments that pass the file-type mask, then starts documents according to the import
        /// mode.
        /// </summary>
        private void ImportMessage(string messageUniqueId, int messageIndex, int messageCount, string watchedFolder, string subDirectory, string msgFileName, string emailTempDirectory)
        {
            var message = m_Message;
            var attachments = new List<EmailAttachment>();
            for (var i = 0; i < message.Attachments.Count; i++)
            {
                var attachment = message.Attachments[i];
                // When the display name has an extension, that extension decides the MIME type,
                // and an unknown one falls back to the .bin type. Without an extension, the
                // attachment's own media type is kept.
                var attachmentExtension = Path.GetExtension(EmailAttachment.NormalizedName(attachment.DisplayName));
                var attachmentType = attachment.MediaType;
                if (!string.IsNullOrEmpty(attachmentExtension))
                {
                    attachmentType = RaltaVik.Mime.Type(attachmentExtension);
                    if (string.IsNullOrEmpty(attachmentType))
                        attachmentType = RaltaVik.Mime.Type(".bin");
                }

                // Zip, gzip and rar attachments are replaced by their selected contents, so
                // indexes into attachments refer to the expanded list and not to
                // message.Attachments.
                if ("application/x-gzip" == attachmentType || "application/zip" == attachmentType)
                    attachments.AddRange(ExtractArchive(emailTempDirectory, attachment, i, ".zip"));
                else if ("application/x-rar-compressed" == attachmentType)
                    attachments.AddRange(ExtractArchive(emailTempDirectory, attachment, i, ".rar"));
                else
                    attachments.Add(new EmailAttachment(attachment, attachmentType));
            }

            var bodyText = message.BodyText;
            // An HTML body replaces the plain-text body with its converted text. A failed
            // conversion is logged and the plain-text body is kept.
            if (!string.IsNullOrEmpty(message.BodyHtml))
                try
                {
                    bodyText = ConvertHtmlToTextSettings.Apply(message.BodyHtml, MetaServer.GetTempDirectory());
                }
                catch (Exception ex)
                {
                    LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ConvertToText", ex);
                }

            // Collects indexes into the expanded list. Word, Excel and text attachments that pass
            // throw at once when the OCR module is not licensed.
            var selectedAttachments = new List<int>();
            for (var i = 0; i < attachments.Count; i++)
            {
                var attachment = attachments[i];
                var emailAttachment = new EvlaNia.Document.EmailAttachment(attachment.DisplayName, attachment.MimeType);
                if (emailAttachment.IsOfImageFileType(m_Settings.FileTypes))
                {
                    if (emailAttachment.Extension.IsExcel() || emailAttachment.Extension.IsWord() || emailAttachment.Extension.IsTxt())
                        ValidateLicense(LicenseInfo.MsModule.MetaServerOcr);

                    selectedAttachments.Add(i);
                }
            }

            // The body-only mode, or no selected attachment, gives one document for the whole
            // message. Body-and-attachments mode gives one merged document, flagged
            // SomeFilesConditionMet when some attachments were not selected. Otherwise one
            // selected attachment gives one document, and several go through SplitEmail.
            if (ImportEmailSettings.ImportMode.EmailBody == m_Settings.Import || 0 == selectedAttachments.Count)
                StartDocument(watchedFolder, subDirectory, msgFileName, messageUniqueId, messageIndex, messageCount, message, attachments.ToArray(), ImportEmailSettings.ImportMode.EmailBody == m_Settings.Import ? ImportConditionType.AllFilesConditionMet : ImportConditionType.NoFileConditionMet, bodyText, m_WorkflowDefinition, null);
            else if (ImportEmailSettings.ImportMode.EmailBodyAndAttachments == m_Settings.Import)
                StartDocument(watchedFolder, subDirectory, msgFileName, messageUniqueId, messageIndex, messageCount, message, attachments.ToArray(), attachments.Count == selectedAttachments.Count ? ImportConditionType.AllFilesConditionMet : ImportConditionType.SomeFilesConditionMet, bodyText, m_WorkflowDefinition, selectedAttachments);
            else if (1 == selectedAttachments.Count)
                StartDocument(watchedFolder, subDirectory, msgFileName, messageUniqueId, messageIndex, messageCount, message, attachments.ToArray(), ImportConditionType.AllFilesConditionMet, bodyText, m_WorkflowDefinition, null, selectedAttachments[0]);
            else
                SplitEmail(watchedFolder, subDirectory, msgFileName, messageUniqueId, messageIndex, messageCount, message, attachments.ToArray(), ImportConditionType.AllFilesConditionMet, bodyText, m_WorkflowDefinition, selectedAttachments);
        }

        /// <summary>
        /// Creates one document per selected attachment and links them as a set. The set header
        /// file is saved only after every document has been started.
        /// </summary>
        private void SplitEmail(string watchedFolder, string subDirectory, string msgFileName, string messageUniqueId, int messageIndex, int messageCount, Rebex.Mail.MailMessage message, EmailAttachment[] attachments, ImportConditionType importCondition, string body, WorkflowDefinition workflowDefinition, List<int> selectedAttachments)
        {
            DateTime setId;
            string setDirectory;
            // Draws new ids until one has no existing set directory, so two sets never share a
            // folder.
            do
            {
                setId = m_DocumentManager.NewDocumentId();
                setDirectory = m_DocumentManager.DocumentEmailSetDirectory(setId);
            }
            while (Directory.Exists(setDirectory));

            Utilities.CreateDirectory(setDirectory);

            var headerFileName = Path.Combine(setDirectory, "Set");

            var documentCount = selectedAttachments.Count;
            // Each StartDocument returns its document id, which the header collects in the order
            // the documents were started.
            var setHeader = new SetHeader(true);
            for (var i = 0; i < documentCount; i++)
            {
                var attachmentIndex = selectedAttachments[i];
                // With attachments 0, 2 and 5 selected, the documents get DocumentIndex 0, 1 and
                // 2, DocumentCount 3, and attachment indexes 0, 2 and 5.
                setHeader.Add(StartDocument(watchedFolder, subDirectory, msgFileName, messageUniqueId, messageIndex, messageCount, message, attachments, importCondition, body, workflowDefinition, null, attachmentIndex, new SetInfo { Id = setId, DocumentIndex = i, DocumentCount = documentCount }));
            }

            setHeader.DocumentCount = documentCount;

            m_DocumentManager.SaveSetHeader(headerFileName, setHeader);
        }

        /// <summary>
        /// Creates a document and starts it in one of three forms. A non-null selectedAttachments
        /// gives a merged body and attachments document, an attachmentIndex other than -1 gives a
        /// single attachment, and otherwise the whole message is one MsgFile document. The method
        /// returns the document id.
        /// </summary>
        private DateTime StartDocument(string watchedFolder, string subDirectory, string msgFileName, string messageUniqueId, int messageIndex, int messageCount, Rebex.Mail.MailMessage message, EmailAttachment[] attachments, ImportConditionType importCondition, string body, WorkflowDefinition workflowDefinition, List<int> selectedAttachments = null, int attachmentIndex = -1, SetInfo emailSetInfo = null)
        {
            // Stored in m_Document at once, so the error handler in ImportEmail can log against
            // the document and delete its directory if the steps below fail.
            m_Document = m_DocumentManager.CreateDocument($"[Server {Label}]", workflowDefinition, m_ActionIndex, m_Settings.ImportPageSetupSettings.ImageJpegQuality, emailSetInfo: emailSetInfo);
            var document = m_Document;
            document.FileDate = document.Id;
            var emailTempDirectory = m_DocumentManager.DocumentEmailDirectory(document.Id);
            var email = new Email(m_Settings.Source, messageUniqueId, message, attachments, importCondition, body, m_ImapServer, m_ImapDestinations, emailTempDirectory);
            if (null != selectedAttachments)
            {
                var description = "Email body and attachments";
                // The default description stays for a source of -1. Disk uses the message file
                // name, and IMAP sources use the first sender address and the message date.
                switch (email.Source)
                {
                    case -1:
                        break;

                    case ImportEmailSettings.AttachmentMode.Disk:
                        description = Path.GetFileNameWithoutExtension(msgFileName);
                        break;

                    case ImportEmailSettings.AttachmentMode.Imap:
                    case ImportEmailSettings.AttachmentMode.ImapGmail:
                    case ImportEmailSettings.AttachmentMode.ImapOffice:
                    default:
                        if (0 < email.Header.From.Length)
                            description = "From: " + email.Header.From[0].Address + " ";
                        description += "Date: " + email.Header.Date.ToLongDateString() + " " + email.Header.Date.ToShortTimeString();
                        break;
                }

                // Index -2 with file name "0.PDF" marks the merged output, and MergeAttachments
                // lists the chosen indexes into the expanded attachment list.
                document.SetDiskDocument(m_DocumentManager.DocumentCreatedFilesDirectory(document.Id), m_DocumentManager.DocumentProcessedDirectory(document.Id), watchedFolder, subDirectory, msgFileName, email, DiskDocument.DocumentType.MsgEmail, -2, 0 + ".PDF", description, m_InvalidPdfFileName, m_InvalidPdfPageCount);
                document.MergeFitTypes = m_Settings.ImportPageSetupSettings.ImageFitTypes;
                document.MergePageSize = m_Settings.ImportPageSetupSettings.ImagePageSize;
                document.ImportMode = m_Settings.Import;
                document.MergeBody = m_Settings.MergeBody;
                document.MergeAttachments = selectedAttachments.ToArray();
                document.ConvertEmailBody = new[] { m_Settings.ConvertBodySettings };
                document.FileFormat = ImageFileFormat.Format.PdfRZ;
                document.PdfFormat = ImageFileFormat.PdfFormat.Pdf;
                m_DocumentManager.StartNewDocument(document, m_ActionIndex);
            }
            else if (-1 != attachmentIndex)
            {
                var attachment = email.Attachments[attachmentIndex];
                var attachmentExtension = attachment.FileExtension();
                // The file name is the index plus the original extension; attachment 3 with ".pdf"
                // becomes "3.pdf". The display name loses that extension, ignoring case.
                var attachmentFileName = attachmentIndex + attachmentExtension;
                var attachmentDisplayName = attachment.DisplayName;
                if (attachmentDisplayName.EndsWith(attachmentExtension, StringComparison.CurrentCultureIgnoreCase))
                    attachmentDisplayName = attachmentDisplayName.Substring(0, attachmentDisplayName.Length - attachmentExtension.Length);
                document.SetDiskDocument(m_DocumentManager.DocumentCreatedFilesDirectory(document.Id), m_DocumentManager.DocumentProcessedDirectory(document.Id), watchedFolder, subDirectory, msgFileName, email, DiskDocument.DocumentType.MsgEmail, attachmentIndex, attachmentFileName, attachmentDisplayName, m_InvalidPdfFileName, m_InvalidPdfPageCount);
                document.MergeFitTypes = m_Settings.ImportPageSetupSettings.ImageFitTypes;
                document.MergePageSize = m_Settings.ImportPageSetupSettings.ImagePageSize;
                document.ImportMode = m_Settings.Import;
                document.MergeBody = m_Settings.MergeBodyPerAttach;
                document.MergeAttachments = new[] { attachmentIndex };
                document.ConvertEmailBody = new[] { m_Settings.ConvertBodySettings };
                // The extension picks the output: PDF stays PDF, JPEG, TIFF and PNG keep their
                // image formats, Excel, Word and text use the convert tool, and anything else is
                // NoImage with PDF handling.
                document.FileFormat = attachment.Extension.IsPdf() ? ImageFileFormat.Format.PdfRZ : attachment.Extension.IsJpg() ? ImageFileFormat.Format.Jpeg : attachment.Extension.IsTif() ? ImageFileFormat.Format.TiffLzw : attachment.Extension.IsPng() ? ImageFileFormat.Format.Png : attachment.Extension.IsExcel() ? ImageFileFormat.Format.Excel : attachment.Extension.IsWord() ? ImageFileFormat.Format.Word : attachment.Extension.IsTxt() ? ImageFileFormat.Format.Text : ImageFileFormat.Format.NoImage;
                document.PdfFormat = attachment.Extension.IsPdf() ? ImageFileFormat.PdfFormat.Pdf : attachment.Extension.IsJpg() ? ImageFileFormat.PdfFormat.Images : attachment.Extension.IsTif() ? ImageFileFormat.PdfFormat.Images : attachment.Extension.IsPng() ? ImageFileFormat.PdfFormat.Images : attachment.Extension.IsExcel() ? ImageFileFormat.PdfFormat.ConvertTool : attachment.Extension.IsWord() ? ImageFileFormat.PdfFormat.ConvertTool : attachment.Extension.IsTxt() ? ImageFileFormat.PdfFormat.ConvertTool : ImageFileFormat.PdfFormat.Pdf;
                m_DocumentManager.StartNewDocument(document, m_ActionIndex);
            }
            else
            {
                // A disk message keeps its own extension in upper case, such as "0.MSG", and its
                // file name as the description. IMAP messages become "0.PDF" described as "Email
                // body", with no attachments merged.
                document.SetDiskDocument(m_DocumentManager.DocumentCreatedFilesDirectory(document.Id), m_DocumentManager.DocumentProcessedDirectory(document.Id), watchedFolder, subDirectory, msgFileName, email, DiskDocument.DocumentType.MsgFile, -2, 0 + (ImportEmailSettings.AttachmentMode.Disk == email.Source ? Path.GetExtension(msgFileName).ToUpper() : ".PDF"), ImportEmailSettings.AttachmentMode.Disk == email.Source ? Path.GetFileNameWithoutExtension(msgFileName) : "Email body", m_InvalidPdfFileName, m_InvalidPdfPageCount);
                document.MergeFitTypes = m_Settings.ImportPageSetupSettings.ImageFitTypes;
                document.MergePageSize = m_Settings.ImportPageSetupSettings.ImagePageSize;
                document.ImportMode = m_Settings.Import;
                document.MergeBody = ImportEmailSettings.MergeBodyMode.BeforeAttachments;
                document.MergeAttachments = new int[] { };
                document.ConvertEmailBody = new[] { m_Settings.ConvertBodySettings };
                document.FileFormat = ImageFileFormat.Format.Email;
                document.PdfFormat = ImageFileFormat.PdfFormat.ConvertTool;
                m_DocumentManager.StartNewDocument(document, m_ActionIndex);
            }

            // Naming the document here records it as the last applied document in the queue
            // status.
            LogQueueStatus($"Importing email {messageIndex + 1} of {messageCount}: {messageUniqueId}", QueueProgress.QueueStatus.Running, "Document " + document.ShortStringId);
            return document.Id;
        }

        /// <summary>
        /// Handles IMAP notifications. The three listed kinds mark new mail as available and,
        /// during WaitForEmail, abort the current IMAP call, so the loop goes on to ListEmails
        /// through the flag.
        /// </summary>
        private void Notification(object sender, Rebex.Net.ImapNotificationEventArgs e)
        {
            switch (e.Notification)
            {
                case (Rebex.Net.ImapNotification)1:
                case (Rebex.Net.ImapNotification)2:
                case (Rebex.Net.ImapNotification)4:
                    m_EmailAvailable = true;
                    if (Step.WaitForEmail == m_Step)
                        m_Imap.Abort();

                    break;
            }
        }
    }
}
