/*
 * Gathers hardware and system identifiers from WMI classes, the network interface list, the
 * machine name and the 64-bit registry view. Each public static method queries its own source and
 * returns a dictionary whose keys carry a prefix, such as "CPU." or "HDD.0.", so the caller can
 * merge all the results into one flat list. WMI fields are read through GetProperty, which scans a
 * whole collection, or through GetPropertyValue, which reads a single instance. DiskDriveId and
 * NetworkInterfaces each pick one preferred item, append " **" to its serial or MAC, and show a
 * warning box when nothing qualifies. No state is shared between calls, and every call queries its
 * source again.
 */
namespace MachineInfo
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// A collection of disk and network interface identifiers that uniquely defines a computer.
    /// </summary>
    internal class MachineInfo
    {
        /// <summary>
        /// Collect the unique MotherBoard identification.
        /// </summary>
        /// <returns>
        ///     A dictionary of unique MotherBoard identifiers.
        /// </returns>
        public static Dictionary<string, string> MotherBoardId()
        {
            // GetProperty scans all board instances for each field separately, so with several
            // instances the four values could come from different ones.
            ManagementObjectCollection motherBoard = new ManagementClass("Win32_BaseBoard").GetInstances();
            string model = GetProperty(motherBoard, "Model");
            string manufacturer = GetProperty(motherBoard, "Manufacturer");
            string name = GetProperty(motherBoard, "Name");
            string serialNumber = GetProperty(motherBoard, "SerialNumber");
            return new Dictionary<string, string>
                {
                    { "MBoard.Model", model }, 
                    { "MBoard.Manufacturer", manufacturer },
                    { "MBoard.Name", name },
                    { "MBoard.SerialNumber", serialNumber }
                };
        }

        /// <summary>
        /// Collect the unique CPU identification.
        /// </summary>
        /// <returns>
        ///     A dictionary of unique CPU identifiers.
        /// </returns>
        public static Dictionary<string, string> CpuId()
        {
            ManagementObjectCollection cpus = new ManagementClass("Win32_Processor").GetInstances();
            // The same first-non-empty rule applies per field, so on a multi-processor machine
            // each value is taken from whichever processor first reports it.
            string uniqueId = GetProperty(cpus, "UniqueId");
            string processorId = GetProperty(cpus, "ProcessorId");
            string name = GetProperty(cpus, "Name");
            string manufacturer = GetProperty(cpus, "Manufacturer");
            string serialNumber = GetProperty(cpus, "SerialNumber");

            return new Dictionary<string, string>
                {
                    { "CPU.UniqueId", uniqueId }, 
                    { "CPU.ProcessorId", processorId },
                    { "CPU.Name", name },
                    { "CPU.Manufacturer", manufacturer },
                    { "CPU.SerialNumber", serialNumber }
                };
        }

        /// <summary>
        /// Collect the unique Disk Drive identification, where a known/selected drive is specified.
        /// </summary>
        /// <returns>
        ///     A dictionary of unique Disk Drive identifiers.
        /// </returns>
        public static Dictionary<string, string> DiskDriveId()
        {
            ManagementObjectCollection physicalMedia = new ManagementClass("Win32_DiskDrive").GetInstances();

            var drives = new List<HardDrive>();
            foreach (var drive in physicalMedia)
            {
                // When Partitions is absent, GetPropertyValue returns an empty string, the parse
                // fails, and the count is set to 0.
                var hasPartition = int.TryParse(GetPropertyValue(drive, "Partitions"), out var partitionCount);
                if (!hasPartition)
                {
                    partitionCount = 0;
                }

                drives.Add(
                    new HardDrive
                        {
                            MediaType = GetPropertyValue(drive, "MediaType"),
                            Partitions = partitionCount,
                            Name = GetPropertyValue(drive, "Name"),
                            Serial = GetPropertyValue(drive, "SerialNumber")
                        });
            }

            // The boot candidate is the fixed hard disk with the most partitions, and ties go to
            // the name that sorts first ignoring case. Starting from -1 lets a fixed disk with 0
            // partitions still be chosen.
            var boot = string.Empty;
            int partitions = -1;
            foreach (var d in drives)
            {
                if (d.MediaType.IndexOf("Fixed hard disk", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (partitions <= d.Partitions)
                    {
                        // Example: disks A then B, both with 2 partitions. A is taken because -1
                        // differs from 2. For B, the counts are equal and A compares below B, so A
                        // stays. If B came first, A would replace it.
                        if (partitions != d.Partitions || 0 <= string.Compare(boot, d.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            boot = d.Name;
                            partitions = d.Partitions;
                        }
                    }
                }
            }

            // The warning does not stop the method, so every drive is still listed, just without a
            // marker.
            if (string.IsNullOrEmpty(boot))
            {
                MessageBox.Show(@"No suitable HDD instance found", @"Warning");
            }

            Dictionary<string, string> result = new Dictionary<string, string>();
            int drive_no = 0;
            foreach (var d in drives)
            {
                // A running index keeps the keys unique across drives, for example "HDD.0.Name"
                // and "HDD.1.Name", so the Add calls below cannot collide.
                string key = "HDD." + string.Format("{0}.", drive_no);
                var serialNumber = d.Serial;
                // The match is by name, so every drive whose name equals the chosen one gets the
                // marker.
                if (d.Name == boot)
                {
                    serialNumber += " **";
                }

                result.Add(key + "SerialNumber", serialNumber);
                result.Add(key + "MediaType", d.MediaType);
                result.Add(key + "Name", d.Name);
                result.Add(key + "Partitions", d.Partitions.ToString());
                drive_no = drive_no + 1;
            }
            
            return result;
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="managementBaseObject">The management base object.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>
        ///     The property value or an empty string if not found or not convertible.
        /// </returns>
        private static string GetPropertyValue(ManagementBaseObject managementBaseObject, string propertyName)
        {
            var propertyValue = managementBaseObject.GetPropertyValue(propertyName);
            // Missing or null properties come back as an empty string, which keeps the parsing and
            // IndexOf calls above free of nulls.
            return propertyValue == null ? string.Empty : propertyValue.ToString();
        }

        /// <summary>
        /// Collect the unique BIOS identification.
        /// </summary>
        /// <returns>
        ///     A dictionary of unique BIOS identifiers.
        /// </returns>
        public static Dictionary<string, string> BiosId()
        {
            ManagementObjectCollection serialNumbers = new ManagementClass("Win32_BIOS").GetInstances();
            string manufacturer = GetProperty(serialNumbers, "Manufacturer");
            string identificationCode = GetProperty(serialNumbers, "IdentificationCode");
            string serialNumber = GetProperty(serialNumbers, "SerialNumber");

            return new Dictionary<string, string>
                {
                    { "BIOS.Manufacturer", manufacturer }, 
                    { "BIOS.IdentificationCode", identificationCode },
                    { "BIOS.SerialNumber", serialNumber }
                };
        }

        /// <summary>
        /// Gets the computer's name, returning it as a key/value pair.
        /// </summary>
        /// <returns>
        ///     computer's name.
        /// </returns>
        public static Dictionary<string, string> ComputerName()
        {
            // The machine name comes from the environment rather than WMI, and it is the only
            // entry.
            return new Dictionary<string,string>() { { "Computer.Name", Environment.MachineName } };
        }

        public static Dictionary<string, string> NetworkInterfaces()
        {
            var result = new Dictionary<string, string>();

            // Ethernet-family interfaces and all other interfaces are tracked separately. The byte
            // counters start at -1, so even an interface with zero traffic can be picked.
            string mac_select_e = null; // select interface: ethernet
            string mac_select_any = null; // select interface: any
            long bytes_select_e = -1;
            long bytes_select_any = -1;
            var nics = NetworkInterface.GetAllNetworkInterfaces();
            // determine the candidate/select network interface
            foreach (var nic in nics)
            {
                // Interfaces whose address string is empty are skipped here and again in the
                // listing loop.
                string mac = nic.GetPhysicalAddress().ToString();
                if (!string.IsNullOrEmpty(mac))
                {
                    var sent = nic.GetIPStatistics().BytesSent;
                    var rcvd = nic.GetIPStatistics().BytesReceived;
                    var total_bytes = sent + rcvd;
                    if (NetworkInterfaceType.Ethernet == nic.NetworkInterfaceType ||
                        NetworkInterfaceType.Ethernet3Megabit == nic.NetworkInterfaceType ||
                        NetworkInterfaceType.FastEthernetFx == nic.NetworkInterfaceType ||
                        NetworkInterfaceType.FastEthernetT == nic.NetworkInterfaceType ||
                        NetworkInterfaceType.GigabitEthernet == nic.NetworkInterfaceType)
                    {
                        // Only Ethernet interfaces that are up are considered, and the one with
                        // the most combined traffic wins. Non-Ethernet interfaces qualify whatever
                        // their status.
                        if (OperationalStatus.Up == nic.OperationalStatus && total_bytes > bytes_select_e)
                        {
                            mac_select_e = mac;
                            bytes_select_e = total_bytes;
                        }
                    }
                    else if (total_bytes > bytes_select_any)
                    {
                        mac_select_any = mac;
                        bytes_select_any = total_bytes;
                    }
                }
            }

            // An Ethernet choice always wins over a busier non-Ethernet one. Example: a wired
            // adapter that is up with 500 bytes beats a wireless one with 9000 bytes.
            var mac_select = mac_select_e ?? mac_select_any;
            if (mac_select == null)
            {
                MessageBox.Show(@"No suitable network adapter found", @"Warning");
            }
            
            // assemble dictionary
            int indx = 0;
            foreach (var nic in nics)
            {
                // The index advances for every interface, skipped ones included, so the numbers
                // can have gaps, for example "Network.Adapter.0." followed by
                // "Network.Adapter.2.".
                string key = "Network." + string.Format("{0}.{1}.", "Adapter", indx);
                string mac = nic.GetPhysicalAddress().ToString();
                if (!string.IsNullOrEmpty(mac))
                {
                    // The comparison is on the bare address before the marker is appended, and any
                    // interfaces sharing the selected address are all marked.
                    if (mac_select != null && mac == mac_select)
                    {
                        // mark the selected network adapter
                        mac += " **";
                    }

                    result.Add(key + "MACAddr", mac);
                    result.Add(key + "OpStatus", nic.OperationalStatus.ToString());
                    result.Add(key + "Type", nic.NetworkInterfaceType.ToString());
                    result.Add(key + "Description", nic.Description);
                    // The statistics are read again here, so the listed counts can differ slightly
                    // from those used for the selection.
                    result.Add(key + "BytesSent", nic.GetIPStatistics().BytesSent.ToString());
                    result.Add(key + "BytesRcvd", nic.GetIPStatistics().BytesReceived.ToString());
                }

                indx = indx + 1;
            }

            return result;
        }

        public static Dictionary<string, string> RegistryItems()
        {
            var result = new Dictionary<string, string>();

            // The 64-bit view is opened explicitly so that a 32-bit process reads the native key
            // instead of the redirected one.
            RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            var reg = key.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
            var win_product_id = reg.GetValue("ProductId");
            // The value is cast to a string, and a missing value is stored as null.
            result.Add("Registry.WinProductId", (string)win_product_id);

            return result;
        }

        /// <summary>
        /// Returns the first non-empty value across all instances in the collection, or an empty
        /// string if there is none.
        /// </summary>
        private static string GetProperty(ManagementObjectCollection managementObjects, string propertyName)
        {
            foreach (ManagementObject managementObject in managementObjects)
            {
                try
                {
                    // The indexer throws for an unknown property, and ToString throws on a null
                    // value. Both are swallowed by the catch, and the next instance is tried.
                    string value = managementObject[propertyName].ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                }
                catch (Exception)
                {
                }
            }

            return string.Empty;
        }
    }
    /// <summary>
    /// Holds the fields read for each drive in DiskDriveId. The strings are never null, and
    /// Partitions is 0 when the count could not be parsed.
    /// </summary>
    class HardDrive
    {
        internal string MediaType { get; set; }
        internal int Partitions { get; set; }
        internal string Name { get; set; }
        internal string Serial { get; set; }
    }
}
