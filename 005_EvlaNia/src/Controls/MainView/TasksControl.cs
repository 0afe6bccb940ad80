/*
 * Drives the Tasks tab of the main window. It lists the server's tasks in a ribbon combo box,
 * downloads the selected task's definition into a TaskDefinition, shows its actions as rows of the
 * lstActions tree and uploads the edited definition back. Initialize binds named ribbon items of
 * MainForm to handlers and Close unbinds them. Enable starts a timer whose first tick calls
 * RefreshPanel, which rebuilds the task list and picks a selection; picking a task runs
 * lstTasksTasks_EditValueChanged, which loads it through a temporary file. Every edit calls
 * EnablePublish, and EnsurePublished, run before most navigation, offers to upload pending edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Properties;
using EvlaNia.Tasks;
using EvlaNia.Tasks.DbBackup;
using EvlaNia.Tasks.DbCleanup;
using EvlaNia.Tasks.DbImport;
using EvlaNia.Tasks.DbSync;
using EvlaNia.Tasks.Files.DeleteOld;
using EvlaNia.Tasks.RestartActions;
using EvlaNia.Tasks.RestartServer;
using EvlaNia.Tasks.Trigger;
using EvlaNia.WorkflowService;
using EvlaNia.LicenseService;

using EvlaNia.Tasks.RetryAction;
namespace EvlaNia.Controls.MainView
{
    public partial class TasksControl : XtraUserControl, ITabControl
    {
        /// <summary>
        /// Set by the owner and read only inside this control; it is passed to every Server call as
        /// the address of the server.
        /// </summary>
        public string ServerUrl { private get; set; }

        /// <summary>
        /// Handed on to the setup dialogs of actions and of the e-mail alert.
        /// </summary>
        public ServerInfo ServerInfo { private get; set; }

        public RemoteUserInfo ConnectedUserInfo { private get; set; }

        public SelectedWorkflows SelectedWorkflows { private get; set; }

        /// <summary>
        /// Asking whether the tab may close first offers to publish unsaved edits; the answer is
        /// always true, whether or not the user publishes.
        /// </summary>
        public bool CanClose
        {
            get
            {
                EnsurePublished(); return true;
            }
        }

        /// <summary>
        /// Hides Control.Text so that every message box and error display here uses the main form's
        /// caption as its title.
        /// </summary>
        private new string Text
        {
            get
            {
                return m_Main.Text;
            }
        }

        private MainForm m_Main;
        private IProgramMode m_ProgramMode;
        private AppSettings m_AppSettings;

        /// <summary>
        /// The fields from here to chkLogEmail live on the main form's ribbon, not in this control;
        /// they stay null until Initialize resolves them by name.
        /// </summary>
        private BarEditItem lstTasks;
        private RepositoryItemComboBox lstTaskEditor;
        private BarButtonItem btnPublish;
        private BarButtonItem chkEnabled;
        private BarEditItem txtDescription;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpTasksSettings;
        private BarButtonItem btnEmailAlert;
        private BarEditItem chkLogEmail;
        /// <summary>
        /// The working copy of the selected task; edits are written into it and uploaded by
        /// Publish, and it is null when no task is loaded.
        /// </summary>
        private TaskDefinition m_TaskDefinition;
        /// <summary>
        /// Set by Publish while it rebuilds the task list, so that changing the combo's value does
        /// not download the task again and overwrite the definition that was just uploaded.
        /// </summary>
        private bool m_DontHandleIndexChangedEvent;
        /// <summary>
        /// Id of the task shown in the combo, or Guid.Empty for none; RefreshPanel uses it to keep
        /// the same task selected after the list is rebuilt.
        /// </summary>
        private Guid m_SelectedTask = Guid.Empty;

        /// <summary>
        /// The properties get non-null defaults before the designer code runs, so handlers that
        /// fire before the owner sets them do not meet nulls.
        /// </summary>
        public TasksControl()
        {
            ServerUrl = string.Empty;
            ServerInfo = new ServerInfo();
            ConnectedUserInfo = new RemoteUserInfo();
            SelectedWorkflows = new SelectedWorkflows();

            InitializeComponent();
        }

        /// <summary>
        /// Folder for copies of definitions whose upload failed, kept per program mode under its
        /// LabelId.
        /// </summary>
        private string PublishErrorDirectory
        {
            get
            {
                return MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, m_ProgramMode.LabelId, "PublishErrors");
            }
        }

        #region Public Methods

        /// <summary>
        /// Must run before Enable or any handler, because it stores the main form, program mode and
        /// settings and looks up the ribbon items by name. Every handler subscribed here is
        /// unsubscribed in Close, so the two lists have to be kept in step. Several of the same
        /// handlers also serve the right-click menu items wired in the designer.
        /// </summary>
        public void Initialize(MainForm mainForm, IProgramMode programMode, AppSettings appSettings, FileBrowser fileBrowser, IDictionary<Guid, object> share)
        {
            m_Main = mainForm;
            m_ProgramMode = programMode;
            m_AppSettings = appSettings;

            lstTasks = (BarEditItem)RibbonItem("lstTasksTasks");
            lstTaskEditor = (RepositoryItemComboBox)lstTasks.Edit;
            // The combo's own buttons give new, rename and delete; see lstTaskEditor_ButtonClick
            // for the index mapping.
            lstTaskEditor.ButtonClick += lstTaskEditor_ButtonClick;

            btnPublish = (BarButtonItem)RibbonItem("btnTasksPublish");

            chkEnabled = (BarButtonItem)RibbonItem("chkTasksOn");
            chkEnabled.DownChanged += chkEnabled_DownChanged;

            txtDescription = (BarEditItem)RibbonItem("txtTasksDescription");
            txtDescription.Edit.EditValueChanged += txtDescription_EditValueChanged;

            grpTasksSettings = m_Main.Ribbon.GetGroupByName("grpTasksSettings");

            btnEmailAlert = (BarButtonItem)RibbonItem("btnTasksEmailAlert");
            chkLogEmail = (BarEditItem)RibbonItem("chkTasksLogEmail");
            ((RepositoryItemCheckEdit)chkLogEmail.Edit).CheckedChanged += chkLogEmail_CheckedChanged;
            
            // A lookup by name that finds no item fails here, at first use of the tab, not later
            // when the button is pressed.
            RibbonItem("btnTasksManagement").ItemClick += btnTasksManagement_ItemClick;

            ((BarEditItem)RibbonItem("lstTasksTasks")).EditValueChanged += lstTasksTasks_EditValueChanged;
            RibbonItem("btnTasksPublish").ItemClick += btnTasksPublish_ItemClick;
            RibbonItem("btnTasksRun").ItemClick += btnTasksRun_ItemClick;
            RibbonItem("btnTasksEmailAlert").ItemClick += btnTasksEmailAlert_ItemClick;

            RibbonItem("btnTasksTaskDuplicate").ItemClick += btnTasksTaskDuplicate_ItemClick;
            RibbonItem("btnTasksTaskEdit").ItemClick += btnTasksTaskEdit_ItemClick;
            RibbonItem("btnTasksTaskDelete").ItemClick += btnTasksTaskDelete_ItemClick;
            RibbonItem("btnTaskTrigger").ItemClick += btnTaskTrigger_ItemClick;
            RibbonItem("btnTaskFileDeleteOld").ItemClick += btnTaskFileDeleteOld_ItemClick;

            RibbonItem("btnTaskDbBackup").ItemClick += btnTaskDbBackup_ItemClick;
            RibbonItem("btnTaskDbCleanup").ItemClick += btnTaskDbCleanup_ItemClick;
            RibbonItem("btnTaskDbImport").ItemClick += btnTaskDbImport_ItemClick;
            RibbonItem("btnTaskDbSync").ItemClick += btnTaskDbSync_ItemClick;
            RibbonItem("btnTaskMetaServerRestart").ItemClick += btnTaskMetaServerRestart_ItemClick;
            RibbonItem("btnTaskActionRestart").ItemClick += btnTaskActionRestart_ItemClick;

            RibbonItem("btnTaskActionRetry").ItemClick += btnTaskActionRetry_ItemClick;
            RibbonItem("btnTasksHelp").ItemClick += btnTasksHelp_ItemClick;
        }

        /// <summary>
        /// Returning false leaves every key to the caller; this tab handles no shortcuts.
        /// </summary>
        public bool CmdKey(Keys keyData)
        {
            return false;
        }

        public void CtrlDown()
        {
        }

        public void ShiftDown()
        {
        }

        public void CtrlUp()
        {
        }

        public void ShiftUp()
        {
        }

        /// <summary>
        /// Removes exactly the subscriptions Initialize added, so that a later Initialize on the
        /// same ribbon does not attach each handler twice.
        /// </summary>
        public void Close()
        {
            lstTaskEditor.ButtonClick -= lstTaskEditor_ButtonClick;
            chkEnabled.DownChanged -= chkEnabled_DownChanged;
            txtDescription.Edit.EditValueChanged -= txtDescription_EditValueChanged;
            ((RepositoryItemCheckEdit)chkLogEmail.Edit).CheckedChanged -= chkLogEmail_CheckedChanged;

            RibbonItem("btnTasksManagement").ItemClick -= btnTasksManagement_ItemClick;
            ((BarEditItem)RibbonItem("lstTasksTasks")).EditValueChanged -= lstTasksTasks_EditValueChanged;
            RibbonItem("btnTasksPublish").ItemClick -= btnTasksPublish_ItemClick;
            RibbonItem("btnTasksRun").ItemClick -= btnTasksRun_ItemClick;
            RibbonItem("btnTasksEmailAlert").ItemClick -= btnTasksEmailAlert_ItemClick;

            RibbonItem("btnTasksTaskDuplicate").ItemClick -= btnTasksTaskDuplicate_ItemClick;
            RibbonItem("btnTasksTaskEdit").ItemClick -= btnTasksTaskEdit_ItemClick;
            RibbonItem("btnTasksTaskDelete").ItemClick -= btnTasksTaskDelete_ItemClick;
            RibbonItem("btnTaskTrigger").ItemClick -= btnTaskTrigger_ItemClick;
            RibbonItem("btnTaskFileDeleteOld").ItemClick -= btnTaskFileDeleteOld_ItemClick;

            RibbonItem("btnTaskDbBackup").ItemClick -= btnTaskDbBackup_ItemClick;
            RibbonItem("btnTaskDbCleanup").ItemClick -= btnTaskDbCleanup_ItemClick;
            RibbonItem("btnTaskDbImport").ItemClick -= btnTaskDbImport_ItemClick;
            RibbonItem("btnTaskDbSync").ItemClick -= btnTaskDbSync_ItemClick;
            RibbonItem("btnTaskMetaServerRestart").ItemClick -= btnTaskMetaServerRestart_ItemClick;
            RibbonItem("btnTaskActionRestart").ItemClick -= btnTaskActionRestart_ItemClick;

            RibbonItem("btnTaskActionRetry").ItemClick -= btnTaskActionRetry_ItemClick;
            RibbonItem("btnTasksHelp").ItemClick -= btnTasksHelp_ItemClick;
        }

        private void btnTasksHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/tasks");
        }

        public void Deactivate()
        {
        }

        /// <summary>
        /// Turns on only the items that need no loaded task; the task-specific ones are turned on
        /// by EnablePanel once a task loads. The timer defers RefreshPanel until after the tab is
        /// shown, and its tick stops the timer, so it fires once per start.
        /// </summary>
        public void Enable(bool init)
        {
            EnableItems(new string[] { "btnTasksManagement", "lstTasksTasks", "btnTaskTrigger", "btnTaskFileDeleteOld", "btnTaskDbBackup", "btnTaskDbCleanup", "btnTaskDbImport", "btnTaskDbSync", "btnTaskMetaServerRestart", "btnTaskActionRestart" }, true);
            Clear();
            timerRefreshPanel.Start();
        }

        /// <summary>
        /// The timer is stopped first so that a pending refresh cannot reload the list after the
        /// tab has been disabled.
        /// </summary>
        public void Disable()
        {
            timerRefreshPanel.Stop();
            Clear();
            EnableItems(
                new string[]
                {
                    "btnTasksManagement", "lstTasksTasks", "txtTasksDescription", "btnTasksPublish", "chkTasksOn", "btnTasksRun", "chkTasksLogEmail", "btnTasksEmailAlert", "btnTasksTaskAdd", "btnTasksTaskDuplicate", "btnTasksTaskEdit", "btnTasksTaskDelete", "btnTaskTrigger", "btnTaskFileDeleteOld", "btnTaskDbBackup", "btnTaskDbCleanup", "btnTaskDbImport", "btnTaskDbSync", "btnTaskMetaServerRestart", "btnTaskActionRestart"
                }
                , false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each name goes through the ribbon's item lookup, so a name the ribbon does not hold
        /// throws partway through and leaves the rest unchanged.
        /// </summary>
        private void EnableItems(string[] itemNames, bool enable)
        {
            foreach (var itemName in itemNames)
            {
                EnableItem(itemName, enable);
            }
        }

        private void EnableItem(string buttonName, bool enable)
        {
            RibbonItem(buttonName).Enabled = enable;
        }

        private BarItem RibbonItem(string buttonName)
        {
            return m_Main.Ribbon.Items[buttonName];
        }

        /// <summary>
        /// Unsaved edits are offered for publishing before the dialog can change tasks on the
        /// server; after OK the timer is restarted so the list is rebuilt on its next tick.
        /// </summary>
        private void btnTasksManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            EnsurePublished();
            using (var dialog = new TaskManagementDialog(m_AppSettings, ServerUrl))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    timerRefreshPanel.Start();
                }
            }
        }

        /// <summary>
        /// Runs whenever the ribbon combo's value changes, both on user choice and when
        /// RefreshPanel, DeleteTask or ClearTask set it. EnsurePublished runs before m_SelectedTask
        /// is replaced, so any pending edits are published to the task that was shown before, not
        /// to the new one.
        /// </summary>
        private void lstTasksTasks_EditValueChanged(object sender, EventArgs e)
        {
            if (m_DontHandleIndexChangedEvent)
                return;

            var newItem = lstTasks.EditValue as DisplayTask;

            EnsurePublished();

            // An empty choice, such as the string.Empty set by ClearTask, clears everything and
            // turns off publishing.
            if (newItem == null)
            {
                m_SelectedTask = Guid.Empty;
                ClearTask(true);
                btnPublish.Enabled = false;
                return;
            }

            m_SelectedTask = newItem.TaskId;
            // The choice is saved in the "Main" window settings, where RefreshPanel reads it back
            // when no task is selected yet.
            m_AppSettings.WindowSettings("Main").Write("TaskId", m_SelectedTask);

            // The definition passes through a single fixed temp file, Task.CBMSTask, in the
            // module's temp directory; it is deleted before the download and again in finally, so
            // no old copy is read and none is left behind.
            var taskDefinitionFileName = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "Task.CBMSTask");
            try
            {
                // The name stays in the combo and the panel stays enabled while the new definition
                // loads.
                ClearTask(false, false);
                Utilities.DeleteFile(taskDefinitionFileName);
                Server.DownloadTaskDefinition(ServerUrl, newItem.TaskId, taskDefinitionFileName);
                ShowTask(newItem.ToString(), taskDefinitionFileName);
                // Loading sets the Enabled toggle, description and log-email check, whose change
                // handlers call EnablePublish; turning publishing off after ShowTask keeps a
                // freshly loaded task from counting as edited.
                btnPublish.Enabled = false;
                EnablePanel(true);
            }
            catch (Exception ex)
            {
                // On a failed download the panel is turned off, so no edits can be made to a task
                // whose definition did not load.
                btnPublish.Enabled = false;
                EnablePanel(false);

                ex.Show(Text);
            }
            finally
            {
                Utilities.DeleteFile(taskDefinitionFileName);
            }
        }

        /// <summary>
        /// Publishing is pending only while a task is selected and btnPublish is enabled, which
        /// EnablePublish sets on every edit. The button is turned off even when the user declines,
        /// so the pending edits are dropped and the same question is not asked again. Before
        /// Initialize, btnPublish is null and nothing happens.
        /// </summary>
        public void EnsurePublished()
        {
            if (btnPublish == null)
                return;

            if (Guid.Empty != m_SelectedTask && btnPublish.Enabled)
            {
                // The task is looked up by id in the current combo items; if it is no longer
                // listed, Publish receives null and does nothing.
                Publish((DisplayTask)Task(m_SelectedTask));
            }

            btnPublish.Enabled = false;
        }

        /// <summary>
        /// Covers the items that need a loaded task. The combo's buttons 2 and 3 follow the same
        /// state, while button 1, new task, stays usable.
        /// </summary>
        private void EnablePanel(bool enable)
        {
            EnableItems(new string[] { "txtTasksDescription", "btnTasksRun", "chkTasksOn", "chkTasksLogEmail", "btnTasksEmailAlert", "btnTasksTaskAdd", "btnTasksTaskDuplicate", "btnTasksTaskEdit", "btnTasksTaskDelete" }, enable);
            lstTaskEditor.Buttons[2].Enabled = lstTaskEditor.Buttons[3].Enabled = enable; // rename and delete buttons
        }

        /// <summary>
        /// Returns the combo item whose TaskId matches, or null; items that are not DisplayTask,
        /// such as an empty string, are skipped.
        /// </summary>
        private object Task(Guid taskId)
        {
            return lstTaskEditor.Items.Cast<object>().FirstOrDefault(lstItem => lstItem is DisplayTask && taskId == ((DisplayTask)lstItem).TaskId);
        }

        /// <summary>
        /// Returns the first enabled task in the combo's order, which RefreshPanel sorts by name,
        /// or null if none is enabled.
        /// </summary>
        private object FirstTaskEnabled()
        {
            return lstTaskEditor.Items.Cast<object>().FirstOrDefault(lstItem => lstItem is DisplayTask && ((DisplayTask)lstItem).Enabled);
        }

        /// <summary>
        /// clearName also empties the combo, which raises its change handler; disablePanel is false
        /// only while a new task is loading and is about to re-enable the panel.
        /// </summary>
        private void ClearTask(bool clearName, bool disablePanel = true)
        {
            m_TaskDefinition = null;
            if (clearName)
            {
                lstTasks.EditValue = string.Empty;
            }
            if (disablePanel)
            {
                EnablePanel(false);
            }
            chkEnabled.Down = false;
            txtDescription.EditValue = string.Empty;
            chkLogEmail.EditValue = false;
            lstActions.Nodes.Clear();
        }

        /// <summary>
        /// Shows whether the task's e-mail alert is on by switching both the group icon and the
        /// button icons between the on and off resources.
        /// </summary>
        private void EmailAlertOn(bool on)
        {
            if (on)
            {
                grpTasksSettings.ImageOptions.Image = btnEmailAlert.ImageOptions.Image = Resources.ActionEmailAlert_16;
                btnEmailAlert.ImageOptions.LargeImage = Resources.ActionEmailAlert_32;
            }
            else
            {
                grpTasksSettings.ImageOptions.Image = btnEmailAlert.ImageOptions.Image = Resources.ActionEmailAlertOff_16;
                btnEmailAlert.ImageOptions.LargeImage = Resources.ActionEmailAlertOff_32;
            }
        }

        /// <summary>
        /// The fields are reset before deserializing, so if reading the file throws, the panel
        /// shows no remains of the previous task. Only after the definition is loaded are the
        /// ribbon controls filled from it and the rows built.
        /// </summary>
        private void ShowTask(string taskName, string taskFileName)
        {
            m_TaskDefinition = null;
            chkEnabled.Down = false;
            txtDescription.EditValue = string.Empty;
            chkLogEmail.EditValue = false;
            lstActions.Nodes.Clear();
            m_TaskDefinition = TextDeserializer.FromFile<TaskDefinition>(taskFileName);
            chkEnabled.Down = m_TaskDefinition.Enabled;
            txtDescription.EditValue = m_TaskDefinition.Description;
            EmailAlertOn(m_TaskDefinition.EmailAlert.Enabled);
            chkLogEmail.EditValue = m_TaskDefinition.LogEmail;
            ShowTask();
        }

        /// <summary>
        /// Rows come from what TaskDefinition.DeleteRunNow returns for the actions, not from
        /// Actions directly, and are numbered from 1. For example, three returned settings give
        /// rows numbered 1, 2 and 3, and those numbers are what the edit, delete and insert
        /// handlers read back from colNumber.
        /// </summary>
        private void ShowTask()
        {
            using (new WaitCursor(this))
            {
                var settings = TaskDefinition.DeleteRunNow(m_TaskDefinition.Actions);

                lstActions.Nodes.Clear();
                // BeginUnboundLoad and EndUnboundLoad batch the appends so the tree is laid out
                // once, not once per row.
                lstActions.BeginUnboundLoad();
                for (var i = 0; i < settings.Length; i++)
                {
                    var setting = settings[i];
                    AppendNewAction(setting, i + 1);
                }
                lstActions.EndUnboundLoad();
                UpdateColors();
            }
        }

        /// <summary>
        /// A root node with no values is appended first and then filled by UpdateAction, so new and
        /// edited rows are filled the same way.
        /// </summary>
        private TreeListNode AppendNewAction(ITaskSettings settings, int number)
        {
            var node = lstActions.AppendNode(new object[] { }, -1);
            UpdateAction(node, settings, number);
            return node;
        }

        private void UpdateAction(TreeListNode node, ITaskSettings settings, int number)
        {
            node[colNumber] = number;
            // colAction is not visible; it holds the settings object itself, which the edit,
            // duplicate, delete and enable-check handlers read back from the row.
            node[colAction] = settings;
            node[colEnabled] = settings.Enabled;
            node[colLabel] = settings.Label;
            node[colDescription] = settings.Description;
            node[colSettings] = settings.Settings;
        }

        private void UpdateColors()
        {
        }

        private void btnTasksPublish_ItemClick(object sender, ItemClickEventArgs e)
        {
            Publish(lstTasks.EditValue as DisplayTask);
        }

        /// <summary>
        /// Asks before uploading; declining leaves the pending flag as it is, although
        /// EnsurePublished turns it off afterwards.
        /// </summary>
        private void Publish(DisplayTask task)
        {
            if (task != null)
            {
                try
                {
                    if (DialogResult.Yes == XtraMessageBox.Show("Do you want to publish the changes to '" + task.Name + "'?", "Publish Task", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1))
                        Publish(task, true);
                }
                catch (Exception ex)
                {
                    ex.Show(Text);
                }
            }
        }

        /// <summary>
        /// The bool only tells this overload apart from the prompting one; its value is not read.
        /// </summary>
        private void Publish(DisplayTask task, bool justAnotherSignature)
        {
            if (task != null)
            {
                var taskDefinitionFileName = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "Task.CBMSTask");

                try
                {
                    using (new WaitCursor(this))
                    {
                        var publishErrorFileName = string.Empty;

                        try
                        {
                            // The ribbon controls are the source of truth for Enabled, description
                            // and log-email, so they are copied into the definition just before it
                            // is serialized.
                            m_TaskDefinition.Enabled = chkEnabled.Down;
                            m_TaskDefinition.Description = ((string)txtDescription.EditValue).Trim();
                            m_TaskDefinition.LogEmail = (bool)chkLogEmail.EditValue;

                            // A task that has never run and has any trigger whose schedule is not
                            // ServerUp is stamped with the current time as LastRunTime before
                            // upload; triggers set to ServerUp alone leave it at MinValue.
                            if (DateTime.MinValue == m_TaskDefinition.LastRunTime)
                            {
                                if (m_TaskDefinition.Actions.Any(action => { var triggerAction = action as TaskTriggerSettings; return triggerAction != null && TaskTriggerSettings.ScheduleType.ServerUp != triggerAction.Schedule; }))
                                    m_TaskDefinition.LastRunTime = DateTime.Now;
                            }

                            TextSerializer.ToFile(m_TaskDefinition, taskDefinitionFileName);
                            // The error path is set only after serializing succeeds, so a failure
                            // while serializing copies nothing, while a failed upload keeps the
                            // serialized file under the task's name.
                            publishErrorFileName = Path.Combine(PublishErrorDirectory, task.Name + ".CBMSTask");
                            Server.UploadTaskDefinition(ServerUrl, task.TaskId, taskDefinitionFileName);
                            // A successful upload removes any copy left by an earlier failed
                            // upload of this task.
                            Utilities.DeleteFile(publishErrorFileName);
                        }
                        catch
                        {
                            if (!string.IsNullOrEmpty(publishErrorFileName))
                            {
                                Utilities.CreateDirectory(PublishErrorDirectory);
                                // The copy is made inside this catch, before the outer finally
                                // deletes the temp file; the exception is then rethrown and shown
                                // by the outer catch.
                                File.Copy(taskDefinitionFileName, publishErrorFileName, true);
                            }

                            throw;
                        }
                    }

                    btnPublish.Enabled = false;

                    // The list is rebuilt only when the Enabled state changed, because the
                    // DisplayTask items carry it. The flag stops the rebuild from reloading the
                    // task through lstTasksTasks_EditValueChanged.
                    if (task.Enabled != chkEnabled.Down)
                    {
                        m_DontHandleIndexChangedEvent = true;
                        try
                        {
                            var dt = lstTasks.EditValue as DisplayTask;
                            m_SelectedTask = dt?.TaskId ?? Guid.Empty;
                            RefreshPanel();
                        }
                        finally
                        {
                            m_DontHandleIndexChangedEvent = false;
                        }
                    }

                    // Leading and trailing asterisks and spaces are trimmed from the name shown in
                    // the message.
                    XtraMessageBox.Show(this, "Task '" + task.Name.Trim(new[] { '*', ' ' }) + "' has been successfully published.", Text);
                }
                catch (Exception ex)
                {
                    ex.Show(Text);
                }
                finally
                {
                    Utilities.DeleteFile(taskDefinitionFileName);
                }
            }
        }

        /// <summary>
        /// Pending edits are published first, so the server runs the current definition; the run
        /// request uses the id in m_TaskDefinition.
        /// </summary>
        private void btnTasksRun_ItemClick(object sender, ItemClickEventArgs e)
        {
            EnsurePublished();

            var task = (DisplayTask)Task(m_SelectedTask);
            if (task != null)
            {
                try
                {
                    if (DialogResult.Yes == XtraMessageBox.Show("Do you want to run '" + task.Name + "'?", "Run Task Now", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1))
                        Server.RunTask(ServerUrl, m_TaskDefinition.TaskId);
                }
                catch (Exception ex)
                {
                    ex.Show(Text);
                }
            }
        }

        /// <summary>
        /// Button indexes 1, 2 and 3 of the combo map to new, rename and delete; any other index,
        /// such as the drop-down button, is ignored here.
        /// </summary>
        private void lstTaskEditor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 1: // new task
                    NewTask();
                    break;

                case 2: // rename task
                    RenameTask();
                    break;

                case 3: // delete task
                    DeleteTask();
                    break;
            }
        }

        private void NewTask()
        {
            EnsurePublished();
            // The current items are passed so the dialog can check the new name against the tasks
            // already listed. On OK the new id is selected before RefreshPanel, so the rebuilt
            // list lands on the new task.
            using (var dialog = new TaskNewDialog(m_AppSettings, ServerUrl, lstTaskEditor.Items))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    m_SelectedTask = dialog.NewTaskId;
                    RefreshPanel();
                }
            }
        }

        private void RenameTask()
        {
            var task = lstTasks.EditValue as DisplayTask;
            if (task != null)
            {
                EnsurePublished();
                // The dialog works on a deep copy, so the item in the combo is not changed by it;
                // RefreshPanel then rebuilds the list from the server.
                task = task.DeepCopy();
                using (var dialog = new TaskRenameDialog(m_AppSettings, ServerUrl, task, lstTaskEditor.Items))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        RefreshPanel();
                        // The message takes the new name from m_TaskDefinition, which holds the
                        // renamed task only if the rebuild reloaded it.
                        if (m_TaskDefinition != null)
                            XtraMessageBox.Show(this, "Task '" + task.Name + "' has been successfully renamed to '" + m_TaskDefinition.Name + "'.", Text);
                    }
                }
            }
        }

        private void DeleteTask()
        {
            EnsurePublished();
            // Nothing happens when no task is loaded or the user does not confirm.
            if (m_TaskDefinition != null && DialogResult.Yes == XtraMessageBox.Show("Do you really want to permanently delete task '" + m_TaskDefinition.Name + "'?", Text, MessageBoxButtons.YesNo))
            {
                // Repaints the area the message box covered before the server call blocks the UI
                // thread.
                Update();
                // The name is captured first because clearing the combo below runs ClearTask
                // through the change handler, which sets m_TaskDefinition to null.
                var taskName = m_TaskDefinition.Name;
                try
                {
                    using (new WaitCursor(this))
                    {
                        Server.DeleteTask(ServerUrl, m_TaskDefinition.TaskId);
                        lstTasks.EditValue = string.Empty;
                    }
                    XtraMessageBox.Show(this, "Task '" + taskName + "' has been successfully deleted.", Text);
                    RefreshPanel();
                }
                catch (Exception ex)
                {
                    ex.Show("Unable to delete task '" + taskName + "'.\r\n\r\n", Text);
                }
            }
        }

        /// <summary>
        /// Setup returns true only when the alert was changed; only then are the icons updated and
        /// publishing marked pending.
        /// </summary>
        private void btnTasksEmailAlert_ItemClick(object sender, ItemClickEventArgs e)
        {
            var emailAlert = m_TaskDefinition.EmailAlert;
            if (emailAlert != null && emailAlert.Setup(m_AppSettings, ParentForm.Owner, "", ServerInfo, m_Main.GroupNames(), m_TaskDefinition.TaskId, m_TaskDefinition.Name, new string[] { }, 0, "", 70, null, (bool)chkLogEmail.EditValue))
            {
                EmailAlertOn(emailAlert.Enabled);
                EnablePublish();
            }
        }

        /// <summary>
        /// The focused row's settings are deep-copied so the original action is unchanged; the copy
        /// goes through its setup dialog and, if accepted, is inserted at the focused position like
        /// a new action.
        /// </summary>
        private void btnTasksTaskDuplicate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (lstActions.FocusedNode != null)
            {
                var focusedNode = lstActions.FocusedNode;
                var settings = (ITaskSettings)focusedNode[colAction];
                // When the focused row holds no settings, the settings of its parent row are used
                // instead.
                if (settings == null && focusedNode.ParentNode != null)
                {
                    focusedNode = focusedNode.ParentNode;
                    settings = (ITaskSettings)focusedNode[colAction];
                }
                if (settings != null)
                {
                    settings = settings.DeepCopy();
                    try
                    {
                        if (settings.Setup(m_AppSettings, ParentForm.Owner, "", ServerInfo, m_TaskDefinition.TaskId, m_TaskDefinition.Name, (bool)chkLogEmail.EditValue))
                        {
                            InsertAction(settings);
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Show(Text);
                    }
                }
            }
        }

        private void btnTasksTaskEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (lstActions.FocusedNode != null)
            {
                var focusedNode = lstActions.FocusedNode;
                var settings = (ITaskSettings)focusedNode[colAction];
                if (settings == null && focusedNode.ParentNode != null)
                {
                    focusedNode = focusedNode.ParentNode;
                    settings = (ITaskSettings)focusedNode[colAction];
                }
                if (settings != null)
                {
                    // The row number is passed to Setup as text; on OK the row is updated in place
                    // with the same number, without rebuilding the tree.
                    var number = (int)focusedNode[colNumber];
                    try
                    {
                        if (settings.Setup(m_AppSettings, ParentForm.Owner, Convert.ToString(number), ServerInfo, m_TaskDefinition.TaskId, m_TaskDefinition.Name, (bool)chkLogEmail.EditValue))
                        {
                            EnablePublish();
                            UpdateAction(focusedNode, settings, number);
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Show(Text);
                    }
                }
            }
        }

        private void btnTasksTaskDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (lstActions.FocusedNode != null)
            {
                var focusedNode = lstActions.FocusedNode;
                var settings = (ITaskSettings)focusedNode[colAction];
                if (settings == null && focusedNode.ParentNode != null)
                {
                    focusedNode = focusedNode.ParentNode;
                    settings = (ITaskSettings)focusedNode[colAction];
                }
                if (settings != null)
                {
                    try
                    {
                        // The action is removed from the definition and the tree is rebuilt. n
                        // starts as the deleted row's 1-based number, so after n-- it is the
                        // 0-based index where the next action now sits. Example: deleting action 3
                        // of 3 gives n = 2 with 2 rows left, so the last row, index 1, is focused;
                        // deleting the only action leaves no focus.
                        var n = (int)focusedNode[colNumber];
                        m_TaskDefinition.Actions = TaskDefinition.DeleteAction(m_TaskDefinition.Actions, settings);
                        ShowTask();
                        EnablePublish();

                        n--;
                        lstActions.FocusedNode = n < lstActions.Nodes.Count ? lstActions.Nodes[n] : 0 < lstActions.Nodes.Count ? lstActions.Nodes[lstActions.Nodes.Count - 1] : null;

                        UpdateColors();
                    }
                    catch (Exception ex)
                    {
                        ex.Show("Unable to delete action " + settings.Label + ".\r\n\r\n", Text);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the Add menu handlers below: the new settings go through their setup dialog
        /// and are inserted only if it returns true; errors are shown and swallowed.
        /// </summary>
        private void AddAction(ITaskSettings settings)
        {
            try
            {
                if (settings.Setup(m_AppSettings, ParentForm.Owner, "", ServerInfo, m_TaskDefinition.TaskId, m_TaskDefinition.Name, (bool)chkLogEmail.EditValue))
                {
                    InsertAction(settings);
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
            }
        }

        /// <summary>
        /// n is the 1-based number of the focused action, or 0 when no action row is focused.
        /// TaskDefinition.InsertAction reads it and writes it back, and the rebuilt tree's node at
        /// that index is then focused.
        /// </summary>
        private void InsertAction(ITaskSettings settings)
        {
            try
            {
                var n = 0;
                if (lstActions.FocusedNode != null)
                {
                    var focusedNode = lstActions.FocusedNode;
                    var settingsValid = (ITaskSettings)focusedNode[colAction];
                    if (settingsValid == null && focusedNode.ParentNode != null)
                    {
                        focusedNode = focusedNode.ParentNode;
                        settingsValid = (ITaskSettings)focusedNode[colAction];
                    }

                    if (settingsValid != null)
                    {
                        n = (int)focusedNode[colNumber];
                    }
                }

                m_TaskDefinition.Actions = TaskDefinition.InsertAction(m_TaskDefinition.Actions, settings, ref n);

                ShowTask();
                lstActions.FocusedNode = lstActions.Nodes[n];
                EnablePublish();
            }
            catch (Exception ex)
            {
                ex.Show("Unable to insert action " + settings.Label + ".\r\n\r\n", Text);
            }
        }

        /// <summary>
        /// Also fires when ShowTask or ClearTask set Down, which is why loading a task turns
        /// publishing off again afterwards. The caption, tooltip and icons show On or Off together
        /// with the matching action.
        /// </summary>
        private void chkEnabled_DownChanged(object sender, EventArgs e)
        {
            EnablePublish();
            if (chkEnabled.Down)
            {
                chkEnabled.Caption = "On";
                chkEnabled.SuperTip.Setup(new DevExpress.Utils.SuperToolTipSetupArgs { Title = { Text = @"Deactivate Task" } });
                chkEnabled.ImageOptions.Image = Resources.WorkflowOn_16;
                chkEnabled.ImageOptions.LargeImage = Resources.WorkflowOn_32;
            }
            else
            {
                chkEnabled.Caption = "Off";
                chkEnabled.SuperTip.Setup(new DevExpress.Utils.SuperToolTipSetupArgs { Title = { Text = @"Activate Task" } });
                chkEnabled.ImageOptions.Image = Resources.WorkflowOff_16;
                chkEnabled.ImageOptions.LargeImage = Resources.WorkflowOff_32;
            }
        }

        private void txtDescription_EditValueChanged(object sender, EventArgs e)
        {
            EnablePublish();
        }

        private void chkLogEmail_CheckedChanged(object sender, EventArgs e)
        {
            EnablePublish();
        }

        /// <summary>
        /// The only place publishing is turned on; every edit path ends here, and Publish,
        /// EnsurePublished and task loading turn it off.
        /// </summary>
        private void EnablePublish()
        {
            btnPublish.Enabled = true;
        }

        private void btnTaskTrigger_ItemClick(object sender, ItemClickEventArgs e)
        {
            var now = DateTime.Now;
            // A new trigger starts on a daily schedule at 22:00 of the current day, enabled and
            // with an empty description, before its setup dialog opens.
            AddAction(new TaskTriggerSettings { Enabled = true, Description = string.Empty, Start = TaskTriggerSettings.StartType.OnSchedule, Schedule = TaskTriggerSettings.ScheduleType.Daily, Time = new DateTime(now.Year, now.Month, now.Day, 22, 0, 0) });
        }

        private void btnTaskFileDeleteOld_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Defaults shown in the setup dialog: no folder, 365 days, empty folders kept.
            AddAction(new TaskFileDeleteOldSettings { Enabled = true, Description = string.Empty, Folder = string.Empty, Days = 365, RemoveEmptyFolders = false });
        }

        private void btnTaskDbBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddAction(new TaskDbBackupSettings { Enabled = true, Description = string.Empty });
        }

        private void btnTaskDbCleanup_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddAction(new TaskDbCleanupSettings { Enabled = true, Description = string.Empty });
        }

        private void btnTaskDbImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddAction(new TaskDbImportSettings { Enabled = true, Description = string.Empty });
        }

        private void btnTaskDbSync_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The database connection defaults to the SqlDb type, taken from a new SqlDb
            // instance's ObjectTypeId.
            AddAction(new TaskDbSyncSettings { Enabled = true, Description = string.Empty, Db = new RaltaVik.Database.DatabaseConnectionSettings { DbTypeId = new RaltaVik.Database.Sql.SqlDb().ObjectTypeId } });
        }

        private void btnTaskMetaServerRestart_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddAction(new TaskServerRestartSettings { Enabled = true, Description = string.Empty });
        }

        private void btnTaskActionRestart_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddAction(new TaskRestartActionsSettings { Enabled = true, Description = string.Empty });
        }

        private void btnTaskActionRetry_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddAction(new TaskRetryActionSettings { Enabled = true, Description = string.Empty });
        }

        /// <summary>
        /// The timer is stopped before refreshing, so each start gives one refresh; a failure is
        /// shown and not rethrown, since nothing above a timer tick would catch it.
        /// </summary>
        private void timerRefreshPanel_Tick(object sender, EventArgs e)
        {
            timerRefreshPanel.Stop();

            try
            {
                RefreshPanel();
            }
            catch (Exception ex)
            {
                ex.Show(Text);
            }
        }

        /// <summary>
        /// Queries the server for every task id and then fetches each header in turn, so the cost
        /// grows with the number of tasks.
        /// </summary>
        private void RefreshPanel()
        {
            var taskHeaders = new List<RemoteTask>();
            var ids = Server.ListTaskIds(ServerUrl);
            for (var i = 0; i < ids.Length; i++)
            {
                var taskHeader = Server.TaskHeader(ServerUrl, ids[i]);
                // A header is kept only if no header already kept has the same name, compared
                // ignoring case in the current culture, or the same id. Example: headers "Backup"
                // then "backup" keep only the first.
                if (taskHeaders.All(t => string.Compare(t.Name, taskHeader.Name, StringComparison.CurrentCultureIgnoreCase) != 0 && !(t.Id.Equals(taskHeader.Id))))
                    taskHeaders.Add(taskHeader);
            }

            // The combo is filled in name order; the server's id order is not kept.
            lstTaskEditor.Items.Clear();
            foreach (var taskHeader in taskHeaders.OrderBy(t => t.Name))
            {
                lstTaskEditor.Items.Add(new DisplayTask(taskHeader));
            }

            var foundSomething = false;
            // A single task is always selected, whatever the saved choice.
            if (1 == lstTaskEditor.Items.Count)
            {
                foundSomething = true;

                // Setting EditValue raises the combo's change handler, which loads the task unless
                // m_DontHandleIndexChangedEvent is set.
                lstTasks.EditValue = lstTaskEditor.Items[0];
            }
            else if (0 < lstTaskEditor.Items.Count)
            {
                object found = null;
                // With several tasks, the current id is tried first, then the id saved in the
                // "Main" window settings, then the first enabled task; if all fail, the panel is
                // cleared.
                if (Guid.Empty == m_SelectedTask)
                {
                    var windowSettings = m_AppSettings.WindowSettings("Main");
                    m_SelectedTask = windowSettings.ReadGuid("TaskId", Guid.Empty);
                }
                if (Guid.Empty != m_SelectedTask)
                    found = Task(m_SelectedTask);
                if (found == null)
                    found = FirstTaskEnabled();

                if (found != null)
                {
                    foundSomething = true;

                    lstTasks.EditValue = found;
                }
            }

            if (!foundSomething)
            {
                ClearTask(true);
            }
        }

        /// <summary>
        /// Empties the tree between BeginUpdate and EndUpdate so it redraws once, and repaints the
        /// control even if clearing throws.
        /// </summary>
        private void Clear()
        {
            try
            {
                lstActions.BeginUpdate();
                lstActions.Nodes.Clear();
                lstActions.EndUpdate();
            }
            finally
            {
                Update();
            }
        }

        /// <summary>
        /// Double-clicking a cell of a row opens that row's setup like the Setup button; clicks on
        /// headers or empty space do nothing.
        /// </summary>
        private void lstActions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var hit = ((TreeList)sender).CalcHitInfo(e.Location);
            if (hit.Node != null && hit.Column != null)
                btnTasksTaskEdit_ItemClick(null, null);
        }

        /// <summary>
        /// Colours the number cell only when the node's Tag is an int, clamped to the range 0 to 2
        /// to pick one of three fixed background colours. Example: a Tag of 5 uses index 2, and a
        /// Tag of -1 uses index 0.
        /// </summary>
        private void lstActions_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column == colNumber && e.Node.Tag is int)
            {
                e.Appearance.ForeColor = Color.White;
                e.Appearance.BackColor = (new[] { Color.FromArgb(0xff, 0x00, 0x00, 0xc0), Color.FromArgb(0xff, 0x00, 0x80, 0x00), Color.FromArgb(0xff, 0xc0, 0x00, 0x00) })[Math.Max(Math.Min((int)e.Node.Tag, 2), 0)];
            }
        }

        /// <summary>
        /// The button in the Setup column opens the same setup as the ribbon's Setup button, for
        /// the focused row.
        /// </summary>
        private void btnEditActionSettings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            btnTasksTaskEdit_ItemClick(null, null);
        }

        private void lstActions_MouseUp(object sender, MouseEventArgs e)
        {
            var treeList = (TreeList)sender;
            // Only a plain right-click in the tree's regular state opens the menu, so clicks
            // during editing, resizing or with Ctrl, Shift or Alt do not. The clicked row is
            // focused first, or focus is cleared on empty space, so the menu acts on that row.
            if (MouseButtons.Right == e.Button && (int)ModifierKeys == 0 && treeList.State == TreeListState.Regular)
            {
                var hit = treeList.CalcHitInfo(e.Location);
                treeList.FocusedNode = hit.Node;
                popupMenuRightClick.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// The new check state is written into the settings object stored in the focused row and
        /// publishing is marked pending; the rows are not rebuilt.
        /// </summary>
        private void chkActionEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (lstActions.FocusedNode != null)
            {
                EnablePublish();
                ((ITaskSettings)lstActions.FocusedNode[colAction]).Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
            }
        }

        private void TasksControl_SizeChanged(object sender, EventArgs e)
        {
            // The tree sits one pixel below the top, so it is given the control's full width and
            // one pixel less than its height.
            lstActions.Size = new Size(Width, Height - 1);
        }

        #endregion
    }
}
