/*
 * Watches total processor load and, when it stays high, writes one warning entry. The entry holds
 * the overload times, document counts per queue and per workflow, and the core settings for each
 * action. Start runs the whole loop on the calling thread until Stop or Abort sets the shared
 * volatile flag. It sleeps in steps of the configured delay and takes a sample about once per
 * LogTimeoutSeconds. A sample at or above HighTrigger starts a tighter 2.5-second polling loop
 * that decides whether the episode is logged. Counters, Workflows and Cores only gather text pairs
 * for that warning, and LogQueueStatus publishes progress under a lock on the shared
 * QueueProgress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Threading;
using RaltaVik;
using EvlaNia;
using EvlaNia.Actions.ConvertToMultipageTif;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.Actions.EditScalePage;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Actions.ExportToBox;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.SeparateAndClassify;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using EvlaNia.Actions.ImportedFile;
using EvlaNia.Actions.Preprocess;
using MetaServer.Services;
using EvlaNia.DebugInfo;
using EvlaNia.Document;

namespace MetaServer.Actions.Actions {
    internal class MonitorCpuAction : IAction {
        public string Label { get { return "Monitor CPU Overload"; } }
        public Guid ActionId { get { return new Guid("{BDF7C1DA-0E79-44A9-97EE-F09406C8B53D}"); } }
        public ServerInfo ServerInfo { get; }
        public QueueProgress QueueStatus { get; }
        public RefBoolean Pause { get; }
        private readonly int m_DelayMilliseconds;
        /// <summary>
        /// Written by Stop or Abort from another thread and read by both loops; volatile makes each
        /// read see the latest write without a lock.
        /// </summary>
        private volatile bool m_Stop;
        /// <summary>
        /// Seconds between samples while no overload is active; Loops turns this into a count of
        /// delay-sized sleeps.
        /// </summary>
        private readonly int LogTimeoutSeconds = 60;
        /// <summary>
        /// An episode must last at least 300 seconds before a drop below HighLoop is logged;
        /// shorter spikes end silently.
        /// </summary>
        private int HighTriggerDelaySeconds = 5 * 60;
        /// <summary>
        /// After 3600 seconds still at or above HighLoop, the episode is logged even though the
        /// load has not dropped.
        /// </summary>
        private int ForceLogDelaySeconds = 60 * 60;
        private ulong HighTrigger = 99; // log everything when cpu hits 99% longer than HighTriggerDelaySeconds
        private ulong HighLoop = 95; // log case cpu loops longer than ForceLogDelaySeconds
        private readonly WorkflowManager m_WorkflowManager;
        private readonly DocumentManager m_DocumentManager;
        private readonly PerformanceCounter m_PerformanceCounter;
        /// <summary>
        /// Type id of the imported-file action, which Counters leaves out of the warning.
        /// </summary>
        private readonly Guid m_ImportedFileActionId = new ImportedFileSettings().TypeId;

        public MonitorCpuAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) {
            ServerInfo = serverInfo;
            QueueStatus = queueStatus;
            QueueStatus.Description = Label;
            m_DelayMilliseconds = delayMilliseconds;
            Pause = pause;

            m_WorkflowManager = WorkflowManager.Instance;
            m_DocumentManager = DocumentManager.Instance;
            // Reads the machine-wide total across all processors; the first NextValue in Start
            // only primes it.
            m_PerformanceCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
        }

        public void Start() {
            m_Stop = false;
            try {
                // The % Processor Time PerformanceCounter need to initialize first
                m_PerformanceCounter.NextValue();

                // Starting at 1 makes the first pass sleep one delay before the first real sample.
                int loops = 1;
                while (!m_Stop) {
                    // While loops is positive, each pass only sleeps one delay, so Stop is noticed
                    // within one delay rather than after the full interval.
                    if (0 < loops) {
                        Thread.Sleep(m_DelayMilliseconds);
                        loops--;

                        if (Pause.True) {
                            LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                            // The count is reset to 1 on every paused step, so no sample is taken
                            // until the pause ends; sampling then resumes after one more delay.
                            loops = 1;
                        }
                        continue;
                    }

                    QueueStatus.LastTimeApplied = DateTime.Now;

                    float initialCpuValue = m_PerformanceCounter.NextValue();
                    // With HighTrigger at 99, only a sample of 99% or more opens an episode.
                    if (HighTrigger <= initialCpuValue) {
                        // Trigger the cpu overload
                        DateTime startCpuOverload = DateTime.Now;

                        // Polls every 2.5 seconds; Stop ends this loop and then the outer loop
                        // without writing a warning.
                        while (!m_Stop) {
                            Thread.Sleep(2500);
                            float cpuValue = m_PerformanceCounter.NextValue();
                            bool log = false;
                            DateTime endCpuOverload = DateTime.Now;
                            // Duration is measured from the first high sample; a start at 10:00:00
                            // and a sample at 10:06:00 give 360 seconds.
                            TimeSpan cpuOverloadDuration = DateTime.Now - startCpuOverload;
                            // Examples: the load drops to 80% at 360 seconds, and 360 is not below
                            // 300, so it logs; a drop at 120 seconds breaks silently; 97% held for
                            // 3605 seconds exceeds 3600 and logs.
                            if (HighLoop <= cpuValue) {
                                if (ForceLogDelaySeconds < cpuOverloadDuration.TotalSeconds)
                                    log = true;
                            } else {
                                // CPU load dropped
                                if (HighTriggerDelaySeconds > cpuOverloadDuration.TotalSeconds)
                                    break;
                                log = true;
                            }
                            // A logged episode always breaks, so one warning covers one episode;
                            // if the load is still high, the next outer sample can open a new one.
                            if (log) {
                                var moreInfo = new List<(string key, string value)>();
                                moreInfo.Add(("******************************************", ""));
                                moreInfo.Add(("CPU Overload Start", $"{startCpuOverload:yyyy-MM-dd HH:mm:ss}"));
                                moreInfo.Add(("CPU Overload End", $"{endCpuOverload:yyyy-MM-dd HH:mm:ss}"));
                                moreInfo.Add(("CPU Overload Time", cpuOverloadDuration.FormatUpTime() ?? ""));
                                moreInfo.Add(("", ""));
                                moreInfo.Add(("Important: In case of a CPU overload, your computer becomes slow and unstable. We recommend to monitor", ""));
                                moreInfo.Add(("the CPU usage in the Performance tab in Windows Task Manager when MetaServer is processing documents.", ""));
                                moreInfo.Add(("If the CPU is regularly hitting 100%, we recommend to decrease the number of cores as set in the Server", ""));
                                moreInfo.Add(("tab of the MetaServer Admin client until the CPU usage stays below 100%.", ""));
                                moreInfo.Add(("", ""));
                                moreInfo.Add(("Processor hungry actions are: Extract, Separate Document / Process Page, Galtarix VRS and Convert to", ""));
                                moreInfo.Add(("Searchable PDF.", ""));
                                moreInfo.Add(("", ""));
                                moreInfo.Add(("Document counters at first moment of overload", $"{startCpuOverload:yyyy-MM-dd HH:mm:ss}"));
                                moreInfo.Add(("******************************************", ""));
                                moreInfo.AddRange(Counters());
                                moreInfo.Add(("", ""));
                                moreInfo.Add(("Workflows", ""));
                                moreInfo.Add(("******************************************", ""));
                                moreInfo.AddRange(Workflows());
                                moreInfo.Add(("", ""));
                                moreInfo.Add(("Cores configuration", ""));
                                moreInfo.Add(("******************************************", ""));
                                moreInfo.AddRange(Cores());
                                // The exception argument is null, so the entry carries only the
                                // text pairs gathered in moreInfo.
                                LogException.WriteWarning("MetaServer", MetaServer.ServerValues(), Label, "\t\tCPU Overload", (Exception)null, moreInfo);
                                break;
                            }
                        }
                    }

                    // Back to sleeping; with a 1000 ms delay, Loops(60) gives 60 steps of one
                    // second each.
                    loops = Loops(LogTimeoutSeconds);
                    LogQueueStatus();
                }
            } catch (Exception ex) {
                // Any exception in either loop ends Start for good: it is logged and the queue is
                // shown as Aborted, and nothing here restarts monitoring.
                LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "", ex);
                LogQueueStatus("Aborted\r\nError: " + ex.Message, QueueProgress.QueueStatus.Aborted);
            }
        }

        private void LogQueueStatus() {
            // Shows the expected time of the next sample, now plus LogTimeoutSeconds, as a long
            // time string.
            string time = (DateTime.Now + TimeSpan.FromSeconds(LogTimeoutSeconds)).ToLongTimeString();
            LogQueueStatus("Next log at " + time, QueueProgress.QueueStatus.Running);
        }

        public void Stop() {
            m_Stop = true;
        }

        /// <summary>
        /// Same as Stop: both only raise the flag, so the loop ends after its current sleep.
        /// </summary>
        public void Abort() {
            m_Stop = true;
        }

        /// <summary>
        /// Converts seconds to a count of sleeps of m_DelayMilliseconds, at least 1; 60 seconds
        /// with a 250 ms delay gives 240, and a delay over 60000 ms gives 0, which is raised to 1.
        /// </summary>
        private int Loops(int seconds) {
            return Math.Max(1, seconds * 1000 / m_DelayMilliseconds);
        }

        private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running) {
            // Locking the shared QueueProgress keeps LastCall, Message and Status consistent for
            // other code that locks the same object while reading them.
            lock (QueueStatus) {
                QueueStatus.LastCall = DateTime.Now;
                QueueStatus.Message = message;
                QueueStatus.Status = status;
            }
        }

        /// <summary>
        /// Lists each action type, other than the imported-file action, whose queue count is
        /// present and above zero, under its action label; empty queues are left out.
        /// </summary>
        private List<(string key, string value)> Counters() {
            List<(string key, string value)> values = new List<(string key, string value)>();
            var counters = m_DocumentManager.QueuesDocumentCounts();
            foreach (var actionSettings in WorkflowDefinition.AllActions) {
                if (actionSettings.TypeId == m_ImportedFileActionId)
                    continue;
                if (counters.TryGetValue(actionSettings.TypeId, out int count)) {
                    if (0 < count) {
                        values.Add((actionSettings.Label, count.ToString()));
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Pairs each workflow with the first entry of its count array; a workflow id with no
        /// definition is shown as its Guid text.
        /// </summary>
        private List<(string key, string value)> Workflows() {
            List<(string key, string value)> values = new List<(string key, string value)>();
            var counters = m_DocumentManager.WorkflowsDocumentCounts();
            foreach (var counter in counters) {
                var workflow = m_WorkflowManager.GetWorkflowDefinition(counter.Key);
                values.Add((workflow == null ? counter.Key.ToString() : workflow.Name, counter.Value[0].ToString()));
            }
            return values;
        }

        private List<(string key, string value)> Cores() {
            // Parallel to actionCores below: entry i here is labelled with the server info value
            // under key i there, so both arrays must keep the same length and order.
            string[] actionLabels = new[] {
                new ConvertToMultipageTifSettings().Label,
                new ConvertToPdfMrcSettings().Label,
                new ConvertToSearchablePdfSetupSettings().Label,
                new ExportToBoxSettings().Label,
                new ExtractSettings().Label,
                new EditVrsSettings().Label,
                new PreprocessSettings().Label,
                new EditScalePageSettings().Label,
                new SeparateAndClassifySettings().Label,
                new SeparateDocumentSettings().Label
            };
            string[] actionCores = new[] {
                "SI.MaxTifQueues",
                "SI.MaxMrcQueues",
                "SI.MaxSearchablePdfQueues",
                "SI.MaxExportToBoxQueues",
                "SI.MaxExtractQueues",
                "SI.MaxEditVrsQueues",
                "SI.MaxPreprocessQueues",
                "SI.MaxScaleQueues",
                "SI.MaxSeparateClassifyQueues",
                "SI.MaxSeparateQueues"
            };
            ServerInfoService serverInfoService = new ServerInfoService();
            // A new service is created on each call, so the values are read at the moment the
            // warning is assembled.
            var info = serverInfoService.ServerInfo();
            return actionLabels.Select((label, actionIndex) => (label, info.Info[actionCores[actionIndex]])).ToList();
        }
    }
}
