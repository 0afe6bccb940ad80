/*
 * Runs the server's workflows as a singleton. It holds the workflow definitions loaded from
 * *.CBEvlaNia files, the running action handlers with their queue statuses, and shared pause flags
 * that gate dispatching. Restart loads the definitions and creates importer handlers for the
 * enabled email and folder imports of active workflows. It then adds a fixed set of action
 * handlers, several of them pooled, and per-slot pause flags set from the configured queue counts
 * decide how many of each pool may run. Maintenance methods change workflow and master form files,
 * reload the definitions from disk, and stop, start or reload the affected importers, mostly under
 * lock(this).
 */
using MetaServer.Actions;
using MetaServer.Actions.Actions;
using MetaServer.Environment;
using MetaServer.Services;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;

using MiroNor;
using EvlaNia;
using EvlaNia.Activation;
using EvlaNia.Actions;
using EvlaNia.Actions.ApplyPageProcessing;
using EvlaNia.Actions.ApplySeparation;
using EvlaNia.Actions.ArchiveEmail;
using EvlaNia.Actions.CheckValidity;
using EvlaNia.Actions.ConvertSetPdfProperties;
using EvlaNia.Actions.ConvertToBw;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ConvertToJpg;
using EvlaNia.Actions.ConvertToMultipageTif;
using EvlaNia.Actions.ConvertToPdfA;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.Actions.DelayedApply;
using EvlaNia.Actions.Distribute;
using EvlaNia.Actions.EditAddDocument;
using EvlaNia.Actions.EditDeletePage;
using EvlaNia.Actions.MetaServer;
using EvlaNia.Actions.EditDigitalImprinter;
using EvlaNia.Actions.EditRedact;
using EvlaNia.Actions.EditScalePage;
using EvlaNia.Actions.EditSplitBooklet;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.ExportToAlfresco;
using EvlaNia.Actions.ExportToBox;
using EvlaNia.Actions.ExportToCotranet;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Actions.ExportToDocuWare;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ExportToEnadoc;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToRestApi;
using EvlaNia.Actions.ExportToSap;
using EvlaNia.Actions.ExportToSharePoint;
using EvlaNia.Actions.ExportToWebServer;
using EvlaNia.Actions.ExportToWorkflow;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.ForwardEmail;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.ImportFromWebService;
using EvlaNia.Actions.Preorganize;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Actions.RunPrograms;
using EvlaNia.Actions.RunTask;
using EvlaNia.Actions.Repeat;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.SeparateAndClassify;
using EvlaNia.Actions.Webhook;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Controls;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Management;
using MetaServer.Actions.InBuilt;

namespace MetaServer.Managers
{
    /// <summary>
    /// Creates and manages the action queues.
    /// </summary>
    class WorkflowManager : IManager
    {
        /// <summary>
        /// The singleton instance.
        /// </summary>
        static WorkflowManager m_Instance;

        /// <summary>
        /// The time when the server was last started.
        /// </summary>
        internal DateTime StartedOnUtc;

        /// <summary>
        /// The directory containing the workflow folders.
        /// </summary>
        internal readonly string WorkflowsDirectory;

        /// <summary>
        /// The directory containing the master form files.
        /// </summary>
        internal readonly string MastersDirectory;

        /// <summary>
        /// The directory containing additional resources.
        /// </summary>
        internal readonly string ResourcesDirectory;

        /// <summary>
        /// True if a limit was exceeded when loading.
        /// </summary>
        bool m_LimitExceeded;

        /// <summary>
        /// Lock object for the singleton instance.
        /// </summary>
        readonly object m_InstanceLock = new object();

        /// <summary>
        /// The next queue ID to use.
        /// </summary>
        int m_QueueId;

        /// <summary>
        /// Pause dispatching all queues.
        /// </summary>
        readonly RefBoolean m_PauseServer = new RefBoolean();

        /// <summary>
        /// Pause dispatching import  queues.
        /// </summary>
        readonly RefBoolean m_PauseImport = new RefBoolean();

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseTif = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseMrc = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseSearchablePdf = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseExportToBox = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseExportToEnadoc = new RefBoolean[] {
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseEditVrs = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseExtract = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PausePreprocess = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseScale = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseSeparateClassify = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// Pause dispatching other queues.
        /// </summary>
        readonly RefBoolean[] m_PauseSeparate = new RefBoolean[] {
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean(),
            new RefBoolean()
        };

        /// <summary>
        /// The workflows.
        /// </summary>
        WorkflowDefinition[] m_Workflows = new WorkflowDefinition[0];

        /// <summary>
        /// ActiveWorkflow caching.
        /// </summary>
        IDictionary<string, WorkflowDefinition> m_ActiveWorkflows = new Dictionary<string, WorkflowDefinition>();

        /// <summary>
        /// Represents the statuses of all queues.
        /// </summary>
        QueueProgress[] m_QueueStatuses = new QueueProgress[0];

        /// <summary>
        /// The action instances.
        /// </summary>
        private List<ActionHandler> m_ActionHandlers = new List<ActionHandler>();

        /// <summary>
        /// Creates the <see cref="WorkflowManager"/> instance.
        /// </summary>
        /// <param name="workflowsDirectory">The directory containing the workflow folders.</param>
        /// <param name="startServer">True to automatically start the server.</param>
        internal WorkflowManager(string workflowsDirectory, string mastersDirectory, string resourcesDirectory, bool startServer, bool startImport)
        {
            // The static instance is checked and set inside one lock, so a second construction
            // throws instead of silently replacing the object that Instance returns.
            lock (m_InstanceLock)
            {
                if (null != m_Instance)
                {
                    throw new Exception("Trying to create a second instance of the workflow manager.");
                }
                m_Instance = this;
            }

            // startServer and startImport are inverted into the two shared pause flags. The server
            // flag also feeds every pooled slot that the Set*Queues calls below compute, so it has
            // to be assigned before them.
            m_PauseServer.True = !startServer;
            m_PauseImport.True = !startImport;
            // Each Set*Queues call reads its count from ServerSettings.Instance, writes it back
            // and recomputes one pool's slot flags. The extract, separate-and-classify and
            // separate variants also query LicenseManager.Instance, so both singletons must exist
            // before this constructor runs. In the order called here, the pause arrays hold 4, 6,
            // 24, 6, 1, 8, 20, 4, 4, 20 and 20 flags. Each flag belongs to one handler that
            // Restart creates for that pool.
            SetTifQueues();
            SetMrcQueues();
            SetSearchablePdfQueues();
            SetExportToBoxQueues();
            SetExportToEnadocQueues();
            SetEditVrsQueues();
            SetExtractQueues();
            SetPreprocessQueues();
            SetScaleQueues();
            SetSeparateClassifyQueues();
            SetSeparateQueues();

            // StartedOnUtc is set here and set again on every Restart.
            StartedOnUtc = DateTime.UtcNow;
            WorkflowsDirectory = workflowsDirectory;
            MastersDirectory = mastersDirectory;
            ResourcesDirectory = resourcesDirectory;
            // Only the workflows directory is created here; the masters and resources paths are
            // just stored.
            Utilities.CreateDirectory(WorkflowsDirectory);
            m_ActionHandlers = new List<ActionHandler>();
        }

        #region properties

        /// <summary>
        /// The label for this component.
        /// </summary>
        public string Label
        {
            // Used as the component name in every log entry this class writes.
            get { return "Workflow Manager"; }
        }

        /// <summary>
        /// The number of tif queue handlers.
        /// </summary>
        internal int TifQueues { get; private set; }
        /// <summary>
        /// The number of mrc queue handlers.
        /// </summary>
        internal int MrcQueues { get; private set; }
        /// <summary>
        /// The number of searchable pdf queue handlers.
        /// </summary>
        internal int SearchablePdfQueues { get; private set; }
        /// <summary>
        /// The number of export to box queue handlers.
        /// </summary>
        internal int ExportToBoxQueues { get; private set; }
        /// <summary>
        /// The number of export to Enadoc queue handlers.
        /// </summary>
        internal int ExportToEnadocQueues { get; private set; }
        /// <summary>
        /// The number of edit vrs queue handlers.
        /// </summary>
        internal int EditVrsQueues { get; private set; }
        /// <summary>
        /// The number of extract queue handlers.
        /// </summary>
        internal int ExtractQueues { get; private set; }
        /// <summary>
        /// The number of preprocess queue handlers.
        /// </summary>
        internal int PreprocessQueues { get; private set; }
        /// <summary>
        /// The number of scale queue handlers.
        /// </summary>
        internal int ScaleQueues { get; private set; }
        /// <summary>
        /// The number of separate and classify queue handlers.
        /// </summary>
        internal int SeparateClassifyQueues { get; private set; }
        /// <summary>
        /// The number of separate queue handlers.
        /// </summary>
        internal int SeparateQueues { get; private set; }

        #endregion

        #region internal static methods

        /// <summary>
        /// The singleton instance.
        /// </summary>
        internal static WorkflowManager Instance
        {
            get
            {
                // Throws NotYetInstantiatedException until the constructor has run. Code that may
                // run earlier can use InstanceOrNull, which returns null instead.
                if (null == m_Instance)
                {
                    throw new NotYetInstantiatedException("workflow manager");
                }
                return m_Instance;
            }
            // The setter writes the static field directly, without the constructor's duplicate
            // check. Assigning null lets a new WorkflowManager be constructed afterwards.
            set => m_Instance = value;
        }

        /// <summary>
        /// The singleton instance, or null while none is created.
        /// </summary>
        internal static WorkflowManager InstanceOrNull => m_Instance;

        /// <summary>
        /// The server underscore data directory.
        /// </summary>
        internal static string DataDirectory
        {
            get
            {
                // Resolved through MsEnvironment on every access. The drive-maintenance methods
                // below move this path to another drive by replacing its first drive.Length
                // characters.
                return MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleLongDataDataDirectory, "MetaServer");
            }
        }

        /// <summary>
        /// Checks if a next action is defined.
        /// </summary>
        /// <param name="workflowActions">The workflow actions.</param>
        /// <param name="actionIndex">The action index.</param>
        /// <param name="nextActionOffsetIndex">The next action offset index.</param>
        /// <returns>True if there is no next action.</returns>
        internal static bool HasNoNextAction(IActionSettings[] workflowActions, int actionIndex, int nextActionOffsetIndex)
        {
            // Reads branch number nextActionOffsetIndex of the action at actionIndex. A branch
            // holds offsets relative to that action, and only the first offset is followed.
            int[] nextActionOffsets = workflowActions[actionIndex].NextActionOffsets[nextActionOffsetIndex];
            if (0 == nextActionOffsets.Length)
            {
                // An empty branch means the workflow ends after this action.
                return true;
            }
            else
            {
                // Offsets are relative: with actionIndex 3 and a first offset of 2, the action at
                // index 5 is examined. A branch that leads to a Distribute action with IfEmail set
                // also counts as having no next action, and any other target returns false. An
                // offset pointing outside the array throws IndexOutOfRangeException.
                actionIndex += nextActionOffsets[0];
                return workflowActions[actionIndex] is DistributeSettings && ((DistributeSettings)(workflowActions[actionIndex])).IfEmail;
            }
        }

        #endregion

        #region internal methods

        #region workflow maintenance

        /// <summary>
        /// Returns the workflow directory.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <returns>The workflow directory.</returns>
        internal string WorkflowDirectory(Guid workflowId)
        {
            // The per-workflow data directory is named by the GUID's default string form. It is
            // not created here.
            return Path.Combine(WorkflowsDirectory, workflowId.ToString());
        }

        /// <summary>
        /// Returns the workflow action instance directory.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <param name="actionInstanceId">The action instance ID.</param>
        /// <returns>The workflow action instance directory.</returns>
        internal string WorkflowActionInstanceDirectory(Guid workflowId, Guid actionInstanceId)
        {
            // The directory is created on every call before its path is returned, so callers can
            // write into it straight away.
            string directory = Path.Combine(WorkflowDirectory(workflowId), actionInstanceId.ToString());
            Utilities.CreateDirectory(directory);
            return directory;
        }

        /// <summary>
        /// Returns the list of workflow IDs.
        /// </summary>
        /// <returns>The list of workflow IDs.</returns>
        internal Guid[] ListWorkflowIds()
        {
            lock (this)
            {
                // Returns a new array, so callers can enumerate it after the lock is released even
                // if m_Workflows is replaced meanwhile.
                return m_Workflows.Select(workflow => workflow.WorkflowId).ToArray();
            }
        }

        /// <summary>
        /// Returns the list of rest workflow IDs.
        /// </summary>
        /// <returns>The list of rest workflow IDs.</returns>
        internal Guid[] RestWorkflowIds()
        {
            lock (this)
            {
                // A workflow qualifies only when it is both Enabled and Active and has at least
                // one enabled ImportFromWebServiceSettings action. Because LoadWorkflows clears
                // Active on every workflow when the license limit is exceeded, this list is then
                // empty.
                return m_Workflows.Where(workflow => workflow.Enabled && workflow.Active && workflow.Actions.OfType<ImportFromWebServiceSettings>()
                    .Any(webServiceSettings => webServiceSettings.Enabled)).Select(workflow => workflow.WorkflowId).ToArray();
            }
        }

        /// <summary>
        /// Returns the name of the work flow definition file.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <returns>The path of the workflow definition file.</returns>
        internal string WorkflowFileName(Guid workflowId)
        {
            // Looks the workflow up without mustExist, then builds the path from its current name.
            WorkflowDefinition workflow = GetWorkflowDefinition(workflowId);
            return WorkflowFileName(workflow.Name);
        }

