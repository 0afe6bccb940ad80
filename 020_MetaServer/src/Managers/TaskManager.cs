/*
 * Keeps the server's task definitions as one file per task, named after the task with the
 * .CBMSTask extension, loads them into a name-sorted list and decides which tasks are due. Most
 * operations lock the instance, change or write files, then call LoadTasks to rebuild the list and
 * the next-trigger summary from disk, so the files rather than the list carry the state. The
 * constructor registers the single instance reached through Instance. TasksTriggered hands out due
 * tasks and writes back their last run time, RunTask forces a run by appending a run-now trigger,
 * and RunNowInfo follows that forced run until TaskComplete and ClearRunNowInfo. Uploads and
 * downloads pass through temporary files.
 */
using MetaServer.Actions;
using MetaServer.Environment;
using MetaServer.Services;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;
using EvlaNia.Tasks.Trigger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DebugInfo = EvlaNia.DebugInfo;

namespace MetaServer.Managers
{
    internal class TaskManager : IManager
    {
        public string Label
        {
            get { return "Task Manager"; }
        }

        private const string TempSubDirectory = "Temp";//TaskDirectory Sub Directory

        private readonly object m_InstanceLock = new object();
        private static TaskManager m_Instance;
        internal readonly string TasksDirectory;

        /// <summary>
        /// Status of the latest run-now request, with MinValue meaning unset: RunTask sets
        /// ScheduledTime, TasksTriggered sets StartTime when it hands the task out, TaskComplete
        /// sets EndTime.
        /// </summary>
        internal readonly TaskRunNowInfo RunNowInfo = new TaskRunNowInfo() { Name= string.Empty, ScheduledTime = DateTime.MinValue, StartTime = DateTime.MinValue, EndTime = DateTime.MinValue };

        /// <summary>
        /// Names of tasks whose trigger reported a single run and that TasksTriggered has already
        /// handed out; they are skipped afterwards unless RunNow is set, and only Restart empties
        /// the list.
        /// </summary>
        private List<string> m_RunOnce = new List<string>();
        /// <summary>
        /// Replaced as a whole by each LoadTasks, sorted by task name.
        /// </summary>
        private List<TaskDefinition> m_Tasks = new List<TaskDefinition>();

        /// <summary>
        /// Summary taken from the enabled task whose trigger sorts earliest; as built by LoadTasks
        /// it has five entries: two sortable time strings, a date in yyyy-MM-dd, then two status
        /// texts.
        /// </summary>
        string[] m_NextTaskTrigger;

        /// <summary>
        /// Picks the third entry when the summary date differs from today's date in yyyy-MM-dd and
        /// the fourth when they match. With no enabled task the date is the MaxValue date, which
        /// never equals today, so the third entry, "No task in queue", is returned.
        /// </summary>
        internal string NextTaskTriggerStatus()
        {
            lock (this)
            {
                return m_NextTaskTrigger[2] != DateTime.Now.ToString("yyyy-MM-dd") ? m_NextTaskTrigger[3] : m_NextTaskTrigger[4];
            }
        }

        /// <summary>
        /// Throws NotYetInstantiatedException until the constructor has run; the setter replaces or
        /// clears the registered instance.
        /// </summary>
        internal static TaskManager Instance
        {
            get
            {
                if (null == m_Instance)
                {
                    throw new NotYetInstantiatedException("task manager");
                }
                return m_Instance;
            }
            set { m_Instance = value; }
        }

        /// <summary>
        /// Registers itself as the instance and throws if one is already registered, then makes
        /// sure the tasks directory exists.
        /// </summary>
        internal TaskManager(string tasksDirectory)
        {
            lock (m_InstanceLock)
            {
                if (null != m_Instance)
                {
                    throw new Exception("Trying to create a second instance of the task manager.");
                }
                m_Instance = this;
            }

            TasksDirectory = tasksDirectory;
            // Initial summary, used until the first LoadTasks replaces it.
            m_NextTaskTrigger = new string[] { DateTime.MaxValue.ToString("yyyy-MM-dd HH-mm"), DateTime.MaxValue.ToString("yyyy-MM-dd HH-mm"), "No task in queue", "No task in queue" };
            RaltaVik.Utilities.CreateDirectory(TasksDirectory);
        }

