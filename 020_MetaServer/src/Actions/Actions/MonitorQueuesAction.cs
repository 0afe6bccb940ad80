/*
 * Periodically writes queue statistics and memory usage to files. A settings file in the task
 * directory drives it and can be edited while the server runs. Start sleeps in delay-sized steps
 * and calls LoadSettings on every step; when the file's last write time changes, it reloads the
 * settings and forces an immediate pass. When queue monitoring is on, each pass builds a Counters
 * snapshot from the document manager's queue and role counts and overwrites a JSON file. When
 * memory monitoring is on, the pass appends one row to a monthly CSV. With both off, a pass only
 * adopts DelayMinutes as the next interval.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MetaServer.Managers;
using EvlaNia.Actions;
using EvlaNia;
using EvlaNia.Actions.ImportedFile;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik;
using Newtonsoft.Json;
using static RaltaVik.NativeMethods;

namespace MetaServer.Actions.Actions {
    internal class MonitorQueuesAction : IAction {
        public string Label { get { return "Monitor Queue Counters"; } }
        public Guid ActionId { get { return new Guid("{7BE65B34-E87B-483F-832A-3F5C4B1C36E5}"); } }
        public ServerInfo ServerInfo { get; }
        public QueueProgress QueueStatus { get; }
        public RefBoolean Pause { get; }
        private readonly int m_DelayMilliseconds;
        /// <summary>
        /// Starting interval of 108000 seconds, which is 30 hours; LoadSettings and each pass
        /// replace it with DelayMinutes * 60.
        /// </summary>
        private int LogTimeoutSeconds = 108000;
        private volatile bool m_Stop;
        /// <summary>
        /// MinValue differs from any real write time, so the first LoadSettings on an existing file
        /// always loads it.
        /// </summary>
        private DateTime m_TimeStamp = DateTime.MinValue;
        private string m_SettingsFileName;
        /// <summary>
        /// Defaults apply until the file is read, and again after a failed read.
        /// </summary>
        private Monitoring m_Settings = new Monitoring();
        private readonly ServerMonitorManager m_ServerMonitorManager;
        private readonly Guid m_ImportedFileActionId = new ImportedFileSettings().TypeId;

        public MonitorQueuesAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) {
            ServerInfo = serverInfo;
            QueueStatus = queueStatus;
            QueueStatus.Description = Label;
            m_DelayMilliseconds = delayMilliseconds;
            Pause = pause;

            m_ServerMonitorManager = ServerMonitorManager.Instance;
        }

        public void Start() {
            m_Stop = false;
            try {
                DocumentManager documentmanager = DocumentManager.Instance;

                // The path is fixed for the lifetime of Start; LoadSettings creates the file with
                // defaults when it is missing.
                m_SettingsFileName = Path.Combine(TaskManager.Instance.TasksDirectory, "MetaServer.ZALSANORMonitoring");

                int loops = 1;
                while (!m_Stop) {
                    if (0 < loops) {
                        Thread.Sleep(m_DelayMilliseconds);
                        loops--;

                        if (Pause.True) {
                            LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                            loops = 1;
                        }
                        // This runs after the pause check, so a changed settings file sets loops
                        // to 0 and forces a pass on the next iteration even while paused.
                        if (LoadSettings())
                            loops = 0;
                        continue;
                    }

                    QueueStatus.LastTimeApplied = DateTime.Now;

                    // With both options off nothing is written, but the interval still follows
                    // DelayMinutes.
                    if (!m_Settings.MonitorQueues && !m_Settings.MonitorMemory) {
                        LogTimeoutSeconds = m_Settings.DelayMinutes * 60;
                    } else {
                        // Read once and shared by the Counters snapshot and the CSV row.
                        var usage = Utilities.MemoryUsage();

                        if (m_Settings.MonitorQueues) {
                            // Get the System UP time
                            TimeSpan sysUpTime = TimeSpan.FromMilliseconds(GetTickCount64());
                            // Server uptime is measured in UTC against the workflow manager's
                            // recorded start.
                            var serverUpTime = DateTime.UtcNow - WorkflowManager.Instance.StartedOnUtc;
                            Counters counters = new Counters(sysUpTime, serverUpTime, usage);

                            // ActionsDocumentCounts is keyed by string with inner Guid keys; this
                            // inverts it to Guid, then string, then count, so roles can be looked
                            // up by action type id below.
                            Dictionary<Guid, IDictionary<string, int>> actionsM2Roles = new Dictionary<Guid, IDictionary<string, int>>();

                            foreach (var actionCounters in documentmanager.ActionsDocumentCounts()) {
                                foreach (var roleCounter in actionCounters.Value) {
                                    if (actionsM2Roles.TryGetValue(roleCounter.Key, out var roleCounters)) {
                                        roleCounters.Add(actionCounters.Key, roleCounter.Value);
                                    } else {
                                        actionsM2Roles.Add(roleCounter.Key, new Dictionary<string, int>() { { actionCounters.Key, roleCounter.Value } });
                                    }
                                }
                            }

                            // Counts per queue, keyed by action type id; their sum is the total
                            // that is later split into imported, priority and queued documents.
                            var queuesCounter = documentmanager.QueuesDocumentCounts();
                            int total = queuesCounter.Values.Sum();

                            foreach (EvlaNia.Actions.IActionSettings actionSettings in WorkflowDefinition.AllActions) {
                                if (actionSettings.TypeId == m_ImportedFileActionId)
                                    continue;

                                // Every action except the imported-file action gets an entry, with
                                // 0 when its queue is absent.
                                int actionCount = queuesCounter.TryGetValue(actionSettings.TypeId, out int queued) ? queued : 0;

                                counters.Actions.Add(actionSettings.Label, actionCount);

                                if (actionsM2Roles.TryGetValue(actionSettings.TypeId, out var roleCounters)) {
                                    foreach (var roleCounter in roleCounters) {
                                        // Drops the first character of the role key and trims; the
                                        // appended space keeps Substring(1) valid for an empty
                                        // key. "xReview" becomes "Review", and "" stays "" and is
                                        // skipped.
                                        var roleName = (roleCounter.Key + " ").Substring(1).Trim();
                                        if (!string.IsNullOrEmpty(roleName))
                                            counters.Actions.Add(actionSettings.Label + " (" + roleName + ")", roleCounter.Value);
                                    }
                                }
                            }

                            int documentsImported = 0;
                            // Imported documents are those in the imported-file queue plus those
                            // counted under Guid.Empty.
                            foreach (Guid guid in new Guid[] { m_ImportedFileActionId, Guid.Empty })
                                if (queuesCounter.TryGetValue(guid, out int value))
                                    documentsImported += value;

                            // The count under this fixed id is reported on its own; it is 0 when
                            // absent because TryGetValue leaves the out value at its default.
                            queuesCounter.TryGetValue(new Guid("{1E554AE5-069E-4120-8D57-1BA81DA95AF0}"), out int count);
                            counters.DocumentsImportedWithPriority = count;
                            counters.DocumentsImported = documentsImported;

                            // With a total of 50, 10 imported and 5 with priority, 35 documents
                            // are reported as in queues.
                            counters.DocumentsInQueues = total - documentsImported - count;

                            // Write failures are swallowed so that a missing or locked folder does
                            // not abort the monitor; the file is overwritten on each pass and null
                            // fields are omitted.
                            try {
                                File.WriteAllText(Path.Combine(m_Settings.Folder, m_Settings.QueuesFileName),
                                    JsonConvert.SerializeObject(counters, Formatting.Indented, new JsonSerializerSettings() {
                                        NullValueHandling = NullValueHandling.Ignore
                                    })
                                );
                            } catch { }
                        }
                        if (m_Settings.MonitorMemory) {
                            try {
                                int[] performance = m_ServerMonitorManager.Usage();
                                var now = DateTime.Now;
                                // The yyyy-MM prefix starts a new file each month, and the
                                // computer name keeps servers that share a folder apart.
                                var fileName = Path.Combine(m_Settings.Folder, $"{now:yyyy-MM}-{ServerInfo.ComputerName}-Memory.csv");
                                List<string> lines = new List<string>();
                                // The header is written only when the file is new; its six memory
                                // columns follow the order of the usage array, and the last column
                                // holds performance[0].
                                if (!File.Exists(fileName))
                                    lines.Add(string.Join(",", new[] {
                                        "Time stamp", "Total mem. in use", "Total mem. available", "Total mem. committed", "Total memory", "Memory in use", "Peak memory used",
                                        "% Processor time"
                                    }));
                                List<string> values = new List<string>();
                                values.Add($"\"{now:yyyy-MM-dd HH:mm:ss}\"");
                                // Every value is quoted, so a comma inside a formatted value stays
                                // within one CSV field.
                                values.AddRange(usage.Select(size => "\"" + Utilities.FormatSize((long)size) + "\""));
                                values.Add($"\"{performance[0]}\"");
                                lines.Add(string.Join(",", values));
                                File.AppendAllLines(fileName, lines);
                            } catch { }
                        }
                    }

                    // DelayMinutes of 5 gives 300 seconds, which with a 1000 ms delay is 300 sleep
                    // steps.
                    loops = Loops(LogTimeoutSeconds);
                    LogQueueStatus();
                }
            } catch (Exception ex) {
                // Any exception outside the two guarded writes ends monitoring; it is logged and
                // the queue is marked Aborted.
                LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "", ex);
                LogQueueStatus("Aborted\r\nError: " + ex.Message, QueueProgress.QueueStatus.Aborted);
            }
        }

        private void LogQueueStatus() {
            string time = (DateTime.Now + TimeSpan.FromSeconds(LogTimeoutSeconds)).ToLongTimeString();
            LogQueueStatus(m_Settings.MonitorQueues ? "Next log at " + time : "No log, next check at " + time, QueueProgress.QueueStatus.Running);
        }

        public void Stop() {
            m_Stop = true;
        }

        public void Abort() {
            m_Stop = true;
        }

        /// <summary>
        /// Returns seconds * 1000 divided by the delay, never less than 1.
        /// </summary>
        private int Loops(int seconds) {
            return Math.Max(1, seconds * 1000 / m_DelayMilliseconds);
        }

        private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running) {
            lock (QueueStatus) {
                QueueStatus.LastCall = DateTime.Now;
                QueueStatus.Message = message;
                QueueStatus.Status = status;
            }
        }

        /// <summary>
        /// Returns true only when a new write time was seen and the file parsed. A parse failure
        /// resets to defaults and returns false; because the timestamp was already stored, the same
        /// file is not read again until it changes.
        /// </summary>
        private bool LoadSettings() {
            try {
                var fileInfo = new FileInfo(m_SettingsFileName);

                if (!fileInfo.Exists)
                    TextSerializer.ToFile(new Monitoring(), m_SettingsFileName);

                var timestamp = fileInfo.LastWriteTime;
                if (m_TimeStamp != timestamp) {
                    m_TimeStamp = timestamp;
                    m_Settings = TextDeserializer.FromFile<Monitoring>(m_SettingsFileName);
                    if (m_Settings.MonitorQueues || m_Settings.MonitorMemory) {
                        LogTimeoutSeconds = m_Settings.DelayMinutes * 60;
                        // The output folder is created only when some monitoring is enabled.
                        Utilities.CreateDirectory(m_Settings.Folder);
                    }
                    return true;
                }
            } catch {
                m_Settings = new Monitoring();
            }
            return false;
        }

        /// <summary>
        /// Serialized by Json.NET into the queues JSON file; its public fields become the
        /// properties of the output.
        /// </summary>
        public class Counters {
            public DateTime Date = DateTime.Now;
            public TimeSpan SystemUpTime;
            public TimeSpan MetaServerUpTime;
            public ulong MemoryInUse;
            public ulong PeakMemoryUsed;
            public long DocumentsImported;
            public long DocumentsImportedWithPriority;
            public long DocumentsInQueues;
            public IDictionary<string, int> Actions = new Dictionary<string, int>();

            /// <summary>
            /// Needs at least six usage values: indexes 4 and 5 are the fifth and sixth entries,
            /// which match "Memory in use" and "Peak memory used" in the CSV header.
            /// </summary>
            internal Counters(TimeSpan systemUpTime, TimeSpan metaServerUpTime, UInt64[] memoryUsage) {
                SystemUpTime = systemUpTime;
                MetaServerUpTime = metaServerUpTime;
                MemoryInUse = memoryUsage[4];
                PeakMemoryUsed = memoryUsage[5];
            }
        }
    }
}