        /// <summary>
        /// Returns the name of the work flow definition file.
        /// </summary>
        /// <param name="workflowName">The workflow name.</param>
        /// <returns>The path of the workflow definition file.</returns>
        private string WorkflowFileName(string workflowName)
        {
            // Normalizes both the workflows directory and the candidate path, then requires the
            // file's parent directory to be exactly the workflows directory, ignoring case. A name
            // such as '..\x' resolves outside it and 'sub\x' one level deeper, and both throw
            // before any file is touched.
            string directoryName = Path.GetFullPath(WorkflowsDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fullPath = Path.GetFullPath(Path.Combine(directoryName, workflowName + ".CBEvlaNia"));
            if (!string.Equals(Path.GetDirectoryName(fullPath), directoryName, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Invalid workflow name: " + workflowName);
            }
            // The returned path is built from the unnormalized WorkflowsDirectory, the same form
            // AzureResourceUsers and the other callers use. The check above works on full paths
            // only.
            return Path.Combine(WorkflowsDirectory, workflowName + ".CBEvlaNia");
        }

        /// <summary>
        /// Returns the list of workflows using a resource.
        /// </summary>
        /// <param name="resourceId">The resource ID.</param>
        /// <param name="key">The resource key.</param>
        /// <returns>The list of workflows using a resource.</returns>
        public Guid[] AzureResourceUsers(Guid resourceId, string key)
        {
            lock (this)
            {
                // Three exact line forms count as a use. The first is 36, a comma and the resource
                // GUID. The second is the trimmed key preceded by its length and a comma. The
                // third is the key preceded by its length plus one, a comma and a space. For the
                // key ' abc ' the last two are '3,abc' and '4, abc'.
                string typeAndIdMatch = string.Format("{0},{1}", 36, resourceId);
                key = key.Trim();
                string keyAndLengthMatch = string.Format("{0},{1}", key.Length, key);
                string lengthAndKeyMatch = string.Format("{0}, {1}", key.Length + 1, key);

                List<Guid> users = new List<Guid>();
                foreach (WorkflowDefinition workflow in m_Workflows)
                {
                    // Reads the raw definition file of every loaded workflow while holding the
                    // lock. A file that can no longer be read ends the whole call with the read
                    // exception.
                    string[] workflowLines = File.ReadAllLines(Path.Combine(WorkflowsDirectory, workflow.Name + ".CBEvlaNia"));

                    // Contains compares whole lines, so a match must fill a line exactly, with no
                    // surrounding whitespace.
                    if (workflowLines.Contains(typeAndIdMatch) || workflowLines.Contains(keyAndLengthMatch) || workflowLines.Contains(lengthAndKeyMatch))
                    {
                        users.Add(workflow.WorkflowId);
                    }
                }
                return users.ToArray();
            }
        }

        /// <summary>
        /// Returns the list of workflows using an Office 365 user.
        /// </summary>
        /// <param name="userName">The user's name.</param>
        /// <returns>The list of workflows using an Office 365 user.</returns>
        public Guid[] Office365Users(string userName)
        {
            // Collects, in m_Workflows order, the IDs of workflows for which WorkflowHasOfficeUser
            // returns true.
            lock (this)
            {
                List<Guid> users = new List<Guid>();
                foreach (WorkflowDefinition workflow in m_Workflows)
                {
                    if (WorkflowHasOfficeUser(workflow, userName))
                    {
                        users.Add(workflow.WorkflowId);
                    }
                }
                return users.ToArray();
            }
        }

        /// <summary>
        /// Checks if a workflow contains an Office 365 user.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        /// <param name="userName">The Office 365 user.</param>
        /// <returns>True if the workflow contains an Office 365 user.</returns>
        private bool WorkflowHasOfficeUser(WorkflowDefinition workflow, string userName)
        {
            // Checks the actions in order and returns on the first match. The three sending action
            // types match when their SMTP server type is ServerTypeIndex.Office365 and the user
            // name equals userName, ignoring case under the current culture.
            foreach (IActionSettings actionSettings in workflow.Actions)
            {
                if (actionSettings is EmailAlertSettings em)
                {
                    if (SmtpServer.ServerTypeIndex.Office365 == em.SmtpServer.ServerType && string.Compare(em.SmtpServer.UserName, userName, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        return true;
                    }
                }
                else if (actionSettings is ExportToEmailSettings ee)
                {
                    if (SmtpServer.ServerTypeIndex.Office365 == ee.SmtpServer.ServerType && string.Compare(ee.SmtpServer.UserName, userName, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        return true;
                    }
                }
                else if (actionSettings is ForwardEmailSettings fe)
                {
                    if (SmtpServer.ServerTypeIndex.Office365 == fe.SmtpServer.ServerType && string.Compare(fe.SmtpServer.UserName, userName, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        return true;
                    }
                }
                else if (actionSettings is ImportEmailSettings ie)
                {
                    // Import email actions are matched on their IMAP server instead, requiring
                    // Authentication equal to 2 and the same case-insensitive user name.
                    if (2 == ie.ImapServer.Authentication && string.Compare(ie.ImapServer.UserName, userName, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        return true;
                    }
                }
            }

            // No matching action, including an empty action list, yields false.
            return false;
        }

        /// <summary>
        /// Creates a new workflow definition.
        /// </summary>
        /// <param name="workflow">The workflow to create.</param>
        private void CreateWorkflow(WorkflowDefinition workflow)
        {
            // Refuses to overwrite: an existing file with the target name throws before anything
            // is written, and WorkflowFileName also rejects names that leave the workflows
            // directory. m_Workflows is not updated here, so each caller reloads it.
            string path = WorkflowFileName(workflow.Name);
            if (File.Exists(path))
            {
                throw new Exception("A workflow file with that name already exists.");
            }
            TextSerializer.ToFile(workflow, path);
        }

        /// <summary>
        /// Returns the specified workflow definition.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <returns>The active version of the workflow definition.</returns>
        internal WorkflowDefinition ActiveWorkflow(Guid workflowId)
        {
            // Resolves the ID to the loaded definition, throwing if it is unknown. It then fetches
            // a parsed copy cached under the file hash that LoadWorkflows stored in WorkflowHash.
            lock (this)
            {
                WorkflowDefinition workflow = Workflow(workflowId);
                return ActiveWorkflow(workflow.WorkflowHash, WorkflowFileName(workflow.Name));
            }
        }

        /// <summary>
        /// Returns the specified workflow definition.
        /// </summary>
        /// <param name="workflowHash">The workflow hash.</param>
        /// <param name="workflowFileName">The workflow file name.</param>
        /// <returns>The specified workflow definition.</returns>
        internal WorkflowDefinition ActiveWorkflow(string workflowHash, string workflowFileName)
        {
            lock (this)
            {
                // The cache is keyed by file hash. Once a workflow file changes and LoadWorkflows
                // recomputes WorkflowHash, the next call misses and parses the new file. Entries
                // are shared: every caller asking for the same hash receives the same object.
                if (!m_ActiveWorkflows.TryGetValue(workflowHash, out WorkflowDefinition workflow))
                {
                    // Parses the file again rather than returning the m_Workflows object, so the
                    // result is a separate definition instance from the one the manager lists.
                    workflow = TextDeserializer.FromFile<WorkflowDefinition>(workflowFileName);

                    foreach (IActionSettings actionSettings in workflow.Actions)
                    {
                        //No need to perform validity checks the same way WorkflowDesigner.SaveImpl does, NextActionLabels/NextActionOffsets must already be properly validated at this point.

                        //The important piece here is that we might have defaulted text types to an empty array in FromFile() and we should fix that.
                        if (actionSettings.NextActionLabels.Length > actionSettings.NextActionOffsets.Length)
                        {
                            // Pads NextActionOffsets with empty branches until it is as long as
                            // NextActionLabels. For 3 labels and 1 offset array, two empty arrays
                            // are appended, so indexing any label's branch stays within the array
                            // and reads as the end of the workflow.
                            List<int[]> list = actionSettings.NextActionOffsets.ToList();
                            for (int i = actionSettings.NextActionOffsets.Length; i < actionSettings.NextActionLabels.Length; ++i)
                            {
                                list.Add(new int[0]);
                            }
                            actionSettings.NextActionOffsets = list.ToArray();
                        }
                    }

                    //In the highly unlikely event there's a flurry of workflow activities we'll just drop and reload frequently used workflows.
                    if (100 < m_ActiveWorkflows.Count) m_ActiveWorkflows = new Dictionary<string, WorkflowDefinition>();
                    // The whole cache is dropped once it holds more than 100 entries, checked
                    // before the add. It grows to 101 entries, and the next miss resets it to a
                    // single entry.
                    m_ActiveWorkflows.Add(workflowHash, workflow);
                }
                return workflow;
            }
        }

        /// <summary>
        /// Returns the specified workflow definition.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <returns>The specified workflow definition.</returns>
        internal WorkflowDefinition GetWorkflowDefinition(Guid workflowId)
        {
            lock (this)
            {
                // Returns null for an unknown ID instead of throwing.
                return Workflow(workflowId, false);
            }
        }

        /// <summary>
        /// Returns the specified workflow definition.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <param name="mustExist">True to throw an exception if the workflow does not exist.</param>
        /// <returns>The specified workflow definition.</returns>
        internal WorkflowDefinition Workflow(Guid workflowId, bool mustExist = true)
        {
            // A linear search with no lock of its own; every caller in this class already holds
            // lock(this). With mustExist false, a missing ID returns null.
            WorkflowDefinition sourceWorkflow = m_Workflows.FirstOrDefault(workflow => workflowId.Equals(workflow.WorkflowId));
            if (mustExist && null == sourceWorkflow)
            {
                throw new Exception("Source workflow does not exist: " + workflowId);
            }
            return sourceWorkflow;
        }

        /// <summary>
        /// Returns the current, active and limit of active workflows.
        /// </summary>
        /// <returns>An array containing the current, active and limit of active workflows.</returns>
        internal int[] WorkflowCounts()
        {
            lock (this)
            {
                // Counts Enabled workflows rather than Active ones, so workflows paused because
                // the license limit was exceeded still count. The result is the enabled count, the
                // WorkflowActives limit and the WorkflowActivesForMultiSeparators limit, and
                // callers compare the first against the sum of the other two.
                int activesCount = 0;
                foreach (WorkflowDefinition wd in m_Workflows)
                {
                    if (wd.Enabled)
                    {
                        ++activesCount;
                    }
                }

                int limit0 = LicenseManager.Instance.LicenseCount(LicenseInfo.MsModule.WorkflowActives);
                int limit1 = LicenseManager.Instance.LicenseCount(LicenseInfo.MsModule.WorkflowActivesForMultiSeparators);
                return new int[] { activesCount, limit0, limit1 };
            }
        }

        /// <summary>
        /// Performs changes to the install workflows' active state.
        /// </summary>
        /// <param name="apply">Apply changes if true, or check for problems if false.</param>
        /// <param name="deleteWorkflowIds">The list of workflow IDs to delete.</param>
        /// <param name="activateWorkflowIds">The list of workflow IDs to activate and enable.</param>
        /// <returns>An empty array, or counts array if a license limit was exceeded.</returns>
        internal int[] ChangeWorkflows(bool apply, Guid[] deleteWorkflowIds, Guid[] activateWorkflowIds)
        {
            lock (this)
            {
                // actives is a change from zero, not a total. It loses one for each loaded
                // workflow being deleted and gains one for each being activated that has no
                // multiple separators. An ID present in both arrays counts as a deletion, and IDs
                // that match no loaded workflow are ignored.
                int actives = 0;
                foreach (WorkflowDefinition wd in m_Workflows)
                {
                    Guid workflowId = wd.WorkflowId;
                    if (deleteWorkflowIds.Any(id => id == workflowId))
                    {
                        --actives;
                    }
                    else if (!WorkflowActions.HasMultipleSeparators(wd.Actions) && activateWorkflowIds.Any(id => id == workflowId))
                    {
                        ++actives;
                    }
                }

                int limit0 = LicenseManager.Instance.LicenseCount(LicenseInfo.MsModule.WorkflowActives);
                int limit1 = LicenseManager.Instance.LicenseCount(LicenseInfo.MsModule.WorkflowActivesForMultiSeparators);
                // Example: deleting one workflow and activating three gives actives 2. With limits
                // 1 and 0 the sum is 1, so the method returns 2, 1 and 0 and changes nothing, even
                // when apply is true.
                if (actives > (limit0 + limit1))
                {
                    return new int[] { actives, limit0, limit1 };
                }

                // With apply false the method only reports whether the limit would be exceeded; an
                // empty result means no problem was found.
                if (apply)
                {
                    foreach (WorkflowDefinition wd in m_Workflows)
                    {
                        string path = WorkflowFileName(wd.Name);
                        Guid workflowId = wd.WorkflowId;

                        if (deleteWorkflowIds.Any(id => id == workflowId))
                        {
                            // A deleted workflow's importers are stopped before its file and data
                            // directory are removed. StopImporters is called with joinRequired
                            // left true, so it waits for them without a time limit.
                            m_ActionHandlers = StopImporters(m_ActionHandlers, workflowId);

                            Utilities.DeleteFile(path);
                            Utilities.DeleteDirectory(WorkflowDirectory(workflowId));
                        }
                        else
                        {
                            bool oldEnabled = wd.Enabled;
                            bool oldActive = wd.Active;

                            // Workflows in activateWorkflowIds become Enabled, and also Active
                            // unless they have multiple separators. Every other workflow that is
                            // not being deleted is disabled and deactivated, so the two arrays
                            // describe the complete desired state.
                            if (activateWorkflowIds.Any(id => id == workflowId))
                            {
                                wd.Enabled = true;
                                wd.Active = !WorkflowActions.HasMultipleSeparators(wd.Actions);
                            }
                            else
                            {
                                wd.Enabled = wd.Active = false;
                            }
                            // Only a workflow whose flags actually changed is written back and has
                            // its importers stopped and restarted. StartImporters reads the new
                            // Active value, so a deactivated workflow gets no new importers.
                            if (oldEnabled != wd.Enabled || oldActive != wd.Active)
                            {
                                m_ActionHandlers = StopImporters(m_ActionHandlers, workflowId);

                                TextSerializer.ToFile(wd, path);

                                m_ActionHandlers.AddRange(StartImporters(wd));
                            }
                        }
                    }

                    // The reload builds fresh definition objects and recomputes Active from
                    // Enabled and the license limits; the importer handlers started above stay
                    // running. The status array is rebuilt because StopActions removed the stopped
                    // handlers' statuses and the new importers brought their own.
                    m_Workflows = LoadWorkflows();

                    m_QueueStatuses = QueueStatuses(m_ActionHandlers);
                }
                return new int[0];
            }
        }

        /// <summary>
        /// Creates a new workflow.
        /// </summary>
        /// <param name="name">The name of the new workflow.</param>
        /// <param name="description">The description of the new workflow.</param>
        /// <param name="sourceWorkflowId">The workflow ID to use as a template, or Guid.Empty for a new workflow.</param>
        /// <returns>The ID of the new workflow.</returns>
        internal Guid CreateWorkflow(string name, string description, Guid sourceWorkflowId)
        {
            lock (this)
            {
                Guid newWorkflowId;
                do
                {
                    // Draws GUIDs until none of the loaded workflows uses one; a collision only
                    // costs another draw.
                    newWorkflowId = Guid.NewGuid();
                }
                while (m_Workflows.Any(flow => newWorkflowId == flow.WorkflowId));

                WorkflowDefinition workflow;
                // Guid.Empty selects a blank workflow whose only action is a disabled email alert
                // with two empty next-action branches. No importers are started here.
                if (Guid.Empty == sourceWorkflowId)
                {
                    workflow = new WorkflowDefinition(newWorkflowId, name, false, DateTime.MinValue, description, new Field[0], "", false, false, new IActionSettings[]{
                        new EmailAlertSettings()
                        {
                            Enabled = false,
                            SmtpServer = new SmtpServer(SmtpServer.ServerTypeIndex.Smtp, "smtp.mail.example", 0, 587, "alerts@mail.example", "<SMTP_PASSWORD>", 30, SmtpServer.AuthenticationMethod.Auto, true),
                            From = "alerts@mail.example",
                            FromName = "MetaServer",
                            To = "change.this.asap@mail.example",
                            Subject = new string[] { "DorreNia MetaServer ", "CoNa", ": document ", "DcUI", " could not be processed." },
                            NextActionOffsets = new int[][]{
                                new int[0],
                                new int[0]
                            }
                        }
                    });
                }
                else
                {
                    // Copying from a template requires the source to exist, since Workflow throws
                    // otherwise. Fields and actions are deep copies, so editing the new workflow
                    // leaves the template's objects untouched.
                    WorkflowDefinition sourceWorkflow = Workflow(sourceWorkflowId);
                    workflow = new WorkflowDefinition(newWorkflowId, name, false, DateTime.MinValue, description, sourceWorkflow.Fields.DeepCopy(), "", sourceWorkflow.LogEmail, sourceWorkflow.LogVrs, sourceWorkflow.Actions.DeepCopy());
                    // Every action that carries an instance ID gets a new GUID, so the copy's
                    // actions do not share instance IDs with the template's.
                    foreach (IInstanceIdActionSettings actionSettings in workflow.Actions.OfType<IInstanceIdActionSettings>())
                    {
                        actionSettings.InstanceId = Guid.NewGuid();
                    }
                }

                // The file is written before m_Workflows is reloaded, so a name clash throws from
                // CreateWorkflow and leaves the loaded list as it was.
                CreateWorkflow(workflow);

                m_Workflows = LoadWorkflows();

                return newWorkflowId;
            }
        }

        /// <summary>
        /// Renames an existing workflow.
        /// </summary>
        /// <param name="workflowId">The ID of the workflow.</param>
        /// <param name="name">The new name of the new workflow.</param>
        internal void RenameWorkflow(Guid workflowId, string name)
        {
            lock (this)
            {
                // The renamed definition keeps the workflow ID, Enabled flag, time stamp,
                // description and deep copies of fields and actions. Data directories and master
                // forms keyed by the ID therefore still belong to it.
                WorkflowDefinition sourceWorkflow = Workflow(workflowId);
                WorkflowDefinition workflow = new WorkflowDefinition(workflowId, name, sourceWorkflow.Enabled, sourceWorkflow.TimeStamp, sourceWorkflow.Description, sourceWorkflow.Fields.DeepCopy(), "", false, "", sourceWorkflow.LogEmail, sourceWorkflow.LogVrs, 60, sourceWorkflow.Actions.DeepCopy());
                // The new file is written before the old one is deleted. If the new name is
                // already taken, CreateWorkflow throws and the old file remains; renaming to the
                // same name throws for the same reason.
                CreateWorkflow(workflow);
                Utilities.DeleteFile(WorkflowFileName(sourceWorkflow.Name));

                m_Workflows = LoadWorkflows();

                // Running importers are not restarted; they are only told to reload the workflow,
                // whose file name and hash have changed.
                ReloadImportersWorkflow(workflowId);
            }
        }

        /// <summary>
        /// Deletes an existing workflow.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        internal void DeleteWorkflow(Guid workflowId)
        {
            lock (this)
            {
                // Workflow throws for an unknown ID before anything is deleted. The importers are
                // stopped and waited for first, then the definition file, the data directory and
                // the master forms are removed. Instance is this same object and lock(this) is
                // re-entrant, so the nested lock in DeleteMasterForms does not block.
                WorkflowDefinition sourceWorkflow = Workflow(workflowId);
                m_ActionHandlers = StopImporters(m_ActionHandlers, workflowId);

                Utilities.DeleteFile(WorkflowFileName(sourceWorkflow.Name));
                Utilities.DeleteDirectory(WorkflowDirectory(workflowId));
                Instance.DeleteMasterForms(workflowId);

                // m_QueueStatuses needs no rebuild, because StopActions already removed the
                // stopped importers' statuses.
                m_Workflows = LoadWorkflows();
            }
        }
        /// <summary>
        /// Downloads a workflow defintion file (if it exists).
        /// </summary>
        /// <param name="workflowId">The ID of the workflow.</param>
        /// <returns>The path of the downloaded definition file (or null).</returns>
        internal string DownloadWorkflowDefinitionFile(Guid workflowId)
        {
            lock (this)
            {
                // The definition is copied to a fresh temp file whose path is returned, and the
                // caller is left to delete it. An unknown ID throws from Workflow.
                WorkflowDefinition workflow = Workflow(workflowId);
                string source = WorkflowFileName(workflow.Name);
                string path = MetaServer.GetTempFileName("WorkflowManager", ".CBTmp");
                File.Copy(source, path);

                return path;
            }
        }

        /// <summary>
        /// Uploads a workflow definition file and performs validation.
        /// </summary>
        /// <param name="workflowId">The workflow ID to update.</param>
        /// <param name="importHasChanged">True if the workflow import is different.</param>
        /// <param name="stream">The uploaded definition file content.</param>
        internal void UploadWorkflowDefinitionFile(Guid workflowId, bool importHasChanged, Stream stream)
        {
            lock (this)
            {
                // When the upload changes the import setup, the workflow's importers are stopped
                // before the file is replaced. joinRequired is false, so StopActions gives up with
                // an exception after about two minutes rather than waiting forever for an importer
                // that will not stop.
                if (importHasChanged)
                {
                    m_ActionHandlers = StopImporters(m_ActionHandlers, workflowId, false);
                }

                // Replaces the file. This runs under the lock already held, so the locks inside
                // UploadWorkflowFile re-enter.
                UploadWorkflowFile(workflowId, stream);

                // m_LimitExceeded is captured before LoadWorkflows resets and recomputes it, so
                // the check below can tell whether the previous load had paused every workflow.
                bool limitWasExceeded = m_LimitExceeded;
                m_Workflows = LoadWorkflows();

                if (importHasChanged)
                {
                    // If the uploaded workflow is now disabled, the enabled count may be back
                    // within the license. Example: limits 4 and 1 with six enabled workflows had
                    // paused everything. After one is disabled, counts[0] is 5, equal to 4 plus 1,
                    // so the reload left all five Active. Their importers are started here, since
                    // the over-limit load had run none of them.
                    if (!Workflow(workflowId).Enabled)
                    {
                        int[] counts = WorkflowCounts();
                        if (limitWasExceeded && counts[0] == counts[1] + counts[2])
                        {
                            foreach (WorkflowDefinition workflow in m_Workflows)
                            {
                                if (workflow.Enabled)
                                {
                                    m_ActionHandlers.AddRange(StartImporters(workflow));
                                }
                            }
                        }
                    }

                    // Starts the uploaded workflow's importers. ListImporters returns none unless
                    // the reloaded definition is Active.
                    m_ActionHandlers.AddRange(StartImporters(Workflow(workflowId)));

                    m_QueueStatuses = QueueStatuses(m_ActionHandlers);
                }
                else
                {
                    // Without an import change, the running importers stay up and only reload the
                    // workflow definition.
                    ReloadImportersWorkflow(workflowId);
                }
            }
        }

        /// <summary>
        /// Gets a list of master form file names.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <returns>The list of master form file names.</returns>
        internal string[] ListMasterForms(Guid workflowId)
        {
            lock (this)
            {
                // Lists only top-level files whose upper-cased extension, dot included, is in
                // FileBrowser.ValidExtensions, and returns bare file names. A workflow without a
                // master directory yields an empty array.
                string directoryName = Path.Combine(MastersDirectory, workflowId.ToString());
                return Directory.Exists(directoryName) ? Directory.GetFiles(directoryName, "*.*", SearchOption.TopDirectoryOnly).Where(
                    fileName => FileBrowser.ValidExtensions.Contains(Path.GetExtension(fileName).ToUpper())
                ).Select(fileName => Path.GetFileName(fileName)).ToArray() : new string[0];
            }
        }

        /// <summary>
        /// Renames a master form file.
        /// </summary>
        /// <param name="workflowId">The worklfow ID.</param>
        /// <param name="fileName">The original master form file name.</param>
        /// <param name="newFileName">The new master form file name.</param>
        internal void RenameMasterForm(Guid workflowId, string fileName, string newFileName)
        {
            lock (this)
            {
                // Both names go through MasterFormPath, so either one resolving outside the
                // workflow's master directory throws before anything is moved.
                string source = MasterFormPath(workflowId, fileName);
                string destination = MasterFormPath(workflowId, newFileName);
                Utilities.MoveFile(source, destination, false);
            }
        }

        /// <summary>
        /// Deletes all master forms for a given workflow.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        internal void DeleteMasterForms(Guid workflowId)
        {
            lock (this)
            {
                // Removes the workflow's whole master directory, including any files that
                // ListMasterForms filters out.
                string directoryName = Path.Combine(MastersDirectory, workflowId.ToString());
                Utilities.DeleteDirectory(directoryName);
            }
        }

        /// <summary>
        /// Deletes a master form.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <param name="fileName">The master form file name.</param>
        internal void DeleteMasterForm(Guid workflowId, string fileName)
        {
            lock (this)
            {
                // The name is validated by MasterFormPath before the file is deleted.
                string path = MasterFormPath(workflowId, fileName);
                Utilities.DeleteFile(path);
            }
        }

        /// <summary>
        /// Copies all master forms from one worklfow to another (clears destination).
        /// </summary>
        /// <param name="sourceWorkflowId">The source worklfow ID.</param>
        /// <param name="workflowId">The destination worklfow ID.</param>
        internal void CopyMasterForms(Guid sourceWorkflowId, Guid workflowId)
        {
            lock (this)
            {
                // Nothing happens if the source workflow has no master directory, and the
                // destination is then left as it was. Otherwise the destination is deleted first,
                // so it ends up an exact copy of the source rather than a merge of both.
                string sourceDirectory = Path.Combine(MastersDirectory, sourceWorkflowId.ToString());
                if (Directory.Exists(sourceDirectory))
                {
                    string destinationDirectory = Path.Combine(MastersDirectory, workflowId.ToString());
                    Utilities.DeleteDirectory(destinationDirectory);
                    Utilities.CopyDirectory(sourceDirectory, destinationDirectory);
                }
            }
        }

        /// <summary>
        /// Downloads a master form file.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        /// <param name="masterFileName">The master form file name.</param>
        /// <returns>The path of the downloaded master form file.</returns>
        internal string DownloadMasterForm(Guid workflowId, string masterFileName)
        {
            lock (this)
            {
                // Copies the validated master file to a new temp file that the caller reads and
                // then deletes.
                string source = MasterFormPath(workflowId, masterFileName);
                string path = MetaServer.GetTempFileName("WorkflowManager", ".CBTmp");
                File.Copy(source, path);
                return path;
            }
        }

        /// <summary>
        /// Uploads a master form file.
        /// </summary>
        /// <param name="workflowId">The workflow ID</param>
        /// <param name="fileName">The master form file name.</param>
        /// <param name="stream">The uploaded stream.</param>
        internal void UploadMasterForm(Guid workflowId, string fileName, Stream stream)
        {
            lock (this)
            {
                // All of the work happens in UploadMasterFile, under this lock.
                UploadMasterFile(workflowId, fileName, stream);
            }
        }

        #endregion

        #region server controls

        /// <summary>
        /// Start the service.
        /// </summary>
        public void Start()
        {
            lock (this)
            {
                // Start only wraps Restart in the lock; Restart itself takes none.
                Restart();
            }
        }

        /// <summary>
        /// Loads the workflows and re-starts everything.
        /// </summary>
        public void Restart()
        {
            // The server identity is fetched once, and the same ServerInfo object is handed to
            // every non-import action created below.
            StartedOnUtc = DateTime.UtcNow;
            RemoteServerInfo info = new ServerInfoService().ServerInfo();
            EvlaNia.MetaServer.ServerInfo serverInfo = new EvlaNia.MetaServer.ServerInfo()
            {
                UserName = info.UserName,
                ComputerName = info.ComputerName,
                Version = info.Version,
                Info = info.Info
            };

            // The lists are emptied first, so if loading throws, the manager holds no workflows
            // and no handlers rather than a partial mix.
            m_Workflows = new WorkflowDefinition[0];
            m_ActionHandlers = new List<ActionHandler>();

            try
            {
                m_Workflows = LoadWorkflows();

                // Queue IDs restart from 1, and importers are created first, so they receive the
                // lowest IDs.
                m_QueueId = 0;

                // CreateImporters reads m_Workflows, so it must follow LoadWorkflows. These
                // handlers are not started until the loop after every handler has been added.
                m_ActionHandlers = CreateImporters();

                try
                {
                    // Any previous web service importer is disposed before a new one is created,
                    // and any exception from that is ignored.
                    ImportFromWebServiceAction.Instance.Dispose();
                }
                catch (Exception) { }
                // The web service importer is gated by m_PauseImport, like the email and folder
                // importers. Every handler below receives either m_PauseServer or a pool slot.
                m_ActionHandlers.Add(new ActionHandler(new ImportFromWebServiceAction(serverInfo, QueueStatus(), 5000, m_PauseImport)));

                // One handler per action type, each given m_PauseServer. The third constructor
                // argument is 50 for some types and 5000 for others.
                m_ActionHandlers.Add(new ActionHandler(new EditAddDocumentAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ApplyPageProcessingAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ApplySeparationAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ArchiveEmailAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new CheckValidityAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ClassifyAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ConvertHtmlToPdfAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToBwAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToImagePdfAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToJpgAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                // Pooled handlers: four tif handlers, each given its own m_PauseTif slot, so
                // PauseTif decides how many may dispatch by toggling flags, with no handlers
                // created or stopped. The same pattern repeats for the mrc, searchable pdf,
                // export-to-box, m_PauseExportToEnadoc, edit vrs, extract, preprocess, scale,
                // separate-and-classify and separate pools below.
                m_ActionHandlers.Add(new ActionHandler(new ConvertToMultipageTifAction(serverInfo, QueueStatus(), 5000, m_PauseTif[0])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToMultipageTifAction(serverInfo, QueueStatus(), 5000, m_PauseTif[1])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToMultipageTifAction(serverInfo, QueueStatus(), 5000, m_PauseTif[2])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToMultipageTifAction(serverInfo, QueueStatus(), 5000, m_PauseTif[3])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToPdfAAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                // Six mrc handlers, one per m_PauseMrc slot.
                m_ActionHandlers.Add(new ActionHandler(new ConvertToPdfMrcAction(serverInfo, QueueStatus(), 5000, m_PauseMrc[0])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToPdfMrcAction(serverInfo, QueueStatus(), 5000, m_PauseMrc[1])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToPdfMrcAction(serverInfo, QueueStatus(), 5000, m_PauseMrc[2])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToPdfMrcAction(serverInfo, QueueStatus(), 5000, m_PauseMrc[3])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToPdfMrcAction(serverInfo, QueueStatus(), 5000, m_PauseMrc[4])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToPdfMrcAction(serverInfo, QueueStatus(), 5000, m_PauseMrc[5])));
                // Twenty-four searchable pdf handlers with slot indexes 0 to 23, matching the
                // array length. A configured count above 24 still runs only these.
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[0])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[1])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[2])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[3])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[4])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[5])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[6])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[7])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[8])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[9])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[10])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[11])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[12])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[13])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[14])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[15])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[16])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[17])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[18])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[19])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[20])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[21])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[22])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, QueueStatus(), 5000, m_PauseSearchablePdf[23])));
                m_ActionHandlers.Add(new ActionHandler(new DelayedApplyAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new EditDeletePageAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new MSDeleteDatabaseAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new EditDigitalImprinterAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new DistributeAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new DownloadUrlAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new EmailAlertAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToAlfrescoAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                // Six handlers share the six m_PauseExportToBox slots.
                m_ActionHandlers.Add(new ActionHandler(new ExportToBoxAction(serverInfo, QueueStatus(), 5000, m_PauseExportToBox[0])));
                m_ActionHandlers.Add(new ActionHandler(new ExportToBoxAction(serverInfo, QueueStatus(), 5000, m_PauseExportToBox[1])));
                m_ActionHandlers.Add(new ActionHandler(new ExportToBoxAction(serverInfo, QueueStatus(), 5000, m_PauseExportToBox[2])));
                m_ActionHandlers.Add(new ActionHandler(new ExportToBoxAction(serverInfo, QueueStatus(), 5000, m_PauseExportToBox[3])));
                m_ActionHandlers.Add(new ActionHandler(new ExportToBoxAction(serverInfo, QueueStatus(), 5000, m_PauseExportToBox[4])));
                m_ActionHandlers.Add(new ActionHandler(new ExportToBoxAction(serverInfo, QueueStatus(), 5000, m_PauseExportToBox[5])));
                m_ActionHandlers.Add(new ActionHandler(new ExportToCotranetAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToDatabaseAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToDocuWareAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToEmailAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                // This pool has a single slot, so ExportToEnadocQueues works as an on/off switch
                // for this one handler.
                m_ActionHandlers.Add(new ActionHandler(new ExportToEnadocAction(serverInfo, QueueStatus(), 5000, m_PauseExportToEnadoc[0])));
                m_ActionHandlers.Add(new ActionHandler(new ExportToFolderAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToRestApiAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToSapAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToSharePointAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToWebServerAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new ExportToWorkflowAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                // Twenty extract handlers. SetExtractQueues additionally caps, by license, how
                // many of their slots are enabled.
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[0])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[1])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[2])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[3])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[4])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[5])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[6])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[7])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[8])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[9])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[10])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[11])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[12])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[13])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[14])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[15])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[16])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[17])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[18])));
                m_ActionHandlers.Add(new ActionHandler(new ExtractAction(serverInfo, QueueStatus(), 50, m_PauseExtract[19])));
                m_ActionHandlers.Add(new ActionHandler(new ForwardEmailAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                // Eight edit vrs handlers, one per m_PauseEditVrs slot.
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[0])));
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[1])));
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[2])));
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[3])));
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[4])));
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[5])));
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[6])));
                m_ActionHandlers.Add(new ActionHandler(new EditVrsAction(serverInfo, QueueStatus(), 5000, m_PauseEditVrs[7])));
                m_ActionHandlers.Add(new ActionHandler(new PreorganizeAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                // Four preprocess handlers, one per m_PausePreprocess slot.
                m_ActionHandlers.Add(new ActionHandler(new PreprocessAction(serverInfo, QueueStatus(), 50, m_PausePreprocess[0])));
                m_ActionHandlers.Add(new ActionHandler(new PreprocessAction(serverInfo, QueueStatus(), 50, m_PausePreprocess[1])));
                m_ActionHandlers.Add(new ActionHandler(new PreprocessAction(serverInfo, QueueStatus(), 50, m_PausePreprocess[2])));
                m_ActionHandlers.Add(new ActionHandler(new PreprocessAction(serverInfo, QueueStatus(), 50, m_PausePreprocess[3])));
                m_ActionHandlers.Add(new ActionHandler(new RunProgramsAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new RunTaskAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new EditRedactAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new RepeatAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new SelectAction(serverInfo, QueueStatus(), 50, m_PauseServer)));
                // Four scale handlers, one per m_PauseScale slot.
                m_ActionHandlers.Add(new ActionHandler(new EditScalePageAction(serverInfo, QueueStatus(), 5000, m_PauseScale[0])));
                m_ActionHandlers.Add(new ActionHandler(new EditScalePageAction(serverInfo, QueueStatus(), 5000, m_PauseScale[1])));
                m_ActionHandlers.Add(new ActionHandler(new EditScalePageAction(serverInfo, QueueStatus(), 5000, m_PauseScale[2])));
                m_ActionHandlers.Add(new ActionHandler(new EditScalePageAction(serverInfo, QueueStatus(), 5000, m_PauseScale[3])));
                // Twenty separate-and-classify handlers, then twenty separate handlers. Both pools
                // are license-capped in the same way as extract.
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[0])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[1])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[2])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[3])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[4])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[5])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[6])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[7])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[8])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[9])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[10])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[11])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[12])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[13])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[14])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[15])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[16])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[17])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[18])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateAndClassifyAction(serverInfo, QueueStatus(), 50, m_PauseSeparateClassify[19])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[0])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[1])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[2])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[3])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[4])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[5])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[6])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[7])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[8])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[9])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[10])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[11])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[12])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[13])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[14])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[15])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[16])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[17])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[18])));
                m_ActionHandlers.Add(new ActionHandler(new SeparateDocumentAction(serverInfo, QueueStatus(), 50, m_PauseSeparate[19])));
                m_ActionHandlers.Add(new ActionHandler(new ConvertSetPdfPropertiesAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new EditSplitBookletAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new WebhookAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                // These handlers are also given m_PauseServer; they have no pool slots.
                m_ActionHandlers.Add(new ActionHandler(new MonitorCpuAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new MonitorQueuesAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new MonitoringAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new RefreshTokensAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new TaskScheduler(serverInfo, QueueStatus(), 5000, m_PauseServer)));
                m_ActionHandlers.Add(new ActionHandler(new UnlockSessionsAction(serverInfo, QueueStatus(), 5000, m_PauseServer)));
               
                // Statuses are built before any handler starts, and importer statuses are flagged
                // and sorted to the front.
                m_QueueStatuses = QueueStatuses(m_ActionHandlers);

                // Every handler, importers included, is started only after the handler list and
                // the status array are complete.
                foreach (ActionHandler actionHandler in m_ActionHandlers)
                {
                    actionHandler.Start();
                }

                // Re-reads every queue count from the settings and the license and recomputes all
                // pool flags, so the slots match the current settings now that the handlers exist.
                SetTifQueues(-1);
                SetMrcQueues(-1);
                SetSearchablePdfQueues(-1);
                SetExportToBoxQueues(-1);
                SetExportToEnadocQueues(-1);
                SetEditVrsQueues(-1);
                SetExtractQueues(-1);
                SetPreprocessQueues(-1);
                SetScaleQueues(-1);
                SetSeparateClassifyQueues(-1);
                SetSeparateQueues(-1);
            }
            catch (Exception exception)
            {
                // Logged under the 'Start' step and rethrown. m_Workflows and m_ActionHandlers
                // keep whatever had been built before the failure.
                LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "Start", exception);
                throw;
            }
        }

        /// <summary>
        /// Returns a list of queue statuses, with importers first.
        /// </summary>
        /// <param name="actionHandlers">The list of action handlers.</param>
        /// <returns>A list of queue statuses, with importers first.</returns>
        private static QueueProgress[] QueueStatuses(List<ActionHandler> actionHandlers)
        {
            // Importer statuses come first, ordered by handler label. The Importer flag is set
            // inside the OrderBy key selector, which runs when the List constructor enumerates the
            // query, so building this array is what flags every importer status.
            List<QueueProgress> queueProgesses = new List<QueueProgress>(
                actionHandlers.Where(actionHandler => actionHandler.Action is IImportAction).OrderBy(handler =>
                {
                    handler.QueueStatus.Importer = true;
                    return handler.Label;
                }
                ).Select(actionHandler => actionHandler.QueueStatus)
              );
            // Non-import statuses follow, in handler-list order.
            queueProgesses.AddRange(
                actionHandlers.Where(actionHandler => !(actionHandler.Action is IImportAction)).Select(actionHandler => actionHandler.QueueStatus)
            );
            return queueProgesses.ToArray();
        }

        /// <summary>
        /// Returns a list of queue action IDs and labels.
        /// </summary>
        /// <returns>A list of queue action IDs and labels</returns>
        internal QueueLabel[] QueueLabels()
        {
            // Reads m_ActionHandlers without taking the lock. Each handler, including each member
            // of a pool, contributes its own entry.
            List<QueueLabel> queueLabels = new List<QueueLabel>();
            foreach (ActionHandler actionHandler in m_ActionHandlers)
            {
                queueLabels.Add(new QueueLabel(actionHandler.Action.ActionId, actionHandler.Action.Label));
            }
            return queueLabels.ToArray();
        }

        /// <summary>
        /// A queue's action ID and label.
        /// </summary>
        internal class QueueLabel
        {
            internal readonly Guid ActionId;
            internal readonly string ActionLabel;

            internal QueueLabel(Guid actionId, string actionLabel)
            {
                ActionId = actionId;
                ActionLabel = actionLabel;
            }
        }

        /// <summary>
        /// Stop dispatching all actions.
        /// </summary>
        public void Stop()
        {
            lock (this)
            {
                try
                {
                    // Pausing first blocks new dispatching. The loop then polls every 200 ms while
                    // any handler's status, cast to int, is 1 or less, and only after that stops
                    // every handler.
                    PauseServer(true);
                    while (m_ActionHandlers.Any(actionHandler => 1 >= (int)actionHandler.QueueStatus.Status))
                    {
                        Thread.Sleep(200);
                    }

                    // Stop(false) stops every handler, importers included, and waits for them
                    // without a time limit. It returns the empty remainder, so the handler list
                    // ends up empty.
                    m_ActionHandlers = Stop(false);
                }
                catch (Exception exception)
                {
                    LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "Stop", exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Restart action handlers for specific actions (eg when settings have changed).
        /// </summary>
        /// <param name="actionIds">The action IDs to restart.</param>
        public void RestartActions(Guid[] actionIds)
        {
            lock (this)
            {
                try
                {
                    // Every handler whose action ID is in actionIds is stopped, including every
                    // member of a pool. The method then polls once a second, without a time limit,
                    // until none of them is alive.
                    ActionHandler[] oldActionHandlers = m_ActionHandlers.Where(actionHandler => actionIds.Contains(actionHandler.Action.ActionId)).ToArray();
                    foreach (ActionHandler actionHandler in oldActionHandlers)
                    {
                        actionHandler.Stop();
                    }
                    while (oldActionHandlers.Any(actionHandler => actionHandler.IsAlive))
                    {
                        Thread.Sleep(1000);
                    }

                    // The list is rebuilt in its old order. Each replacement reuses the old
                    // handler's ServerInfo, QueueProgress and pause flag, so queue IDs, status
                    // entries and pool slot membership survive the restart.
                    List<ActionHandler> actionHandlers = new List<ActionHandler>();
                    foreach (ActionHandler actionHandler in m_ActionHandlers)
                    {
                        Guid actionId = actionHandler.Action.ActionId;
                        if (actionIds.Contains(actionId))
                        {
                            EvlaNia.MetaServer.ServerInfo serverInfo = actionHandler.Action.ServerInfo;
                            QueueProgress queueStatus = actionHandler.Action.QueueStatus;
                            RefBoolean pause = actionHandler.Action.Pause;
                            ActionHandler newActionHandler = actionHandler;
                            // Each action ID is compared with the TypeId of a freshly constructed
                            // settings object of each type. An ID that matches none of these
                            // branches keeps its old handler, which was stopped above and is not
                            // started again.
                            if (actionId == new EditAddDocumentSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EditAddDocumentAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ApplyPageProcessingSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ApplyPageProcessingAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new ApplySeparationSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ApplySeparationAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new ArchiveEmailSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ArchiveEmailAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new CheckValiditySettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new CheckValidityAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ConvertToBwSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertToBwAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ConvertToImagePdfSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertToImagePdfAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ConvertToJpgSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertToJpgAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ConvertToMultipageTifSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertToMultipageTifAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ConvertToPdfASettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertToPdfAAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ConvertToPdfMrcSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertToPdfMrcAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ConvertToSearchablePdfSetupSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertToSearchablePdfAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new DelayedApplySettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new DelayedApplyAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new EditDeletePageSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EditDeletePageAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new MSDeleteDatabaseSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new MSDeleteDatabaseAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new EditDigitalImprinterSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EditDigitalImprinterAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new DistributeSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new DistributeAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new EmailAlertSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EmailAlertAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToAlfrescoSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToAlfrescoAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToBoxSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToBoxAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToCotranetSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToCotranetAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToDatabaseSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToDatabaseAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToDocuWareSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToDocuWareAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToEmailSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToEmailAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToEnadocSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToEnadocAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToFolderSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToFolderAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new ExportToRestApiSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToRestApiAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToSapSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToSapAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToSharePointSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToSharePointAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToWebServerSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToWebServerAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExportToWorkflowSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExportToWorkflowAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new ExtractSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ExtractAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new ForwardEmailSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ForwardEmailAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new EditVrsSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EditVrsAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new PreorganizeSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new PreorganizeAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new PreprocessSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new PreprocessAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new RunProgramSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new RunProgramsAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new RunTaskSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new RunTaskAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new EditRedactSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EditRedactAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new RepeatSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new RepeatAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new EditScalePageSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EditScalePageAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new SeparateAndClassifySettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new SeparateAndClassifyAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new SeparateDocumentSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new SeparateDocumentAction(serverInfo, queueStatus, 50, pause));
                            }
                            else if (actionId == new ConvertSetPdfPropertiesSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new ConvertSetPdfPropertiesAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new EditSplitBookletSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new EditSplitBookletAction(serverInfo, queueStatus, 5000, pause));
                            }
                            else if (actionId == new WebhookSettings().TypeId)
                            {
                                newActionHandler = new ActionHandler(new WebhookAction(serverInfo, queueStatus, 5000, pause));
                            }
                            // Only a newly created handler is started; comparing references tells
                            // a replacement apart from a kept handler.
                            if (newActionHandler != actionHandler)
                            {
                                newActionHandler.Start();
                            }
                            actionHandlers.Add(newActionHandler);
                        }
                        else
                        {
                            actionHandlers.Add(actionHandler);
                        }
                    }
                    // The status array is rebuilt so that it lists the same QueueProgress objects
                    // in importer-first order.
                    m_ActionHandlers = actionHandlers;
                    m_QueueStatuses = QueueStatuses(m_ActionHandlers);
                }
                catch (Exception exception)
                {
                    LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "Restart Actions", exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Restart a single queue handler.
        /// </summary>
        /// <param name="id">The queue status ID.</param>
        internal void RestartQueue(int id)
        {
            lock (this)
            {
                // Finds the status with the given queue ID and raises its Restart flag; nothing
                // here waits for or checks the restart. An unknown ID is ignored.
                foreach (QueueProgress queueStatus in m_QueueStatuses)
                {
                    if (id == queueStatus.Id)
                    {
                        queueStatus.Restart.True = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Get a value indicating if the server is paused.
        /// </summary>
        /// <returns>True if the server is paused.</returns>
        internal bool IsServerPaused()
        {
            lock (this)
            {
                return m_PauseServer.True;
            }
        }
        /// <summary>
        /// Pause or start the server.
        /// </summary>
        /// <param name="pause">True to pause the queues from dispatching.</param>
        internal void PauseServer(bool pause)
        {
            lock (this)
            {
                // Sets both the server flag and the import flag, then recomputes every pool,
                // because each slot's flag is its count test ORed with the server flag. Unpausing
                // therefore reopens only the slots whose index lies within the configured count.
                m_PauseServer.True = m_PauseImport.True = pause;
                PauseTif();
                PauseMrc();
                PauseSearchablePdf();
                PauseExportToBox();
                PauseExportToEnadoc();
                PauseEditVrs();
                PauseExtract();
                PausePreprocess();
                PauseScale();
                PauseSeparateClassify();
                PauseSeparate();
            }
        }

        /// <summary>
        /// Get a value indicating if import is paused.
        /// </summary>
        /// <returns>True if import is paused.</returns>
        internal bool IsImportPaused()
        {
            lock (this)
            {
                return m_PauseImport.True;
            }
        }
        /// <summary>
        /// Pause or start the importers.
        /// </summary>
        /// <param name="pause">True to pause the queues from dispatching.</param>
        internal void PauseImport(bool pause)
        {
            lock (this)
            {
                // Only the import flag changes. Pool slots depend on the server flag alone, so
                // they are unaffected.
                m_PauseImport.True = pause;
            }
        }

        #endregion

        #region drive maintenance

        /// <summary>
        /// Returns an array of drive letters and their total and free spaces (in bytes).
        /// </summary>
        /// <param name="fixedOnly">True to only list fixed hard drives.</param>
        /// <returns>The array of drive letters and their total and free spaces (in bytes).</returns>
        internal SortedDictionary<string, long[]> Drives(bool fixedOnly)
        {
            // Walks WMI from physical disks to their partitions and on to logical disks. Disks
            // whose MediaType is null are skipped; with fixedOnly, MediaType must also contain
            // 'Fixed hard disk', ignoring case.
            SortedDictionary<string, long[]> drives = new SortedDictionary<string, long[]>();
            foreach (ManagementObject drive in new ManagementClass("Win32_DiskDrive").GetInstances())
            {
                string mediaType = (string)drive["MediaType"];
                if (null != mediaType && (!fixedOnly || -1 < mediaType.IndexOf("Fixed hard disk", StringComparison.OrdinalIgnoreCase)))
                {
                    // Each association query is built by inserting the WMI DeviceID into the WQL
                    // text.
                    foreach (ManagementObject partition in new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + drive["DeviceID"] + "'}  " +
                          "WHERE AssocClass = Win32_DiskDriveToDiskPartition").Get())
                    {
                        foreach (ManagementObject disk in new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + partition["DeviceID"] + "'} " +
                              "WHERE AssocClass = Win32_LogicalDiskToPartition").Get())
                        {
                            string deviceId = (string)disk["DeviceID"];
                            if (!string.IsNullOrEmpty(deviceId))
                            {
                                DriveInfo driveInfo = new DriveInfo(deviceId);
                                // Each logical drive is keyed by its device ID, for example 'C:',
                                // with TotalSize and AvailableFreeSpace in bytes from DriveInfo.
                                // The sorted dictionary keeps the drives in key order.
                                drives.Add(deviceId, new long[2] { driveInfo.TotalSize, driveInfo.AvailableFreeSpace });
                            }
                        }
                    }
                }
            }
            return drives;
        }
        /// <summary>
        /// Returns the total size of the local data directory (recursively).
        /// </summary>
        /// <returns>The total size of the local data directory.</returns>
        internal long DataDirectorySpaceUsed()
        {
            // Uses the COM class Scripting.FileSystemObject through dynamic binding. Its
            // Folder.Size covers all files and subfolders, so the tree is not walked here; this
            // works only where that Windows COM class is registered.
            dynamic fso = Activator.CreateInstance(Type.GetTypeFromProgID("Scripting.FileSystemObject"));
            dynamic folder = fso.GetFolder(DataDirectory);
            return Convert.ToInt64(folder.size);
        }
        /// <summary>
        /// Deletes the MetaServer directory, its contents and subdirectories from a local drive.
        /// </summary>
        /// <param name="drive">The local drive.</param>
        internal void DeleteDataDirectory(string drive)
        {
            // Builds the data path on the given drive by keeping DataDirectory after its first
            // drive.Length characters. With DataDirectory 'C:\Data\MetaServer' and drive 'D:', the
            // path is 'D:\Data\MetaServer'.
            string path = drive + DataDirectory.Substring(drive.Length);
            if (Directory.Exists(path))
            {
                // Deletes the top-level files first, then every subdirectory except one named
                // 'actions', compared in lower case.
                foreach (string filename in Directory.GetFiles(path, "*.*"))
                {
                    Utilities.DeleteFile(filename);
                }
                foreach (string directoryName in Directory.EnumerateDirectories(path))
                {
                    string name = Path.GetFileName(directoryName);
                    if ("actions" != name.ToLower())
                    {
                        Utilities.DeleteDirectory(directoryName);
                    }
                }
                // The directory itself is removed only when no subdirectories remain, so a kept
                // 'actions' directory also keeps the data directory.
                if (0 == Directory.GetDirectories(path).Length)
                {
                    Utilities.DeleteDirectory(path);
                }
            }
        }

        /// <summary>
        /// Get the second level data directories on an existing drive (bricks, databases).
        /// </summary>
        /// <param name="oldDrive">The existing drive.</param>
        /// <returns>The second level data directories on an existing drive (bricks, databases).</returns>
        internal string[] DataDirectories(string oldDrive)
        {
            // Returns the full paths of the immediate subdirectories of the data directory on
            // oldDrive; a missing directory throws DirectoryNotFoundException.
            return Directory.EnumerateDirectories(oldDrive + DataDirectory.Substring(oldDrive.Length)).ToArray();
        }

        /// <summary>
        /// Copy the MetaServer directory, its contents and subdirectories from one local drive to another.
        /// </summary>
        /// <param name="oldDrive">The old drive.</param>
        /// <param name="newDrive">The new drive.</param>
        /// <param name="folderName">The name of the subdirectory to copy/create, or null/empty to copy/create all directories and files.</param>
        internal void CopyDataDirectory(string oldDrive, string newDrive, string folderName)
        {
            // With no folder name, only the top-level files of the data directory are copied, each
            // to the same relative path on newDrive. Subdirectories are copied one at a time by
            // passing their name.
            if (string.IsNullOrEmpty(folderName))
            {
                foreach (string filename in Directory.GetFiles(oldDrive + DataDirectory.Substring(oldDrive.Length), "*.*"))
                {
                    // filename.Substring(oldDrive.Length) keeps the path after the drive prefix,
                    // and Path.Combine with a single argument returns it unchanged.
                    Utilities.CopyFile(filename, Path.Combine(newDrive + filename.Substring(oldDrive.Length)));
                }
            }
            else
            {
                // Copies one named subdirectory. The destination is newDrive followed by
                // DataDirectory cut at oldDrive.Length, plus the folder name.
                Utilities.CopyDirectory(Path.Combine(oldDrive + DataDirectory.Substring(oldDrive.Length), folderName), Path.Combine(newDrive + DataDirectory.Substring(oldDrive.Length), folderName));
            }
        }

        /// <summary>
        /// Copies a number of document files and their parent directories from old drive to new drive.
        /// </summary>
        /// <param name="oldDrive">The old drive.</param>
        /// <param name="newDrive">The new drive.</param>
        /// <param name="folderName">The name of the data directory.</param>
        /// <param name="documentIndex">The document index to start with.</param>
        /// <param name="documentCount">The number of documents to copy.</param>
        /// <returns>The number of documents actually copied.</returns>
        internal int CopyDataDirectoryDocuments(string oldDrive, string newDrive, string folderName, int documentIndex, int documentCount)
        {
            // Copies a large data folder in batches. Directories are walked three levels deep,
            // matching '????', '??.??' and '??.??.??.???' in turn, and each third-level directory
            // counts as one document.
            string directory = Path.Combine(oldDrive + DataDirectory.Substring(oldDrive.Length), folderName);
            // The destination folder is created up front, even when no document ends up being
            // copied.
            Utilities.CreateDirectory(newDrive + directory.Substring(newDrive.Length));

            int count = 0;
            int copyCount = 0;
            foreach (string yearDirectory in Directory.EnumerateDirectories(directory, "????", SearchOption.TopDirectoryOnly))
            {
                foreach (string dayDirectory in Directory.EnumerateDirectories(yearDirectory, "??.??", SearchOption.TopDirectoryOnly))
                {
                    foreach (string timeDirectory in Directory.EnumerateDirectories(dayDirectory, "??.??.??.???", SearchOption.TopDirectoryOnly))
                    {
                        // count numbers the documents in enumeration order from 0, and those
                        // before documentIndex are skipped. Example: documentIndex 10 with
                        // documentCount 5 copies documents 10 to 14 and returns 5, or fewer if the
                        // walk runs out. A caller can then continue from documentIndex plus the
                        // returned count.
                        if (count >= documentIndex)
                        {
                            // The destination keeps the document's path after the old drive
                            // prefix, placed on the new drive.
                            string destination = newDrive + timeDirectory.Substring(oldDrive.Length);
                            Utilities.CopyDirectory(timeDirectory, destination);
                            if (++copyCount >= documentCount)
                            {
                                return copyCount;
                            }
                        }
                        ++count;
                    }
                }
            }
            return copyCount;
        }
        #endregion

        #region queue settings

        /// <summary>
        /// Sets the tif queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetTifQueues(int count = -1)
        {
            // A count of -1 means 'use the stored setting'. Any other value, including 0 or more
            // than the four tif slots, is stored as it is. Unlike the extract, preprocess, scale
            // and separate variants, this method takes no lock.
            if (-1 == count)
            {
                count = ServerSettings.Instance.TifQueues;
            }
            // The property and the setting are written together before the slots are recomputed. A
            // count of 0 pauses all four tif handlers, and any count from 4 upward runs all four.
            TifQueues = ServerSettings.Instance.TifQueues = count;
            PauseTif();
        }

        /// <summary>
        /// Sets the mrc queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetMrcQueues(int count = -1)
        {
            if (-1 == count)
            {
                count = ServerSettings.Instance.MrcQueues;
            }
            // Works like SetTifQueues, over six mrc slots.
            MrcQueues = ServerSettings.Instance.MrcQueues = count;
            PauseMrc();
        }

        /// <summary>
        /// Sets the searchable pdf queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetSearchablePdfQueues(int count = -1)
        {
            if (-1 == count)
            {
                count = ServerSettings.Instance.SearchablePdfQueues;
            }
            // Works like SetTifQueues, over 24 searchable pdf slots.
            SearchablePdfQueues = ServerSettings.Instance.SearchablePdfQueues = count;
            PauseSearchablePdf();
        }

        /// <summary>
        /// Sets the export to box queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetExportToBoxQueues(int count = -1)
        {
            if (-1 == count)
            {
                count = ServerSettings.Instance.ExportToBoxQueues;
            }
            // Works like SetTifQueues, over six slots.
            ExportToBoxQueues = ServerSettings.Instance.ExportToBoxQueues = count;
            PauseExportToBox();
        }

        /// <summary>
        /// Sets the export to Enadoc queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetExportToEnadocQueues(int count = -1)
        {
            if (-1 == count)
            {
                count = ServerSettings.Instance.ExportToEnadocQueues;
            }
            // Works like SetTifQueues over one slot: any count of 1 or more runs it, and 0 pauses
            // it.
            ExportToEnadocQueues = ServerSettings.Instance.ExportToEnadocQueues = count;
            PauseExportToEnadoc();
        }

        /// <summary>
        /// Sets the edit vrs queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetEditVrsQueues(int count = -1)
        {
            if (-1 == count)
            {
                count = ServerSettings.Instance.EditVrsQueues;
            }
            // Works like SetTifQueues, over eight slots.
            EditVrsQueues = ServerSettings.Instance.EditVrsQueues = count;
            PauseEditVrs();
        }

        /// <summary>
        /// Sets the extract queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetExtractQueues(int count = -1)
        {
            lock (this)
            {
                if (-1 == count)
                {
                    count = ServerSettings.Instance.ExtractQueues;
                }
                // The maximum is one plus the RestrictedQueues license count, so a license count
                // of 0 allows a single extract handler. Example: a license count of 3 gives a
                // maximum of 4, and a request for 10 is stored as 4. The clamped value, not the
                // request, is written back to the settings.
                int max = 1 + LicenseManager.Instance.LicenseCount(LicenseInfo.MsModule.RestrictedQueues);
                if (count > max)
                {
                    count = Math.Min(count, max);
                }
                ExtractQueues = ServerSettings.Instance.ExtractQueues = count;
                PauseExtract();
            }
        }

        /// <summary>
        /// Sets the preprocess queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetPreprocessQueues(int count = -1)
        {
            lock (this)
            {
                if (-1 == count)
                {
                    count = ServerSettings.Instance.PreprocessQueues;
                }
                // Preprocess counts are not license-capped; there are four slots.
                PreprocessQueues = ServerSettings.Instance.PreprocessQueues = count;
                PausePreprocess();
            }
        }

        /// <summary>
        /// Sets the scaling queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetScaleQueues(int count = -1)
        {
            lock (this)
            {
                if (-1 == count)
                {
                    count = ServerSettings.Instance.ScaleQueues;
                }
                // Scale counts are not license-capped; there are four slots.
                ScaleQueues = ServerSettings.Instance.ScaleQueues = count;
                PauseScale();
            }
        }

        /// <summary>
        /// Sets the separate and classify queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetSeparateClassifyQueues(int count = -1)
        {
            lock (this)
            {
                if (-1 == count)
                {
                    count = ServerSettings.Instance.SeparateClassifyQueues;
                }
                // Uses the same license cap as extract, over twenty slots.
                int max = 1 + LicenseManager.Instance.LicenseCount(LicenseInfo.MsModule.RestrictedQueues);
                if (count > max)
                {
                    count = Math.Min(count, max);
                }
                SeparateClassifyQueues = ServerSettings.Instance.SeparateClassifyQueues = count;
                PauseSeparateClassify();
            }
        }

        /// <summary>
        /// Sets the separate queues.
        /// </summary>
        /// <param name="count">The number of queues, or -1 to evaluate the settings file.</param>
        internal void SetSeparateQueues(int count = -1)
        {
            lock (this)
            {
                if (-1 == count)
                {
                    count = ServerSettings.Instance.SeparateQueues;
                }
                // Uses the same license cap as extract, over twenty slots.
                int max = 1 + LicenseManager.Instance.LicenseCount(LicenseInfo.MsModule.RestrictedQueues);
                if (count > max)
                {
                    count = Math.Min(count, max);
                }
                SeparateQueues = ServerSettings.Instance.SeparateQueues = count;
                PauseSeparate();
            }
        }

        #endregion

        #endregion

        #region private methods

        #region workflow definition

        /// <summary>
        /// Loads workflow definitions from the file system.
        /// </summary>
        /// <returns>The workflow definitions.</returns>
        private WorkflowDefinition[] LoadWorkflows()
        {
            // m_LimitExceeded is reset first, so an unlicensed load or a load within the limit
            // clears any earlier exceeded state.
            m_LimitExceeded = false;
            // Without a workflow license, no workflow is loaded at all.
            if (LicenseManager.Status.Licensed != LicenseManager.Instance.LicenseStatus(LicenseInfo.MsModule.Workflow))
            {
                return new WorkflowDefinition[0];
            }

            List<WorkflowDefinition> workflows = new List<WorkflowDefinition>();
            // Only the two limits are taken from WorkflowCounts; counts[0] is reused as the
            // running number of active workflows found in this pass.
            int[] counts = WorkflowCounts();
            counts[0] = 0;
            foreach (string path in Directory.EnumerateFiles(WorkflowsDirectory, "*.CBEvlaNia"))
            {
                try
                {
                    string pathName = Path.GetFileNameWithoutExtension(path);
                    WorkflowDefinition workflow;
                    try
                    {
                        // Deserialization errors are wrapped in a DeserializeException naming the
                        // file. Like every error in this loop, it is logged, and that file is
                        // skipped while the remaining files still load.
                        workflow = TextDeserializer.FromFile<WorkflowDefinition>(path);
                        foreach (IActionSettings actionSettings in workflow.Actions)
                        {
                            //No need to perform validity checks the same way WorkflowDesigner.SaveImpl does, NextActionLabels/NextActionOffsets must already be properly validated at this point.

                            //The important piece here is that we might have defaulted text types to an empty array in FromFile() and we should fix that.
                            if (actionSettings.NextActionLabels.Length > actionSettings.NextActionOffsets.Length)
                            {
                                List<int[]> list = actionSettings.NextActionOffsets.ToList();
                                for (int i = actionSettings.NextActionOffsets.Length; i < actionSettings.NextActionLabels.Length; ++i)
                                {
                                    list.Add(new int[0]);
                                }
                                actionSettings.NextActionOffsets = list.ToArray();
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        throw new DeserializeException("Workflow", pathName, exception);
                    }
                    // The file name without its extension must equal the stored name exactly, case
                    // included, and a blank file name is rejected as well.
                    if (string.IsNullOrWhiteSpace(pathName) || workflow.Name != pathName)
                    {
                        throw new Exception("Workflow '" + workflow.Name + "' the file name must match the workflow name in the file: '" + pathName + "'.");
                    }
                    // Duplicates are checked against the workflows already accepted in this pass,
                    // so whichever file is enumerated first wins. Names clash when they are equal
                    // ignoring case under the current culture, and IDs clash when they are equal.
                    foreach (WorkflowDefinition definition in workflows)
                    {
                        if (string.Compare(definition.Name, workflow.Name, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            throw new Exception(string.Format("Workflow '{0}' not loaded. A workflow with name '{1}' already exists.", workflow.Name, workflow.WorkflowId));
                        }
                        if (definition.WorkflowId.Equals(workflow.WorkflowId))
                        {
                            throw new Exception(string.Format("Workflow '{0}' not loaded. Id {1} is already assigned to '{2}'.", workflow.Name, workflow.WorkflowId, definition.Name));
                        }
                    }

                    // A workflow with multiple separators is forced to disabled in memory only;
                    // its file is not rewritten.
                    if (WorkflowActions.HasMultipleSeparators(workflow.Actions))
                    {
                        workflow.Enabled = false;
                    }

                    // Active starts as a copy of Enabled and is then counted against the combined
                    // limit.
                    workflow.Active = workflow.Enabled;
                    if (workflow.Active)
                    {
                        // The check runs before the increment. With limits 2 and 1, the first
                        // three active workflows see counts 0, 1 and 2, and the fourth sees 3,
                        // which is not below 3, so the limit is exceeded.
                        if (counts[0] >= counts[1] + counts[2])
                        {
                            m_LimitExceeded = true;
                        }
                        ++counts[0];
                    }

                    workflows.Add(workflow);
                }
                catch (Exception exception)
                {
                    LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "LoadWorkflows", exception);
                }
            }

            // Exceeding the limit deactivates every workflow, not just the extra ones, and logs a
            // single error. Example: five active against a sum of 3 reports 'Please deactivate 2
            // workflows.', and a difference of 1 uses the singular. Enabled is left alone, so
            // WorkflowCounts still reports five.
            if (m_LimitExceeded)
            {
                foreach (WorkflowDefinition workflow in workflows)
                {
                    workflow.Active = false;
                }
                LogException.WriteError("MetaServer", MetaServer.ServerValues(false), Label, string.Format("All workflows are paused because you have {0} workflows active ", counts[0]) +
                  string.Format("but you are licensed for {0}.  ", counts[1] + counts[2]) +
                  string.Format("Please deactivate {0} {1}.", counts[0] - (counts[1] + counts[2]), (1 == (counts[0] - (counts[1] + counts[2])) ? "workflow" : "workflows")));
            }

            //Computed here rather than on deserialization, as it's not always necessary.
            foreach (WorkflowDefinition wd in workflows)
            {
                // Hashes are taken from the files only for workflows that passed validation;
                // ActiveWorkflow uses them as cache keys.
                wd.WorkflowHash = Utilities.FileHash(WorkflowFileName(wd.Name));
            }
            // The result is sorted by name with the default string comparer, so its order does not
            // depend on file enumeration.
            return workflows.OrderBy(workflow => workflow.Name).ToArray();
        }

        #endregion

        #region workflow definition files

        /// <summary>
        /// Uploads a workflow definition file and places it in the file system.
        /// </summary>
        /// <param name="workflowId">The ID of the existing workflow to replace.</param>
        /// <param name="stream">The stream of the workflow definition file.</param>
        private void UploadWorkflowFile(Guid workflowId, Stream stream)
        {
            // The upload is checked on a temp copy: the stream is saved, parsed and validated
            // before the real definition file is touched. The finally block removes the temp file
            // in every case.
            string path;

            lock (this)
            {
                path = MetaServer.GetTempFileName("WorkflowManager", ".CBTmp");
            }

            try
            {
                AzureResourceManager.SaveStream(stream, path);
                // A stream that does not parse as a WorkflowDefinition throws here, before any
                // existing file is changed.
                WorkflowDefinition newWorkflow = TextDeserializer.FromFile<WorkflowDefinition>(path);

                lock (this)
                {
                    string newWorkflowPath = WorkflowFileName(newWorkflow.Name);
                    WorkflowDefinition oldWorkflow = Workflow(workflowId, false);
                    // The target workflow must already be loaded. If it is not, the error message
                    // distinguishes an upload whose name matches a file already on disk from a
                    // plainly unknown ID.
                    if (null == oldWorkflow)
                    {
                        if (File.Exists(newWorkflowPath))
                        {
                            throw new Exception("This workflow does not exist, but a workflow file with that name already exists: " + newWorkflow.Name);
                        }
                        else
                        {
                            throw new Exception("This workflow does not exist: " + workflowId);
                        }
                    }

                    string oldWorkflowPath = WorkflowFileName(oldWorkflow.Name);
                    // A changed name must not collide with another workflow's file. Keeping the
                    // same name is allowed and simply replaces the file.
                    if (newWorkflowPath != oldWorkflowPath && File.Exists(newWorkflowPath))
                    {
                        throw new Exception("This workflow name is already assigned.");
                    }

                    //A rename will remove the old file container.
                    Utilities.DeleteFile(oldWorkflowPath);
                    // CreateWorkflow writes the uploaded definition under its own name.
                    // m_Workflows is not reloaded here; the caller does that.
                    CreateWorkflow(newWorkflow);
                }
            }
            finally
            {
                Utilities.DeleteFile(path);
            }
        }
        #endregion

        #region master form files

        /// <summary>
        /// Uploads a master form file and places it in the file system.
        /// </summary>
        /// <param name="workflowId">The worklfow ID.</param>
        /// <param name="masterFileName">The master form file name.</param>
        /// <param name="stream">The stream of the master form file.</param>
        private void UploadMasterFile(Guid workflowId, string masterFileName, Stream stream)
        {
            // Uses the same temp-file pattern as UploadWorkflowFile: save the stream, copy it into
            // place under the lock, and delete the temp file whatever happens.
            string path;
            lock (this)
            {
                path = MetaServer.GetTempFileName("Master", ".CBTmp");
            }

            try
            {
                AzureResourceManager.SaveStream(stream, path);
                lock (this)
                {
                    // The name is validated by MasterFormPath before the copy into the workflow's
                    // master directory.
                    string destinationPath = MasterFormPath(workflowId, masterFileName);
                    Utilities.CopyFile(path, destinationPath);
                }
            }
            finally
            {
                Utilities.DeleteFile(path);
            }
        }

        /// <summary>
        /// Returns the path of a master form file within the workflow's master form directory.
        /// </summary>
        /// <param name="workflowId">The worklfow ID.</param>
        /// <param name="fileName">The master form file name.</param>
        /// <returns>The path of the master form file.</returns>
        private string MasterFormPath(Guid workflowId, string fileName)
        {
            // Both sides are normalized with GetFullPath. The separator appended to the directory
            // makes the prefix test exact, so a sibling directory whose name merely begins with
            // the same GUID does not pass. Names that climb out with '..' throw, while names that
            // lead into a subfolder pass.
            string directoryName = Path.GetFullPath(Path.Combine(MastersDirectory, workflowId.ToString()))
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string path = Path.GetFullPath(Path.Combine(directoryName, fileName));
            if (!path.StartsWith(directoryName + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Invalid master form file name: " + fileName);
            }
            // Returns the normalized full path.
            return path;
        }
        #endregion

        #region importers
        /// <summary>
        /// Helper class containing the parameters needed to instantiate an importer action.
        /// </summary>
        class Importer
        {
            /// <summary>
            /// Records which workflow and which action index an importer belongs to, together with
            /// the settings it will run; ActionHandlers turns these records into handlers.
            /// </summary>
            internal readonly Guid WorkflowId;
            internal readonly int ActionIndex;
            internal readonly IActionSettings Settings;
            internal Importer(Guid workflowId, int actionIndex, IActionSettings settings)
            {
                WorkflowId = workflowId;
                ActionIndex = actionIndex;
                Settings = settings;
            }
        }

        /// <summary>
        /// (Re)Creates importer action instances for all active workflows with email or folder importers.
        /// The workflow handlers must be stopped before calling this method.
        /// </summary>
        /// <returns>The list of action instances.</returns>
        private List<ActionHandler> CreateImporters()
        {
            // Builds importer handlers for every loaded workflow without starting them; Restart
            // starts them along with the rest. ListImporters skips inactive workflows, so this
            // relies on LoadWorkflows having already set Active.
            List<Importer> importers = new List<Importer>();
            foreach (WorkflowDefinition workflow in this.m_Workflows)
            {
                importers.AddRange(ListImporters(workflow));
            }
            return ActionHandlers(importers);
        }

        /// <summary>
        /// Starts importers for a single workflow.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        /// <returns>The list of action handlers.</returns>
        private List<ActionHandler> StartImporters(WorkflowDefinition workflow)
        {
            // Creates the importers of one workflow and starts each one immediately. The callers
            // add the result to m_ActionHandlers and rebuild m_QueueStatuses afterwards.
            List<ActionHandler> actionHandlers = new List<ActionHandler>();
            foreach (ActionHandler importerHandler in ActionHandlers(ListImporters(workflow)))
            {
                importerHandler.Start();
                actionHandlers.Add(importerHandler);
            }
            return actionHandlers;
        }

        /// <summary>
        /// Stops importers for a single workflow.
        /// </summary>
        /// <param name="actionHandlers">The list of action handlers.</param>
        /// <param name="workflowId">The workflow ID.</param>
        /// <param name="joinRequired">True to require the importers stop.</param>
        /// <returns>The new list of action handlers.</returns>
        private List<ActionHandler> StopImporters(List<ActionHandler> actionHandlers, Guid workflowId, bool joinRequired = true)
        {
            // Splits the list: the given workflow's import handlers are stopped, and everything
            // else is returned. Callers must assign the returned list to m_ActionHandlers. If
            // StopActions throws, nothing is returned and the caller's list still holds the
            // stopped handlers.
            List<ActionHandler> stop = new List<ActionHandler>();
            List<ActionHandler> keep = new List<ActionHandler>();
            foreach (ActionHandler actionHandler in actionHandlers)
            {
                if (actionHandler.Action is IImportAction)
                {
                    // Only import actions are matched; non-import handlers are kept whatever their
                    // WorkflowId.
                    if (actionHandler.WorkflowId.Equals(workflowId))
                    {
                        stop.Add(actionHandler);
                        continue;
                    }
                }
                keep.Add(actionHandler);
            }

            StopActions(stop, joinRequired);
            return keep;
        }

        /// <summary>
        /// Lists importer action settings.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        /// <returns>The list of importer action settings.</returns>
        private List<Importer> ListImporters(WorkflowDefinition workflow)
        {
            // Only Active workflows contribute, and only their enabled import email or
            // import-from-folder actions. Other import settings types, such as
            // ImportFromWebServiceSettings, produce no entry. Each entry records the action's
            // index within the workflow.
            List<Importer> importers = new List<Importer>();
            if (workflow.Active)
            {
                for (int i = 0; i < workflow.Actions.Length; ++i)
                {
                    IImportActionSettings importerSettings = workflow.Actions[i] as IImportActionSettings;
                    if (importerSettings is ImportEmailSettings || importerSettings is ImportFromFolderSettings)
                    {
                        if (importerSettings.Enabled)
                        {
                            importers.Add(new Importer(workflow.WorkflowId, i, importerSettings));
                        }
                    }
                }
            }
            return importers;
        }

        /// <summary>
        /// Instantiates action handlers for a list of importer actions.
        /// </summary>
        /// <param name="importers">The list of importer actions from the workflow.</param>
        /// <returns>A list of action handlers.</returns>
        private List<ActionHandler> ActionHandlers(List<Importer> importers)
        {
            // Makes two passes over the same list: all email importers first, then all folder
            // importers, whatever their order within a workflow. The chained anonymous projections
            // only carry the importer, its workflow ID and its action index through to the
            // constructor. The Where keeps entries whose settings cast to the current pass's type.
            List<ActionHandler> actionHandlers = new List<ActionHandler>();

            // Email
            actionHandlers.AddRange(
                importers.Select(
                    importer => new
                    {
                        importer,
                        workflowId = importer.WorkflowId
                    }
                ).Select(
                    db => new
                    {
                        db,
                        actionIndex = db.importer.ActionIndex
                    }
                ).Select(
                    dba => new
                    {
                        dba,
                        settings = dba.db.importer.Settings as ImportEmailSettings
                    }
                ).Where(dbas => null != dbas.settings
                ).Select(dbas => new ActionHandler(new ImportEmailAction(dbas.settings, QueueStatus(dbas.dba.db.workflowId), 5000, m_PauseImport, dbas.dba.db.workflowId, dbas.dba.actionIndex)))
            );

            // Folder
            actionHandlers.AddRange(
                importers.Select(
                    importer => new
                    {
                        importer,
                        workflowId = importer.WorkflowId
                    }
                ).Select(
                    db => new
                    {
                        db,
                        actionIndex = db.importer.ActionIndex
                    }
                ).Select(
                    dba => new
                    {
                        dba,
                        settings = dba.db.importer.Settings as ImportFromFolderSettings
                    }
                ).Where(dbas => null != dbas.settings
                ).Select(dbas => new ActionHandler(new ImportFromFolderAction(dbas.settings, QueueStatus(dbas.dba.db.workflowId), 5000, m_PauseImport, dbas.dba.db.workflowId, dbas.dba.actionIndex)))
            );
 
            // Each importer gets a new QueueProgress tagged with its workflow ID, which consumes
            // the next queue ID, and every one is gated by m_PauseImport.
            return actionHandlers;
        }

        /// <summary>
        /// Reloads importer actions for the specified workflow ID.
        /// </summary>
        /// <param name="workflowId">The workflow ID.</param>
        private void ReloadImportersWorkflow(Guid workflowId)
        {
            // Tells every running importer of the workflow to reload its definition in place,
            // without stopping or recreating handlers. It takes no lock of its own and relies on
            // the caller's.
            foreach (ActionHandler actionHandler in m_ActionHandlers)
            {
                if (actionHandler.Action is IImportAction importAction)
                {
                    if (actionHandler.WorkflowId.Equals(workflowId))
                    {
                        importAction.ReloadWorkflow();
                    }
                }
            }
        }

        #endregion

        #region action handlers

        /// <summary>
        /// Stop dispatching all actions.
        /// </summary>
        /// <param name="onlyImporters">True to only stop importers.</param>
        private List<ActionHandler> Stop(bool onlyImporters)
        {
            // Index 0 collects the handlers to keep and index 1 those to stop. With onlyImporters
            // false every handler goes to index 1, so the returned list is empty; with true, only
            // import handlers are stopped.
            List<ActionHandler>[] actions = new List<ActionHandler>[] { new List<ActionHandler>(), new List<ActionHandler>() };
            foreach (ActionHandler actionHandler in m_ActionHandlers)
            {
                actions[onlyImporters && !(actionHandler.Action is IImportAction) ? 0 : 1].Add(actionHandler);
            }

            StopActions(actions[1]);
            return actions[0];
        }

        /// <summary>
        /// Stops action handlers.
        /// </summary>
        /// <param name="actionHandlers">The action handlers to stop.</param>
        /// <param name="joinRequired">True to require the action stop.</param>
        private void StopActions(List<ActionHandler> actionHandlers, bool joinRequired = true)
        {
            // Phase one removes each handler's status from m_QueueStatuses and then asks the
            // handler to stop. A handler whose removal or Stop throws is logged and not waited
            // for, and the first such exception is kept for later.
            Exception exception = null;
            List<ActionHandler> alive = new List<ActionHandler>();
            foreach (ActionHandler actionHandler in actionHandlers)
            {
                try
                {
                    RemoveQueueStatus(actionHandler.QueueStatus);
                    actionHandler.Stop();
                    alive.Add(actionHandler);
                }
                catch (Exception thrownException)
                {
                    LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "Stop", thrownException, new List<(string, string)> { ("Action", actionHandler.Label) });
                    if (null == exception)
                    {
                        exception = thrownException;
                    }
                }
            }

            // Phase two polls until no handler is alive. The sleeps grow by 5 s per round: 5, 10,
            // 15, 20, 25 and 30 s, then 35 s every round after, because maxDelay is capped at
            // 30000 only after sleeping. The warning is logged once, in the round that starts with
            // maxDelay at 20000.
            int maxDelay = 0;
            DateTime timeStamp = DateTime.Now;
            while (0 < alive.Count)
            {
                List<ActionHandler> thread = new List<ActionHandler>();
                foreach (ActionHandler actionHandler in alive)
                {
                    try
                    {
                        if (actionHandler.IsAlive)
                        {
                            thread.Add(actionHandler);
                        }
                    }
                    catch (Exception thrownException)
                    {
                        LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "JoinImporter", thrownException, new List<(string, string)> { ("Action", actionHandler.Label) });
                        if (null == exception)
                        {
                            exception = thrownException;
                        }
                    }
                }
                if (0 < thread.Count)
                {
                    if (20000 == maxDelay)
                    {
                        LogException.WriteWarning("MetaServer", MetaServer.ServerValues(false), Label, string.Format("Still waiting for {0} queue handlers to stop: {1}", thread.Count, string.Join(", ", thread.Select(handler => handler.Label))));
                    }
                    maxDelay += 5000;
                    Thread.Sleep(maxDelay);
                    maxDelay = Math.Min(maxDelay, 30000);
                    // With joinRequired false the wait ends in an exception once more than 120 s
                    // have passed since phase one. The sleeps add up to 105 s after six rounds and
                    // 140 s after seven, so the throw comes at about the seventh round. With
                    // joinRequired true there is no time limit.
                    if (!joinRequired)
                    {
                        if ((DateTime.Now - timeStamp).TotalSeconds > 120)
                        {
                            throw new Exception(string.Format("{0} queue handlers were not stopped: {1}", thread.Count, string.Join(", ", thread.Select(handler => handler.Label))));
                        }
                    }
                }

                // Only the handlers still alive are checked in the next round.
                alive = thread;
            }

            // Errors are deferred so that one failing handler does not prevent the others from
            // being stopped and waited for; the first one is rethrown at the end.
            if (null != exception)
            {
                throw exception;
            }
        }

        #endregion

        #region queue status

        /// <summary>
        /// Returns a list of queue statuses.
        /// </summary>
        /// <param name="importersOnly">True to only list importers.</param>
        /// <returns>The list of queue statuses.</returns>
        internal QueueProgress[] QueueStatuses(bool importersOnly)
        {
            lock (this)
            {
                // The importer filter builds a new array. The full list returns the field's array
                // itself, which this class replaces rather than edits, so the caller's snapshot
                // does not change later.
                if (importersOnly)
                {
                    return m_QueueStatuses.Where(queueStatus => queueStatus.Importer).ToArray();
                }
                return m_QueueStatuses;
            }
        }

        /// <summary>
        /// Removes a queue status from the list of queue statuses.
        /// </summary>
        /// <param name="queueStatus">The queue status to remove.</param>
        private void RemoveQueueStatus(QueueProgress queueStatus)
        {
            // Builds a new array without the given object, compared by reference. No lock is taken
            // here; the callers in this class already hold lock(this).
            m_QueueStatuses = m_QueueStatuses.Where(status => !ReferenceEquals(queueStatus, status)).ToArray();
        }

        /// <summary>
        /// Creates a new queue status.
        /// </summary>
        /// <param name="workflowId">The associated workflow's ID (or default).</param>
        /// <returns>The new queue status.</returns>
        private QueueProgress QueueStatus(Guid workflowId = default)
        {
            // Pre-increments m_QueueId, so the first status after Restart has ID 1. The default
            // workflowId is Guid.Empty, used for handlers not tied to a workflow, and the method
            // takes no lock of its own.
            return new QueueProgress(++m_QueueId) { Message = "Started", WorkflowId = workflowId };
        }

        #endregion

        #region queue pausing

        /// <summary>
        /// Runs tif queues depending on the number of queues.
        /// </summary>
        private void PauseTif()
        {
            lock (this)
            {
                // Slot i is paused when fewer than i + 1 queues are configured or the server is
                // paused. Example: TifQueues 2 runs slots 0 and 1 and pauses slots 2 and 3, while
                // a count of 0 or less pauses all four.
                m_PauseTif[0].True = TifQueues < 1 || m_PauseServer.True;
                m_PauseTif[1].True = TifQueues < 2 || m_PauseServer.True;
                m_PauseTif[2].True = TifQueues < 3 || m_PauseServer.True;
                m_PauseTif[3].True = TifQueues < 4 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs mrc queues depending on the number of queues.
        /// </summary>
        private void PauseMrc()
        {
            lock (this)
            {
                // Applies the same rule over the six mrc slots.
                m_PauseMrc[0].True = MrcQueues < 1 || m_PauseServer.True;
                m_PauseMrc[1].True = MrcQueues < 2 || m_PauseServer.True;
                m_PauseMrc[2].True = MrcQueues < 3 || m_PauseServer.True;
                m_PauseMrc[3].True = MrcQueues < 4 || m_PauseServer.True;
                m_PauseMrc[4].True = MrcQueues < 5 || m_PauseServer.True;
                m_PauseMrc[5].True = MrcQueues < 6 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs searchable pdf queues depending on the number of queues.
        /// </summary>
        private void PauseSearchablePdf()
        {
            lock (this)
            {
                // Applies the same rule over 24 slots; SearchablePdfQueues 10 runs slots 0 to 9.
                m_PauseSearchablePdf[0].True = SearchablePdfQueues < 1 || m_PauseServer.True;
                m_PauseSearchablePdf[1].True = SearchablePdfQueues < 2 || m_PauseServer.True;
                m_PauseSearchablePdf[2].True = SearchablePdfQueues < 3 || m_PauseServer.True;
                m_PauseSearchablePdf[3].True = SearchablePdfQueues < 4 || m_PauseServer.True;
                m_PauseSearchablePdf[4].True = SearchablePdfQueues < 5 || m_PauseServer.True;
                m_PauseSearchablePdf[5].True = SearchablePdfQueues < 6 || m_PauseServer.True;
                m_PauseSearchablePdf[6].True = SearchablePdfQueues < 7 || m_PauseServer.True;
                m_PauseSearchablePdf[7].True = SearchablePdfQueues < 8 || m_PauseServer.True;
                m_PauseSearchablePdf[8].True = SearchablePdfQueues < 9 || m_PauseServer.True;
                m_PauseSearchablePdf[9].True = SearchablePdfQueues < 10 || m_PauseServer.True;
                m_PauseSearchablePdf[10].True = SearchablePdfQueues < 11 || m_PauseServer.True;
                m_PauseSearchablePdf[11].True = SearchablePdfQueues < 12 || m_PauseServer.True;
                m_PauseSearchablePdf[12].True = SearchablePdfQueues < 13 || m_PauseServer.True;
                m_PauseSearchablePdf[13].True = SearchablePdfQueues < 14 || m_PauseServer.True;
                m_PauseSearchablePdf[14].True = SearchablePdfQueues < 15 || m_PauseServer.True;
                m_PauseSearchablePdf[15].True = SearchablePdfQueues < 16 || m_PauseServer.True;
                m_PauseSearchablePdf[16].True = SearchablePdfQueues < 17 || m_PauseServer.True;
                m_PauseSearchablePdf[17].True = SearchablePdfQueues < 18 || m_PauseServer.True;
                m_PauseSearchablePdf[18].True = SearchablePdfQueues < 19 || m_PauseServer.True;
                m_PauseSearchablePdf[19].True = SearchablePdfQueues < 20 || m_PauseServer.True;
                m_PauseSearchablePdf[20].True = SearchablePdfQueues < 21 || m_PauseServer.True;
                m_PauseSearchablePdf[21].True = SearchablePdfQueues < 22 || m_PauseServer.True;
                m_PauseSearchablePdf[22].True = SearchablePdfQueues < 23 || m_PauseServer.True;
                m_PauseSearchablePdf[23].True = SearchablePdfQueues < 24 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs export to box queues depending on the number of queues.
        /// </summary>
        private void PauseExportToBox()
        {
            lock (this)
            {
                // Applies the same rule over six slots.
                m_PauseExportToBox[0].True = ExportToBoxQueues < 1 || m_PauseServer.True;
                m_PauseExportToBox[1].True = ExportToBoxQueues < 2 || m_PauseServer.True;
                m_PauseExportToBox[2].True = ExportToBoxQueues < 3 || m_PauseServer.True;
                m_PauseExportToBox[3].True = ExportToBoxQueues < 4 || m_PauseServer.True;
                m_PauseExportToBox[4].True = ExportToBoxQueues < 5 || m_PauseServer.True;
                m_PauseExportToBox[5].True = ExportToBoxQueues < 6 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs Enadoc queues depending on the number of queues.
        /// </summary>
        private void PauseExportToEnadoc()
        {
            lock (this)
            {
                // The single slot is paused only for a count below 1 or while the server is
                // paused.
                m_PauseExportToEnadoc[0].True = ExportToEnadocQueues < 1 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs edit vrs queues depending on the number of queues.
        /// </summary>
        private void PauseEditVrs()
        {
            lock (this)
            {
                // Applies the same rule over eight slots.
                m_PauseEditVrs[0].True = EditVrsQueues < 1 || m_PauseServer.True;
                m_PauseEditVrs[1].True = EditVrsQueues < 2 || m_PauseServer.True;
                m_PauseEditVrs[2].True = EditVrsQueues < 3 || m_PauseServer.True;
                m_PauseEditVrs[3].True = EditVrsQueues < 4 || m_PauseServer.True;
                m_PauseEditVrs[4].True = EditVrsQueues < 5 || m_PauseServer.True;
                m_PauseEditVrs[5].True = EditVrsQueues < 6 || m_PauseServer.True;
                m_PauseEditVrs[6].True = EditVrsQueues < 7 || m_PauseServer.True;
                m_PauseEditVrs[7].True = EditVrsQueues < 8 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs extract queues depending on the number of queues.
        /// </summary>
        private void PauseExtract()
        {
            lock (this)
            {
                // Applies the same rule over twenty slots; SetExtractQueues has already applied
                // the license cap to the count.
                m_PauseExtract[0].True = ExtractQueues < 1 || m_PauseServer.True;
                m_PauseExtract[1].True = ExtractQueues < 2 || m_PauseServer.True;
                m_PauseExtract[2].True = ExtractQueues < 3 || m_PauseServer.True;
                m_PauseExtract[3].True = ExtractQueues < 4 || m_PauseServer.True;
                m_PauseExtract[4].True = ExtractQueues < 5 || m_PauseServer.True;
                m_PauseExtract[5].True = ExtractQueues < 6 || m_PauseServer.True;
                m_PauseExtract[6].True = ExtractQueues < 7 || m_PauseServer.True;
                m_PauseExtract[7].True = ExtractQueues < 8 || m_PauseServer.True;
                m_PauseExtract[8].True = ExtractQueues < 9 || m_PauseServer.True;
                m_PauseExtract[9].True = ExtractQueues < 10 || m_PauseServer.True;
                m_PauseExtract[10].True = ExtractQueues < 11 || m_PauseServer.True;
                m_PauseExtract[11].True = ExtractQueues < 12 || m_PauseServer.True;
                m_PauseExtract[12].True = ExtractQueues < 13 || m_PauseServer.True;
                m_PauseExtract[13].True = ExtractQueues < 14 || m_PauseServer.True;
                m_PauseExtract[14].True = ExtractQueues < 15 || m_PauseServer.True;
                m_PauseExtract[15].True = ExtractQueues < 16 || m_PauseServer.True;
                m_PauseExtract[16].True = ExtractQueues < 17 || m_PauseServer.True;
                m_PauseExtract[17].True = ExtractQueues < 18 || m_PauseServer.True;
                m_PauseExtract[18].True = ExtractQueues < 19 || m_PauseServer.True;
                m_PauseExtract[19].True = ExtractQueues < 20 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs preprocess queues depending on the number of queues.
        /// </summary>
        private void PausePreprocess()
        {
            lock (this)
            {
                // Applies the same rule over four slots.
                m_PausePreprocess[0].True = PreprocessQueues < 1 || m_PauseServer.True;
                m_PausePreprocess[1].True = PreprocessQueues < 2 || m_PauseServer.True;
                m_PausePreprocess[2].True = PreprocessQueues < 3 || m_PauseServer.True;
                m_PausePreprocess[3].True = PreprocessQueues < 4 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs scale queues depending on the number of queues.
        /// </summary>
        private void PauseScale()
        {
            lock (this)
            {
                // Applies the same rule over four slots.
                m_PauseScale[0].True = ScaleQueues < 1 || m_PauseServer.True;
                m_PauseScale[1].True = ScaleQueues < 2 || m_PauseServer.True;
                m_PauseScale[2].True = ScaleQueues < 3 || m_PauseServer.True;
                m_PauseScale[3].True = ScaleQueues < 4 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs separate and classify queues depending on the number of queues.
        /// </summary>
        private void PauseSeparateClassify()
        {
            lock (this)
            {
                // Applies the same rule over twenty slots; the count is already license-capped.
                m_PauseSeparateClassify[0].True = SeparateClassifyQueues < 1 || m_PauseServer.True;
                m_PauseSeparateClassify[1].True = SeparateClassifyQueues < 2 || m_PauseServer.True;
                m_PauseSeparateClassify[2].True = SeparateClassifyQueues < 3 || m_PauseServer.True;
                m_PauseSeparateClassify[3].True = SeparateClassifyQueues < 4 || m_PauseServer.True;
                m_PauseSeparateClassify[4].True = SeparateClassifyQueues < 5 || m_PauseServer.True;
                m_PauseSeparateClassify[5].True = SeparateClassifyQueues < 6 || m_PauseServer.True;
                m_PauseSeparateClassify[6].True = SeparateClassifyQueues < 7 || m_PauseServer.True;
                m_PauseSeparateClassify[7].True = SeparateClassifyQueues < 8 || m_PauseServer.True;
                m_PauseSeparateClassify[8].True = SeparateClassifyQueues < 9 || m_PauseServer.True;
                m_PauseSeparateClassify[9].True = SeparateClassifyQueues < 10 || m_PauseServer.True;
                m_PauseSeparateClassify[10].True = SeparateClassifyQueues < 11 || m_PauseServer.True;
                m_PauseSeparateClassify[11].True = SeparateClassifyQueues < 12 || m_PauseServer.True;
                m_PauseSeparateClassify[12].True = SeparateClassifyQueues < 13 || m_PauseServer.True;
                m_PauseSeparateClassify[13].True = SeparateClassifyQueues < 14 || m_PauseServer.True;
                m_PauseSeparateClassify[14].True = SeparateClassifyQueues < 15 || m_PauseServer.True;
                m_PauseSeparateClassify[15].True = SeparateClassifyQueues < 16 || m_PauseServer.True;
                m_PauseSeparateClassify[16].True = SeparateClassifyQueues < 17 || m_PauseServer.True;
                m_PauseSeparateClassify[17].True = SeparateClassifyQueues < 18 || m_PauseServer.True;
                m_PauseSeparateClassify[18].True = SeparateClassifyQueues < 19 || m_PauseServer.True;
                m_PauseSeparateClassify[19].True = SeparateClassifyQueues < 20 || m_PauseServer.True;
            }
        }

        /// <summary>
        /// Runs separate queues depending on the number of queues.
        /// </summary>
        private void PauseSeparate()
        {
            lock (this)
            {
                // Applies the same rule over twenty slots; the count is already license-capped.
                m_PauseSeparate[0].True = SeparateQueues < 1 || m_PauseServer.True;
                m_PauseSeparate[1].True = SeparateQueues < 2 || m_PauseServer.True;
                m_PauseSeparate[2].True = SeparateQueues < 3 || m_PauseServer.True;
                m_PauseSeparate[3].True = SeparateQueues < 4 || m_PauseServer.True;
                m_PauseSeparate[4].True = SeparateQueues < 5 || m_PauseServer.True;
                m_PauseSeparate[5].True = SeparateQueues < 6 || m_PauseServer.True;
                m_PauseSeparate[6].True = SeparateQueues < 7 || m_PauseServer.True;
                m_PauseSeparate[7].True = SeparateQueues < 8 || m_PauseServer.True;
                m_PauseSeparate[8].True = SeparateQueues < 9 || m_PauseServer.True;
                m_PauseSeparate[9].True = SeparateQueues < 10 || m_PauseServer.True;
                m_PauseSeparate[10].True = SeparateQueues < 11 || m_PauseServer.True;
                m_PauseSeparate[11].True = SeparateQueues < 12 || m_PauseServer.True;
                m_PauseSeparate[12].True = SeparateQueues < 13 || m_PauseServer.True;
                m_PauseSeparate[13].True = SeparateQueues < 14 || m_PauseServer.True;
                m_PauseSeparate[14].True = SeparateQueues < 15 || m_PauseServer.True;
                m_PauseSeparate[15].True = SeparateQueues < 16 || m_PauseServer.True;
                m_PauseSeparate[16].True = SeparateQueues < 17 || m_PauseServer.True;
                m_PauseSeparate[17].True = SeparateQueues < 18 || m_PauseServer.True;
                m_PauseSeparate[18].True = SeparateQueues < 19 || m_PauseServer.True;
                m_PauseSeparate[19].True = SeparateQueues < 20 || m_PauseServer.True;
            }
        }

        #endregion

        #endregion
    }
}
