/*
 * Samples server load as four whole-number percentages: processor time, used physical memory, disk
 * busy time and used space on the data drive. Usage takes them under lock(this), reading processor
 * and memory through WMI and the disk figures through a PhysicalDisk performance counter and
 * DriveInfo. The counter and the drive it covers are cached between calls and rebuilt when the
 * configured server drive differs from the cached one. Instance returns the single object the
 * constructor registers; Start and Stop do nothing.
 */
using System;
using System.IO;
using System.Management;
using System.Linq;
using System.Diagnostics;
using RaltaVik.Exceptions;

namespace MetaServer.Managers
{
    public class ServerMonitorManager : EvlaNia.MetaServer.IManager
    {
        #region Manager Members
        /// <summary>
        /// Single instance registered by the constructor.
        /// </summary>
        private static ServerMonitorManager m_Instance = null;
        private readonly object m_InstanceLock = new object();
        /// <summary>
        /// Cached between calls because this counter reports a rate between two reads.
        /// </summary>
        private PerformanceCounter m_DiskUsageCounter;
        /// <summary>
        /// Drive letter with colon taken from the counter's instance name, or empty when no
        /// instance was found.
        /// </summary>
        private string m_DataDrive = "";
        public String Label => "Server Monitor Manager";

        internal static ServerMonitorManager Instance
        {
            get { if (null == m_Instance) throw new NotYetInstantiatedException("server monitor manager"); return m_Instance; }
            set { m_Instance = value; }
        }
        #endregion Manager Members
        internal ServerMonitorManager()
        {
            lock (m_InstanceLock)
            {
                if (null != m_Instance) throw new System.Exception("Trying to create a second instance of the server monitor manager.");
                m_Instance = this;
            }
        }

        internal Int32[] Usage()
        {
            lock(this)
            { 
                //Get CPU usage
                ManagementObjectSearcher cpuSearcher = new ManagementObjectSearcher("select PercentProcessorTime from Win32_PerfFormattedData_PerfOS_Processor where Name='_Total'");
                // Takes the first row of the _Total processor instance, which is already a
                // percentage.
                Int32 cpu = Convert.ToInt32(cpuSearcher.Get().Cast<ManagementObject>().First().Properties["PercentProcessorTime"].Value);

                //Get RAM usage
                int memory = 0;
                ManagementObjectSearcher memorySearcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");
                var ram = memorySearcher.Get().Cast<ManagementObject>().Select(properties =>
                                          new
                                          {
                                              FreePhysicalMemory = double.Parse(properties["FreePhysicalMemory"].ToString()),
                                              TotalVisibleMemorySize = double.Parse(properties["TotalVisibleMemorySize"].ToString()),
                                          }).FirstOrDefault();
                if (ram != null)
                {
                    // Used share of visible memory; both values share one unit, e.g. 16,000,000
                    // total and 4,000,000 free give 75.
                    memory = Convert.ToInt32((((ram.TotalVisibleMemorySize - ram.FreePhysicalMemory) / ram.TotalVisibleMemorySize) * 100));
                }

                //Get Disk usage
                int disk = 0;
                String dataDrive = ServerSettings.Instance.ServerDrive;
                // Rebuilt when no drive is cached or the setting no longer equals the cached
                // drive.
                if (string.IsNullOrEmpty(m_DataDrive) || m_DataDrive != dataDrive)
                {
                    try
                    {
                        // Cleared first, so a failed lookup leaves it empty and the next call
                        // tries again.
                        m_DataDrive = string.Empty;
                        // Picks the first PhysicalDisk instance whose name ends with the
                        // configured drive; no match throws and is swallowed below.
                        var instanceName = new PerformanceCounterCategory("PhysicalDisk").GetInstanceNames().First(name => name.EndsWith(dataDrive));
                        m_DiskUsageCounter = new PerformanceCounter("PhysicalDisk", "% Disk Time", instanceName);
                        // The first read of a rate counter only sets a baseline, so it is taken
                        // here and discarded.
                        m_DiskUsageCounter.NextValue();
                        // The last two characters, e.g. "C:", are kept for DriveInfo and for the
                        // comparison on the next call.
                        m_DataDrive = instanceName.Substring(instanceName.Length - 2);
                    }
                    catch { }
                }
                if (m_DiskUsageCounter != null)
                {
                    try
                    {
                        // % Disk Time can read above 100, so it is capped.
                        disk = Math.Min(100, Convert.ToInt32(m_DiskUsageCounter.NextValue()));
                    }
                    catch (Exception) { }
                }

                int drive = 0;
                if (!string.IsNullOrEmpty(m_DataDrive))
                {
                    var driveInfo = new DriveInfo(m_DataDrive);
                    if (driveInfo.IsReady)
                    {
                        // Used space in percent, e.g. 500 GB total with 125 GB free gives 75;
                        // stays 0 when the drive is not ready.
                        drive = Convert.ToInt32(100.0 * (driveInfo.TotalSize - driveInfo.AvailableFreeSpace) / driveInfo.TotalSize);
                    }
                }

                // Array order is CPU, memory, disk busy time, used space; a failed disk reading
                // stays 0.
                return new Int32[] { cpu, memory, disk, drive };
            }
        }
        public void Start()
        {
        }

        public void Stop()
        {
        }
    }

}