        /// <summary>
        /// Working directory of a task, named by the Guid's default string form, so it survives a
        /// rename and is removed with the task.
        /// </summary>
        internal string TaskDirectory(Guid taskId)
        {
            return Path.Combine(TasksDirectory, Convert.ToString(taskId));
        }

        internal string TaskTempDirectory(Guid taskId)
        {
            return Path.Combine(TaskDirectory(taskId), TempSubDirectory);
        }

        /// <summary>
        /// Reloads from disk first, so files added or removed since the last load are reflected.
        /// </summary>
        internal Guid[] ListTaskIds()
        {
            lock (this)
            {
                LoadTasks();
                return m_Tasks.Select(task => task.TaskId).ToArray();
            }
        }

        /// <summary>
        /// Returns the ids of tasks whose file holds any of three lines: the resource line, or the
        /// account key written as length-prefixed Base64, with and without a leading space. The
        /// search uses the list as last loaded and does not reload it, and each task is added at
        /// most once because every match moves on to the next task.
        /// </summary>
        public Guid[] AzureResourceUsers(Guid resourceId, string key)
        {
            lock (this)
            {
                //ResourceType.Azure Storage
                string resource = $"36,{resourceId}";

                //Account key not easily stored, may have a space at the end. So tests for with and without space
                key = key.Trim();

                // Encodes the key the way task files store strings: Base64 of its UTF-8 bytes
                // prefixed by the encoded length and a comma. For the key "ab" the bytes encode to
                // "YWI=", four characters, giving the line "4,YWI=".
                string keyTrimmed = Convert.ToBase64String(Encoding.UTF8.GetBytes(key));
                keyTrimmed = $"{keyTrimmed.Length},{keyTrimmed}";

                string keyWithSpace = Convert.ToBase64String(Encoding.UTF8.GetBytes(" " + key));
                keyWithSpace = $"{keyWithSpace.Length},{keyWithSpace}";


                List<Guid> collected = new List<Guid>();

                foreach (var task in m_Tasks)
                {
                    // Contains on the line array compares whole lines, so a value only matches
                    // when it fills a line exactly.
                    var taskText = File.ReadAllLines(Path.Combine(TasksDirectory, task.Name + ".CBMSTask"));
                    if (taskText.Contains(resource))
                    {
                        collected.Add(task.TaskId);
                        continue;
                    }
                    if (taskText.Contains(keyTrimmed))
                    {
                        collected.Add(task.TaskId);
                        continue;
                    }
                    if (taskText.Contains(keyWithSpace))
                    {
                        collected.Add(task.TaskId);
                        continue;
                    }
                }

                return collected.ToArray();
            }
        }

