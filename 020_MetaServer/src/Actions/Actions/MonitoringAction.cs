/*
 * Runs a polling loop that, when a settings file turns it on, writes a JSON snapshot of uptimes,
 * memory use and per-action queue counts to a configured folder. Start sleeps one delay per pass
 * and counts loops down. While counting down it reloads the settings whenever the file's write
 * time changes, and a change ends the countdown at once. When the count reaches zero it writes a
 * snapshot if monitoring is on, then resets the count to cover LogTimeoutSeconds and reports the
 * next time on QueueStatus. Stop and Abort only set a flag that is read once per pass. Any
 * exception that escapes ends the loop and marks the queue Aborted.
 */
using MetaServer.Managers;
using RaltaVik;
using MiroNor;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ImportedFile;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace MetaServer.Actions.Actions
{
    internal class MonitoringAction : IAction
    {
        private readonly int m_DelayMilliseconds;
        /// <summary>
        /// Volatile because Stop and Abort set it from another thread while Start is looping.
        /// </summary>
        private volatile bool m_Stop;
        /// <summary>
        /// One minute by default; it becomes DelayMinutes times 60 when the settings turn
        /// monitoring on.
        /// </summary>
        private int LogTimeoutSeconds = (int)TimeSpan.FromMinutes(1).TotalSeconds;
        private string m_SettingsFileName;
        /// <summary>
        /// Starting at MinValue makes the first LoadSettings see a change and load the file.
        /// </summary>
        private DateTime m_TimeStamp = DateTime.MinValue;
        private Monitoring m_Settings = new Monitoring();
        /// <summary>
        /// The imported-file action's type id; it is left out of the per-action counts and added to
        /// the imported total instead.
        /// </summary>
        private readonly Guid m_ImportedFileActionId = new ImportedFileSettings().TypeId;

        public string Label => "Monitoring";

        public Guid ActionId => new Guid("{7BE65B34-E87B-483F-832A-3F5C4B1C36E5}");

        public ServerInfo ServerInfo { get; }

        public QueueProgress QueueStatus { get; }

        public RefBoolean Pause { get; }

        public MonitoringAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
        {
            ServerInfo = serverInfo;
            QueueStatus = queueStatus;
            QueueStatus.Description = Label;
            m_DelayMilliseconds = delayMilliseconds;
            Pause = pause;
        }

        public void Start()
        {
            m_Stop = false;
            try
            {
                DocumentManager documentManager = DocumentManager.Instance;
                m_SettingsFileName = Path.Combine(TaskManager.Instance.TasksDirectory, "MetaServer.CBMSMonitoring");
                // Starting at 1 makes the first pass sleep once and load settings before any
                // snapshot.
                int loops = 1;
                while (!m_Stop)
                {
                    if (0 < loops)
                    {
                        Thread.Sleep(m_DelayMilliseconds);
                        loops--;
                        // While paused, loops is held at 1 so each pass sleeps again, but a
                        // settings change on that pass still drops it to zero.
                        if (Pause.True)
                        {
                            LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                            loops = 1;
                        }
                        if (LoadSettings())
                        {
                            loops = 0;
                        }
                    }
                    else
                    {
                        if (!m_Settings.MonitorQueues)
                        {
                            // With monitoring off, the interval returns to one minute so the
                            // settings are checked again soon.
                            LogTimeoutSeconds = (int)TimeSpan.FromMinutes(1).TotalSeconds;
                        }
                        else
                        {
                            // GetTickCount64 gives milliseconds since the system started.
                            TimeSpan systemUpTime = TimeSpan.FromMilliseconds(NativeMethods.GetTickCount64());
                            TimeSpan metaServerUpTime = DateTime.UtcNow - WorkflowManager.Instance.StartedOnUtc;
                            ulong[] memoryUsage = Utilities.MemoryUsage();
                            Counters movingAverages = new Counters(systemUpTime, metaServerUpTime, memoryUsage);
                            IDictionary<Guid, int> queuesDocumentCounts = documentManager.QueuesDocumentCounts();
                            int total = queuesDocumentCounts.Values.Sum();
                            IActionSettings[] actions = WorkflowDefinition.AllActions;
                            // Each action except the imported-file one adds its label with its
                            // queue count, or 0 when it has no entry. Add throws on a repeated
                            // label, and the outer catch then marks the queue Aborted.
                            foreach (IActionSettings action in actions)
                            {
                                if (m_ImportedFileActionId != action.TypeId)
                                {
                                    movingAverages.Actions.Add(action.Label, queuesDocumentCounts.TryGetValue(action.TypeId, out int count) ? count : 0);
                                }
                            }
                            {
                                int documentsImported = 0;
                                // Documents under the imported-file id and under Guid.Empty are
                                // both counted as imported.
                                Guid[] guids = new Guid[] { m_ImportedFileActionId, Guid.Empty };
                                foreach (Guid guid in guids)
                                {
                                    if (queuesDocumentCounts.TryGetValue(guid, out int inQueue))
                                    {
                                        documentsImported += inQueue;
                                    }
                                }
                                // The count under this fixed id becomes
                                // DocumentsImportedWithPriority; TryGetValue leaves it 0 when the
                                // id is absent.
                                queuesDocumentCounts.TryGetValue(new Guid("{1E554AE5-069E-4120-8D57-1BA81DA95AF0}"), out int documentsImportedWithPriority);
                                movingAverages.DocumentsImportedWithPriority = documentsImportedWithPriority;
                                movingAverages.DocumentsImported = documentsImported;
                                // For example, a total of 50 with 8 imported and 2 with priority
                                // gives 40 in queues.
                                movingAverages.DocumentsInQueues = total - documentsImported - documentsImportedWithPriority;

                                try
                                {
                                    // Write errors are swallowed so a missing or locked folder
                                    // does not stop the loop.
                                    File.WriteAllText(Path.Combine(m_Settings.Folder, m_Settings.QueuesFileName), JsonConvert.SerializeObject(
                                        movingAverages,
                                        Formatting.Indented,
                                        new JsonSerializerSettings()
                                        {
                                            NullValueHandling = NullValueHandling.Ignore
                                        }));
                                }
                                catch (Exception) { }
                            }
                        }
                        // For example, 60 seconds with a 500 ms delay gives 120 loops before the
                        // next snapshot.
                        loops = Loops(LogTimeoutSeconds);
                        LogQueueStatus();
                    }
                }
            }
            catch (Exception exception)
            {
                LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "", exception);
                LogQueueStatus("Aborted\r\nError: " + exception.Message, QueueProgress.QueueStatus.Aborted);
            }
        }

        private void LogQueueStatus()
        {
            // This is an estimate; the real wait is longer because each pass also spends time on
            // its own work.
            string next = (DateTime.Now + TimeSpan.FromSeconds(LogTimeoutSeconds)).ToLongTimeString();
            LogQueueStatus(m_Settings.MonitorQueues ? "Next log at " + next : "No log, next check at " + next, QueueProgress.QueueStatus.Running);
        }

        public void Stop()
        {
            m_Stop = true;
        }

        public void Abort()
        {
            m_Stop = true;
        }

        private int Loops(int seconds)
        {
            // The division is an integer division floored at 1, so a delay longer than the
            // interval still gives one loop.
            return Math.Max(1, seconds * 1000 / m_DelayMilliseconds);
        }

        private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, string documentStringId = "")
        {
            // The lock keeps the fields updated together for readers of QueueStatus. Callers in
            // this class never pass a document id, so LastApplied is not changed.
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

        private bool LoadSettings()
        {
            try
            {
                FileInfo fileInfo = new FileInfo(m_SettingsFileName);
                // A missing settings file is created with default values so that it exists to be
                // edited.
                if (!fileInfo.Exists)
                {
                    TextSerializer.ToFile(new Monitoring(), m_SettingsFileName);
                }
                DateTime timestamp = fileInfo.LastWriteTime;
                // A true result means the file changed and was reloaded, which makes Start act at
                // once.
                if (m_TimeStamp != timestamp)
                {
                    m_TimeStamp = timestamp;
                    m_Settings = TextDeserializer.FromFile<Monitoring>(m_SettingsFileName);
                    if (m_Settings.MonitorQueues)
                    {
                        LogTimeoutSeconds = m_Settings.DelayMinutes * 60;
                        // The output folder is created as soon as monitoring is turned on.
                        Utilities.CreateDirectory(m_Settings.Folder);
                    }
                    return true;
                }
            }
            catch (Exception) 
            {
                // m_TimeStamp was already updated, so a file that cannot be read stays at the
                // defaults until its write time changes again.
                m_Settings = new Monitoring();
            }
            return false;
        }

        /// <summary>
        /// A snapshot serialized to JSON; null values are left out on writing, and Date is the
        /// moment the snapshot was built.
        /// </summary>
        public class Counters
        {
            public DateTime Date = DateTime.Now;
            public TimeSpan SystemUpTime;
            public TimeSpan MetaServerUpTime;
            public ulong MemoryInUse;
            public ulong PeakMemoryUsed;
            public long DocumentsImported;
            public long DocumentsImportedWithPriority;
            public long DocumentsInQueues;
            public IDictionary<string, int> Actions = new Dictionary<string, int>();

            internal Counters(TimeSpan systemUpTime, TimeSpan metaServerUpTime, ulong[] memoryUsage)
            {
                SystemUpTime = systemUpTime;
                MetaServerUpTime = metaServerUpTime;
                // The memory array is read by the positions of the MemoryStatistics enum.
                MemoryInUse = memoryUsage[(int)Utilities.MemoryStatistics.InUse];
                PeakMemoryUsed = memoryUsage[(int)Utilities.MemoryStatistics.PeakUsed];
            }
        }
    }
}
