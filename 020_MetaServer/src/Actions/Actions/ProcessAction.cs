/*
 * Runs one queue action as a polling worker: after a ten-second start delay, Start keeps opening
 * the first document waiting for this action type, checks the module license, lets the subclass's
 * ApplyAction do the work, closes the document with the outcome and removes its temporary folder.
 * The inner loop drains documents until pause, a null document or a status change, and the outer
 * loop then sleeps and polls again. An escaping exception closes the unfinished document, sets
 * Error and waits for a restart request or Stop.
 */
using System;
using System.IO;
using System.Linq;
using MetaServer.Environment;
using MetaServer.Managers;
using MetaServer.Services;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using System.Threading;
using RaltaVik.Exceptions;
using RaltaVik;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik.Extensions;
using MetaServer.Actions.Actions.Exceptions;

namespace MetaServer.Actions.Actions
{
    internal abstract class ProcessAction : IAction
    {
        internal enum ActionStatus
        {
            Stop,
            Running,
            Error,
            Aborted
        }

        /// <summary>
        /// Milliseconds slept between polling rounds, once the inner loop has stopped for pause or
        /// because no document was returned.
        /// </summary>
        private readonly int                m_DelayMilliseconds;
        /// <summary>
        /// Volatile because Stop and Abort write it while Start, which blocks in its loop, reads it
        /// on every pass.
        /// </summary>
        private volatile ActionStatus       m_Status;
        private readonly EvlaNia.Activation.LicenseInfo.MsModule m_Module;
        /// <summary>
        /// Ends the wait after an error in Start; only Stop and Abort set it.
        /// </summary>
        internal bool                         Stopping;

        public string                       Label           { get; }
        public Guid                         ActionId        { get; }
        public ServerInfo                   ServerInfo      { get; }
        public QueueProgress                QueueStatus     { get; }
        /// <summary>
        /// Shared pause flag checked before each document; while it is set each round logs Paused
        /// and sleeps without opening documents.
        /// </summary>
        public RefBoolean                   Pause           { get; }

        internal int                        ActionIndex                 { get; private set; }
        internal int                        EditingActionIndex          { get; private set; }
        internal IActionSettings            ActionSettings              { get; private set; }

        internal DocumentManager            DocumentManager             { get; private set; }
        internal LicenseManager             LicenseManager              { get; private set; }
        internal WfDocument                 Document                    { get; private set; }
        internal string                     DocumentEmailDirectory      { get; private set; }
        internal string                     SetCreatedFilesDirectory    { get; private set; }
        internal string                     DocumentCreatedFilesDirectory{ get; private set; }
        internal string                     DocumentProcessedDirectory  { get; private set; }
        internal string                     DocumentForExportDirectory  { get; private set; }
        internal string                     DocumentActionTempDirectory { get; private set; }
        /// <summary>
        /// Reset to -1 before each document and passed to CloseDocument, so ApplyAction can set it
        /// to report an error number.
        /// </summary>
        internal int                        ErrorNumber;
        internal bool                       SkipLogQueueStatus;

        internal
        ProcessAction(IActionSettings settings, ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause, EvlaNia.Activation.LicenseInfo.MsModule module = EvlaNia.Activation.LicenseInfo.MsModule.MetaServer)
        {
            Label           = settings.Label;
            ActionId        = settings.TypeId;
            ServerInfo      = serverInfo;
            QueueStatus     = queueStatus;
            QueueStatus.Description = Label;
            m_DelayMilliseconds  = delayMilliseconds;
            Pause           = pause;
            m_Module        = module;
            Stopping = false;
        }

