/*
 * Declares Windows API entry points and COM interfaces for focus queries, ODBC data source
 * enumeration, shell items, thumbnails, file icons and working-set trimming. It also provides a
 * Stopwatch-based millisecond counter. The declarations only describe native signatures and
 * layouts, so struct field order, character sets and interface method order must match the native
 * definitions exactly. Handles and interface pointers returned belong to the caller, who releases
 * them with the matching free function.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace RaltaVik
{
    public partial class NativeMethods
    {
        /// <summary>
        /// The Win32 path limit, used to size the fixed display-name buffer in ShFileInfo.
        /// </summary>
        public const int MaxPath = 260;
        /// <summary>
        /// Passed as dwFileAttributes to SHGetFileInfo, which reads it only when UseFileAttributes
        /// is set.
        /// </summary>
        public const uint FileAttributeNormal = 128u;

        #region External Native Methods

        // The milliseconds since boot, as kernel32's GetTickCount64 gives them on Windows; the
        // monotonic clock behind Stopwatch counts from boot too, and Mono has no kernel32.
        public static UInt64 GetTickCount64() => (UInt64)(System.Diagnostics.Stopwatch.GetTimestamp() / (System.Diagnostics.Stopwatch.Frequency / 1000));

        /// <summary>
        /// Returns the window with keyboard focus on the calling thread's message queue, or
        /// IntPtr.Zero when there is none.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        #endregion

        #region External ODBC SQL API Methods

        public enum SqlFetch: int
        {
            Next = 1,
        }

        /// <summary>
        /// Only Error and NoData are named; success (0) and other codes arrive as unnamed enum
        /// values.
        /// </summary>
        public enum SqlReturn: short
        {
            Error = -1,
            NoData = 100,
        }

        /// <summary>
        /// To enumerate sources, allocate an environment here, then call SqlDataSources with Next
        /// until it returns NoData or Error. Finally, pass the handle to SqlFreeEnv.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLAllocEnv")]
        public static extern SqlReturn SqlAllocEnv(ref IntPtr envHandle);

        [DllImport("odbc32.dll", EntryPoint = "SQLFreeEnv")]
        public static extern SqlReturn SqlFreeEnv(IntPtr envHandle);

        /// <summary>
        /// Both StringBuilder capacities must cover the buffer lengths passed in. The out lengths
        /// report each name's full length.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLDataSources", CharSet = CharSet.Unicode)]
        public static extern SqlReturn SqlDataSources(IntPtr envHandle, SqlFetch direction, StringBuilder serverName, int serverNameBufferLengthIn, ref int serverNameBufferLengthOut, StringBuilder description, int descriptionBufferLengthIn, ref int descriptionBufferLengthOut);

        #endregion

        #region External Shell API Methods

        [Flags]
        public enum ClsCtx: uint
        {
            /// <summary>
            /// InProc combines both flags, giving value 3.
            /// </summary>
            InProcServer = 0x1, InProcHandler = 0x2, InProc = InProcServer | InProcHandler
        }

        public enum HResult: int
        {
            /// <summary>
            /// Failing HRESULTs arrive as unnamed negative values.
            /// </summary>
            Ok = 0x0,
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern HResult SHCreateItemFromParsingName([MarshalAs(UnmanagedType.LPWStr)]string path, IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)]Guid riid, [MarshalAs(UnmanagedType.Interface)]out IShellItem shellItem);

        /// <summary>
        /// ppv is a raw interface pointer that holds a reference the caller must release, for
        /// example with Marshal.Release.
        /// </summary>
        [DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern HResult CoCreateInstance(
           [In, MarshalAs(UnmanagedType.LPStruct)]Guid rclsid,
           IntPtr pUnkOuter,
           ClsCtx dwClsContext,
           [In, MarshalAs(UnmanagedType.LPStruct)]Guid riid,
           out IntPtr ppv);

        /// <summary>
        /// The path is marshaled as ANSI, and with the default character set the runtime binds to
        /// the ANSI export.
        /// </summary>
        [DllImport("Shlwapi.dll", EntryPoint = "PathIsDirectoryEmpty")]
        public static extern bool IsDirectoryEmpty([MarshalAs(UnmanagedType.LPStr)]string path);

        [DllImport("psapi.dll")]
        public static extern bool EmptyWorkingSet(IntPtr hProcess);

        #endregion

        #region Icon and Thumbnail API

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// On success, the mask and colour bitmaps in IconInfo are new objects that the caller
        /// deletes with DeleteObject.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        /// <summary>
        /// The bitmaps are copied into the new icon, so the caller still owns them and must later
        /// free the icon with DestroyIcon.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr CreateIconIndirect(ref IconInfo icon);

        [DllImport("gdi32")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// cbFileInfo should be the marshaled size of ShFileInfo. With UseFileAttributes, the path
        /// need not exist, and the icon comes from its extension and attributes. A returned hIcon
        /// is freed with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref ShFileInfo sfi, uint cbFileInfo, uint uFlags);

        /// <summary>
        /// LargeIcon is zero, so omitting SmallIcon already requests a large icon.
        /// </summary>
        [Flags]
        public enum ShGFI : uint
        {
            Icon = 0x000000100,     // get icon
            LargeIcon = 0x000000000,     // get large icon
            SmallIcon = 0x000000001,    // get small icon
            UseFileAttributes = 0x000000010,    // use passed dwFileAttribute
            LinkOverlay = 0x000008000,  // put a link overlay on icon
        }

        /// <summary>
        /// Matches the native SIZE layout of width then height. Marshaling uses field order, not
        /// the constructor's assignment order.
        /// </summary>
        public struct Size
        {
            public int Width;
            public int Height;

            public Size(int width, int height)
            {
                Height = height;
                Width = width;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            /// <summary>
            /// A C# bool marshals here as a four-byte Win32 BOOL, matching the native field.
            /// </summary>
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        /// <summary>
        /// Auto resolves to Unicode on Windows, matching SHGetFileInfo's declaration. Only hIcon is
        /// readable; the other fields reserve space so the struct has its native size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct ShFileInfo
        {
            public readonly IntPtr hIcon;

            readonly int iIcon;
            readonly uint dwAttributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxPath)]
            readonly string szDisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NameSize)]
            readonly string szTypeName;

            const int NameSize = 80;
        }

        public const string IShellItem2Guid = "7E9FB0D3-919F-4307-AB2E-9B1860310C93";

        [Flags]
        public enum ThumbnailOptions : int
        {
            None = 0x00,
        }

        [Flags]
        public enum WtsFlags : uint
        {
            Extract = 0x00000000
        }

        /// <summary>
        /// Methods of these ComImport interfaces must stay in native vtable order, or calls land on
        /// the wrong native method.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("091162a4-bc96-411f-aae8-c5122cd03363")]
        public interface ISharedBitmap
        {
            HResult GetSharedBitmap(out IntPtr phbm);

            HResult GetSize([MarshalAs(UnmanagedType.Struct)] out Size pSize);

            HResult GetFormat(out WtsAlphaType pat);

            HResult InitializeBitmap([In] IntPtr hbm, [In] WtsAlphaType wtsAT);

            HResult Detach(out IntPtr phbm);
        }

        [ComImport, Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IShellItem
        {
            /// <summary>
            /// Without PreserveSig, a failing HRESULT from these methods surfaces as a
            /// COMException.
            /// </summary>
            void BindToHandler(IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid bhid, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);

            void GetParent(out IShellItem ppsi);

            void GetDisplayName(SigDN sigdnName, out IntPtr ppszName);

            void GetAttributes(uint sfgaoMask, out uint psfgaoAttribs);

            void Compare(IShellItem psi, uint hint, out int piOrder);
        }

        [ComImport, Guid("bcc18b79-ba16-442f-80c4-8a59c30c463b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IShellItemImageFactory
        {
            /// <summary>
            /// PreserveSig returns the HRESULT instead of throwing, so callers must check it. On
            /// success, phbm is a bitmap handle the caller deletes with DeleteObject.
            /// </summary>
            [PreserveSig]
            HResult GetImage(
                [In, MarshalAs(UnmanagedType.Struct)] Size size,
                [In] ThumbnailOptions flags,
                out IntPtr phbm);
        }

        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F676C15D-596A-4ce2-8234-33996F445DB1")]
        public interface IThumbnailCache
        {
            HResult GetThumbnail(
                [In] IShellItem pShellItem,
                [In] uint cxyRequestedThumbSize,
                [In] WtsFlags flags,
                [Out, MarshalAs(UnmanagedType.Interface)] out ISharedBitmap ppvThumb,
                out WtsCacheFlags pOutFlags,
                out WtsThumbnailId pThumbnailId);
        }

        /// <summary>
        /// An opaque 16-byte cache key. Size = 16 fixes the native size, and the array must hold 16
        /// bytes when marshaled.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct WtsThumbnailId
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            private byte[] rgbKey;
        }
        #endregion
    }
}
