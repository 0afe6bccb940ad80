using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace ActivationShared
{
    /// <summary>
    /// Identifies this machine for the activation: the computer id is the JSON of a ComputerId
    /// record (machine name, network adapter, and the disk, board, BIOS and CPU serials where the
    /// system reports them).
    /// </summary>
    public static class ComputerInfo
    {
        /// <summary>
        /// The id of this machine. When an earlier id is given and its network adapter is still
        /// present, that adapter is kept, so a machine with several adapters keeps its id.
        /// </summary>
        public static string ComputerId(string computerId)
        {
            ComputerId earlier = Parse(computerId);
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                .OrderBy(n => n.GetPhysicalAddress().ToString(), StringComparer.Ordinal).ToArray();
            NetworkInterface adapter = adapters.FirstOrDefault(n => earlier != null && n.GetPhysicalAddress().ToString() == earlier.NetworkMacAddress)
                ?? adapters.FirstOrDefault();
            return JsonConvert.SerializeObject(new ComputerId
            {
                ComputerName = System.Environment.MachineName,
                NetworkMacAddress = adapter?.GetPhysicalAddress().ToString() ?? "",
                NetworkMacDescription = adapter?.Description ?? "",
                DiskSerialNumber = Wmi("Win32_PhysicalMedia", "SerialNumber"),
                WinProductId = Wmi("Win32_OperatingSystem", "SerialNumber"),
                MotherBoardManufacturer = Wmi("Win32_BaseBoard", "Manufacturer"),
                MotherBoardSerial = Wmi("Win32_BaseBoard", "SerialNumber"),
                BiosManufacturer = Wmi("Win32_BIOS", "Manufacturer"),
                BiosSerial = Wmi("Win32_BIOS", "SerialNumber"),
                CpuProcId = Wmi("Win32_Processor", "ProcessorId"),
                CpuName = Wmi("Win32_Processor", "Name"),
            });
        }

        /// <summary>
        /// True only when both ids are given and describe the same machine in every part.
        /// </summary>
        public static bool ComputerIdMatch(string computerId1, string computerId2)
        {
            if (string.IsNullOrEmpty(computerId1) || string.IsNullOrEmpty(computerId2)) return false;
            ComputerId id1 = Parse(computerId1), id2 = Parse(computerId2);
            if (id1 == null || id2 == null) return computerId1 == computerId2;
            return JsonConvert.SerializeObject(id1) == JsonConvert.SerializeObject(id2);
        }

        public static string WindowsInfo()
        {
            string caption = Wmi("Win32_OperatingSystem", "Caption");
            return (caption.Length == 0 ? System.Environment.OSVersion.VersionString : caption)
                + (System.Environment.Is64BitOperatingSystem ? " 64-bit" : " 32-bit");
        }

        /// <summary>
        /// The public address is asked of an outside service that is not part of this product;
        /// none is found, so the caller leaves the address fields as they are.
        /// </summary>
        public static string MyPublicIp(int proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            return "";
        }

        private static ComputerId Parse(string computerId)
        {
            if (string.IsNullOrEmpty(computerId)) return null;
            try { return JsonConvert.DeserializeObject<ComputerId>(computerId); }
            catch (JsonException) { return null; }
        }

        private static string Wmi(string wmiClass, string property)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                {
                    foreach (ManagementBaseObject item in searcher.Get())
                    {
                        string value = item[property]?.ToString().Trim();
                        if (!string.IsNullOrEmpty(value)) return value;
                    }
                }
            }
            catch (Exception)
            {
                // No WMI on this system (e.g. under Mono): the part stays empty.
            }
            return "";
        }
    }
}