        /// <summary>
        /// Collects the ids of tasks whose email alert uses an Office 365 server whose user name
        /// matches ignoring case under the current culture.
        /// </summary>
        public Guid[] Office365Users(string userName)
        {
            lock (this)
            {
                List<Guid> users = new List<Guid>();

                foreach (var task in m_Tasks)
                {
                    if (SmtpServer.ServerTypeIndex.Office365 == task.EmailAlert.SmtpServer.ServerType && 0 == string.Compare(task.EmailAlert.SmtpServer.UserName, userName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        users.Add(task.TaskId);
                    }
                }
                return users.ToArray();
            }

        }

        /// <summary>
        /// Refuses a task name whose file would not lie in the tasks directory (a separator or a
        /// parent folder in the name; under Mono's MONO_IOMAP a backslash is one too).
        /// </summary>
        private void CheckTaskName(string name)
        {
            // Trimming trailing separators lets the directory compare equal to the parent that
            // GetDirectoryName returns, which has no trailing separator.
            string directoryName = Path.GetFullPath(TasksDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // A plain name keeps the tasks directory as parent. With tasks directory /srv/tasks,
            // the name "a/b" resolves to /srv/tasks/a/b.CBMSTask, whose parent /srv/tasks/a
            // differs, so it throws; a null name throws before any path is built.
            if (null == name || !string.Equals(Path.GetDirectoryName(Path.GetFullPath(Path.Combine(directoryName, name + ".CBMSTask"))), directoryName, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("This task name is not a valid file name: " + name);
            }
        }

        /// <summary>
        /// Writes a new task file under a checked name and refuses to overwrite an existing one; it
        /// does not reload, so callers run LoadTasks afterwards.
        /// </summary>
        private void CreateTask(TaskDefinition task)
        {
            CheckTaskName(task.Name);
            string fileName = Path.Combine(TasksDirectory, task.Name + ".CBMSTask");
            if (File.Exists(fileName))
            {
                throw new Exception("A task file with that name already exists.");
            }
            task.ToFile(fileName);
        }

        /// <summary>
        /// Draws random Guid names in the module temp directory until one is unused; the file
        /// itself is created later by the caller.
        /// </summary>
        private static string GetTempFileName(string extension)
        {
            string directory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MetaServer");
            string pathName;
            do
            {
                pathName = Path.Combine(directory, Convert.ToString(Guid.NewGuid()) + extension);
            } while (File.Exists(pathName));

            return pathName;
        }

        /// <summary>
        /// Locked lookup that returns null instead of throwing for an unknown id.
        /// </summary>
        internal TaskDefinition GetTaskDefinition(Guid taskId)
        {
            lock (this)
            {
                return Task(taskId, false);
            }
        }

        /// <summary>
        /// Linear search of the loaded list; it takes no lock, so callers hold the instance lock.
        /// It throws for an unknown id unless mustExist is false.
        /// </summary>
        internal TaskDefinition Task(Guid taskId, bool mustExist = true)
        {
            TaskDefinition task = m_Tasks.FirstOrDefault(candidate => { Guid id = candidate.TaskId; return id.Equals(taskId); });

            if (mustExist && null == task)
            {
                throw new Exception("Source task does not exist: " + taskId);
            }
            return task;
        }

        /// <summary>
        /// Runs deletions, then activations, then deactivations, writing each file as it goes, and
        /// reloads once at the end. The list is not reloaded between steps, so an id in both the
        /// activate and deactivate arrays ends up disabled, since its file is written last. An
        /// unknown id throws from Task, leaving earlier steps on disk and skipping the reload.
        /// </summary>
        internal void ChangeTasks(Guid[] deleteTaskIds, Guid[] activateTaskIds, Guid[] deactivateTaskIds)
        {
            lock (this)
            {
                foreach (var taskId in deleteTaskIds)
                {
                    TaskDefinition task = Task(taskId);
                    Utilities.DeleteFile(Path.Combine(TasksDirectory, task.Name + ".CBMSTask"));
                    Utilities.DeleteDirectory(TaskDirectory(taskId));
                }

                foreach (var taskId in activateTaskIds)
                {
                    TaskDefinition task = Task(taskId);
                    task.Enabled = true;
                    string fileName = Path.Combine(TasksDirectory, task.Name + ".CBMSTask");
                    task.ToFile(fileName);
                }

                foreach (var taskId in deactivateTaskIds)
                {
                    TaskDefinition task = Task(taskId);
                    task.Enabled = false;
                    string fileName = Path.Combine(TasksDirectory, task.Name + ".CBMSTask");
                    task.ToFile(fileName);
                }
                LoadTasks();
            }
        }

        /// <summary>
        /// Creates a task under a new id: with an empty source id it starts from a disabled email
        /// alert and no actions; otherwise it takes the source's last run time, log email, email
        /// alert and a DeepCopy of its actions.
        /// </summary>
        internal Guid CreateTask(string name, string description, Guid sourceTaskId)
        {
            lock (this)
            {
                Guid taskId;
                do
                {
                    // Repeats until the id differs from every loaded task id.
                    taskId = Guid.NewGuid();
                } while (m_Tasks.Any(flow => taskId == flow.TaskId));

                TaskDefinition task;
                if (Guid.Empty == sourceTaskId)
                {
                    DateTime lastRunTime = DateTime.MinValue;
                    var smtpServer = new SmtpServer(SmtpServer.ServerTypeIndex.Smtp, "smtp.dorrenia.example", 0, 587, "metaserver@dorrenia.example", "<smtp-password>", 30, SmtpServer.AuthenticationMethod.Auto, true);
                    var emailAlert = new EmailAlertSettings() { Enabled = false, SmtpServer = smtpServer, From = "metaserver@dorrenia.example", FromName = "MetaServer", To = "change.this.asap@dorrenia.example", Subject = new string[] { "DorreNia MetaServer ", "CoNa", ": task ", "TkNa", " could not be processed." }, NextActionOffsets = new int[][] { new int[] { }, new int[] { } } };
                    task = new TaskDefinition(taskId, name, default, default, description, lastRunTime, default, emailAlert, new ITaskSettings[] { });
                }
                else
                {
                    task = Task(sourceTaskId);
                    task = new TaskDefinition(taskId, name, default, default, description, task.LastRunTime, task.LogEmail, task.EmailAlert, task.Actions.DeepCopy());
                }

                // Throws if the name is invalid or its file already exists; nothing is then
                // written and the list keeps its old state.
                CreateTask(task);
                LoadTasks();

                return taskId;
            }
        }

        /// <summary>
        /// Writes the file under the new name before deleting the old one, so a failed write leaves
        /// the original task in place. Id, enabled state and actions are kept, so the task
        /// directory needs no move; renaming to the current name throws because that file exists.
        /// </summary>
        internal void RenameTask(Guid taskId, string name)
        {
            lock (this)
            {
                TaskDefinition task = Task(taskId);
                TaskDefinition renamedTask = new TaskDefinition(taskId, name, task.Enabled, default, task.Description, task.LastRunTime, task.LogEmail, task.EmailAlert, task.Actions.DeepCopy());
                CreateTask(renamedTask);
                Utilities.DeleteFile(Path.Combine(TasksDirectory, task.Name + ".CBMSTask"));
                LoadTasks();
            }
        }

        /// <summary>
        /// Removes both the definition file and the task's working directory, then reloads.
        /// </summary>
        internal void DeleteTask(Guid taskId)
        {
            lock (this)
            {
                TaskDefinition task = Task(taskId);
                Utilities.DeleteFile(Path.Combine(TasksDirectory, task.Name + ".CBMSTask"));
                Utilities.DeleteDirectory(TaskDirectory(taskId));
                LoadTasks();
            }
        }

        /// <summary>
        /// Forces a run by removing any earlier run-now trigger, appending an enabled automatic
        /// run-now trigger, setting RunNow and recording the request time before saving. The reload
        /// in finally makes the list match disk whether or not saving succeeded; the name in the
        /// wrapping error stays empty when the lookup itself failed.
        /// </summary>
        internal void RunTask(Guid taskId)
        {
            lock (this)
            {
                string taskName = "";
                try
                {
                    TaskDefinition task = Task(taskId);
                    taskName = task.Name;
                    string fileName = Path.Combine(TasksDirectory, taskName + ".CBMSTask");
                    task.Actions = TaskDefinition.DeleteRunNow(task.Actions);
                    int actionsCount = task.Actions.Length;
                    Array.Resize(ref task.Actions, actionsCount + 1);
                    task.Actions[actionsCount] = new TaskTriggerSettings() { Enabled = true, Description = string.Empty, Start = TaskTriggerSettings.StartType.Automatic, Schedule = TaskTriggerSettings.ScheduleType.RunNow };
                    task.RunNow = true;

                    RunNowInfo.Name = taskName;
                    RunNowInfo.ScheduledTime = DateTime.Now;
                    RunNowInfo.StartTime = DateTime.MinValue;
                    RunNowInfo.EndTime = DateTime.MinValue;
                    task.ToFile(fileName);
                }
                catch (Exception exception)
                {
                    throw new Exception("Task failed: " + taskName, exception);
                }
                finally
                {
                    LoadTasks();
                }
            }
        }

        /// <summary>
        /// Copies the monitoring definition to a new temp file and returns its path; File.Copy
        /// throws when the definition file is missing.
        /// </summary>
        internal string DownloadMonitoringDefinitionFile()
        {
            lock (this)
            {
                string monitorName = Path.Combine(TasksDirectory, "MetaServer.CBMSMonitoring");                
                string pathName = GetTempFileName(".CBTmp");
                System.IO.File.Copy(monitorName, pathName);
                return pathName;
            }
        }
        internal string DownloadTaskDefinitionFile(Guid taskId)
        {
            lock (this)
            {
                TaskDefinition task = Task(taskId);
                string taskName = Path.Combine(TasksDirectory, task.Name + ".CBMSTask");

                string pathName = GetTempFileName(".CBTmp");
                System.IO.File.Copy(taskName, pathName);
                return pathName;
            }
        }

        /// <summary>
        /// No reload follows, because the monitoring definition is not part of the task list.
        /// </summary>
        internal void UploadMonitoringDefinition(Stream stream)
        {
            UploadMonitoring(stream);
        }

        /// <summary>
        /// UploadTask locks only around its own file changes, so the reload takes the lock again
        /// separately.
        /// </summary>
        internal void UploadTaskDefinition(Guid id, Stream stream)
        {
            UploadTask(id, stream);

            lock (this)
            {
                LoadTasks();
            }
        }

        /// <summary>
        /// Restart takes no lock itself, so Start supplies it.
        /// </summary>
        public void Start()
        {
            lock (this)
            {
                Restart();
            }
        }
        /// <summary>
        /// Empties the task list and the run-once names before reloading from disk; a failure is
        /// logged and rethrown.
        /// </summary>
        public void Restart()
        {
            m_Tasks = new List<TaskDefinition>();

            try
            {
                m_RunOnce = new List<string>();
                LoadTasks();
            }
            catch (Exception exception)
            {
                DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "Start", exception);
                throw;
            }
        }

        /// <summary>
        /// Nothing is held open between calls, so stopping needs no work.
        /// </summary>
        public void Stop()
        {
        }

        /// <summary>
        /// Rebuilds the list and the next-trigger summary from the files; it takes no lock, so
        /// callers hold the instance lock. A file whose name differs from the task name inside it,
        /// or whose name (ignoring case) or id repeats an already loaded task, is logged and
        /// skipped, so enumeration order decides which duplicate stays. Disabled tasks are loaded
        /// but never shape the summary.
        /// </summary>
        internal void LoadTasks()
        {
            var wfm = WorkflowManager.InstanceOrNull;
            // Trigger times are reckoned from the workflow manager's start, in local time, or from
            // now when no workflow manager exists.
            DateTime workflowStartedOnLocal = wfm == null ? DateTime.Now : WorkflowManager.Instance.StartedOnUtc.ToLocalTime();
            DateTime started = DateTime.Now;

            // MaxValue strings sort after any real time string of the same fixed-width layout, so
            // the first enabled task with a trigger replaces them.
            string[] nextTaskTrigger = new string[] { DateTime.MaxValue.ToString("yyyy-MM-dd HH-mm"), DateTime.MaxValue.ToString("yyyy-MM-dd HH-mm"), DateTime.MaxValue.ToString("yyyy-MM-dd"), "No task in queue", "No task in queue" };

            var tasks = new List<TaskDefinition>();
            foreach (string taskPathName in Directory.EnumerateFiles(TasksDirectory, "*.CBMSTask"))
            {
                try
                {
                    string taskName = Path.GetFileNameWithoutExtension(taskPathName);

                    TaskDefinition task;
                    task = TextDeserializer.FromFile<TaskDefinition>(taskPathName);

                    if (string.IsNullOrWhiteSpace(taskName) || task.Name != taskName)
                    {
                        throw new Exception("Task '" + task.Name + "' has an invalid file name: '" + taskName + "'.");
                    }

                    foreach (var loadedTask in tasks)
                    {
                        if (0 == string.Compare(loadedTask.Name, task.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            throw new Exception(string.Format("Task '{0}' not loaded. A task with name '{1}' already exists.", task.Name, task.TaskId));
                        }
                        Guid id = loadedTask.TaskId;
                        if (id.Equals(task.TaskId))
                        {
                            throw new Exception(string.Format("Task '{0}' not loaded. Id {1} is already assigned to '{2}'.", task.Name, task.TaskId, loadedTask.Name));
                        }
                    }

                    if (task.Enabled)
                    {
                        bool runJustOnce;
                        string[] current = task.NextTrigger(workflowStartedOnLocal, started, out runJustOnce);

                        // A lower time string means an earlier trigger, so the summary ends up as
                        // the earliest enabled task's result.
                        if (0 > string.Compare(current[1], nextTaskTrigger[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            nextTaskTrigger = current;
                            // Adds the task name to both status texts, turning "X" into "Next task
                            // X - Name".
                            for (int tc = 3; tc <= 4; tc++)
                            {
                                nextTaskTrigger[tc] = $"Next task {nextTaskTrigger[tc]} - {task.Name}";
                            }
                        }
                    }
                    tasks.Add(task);
                }
                catch (Exception exception)
                {
                    DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "LoadTasks", exception);
                }
            }

            m_NextTaskTrigger = nextTaskTrigger;

            // Sorted with the default string comparer, which fixes the order TasksTriggered walks
            // the tasks.
            m_Tasks = tasks.OrderBy(task => task.Name).ToList();
        }

        /// <summary>
        /// Returns the tasks due now, empty while the server is paused. Each due task gets its
        /// run-now triggers removed, RunNow cleared and LastRunTime set to now, and is saved before
        /// being returned. The returned objects are the ones read before the reload, not those in
        /// the new list.
        /// </summary>
        internal TaskDefinition[] TasksTriggered()
        {
            const string noTaskInQueue = "No task in queue";

            lock (this)
            {
                var wfm = WorkflowManager.Instance;

                if (wfm.IsServerPaused()) { return new TaskDefinition[] { }; }


                DateTime workflowStartedOnLocal = wfm == null ? DateTime.Now : WorkflowManager.Instance.StartedOnUtc.ToLocalTime();
                DateTime started = DateTime.Now;

                var tasks = new List<TaskDefinition>();

                try
                {
                    foreach (var task in m_Tasks)
                    {
                        // && binds tighter than ||, so a RunNow task is examined even when
                        // disabled or already run once.
                        if (task.Enabled && !m_RunOnce.Contains(task.Name) || task.RunNow)
                        {
                            bool runJustOnce;
                            string[] next = task.NextTrigger(workflowStartedOnLocal, started, out runJustOnce);
                            // A task is due when its trigger reports one and the first time string
                            // sorts at or after the second.
                            if (noTaskInQueue != next[3] && (0 <= string.Compare(next[0], next[1], StringComparison.InvariantCultureIgnoreCase)))
                            {
                                if (task.RunNow)
                                {
                                    RunNowInfo.Name = task.Name;
                                    RunNowInfo.StartTime = started;
                                    RunNowInfo.EndTime = DateTime.MinValue;
                                }
                                task.Actions = TaskDefinition.DeleteRunNow(task.Actions);
                                task.RunNow = false;
                                task.LastRunTime = started;
                                string fileName = Path.Combine(TasksDirectory, task.Name + ".CBMSTask");
                                task.ToFile(fileName);
                                tasks.Add(task);
                                if (runJustOnce)
                                {
                                    m_RunOnce.Add(task.Name);
                                    // After a single-run task is handed out, the remaining tasks
                                    // wait for the next call.
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {    //Write back
                    // The reload also refreshes the next-trigger summary, and sits in finally so
                    // files already saved are picked up even if a later task throws.
                    if (0 < tasks.Count) { LoadTasks(); }
                }
                return tasks.ToArray();
            }
        }

        /// <summary>
        /// The task argument is not used; setting EndTime marks the forced run finished so
        /// ClearRunNowInfo can reset it.
        /// </summary>
        internal void TaskComplete(TaskDefinition task)
        {
            lock (this)
            {
                RunNowInfo.EndTime = DateTime.Now;
            }
        }

        internal void ClearRunNowInfo()
        {
            lock (this)
            {
                // Resets only once an end time exists, so a pending or running request stays
                // visible.
                if (DateTime.MinValue != RunNowInfo.EndTime)
                {
                    RunNowInfo.Name = string.Empty;
                    RunNowInfo.ScheduledTime = DateTime.MinValue;
                    RunNowInfo.StartTime = DateTime.MinValue;
                    RunNowInfo.EndTime = DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Saves the stream to a temp file and parses it outside the lock, then, under the lock,
        /// replaces the file of the task selected by taskId with the uploaded definition; the new
        /// name must be valid and, if it differs, unused. Uploading "B" over task "A" checks that
        /// B.CBMSTask is free, deletes A's file, then writes B. The temp file is removed whether or
        /// not this succeeds.
        /// </summary>
        private void UploadTask(Guid taskId, Stream stream)
        {
            string pathName = TempFileName();
            try
            {
                AzureResourceManager.SaveStream(stream, pathName);
                TaskDefinition task = TextDeserializer.FromFile<TaskDefinition>(pathName);
                lock (this)
                {
                    CheckTaskName(task.Name);
                    string newPathName = Path.Combine(TasksDirectory, task.Name + ".CBMSTask");
                    TaskDefinition currentTask = Task(taskId, false); //does not require tasks to ExistS
                    if (null == currentTask)
                    {
                        if (File.Exists(newPathName))
                        {
                            throw new Exception("This task does not exist, but a task file with that name already exists: " + task.Name);
                        }
                        throw new Exception("This task does not exist: " + taskId);
                    }
                    string currentPathName = Path.Combine(TasksDirectory, currentTask.Name + ".CBMSTask");
                    if (newPathName != currentPathName && File.Exists(newPathName))
                    {
                        throw new Exception("This task name is already assigned.");
                    }
                    // The current file goes first so that an upload keeping the same name does not
                    // collide with itself in CreateTask.
                    Utilities.DeleteFile(currentPathName);
                    CreateTask(task);
                }
            }
            finally
            {
                Utilities.DeleteFile(pathName);
            }
        }

        /// <summary>
        /// Parses the upload as a monitoring definition before touching the existing file, so
        /// unparsable content leaves it in place; what gets written is the parsed object saved
        /// again, not the raw bytes.
        /// </summary>
        private void UploadMonitoring(Stream stream)
        {
            string pathName = TempFileName();
            try
            {
                AzureResourceManager.SaveStream(stream, pathName);
                Monitoring newMonitoring = TextDeserializer.FromFile<Monitoring>(pathName);
                lock (this)
                {
                    string pathMonitor = Path.Combine(TasksDirectory, "MetaServer.CBMSMonitoring");
                    Utilities.DeleteFile(pathMonitor);
                    newMonitoring.ToFile(pathMonitor);
                }
            }
            finally
            {
                Utilities.DeleteFile(pathName);
            }
        }

        /// <summary>
        /// Locked wrapper that chooses a free temp name with the .CBTmp extension.
        /// </summary>
        private string TempFileName()
        {
            lock (this)
            {
                return GetTempFileName(".CBTmp");
            }
        }
    }
}