        public void
        Start()
        {
            m_Status        = ActionStatus.Running;

            DocumentManager = DocumentManager.Instance;
            LicenseManager  = LicenseManager.Instance;

            WfDocument  document = null;

            ActionIndex         = -1;
            EditingActionIndex  = -1;

            // A Stop during this ten-second wait is noticed only when it ends; the loops are then
            // skipped and Close runs.
            Thread.Sleep(10000);
            while (ActionStatus.Running == m_Status)
            {
                // Cleared at the top of each outer round, so a restart request from an earlier
                // error does not fire again after the next one.
                QueueStatus.Restart.True = false;
                bool    applied = false;
                string  action = string.Empty;
                try
                {
                    while (ActionStatus.Running == m_Status)
                    {
                        applied             = false;
                        document            = null;

                        ActionIndex         = -1;
                        EditingActionIndex  = -1;

                        if (Pause.True)
                        {
                            LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                            break;
                        }
                        LogQueueStatus("Waiting for document");
                        // A null result ends the inner loop; the out index is the position of the
                        // reserved action in the document's workflow actions.
                        if (null == (document = DocumentManager.OpenFirstDocument(new Workflows() { All = true }, ActionId, "[Server " + Label + "]", Array.Empty<string>(), out int reservedIndex))) break;

                        ActionIndex = reservedIndex;
                        ActionSettings = document.WorkflowDefinition.Actions[ActionIndex].DeepCopy<IActionSettings>();
                        EditingActionIndex = ActionSettings.EditingActionIndex;

                        // With EditingActionIndex -1 and ActionIndex 5 a worker labelled Export
                        // gets "Action #(5), Export"; with EditingActionIndex 2 it gets "Action
                        // #2, Export"; with only ActionIndex -1 it gets just the label.
                        action = string.Format(-1 == EditingActionIndex ?   "Action #({1}), {2}"        :
                                                -1 == ActionIndex       ?   "{2}"                       :
                                                                            "Action #{0}, {2}",
                                                EditingActionIndex, ActionIndex, Label);

                        LogQueueStatus("Processing document " + document.ShortStringId);

                        Document                        = document;
                        DocumentEmailDirectory          = DocumentManager.DocumentEmailDirectory(Document.Id);
                        DocumentCreatedFilesDirectory   = DocumentManager.DocumentCreatedFilesDirectory(Document.Id);
                        SetCreatedFilesDirectory        = DocumentManager.DocumentCreatedFilesDirectory(Document.SetInfo.Id);
                        DocumentProcessedDirectory      = DocumentManager.DocumentProcessedDirectory(Document.Id);
                        DocumentForExportDirectory      = DocumentManager.DocumentForExportDirectory(Document.Id);
                        DocumentActionTempDirectory     = DocumentManager.DocumentActionTempDirectory(Document.Id, ActionSettings.TypeId, ActionIndex);

                        int         validatedAs = -1;
                        int[]       attIndexes = null;
                        string[]    links = null;
                        ErrorNumber = -1;

                        string[]    logStartCallingFiles = new string[0];

                        int actionResult = 0;
                        int actionDelay = 0;
                        SkipLogQueueStatus = false;

                        // A subject starting, in any letter case, with the fixed simulation prefix
                        // plus this class's name throws before the inner try, so the outer catch
                        // handles it and closes the document as not applied.
                        if (document.Email.Header.Subject.ToLower().StartsWith(("DorreNia MetaServer: Simulate Exception in " + GetType().Name).ToLower()))
                        {
                            throw new Exception("DorreNia MetaServer: Simulate Exception in " + GetType().Name);
                        }
                        try
                        {
                            // License failure throws a plain Exception, not a
                            // DontStopQueueException, so it reaches the outer catch and puts the
                            // worker into Error.
                            if (EvlaNia.Activation.LicenseInfo.MsModule.None != m_Module)
                            {
                                ValidateLicense(m_Module);
                            }

                            // The ref values and the result go unchanged to CloseDocument;
                            // actionDelay counts seconds to wait after this document.
                            actionResult = ApplyAction(ref validatedAs, ref attIndexes, ref links, ref actionDelay);
                            action = string.Empty;
                        }
                        catch (DontStopQueueException dontStopQueue)
                        {
                            // The queue goes on after this exception type; actionResult stays 0
                            // since its assignment never ran, and the exception text lines are
                            // recorded with the document.
                            action += ": " + dontStopQueue.Message;
                            logStartCallingFiles = LogException.ExceptionText(MetaServer.ServerValues(), Label, action, dontStopQueue, Document).ToArray();
                            LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ApplyAction", dontStopQueue, Document);
                        }
                        // Set before CloseDocument, so if closing throws the outer catch does not
                        // close the document a second time.
                        applied = true;
                        DocumentManager.CloseDocument(document, "[Server " + Label + "]", ActionIndex, actionResult, validatedAs, MsEnvironment.ComputerName, MsEnvironment.UserName, ErrorNumber, action, logStartCallingFiles, false, attIndexes, links);

                        try
                        {
                            // A failure to delete the temporary folder is only logged and does not
                            // stop the queue.
                            Utilities.DeleteDirectory(DocumentActionTempDirectory);
                        }
                        catch (Exception exc)
                        {
                            LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeleteTempDirectory", exc, Document);
                        }

                        if (!SkipLogQueueStatus)
                        {
                            LogQueueStatus("Document processed " + document.ShortStringId, QueueProgress.QueueStatus.Running, "Document " + document.ShortStringId);
                        }

                        // Waits in one-second steps, checking the status after each: a delay of 3
                        // sleeps at most three times and leaves early once Stop is seen.
                        while (actionDelay-- > 0)
                        {
                            Thread.Sleep(1000);
                            if (ActionStatus.Running != m_Status)
                            {
                                break;
                            }
                        }
                    }
                    if (ActionStatus.Running != m_Status)
                    {
                        break;
                    }
                    // This sleep is not interrupted, so a Stop takes effect only after the full
                    // delay.
                    Thread.Sleep(m_DelayMilliseconds);
                }
                catch (Exception exc)
                {
                    if (null == document)
                    {
                        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, action, exc);
                        LogQueueStatus("Aborted\r\nError: " + exc.Message, QueueProgress.QueueStatus.RestartableError);
                    }
                    else
                    {
                        string msPath = LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, action, exc, document);

                        // For this message the exception log path is also logged against the
                        // document, with its extension removed: a path ending "err.log" becomes
                        // one ending "err".
                        if (exc.Message.Contains("Unable to move file"))
                        {
                            string logPath = Path.ChangeExtension(msPath, null);
                            DocumentManager.Log(logPath, document);
                        }

                        // Closes the document only when the normal close was not reached; a
                        // failure here is just logged and the worker still enters the error wait.
                        if (!applied)
                        {
                            try
                            {
                                // Result is 1 when this worker's action type equals the EmailAlert
                                // type and 0 otherwise, with the error message and exception text
                                // recorded.
                                DocumentManager.CloseDocument(document, "[Server " + Label + "]", ActionIndex, new EvlaNia.Actions.EmailAlert.EmailAlertSettings().TypeId.Equals(ActionId) ? 1 : 0, -1, null, null, 0, action + ": " + exc.Message, LogException.ExceptionText(MetaServer.ServerValues(), Label, action, exc, Document).ToArray(), false, null, null);
                            }
                            catch (Exception exc2)
                            {
                                LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "CloseDocument after error", exc2, document);
                            }
                        }

                        // Repeats the document id, workflow name, action label and error message,
                        // using the same three label formats as above.
                        LogQueueStatus("Aborted\r\nDocument: " + document.ShortStringId
                            + "\r\nWorkflow: " + document.WorkflowDefinition.Name
                            + "\r\n" + string.Format( -1 == EditingActionIndex ?   "Action #({1}), {2}: {3}\r\n" :
                                                    -1 == ActionIndex       ?   "{2}: {3}\r\n" :
                                                                                "Action #{0}, {2}: {3}\r\n",
                                                    EditingActionIndex, ActionIndex, Label, exc.Message)
                            + "Error: " + exc.Message,
                            QueueProgress.QueueStatus.RestartableError);
                    }
                    // Error holds the worker here, polling every 500 ms: a set Restart flag
                    // returns it to Running and the outer loop starts again, while Stop ends the
                    // wait and the outer loop exits.
                    m_Status = ActionStatus.Error;
                    while (!Stopping)
                    {
                        Thread.Sleep(500);
                        if (QueueStatus.Restart.True)
                        {
                            m_Status = ActionStatus.Running;
                            break;
                        }
                    }
                }
            }
            Close();
        }
        /// <summary>
        /// Returns the result for CloseDocument; before the call validatedAs is -1, the attachment
        /// indexes and links are null and delaySeconds is 0.
        /// </summary>
        internal abstract int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds);

        /// <summary>
        /// Runs one internet call of the action under a trace id naming the action, the call and
        /// the document; a failure is passed on when throwOnError, else logged as a warning.
        /// </summary>
        internal void DoInternetCall(Action<string, object> call, string callName, string actionName, WfDocument document, object parameters, bool throwOnError)
        {
            // For action "Export", call "Upload" and document string id "D1", the trace id is
            // "Export.Upload.D1".
            string traceId = string.Format("{0}.{1}.{2}", actionName, callName, document.StringId);
            try
            {
                call(traceId, parameters);
            }
            catch (Exception exception) when (!throwOnError)
            {
                // Because of the filter, with throwOnError set the exception is not caught here
                // and reaches the caller unchanged.
                LogException.WriteWarning("MetaServer", MetaServer.ServerValues(), actionName, callName + " " + traceId, exception);
            }
        }

        internal static void ValidateLicense(EvlaNia.Activation.LicenseInfo.MsModule module)
        {
            switch (LicenseManager.Instance.LicenseStatus(module))
            {
                case LicenseManager.Status.NotLicensed:
                    throw new Exception(string.Format("Module {0} is not licensed.", module));
                case LicenseManager.Status.Expired:
                    throw new Exception(string.Format("Module {0} has expired.", module));
            }
        }

        internal virtual void   Close()                 { }
        /// <summary>
        /// Abort has the same effect as Stop: both set Stopping and move the status to Stop, which
        /// the loops of Start and the error wait react to.
        /// </summary>
        public        void      Stop()                  { Stopping = true; m_Status = ActionStatus.Stop; }
        public        void      Abort()                 { Stopping = true; m_Status = ActionStatus.Stop; }

        internal
        void    ReportProgress(string message)
        {
            // Needs Document to be set, which Start does before it calls ApplyAction.
            LogQueueStatus("Document " + Document.ShortStringId + ", " + message);
        }

        internal
        void    LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, string documentStringId = "")
        {
            // Locks the shared progress object so timestamp, message, last-applied fields and
            // status change together.
            lock (QueueStatus)
            {
                QueueStatus.LastCall = DateTime.Now;
                QueueStatus.Message = message;
                // Only a non-empty id updates the last-applied time, which equals LastCall, and
                // the trimmed id.
                if (!string.IsNullOrEmpty(documentStringId))
                {
                    QueueStatus.LastTimeApplied = QueueStatus.LastCall;
                    QueueStatus.LastApplied = documentStringId.Trim();
                }
                QueueStatus.Status = status;
            }
        }
    }
}
