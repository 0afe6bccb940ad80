// The PDF-XChange core API's instance interface (IPXC_Inst), which PdfLib.Pdf receives from the native
// engine through PXC_GetInstance (PdfXCoreAPI.x86.dll), with the members the callers use. It stands here beside
// IPXC_Document and IPXC_DocAuthCallback, which it names; the engine's other types are in stubs/PDFXCoreAPI.
// The engine is not served on this machine (see README, "Stand-ins"); the Guid is a placeholder, since no type
// library is at hand to give the engine's own.
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
    [ComImport, Guid("DAA07847-0ACA-40A8-96FF-1D69D712E595"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Inst
    {
        void Init([In, MarshalAs(UnmanagedType.LPWStr)] string sKey = "");
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetExtension([In, MarshalAs(UnmanagedType.LPWStr)] string sName);
#pragma warning disable 465 // the engine's own name for shutting it down
        void Finalize();
#pragma warning restore 465
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Document OpenDocumentFromFile([In, MarshalAs(UnmanagedType.LPWStr)] string sFileName, [In, MarshalAs(UnmanagedType.Interface), Optional] IPXC_DocAuthCallback pAuthCallback, [In, MarshalAs(UnmanagedType.Interface), Optional] IProgressMon pProgress, [In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags, [In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags2);
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_GetPageTextOptions CreateGetPageTextOptions([In, MarshalAs(UnmanagedType.U4)] uint nVersion = 0);
    }
}
