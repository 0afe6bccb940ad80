/*
 * Wraps the Windows networking functions in mpr.dll to connect, disconnect and list network
 * shares. Map adds a temporary disk connection to a UNC path with the given credentials, and Unmap
 * cancels a connection by name. Both turn a nonzero Win32 result into an exception that carries
 * the system message and the path. Connections walks the connected resources from the root and
 * collects those with no local device name as SystemFolder records. The private enums and
 * NetResource mirror the native structure and flag values, so their numbers and field order are
 * what the native calls read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RaltaVik
{
    public class NetworkConnection
    {
        //
        // https://stackoverflow.com/questions/20354356/howto-translate-wnetaddconnection2rdeviceerror-1219-in-c-sharp-net
        //

        #region ResourceType enumeration
        /// <summary>
        /// ResourceType enumeration with Flags
        /// <seealso cref="https://docs.microsoft.com/en-us/windows/desktop/api/winnetwk/ns-winnetwk-netresourcea"/>
        /// </summary>
        [Flags]
        private enum ResourceType
        {
            /// <summary>
            /// Any (0) matches every type when an enumeration is opened, and Disk is the type Map
            /// requests.
            /// </summary>
            Any = 0,
            Disk = 1,
            Print = 2
        }//enum ResourceType
        #endregion //ResourceType enumeration

        #region Connect enumeration
        /// <summary>
        /// Connect enumeration
        /// <seealso cref="https://docs.microsoft.com/en-us/windows/desktop/api/winnetwk/nf-winnetwk-wnetaddconnection2a"/>
        /// </summary>
        private enum Connect
        {
            /// <summary>
            /// These values go unchanged to the native calls as connect flags: Map passes Temporary
            /// and Unmap passes UpdateProfile.
            /// </summary>
            UpdateProfile = 0x00000001,
            UpdateRecent = 0x00000002,
            Temporary = 0x00000004,
            Interactive = 0x00000008,
            Prompt = 0x00000010,
            Redirect = 0x00000080,
            CurrentMedia = 0x00000200,
            CommandLine = 0x00000800,
            CmdSaveCred = 0x00001000,
            CredReset = 0x00002000
        }//enum Connect
        #endregion //Connect enumeration

        #region WNetEnumResource
        /// <summary>
        /// ResourceUsage enumeration with Flags
        /// <seealso cref="https://docs.microsoft.com/en-us/windows/desktop/api/winnetwk/ns-winnetwk-netresourcea"/>
        /// </summary>
        [Flags]
        private enum ResourceUsage
        {
            /// <summary>
            /// All combines Connectable, Container and Attached into 0x13. EnumerateConnections
            /// passes 0 instead, and tests Container to decide whether to recurse.
            /// </summary>
            Connectable = 0x00000001,
            Container = 0x00000002,
            NoLocalDevice = 0x00000004,
            Sibling = 0x00000008,
            Attached = 0x00000010,
            All = (Connectable | Container | Attached),
        }//enum ResourceUsage

        /// <summary>
        /// ResourceScope enumeration
        /// <seealso cref="https://docs.microsoft.com/en-us/windows/desktop/api/winnetwk/ns-winnetwk-netresourcea"/>
        /// </summary>
        private enum ResourceScope
        {
            /// <summary>
            /// Numbering starts at 1, so GlobalNetwork is 2 and Context is 5. EnumerateConnections
            /// opens with Connected and recurses only into GlobalNetwork containers.
            /// </summary>
            Connected = 1,
            GlobalNetwork,
            Remembered,
            Recent,
            Context
        };//enum ResourceScope

        /// <summary>
        /// ResourceDisplayType enumeration
        /// <seealso cref="https://docs.microsoft.com/en-us/windows/desktop/api/winnetwk/ns-winnetwk-netresourcea"/>
        /// </summary>
        private enum ResourceDisplayType
        {
            /// <summary>
            /// These values are only turned into text with ToString for SystemFolder.DisplayType,
            /// so a value not listed here prints as its number.
            /// </summary>
            Generic = 0x0,
            Domain = 0x01,
            Server = 0x02,
            Share = 0x03,
            File = 0x04,
            Group = 0x05,
            Network = 0x06,
            Root = 0x07,
            Shareadmin = 0x08,
            Directory = 0x09,
            Tree = 0x0a,
            NdsContainer = 0x0b
        };//enum ResourceDisplayType

        /// <summary>
        /// https://docs.microsoft.com/en-us/windows/desktop/api/winnetwk/ns-winnetwk-netresourcea
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NetResource
        {
            /// <summary>
            /// The fields are laid out in this order to match the native structure: four enum
            /// fields, then four string pointers. That layout sets the per-entry stride used when
            /// the enumeration buffer is read.
            /// </summary>
            public ResourceScope Scope;
            public ResourceType Type;
            public ResourceDisplayType DisplayType;
            public ResourceUsage Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }//class NetResource
        #endregion //WNetEnumResource

        #region WNet Functions
        /// <summary>
        /// Each import returns a Win32 error code, with 0 meaning success, and callers pass nonzero
        /// codes to Win32Exception to get the message.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection2")]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string username, Connect connect);

        [DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2")]
        private static extern int WNetCancelConnection2(string name, Connect connect, bool force);

        [DllImport("mpr.dll", EntryPoint = "WNetEnumResource")]
        private static extern int WNetEnumResource(IntPtr handleEnum, ref int count, IntPtr buffer, ref int bufferSize);

        [DllImport("mpr.dll", EntryPoint = "WNetCloseEnum")]
        private static extern int WNetCloseEnum(IntPtr handleEnum);

        [DllImport("mpr.dll", EntryPoint = "WNetOpenEnum")]
        private static extern int WNetOpenEnum(ResourceScope scope, ResourceType type, ResourceUsage usage, IntPtr hNetResource, out IntPtr handleEnum);
        #endregion //WNet Functions

        /// <summary>
        /// This function maps a local drive letter to a remote UNC path.
        /// This operation is also referred to as binding or connecting a disk resource.
        /// </summary>
        public static void Map(string networkFolder, string userName, string password)
        {
            // A null or empty folder is rejected before any native call.
            if (string.IsNullOrEmpty(networkFolder))
            {
                throw new ArgumentException("Missing Network folder");
            }

            // With no user name the method returns without connecting, so Map does nothing unless
            // a user name is given.
            if (!string.IsNullOrEmpty(userName))
            {
                // Only the type and the remote name are set, and LocalName stays null, so no drive
                // letter is assigned.
                NetResource netResource = new NetResource
                {
                    Type = ResourceType.Disk,
                    RemoteName = networkFolder
                };

                int result = WNetAddConnection2(netResource, password, userName, Connect.Temporary);

                if (result != 0)
                {
                    // The message joins the system text for the code with the folder, as "<system
                    // message>: \\server\share".
                    throw new Exception($"{new Win32Exception(result).Message}: {networkFolder}");
                }
            }
        }//Map()

        /// <summary>
        /// This function cancels an existing network connection. You can also call this function to remove remembered network connections that are not currently connected.
        /// This operation is also referred to as unbinding or disconnecting a disk resource.
        /// </summary>
        public static void Unmap(string networkFolder)
        {
            // force is false, so the cancel fails while files on the connection are still open,
            // and that error code becomes an exception.
            int result = WNetCancelConnection2(networkFolder, Connect.UpdateProfile, false);

            if (result != 0)
            {
                throw new Exception($"{new Win32Exception(result).Message}: {networkFolder}");
            }
        }//Unmap()

        /// <summary>
        /// This function enumerates current network connection.
        /// </summary>
        private static void EnumerateConnections(IntPtr hNetResource, List<SystemFolder> connections)
        {
            // Opens an enumeration of connected resources of any type under hNetResource, where
            // IntPtr.Zero means the root. If this fails, result is nonzero and the loop body never
            // runs.
            int result = WNetOpenEnum(ResourceScope.Connected, ResourceType.Any, (ResourceUsage)0, hNetResource, out IntPtr handleEnum);
            // One 50000-byte buffer is reused for every batch and is freed in finally.
            IntPtr intPtr = Marshal.AllocHGlobal(50000);

            try
            {
                while (result == 0)
                {
                    // Both values are passed by ref, so they are reset on each pass. An entries
                    // value of -1 asks for as many entries as fit in the buffer.
                    int count = 50000;
                    int entries = -1;

                    // The loop ends on the first nonzero result, whether that is the end of the
                    // enumeration or an error, and neither case is reported to the caller.
                    result = WNetEnumResource(handleEnum, ref entries, intPtr, ref count);

                    if (result == 0)
                    {
                        for (int i = 0; i < entries; i++)
                        {
                            // In a 64-bit process the stride is 48 bytes (four 4-byte enums plus
                            // four 8-byte pointers), so entry i = 2 is read from byte 96.
                            int stride = Marshal.SizeOf(typeof(NetResource));
                            hNetResource = IntPtr.Add(intPtr, i * stride);
                            NetResource netResource = (NetResource)Marshal.PtrToStructure(hNetResource, typeof(NetResource));
                            // Only connections with no local device name, that is, not mapped to a
                            // drive letter, are collected.
                            if (netResource.LocalName == null)
                            {
                                connections.Add(new SystemFolder
                                {
                                    Folder = netResource.RemoteName,
                                    DisplayType = netResource.DisplayType.ToString(),
                                    Type = netResource.Type.ToString()
                                });
                            }

                            // Global-network containers are enumerated recursively, with this
                            // entry's pointer inside the buffer passed as the parent. The nested
                            // call opens and frees its own buffer and handle.
                            if (netResource.Scope == ResourceScope.GlobalNetwork && (netResource.Usage & ResourceUsage.Container) != 0)
                            {
                                EnumerateConnections(hNetResource, connections);
                            }
                        }
                    }
                }
            }
            finally
            {
                // This runs even when a native call or the marshalling throws, so the buffer and
                // the handle are released on every path.
                Marshal.FreeHGlobal(intPtr);
                WNetCloseEnum(handleEnum);
            }
        }//EnumerateConnections()

        /// <summary>
        /// This function enumerates the current network connection.
        /// </summary>
        public static SystemFolder[] Connections()
        {
            // Starts the walk at the root and returns everything collected. The array is empty
            // when nothing matches or when opening the enumeration fails.
            List<SystemFolder> connections = new List<SystemFolder>();

            EnumerateConnections(IntPtr.Zero, connections);

            return connections.ToArray();
        }//Connections()
    }//class NetworkConnection
}//namespace RaltaVik
