// Declarations of the PDF-XChange core API (PDFXCoreAPI, a native COM engine loaded by PdfLib.Pdf through
// PdfXCoreAPI.x86.dll / PdfXCoreAPI_2.x86.dll) that the other files of this folder and PdfLib use but that
// stand nowhere: the structs, enums and interfaces of the engine's type library, with only the members the
// callers use. The engine itself is not served on this machine (see README, "Stand-ins"); the Guids of the
// interfaces declared here are placeholders, since no type library is at hand to give the engine's own.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct PXC_Rect
    {
        public double left;
        public double bottom;
        public double right;
        public double top;
    }

    /// <summary>
    /// The affine matrix [a b 0; c d 0; e f 1] of PDF.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct PXC_Matrix
    {
        public double a;
        public double b;
        public double c;
        public double d;
        public double e;
        public double f;
    }

    /// <summary>
    /// The Windows RECT, in device pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public enum PXC_CIType
    {
        CIT_Unknown,
        CIT_Text,
        CIT_Path,
        CIT_Image,
        CIT_InlineImage,
        CIT_XForm,
        CIT_Shading,
        CIT_BeginContainer,
        CIT_EndContainer
    }

    public enum PXC_RenderingIntent
    {
        RI_Perceptual,
        RI_RelativeColorimetric,
        RI_Saturation,
        RI_AbsoluteColorimetric
    }

    public enum PXC_PermStatus
    {
        Perm_Denied,
        Perm_Allowed
    }

    public enum PXC_BoxType
    {
        PBox_MediaBox,
        PBox_CropBox,
        PBox_BleedBox,
        PBox_TrimBox,
        PBox_ArtBox,
        PBox_PageBox
    }

    public enum PXC_ContentAccessMode
    {
        CAccessMode_Readonly,
        CAccessMode_WeakClone,
        CAccessMode_FullClone
    }

    public enum PXC_DrawFormat
    {
        kDrawFormat_RGB,
        kDrawFormat_RGBA,
        kDrawFormat_BGR,
        kDrawFormat_BGRA
    }

    public enum PXC_TextSpacingMode
    {
        TSPM_None,
        TSPM_Single,
        TSPM_Multi
    }

    public enum PXC_PDFFormType
    {
        PDFForm_None,
        PDFForm_AcroForm,
        PDFForm_XFA_Full,
        PDFForm_XFA_Foreground
    }

    public enum IXC_PageFormat
    {
        PageFormat_Unknown,
        PageFormat_8BppIndexed,
        PageFormat_8BppGrayscale,
        PageFormat_1BppIndexed,
        PageFormat_8BppRGB,
        PageFormat_8BppRGBA
    }

    public enum IXC_ScaleMethod
    {
        ScaleMethod_Nearest,
        ScaleMethod_Linear,
        ScaleMethod_Bicubic
    }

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

    [ComImport, Guid("1771E056-6D84-40A1-A242-1DB65A13AB8E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_DocumentInfo
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXS_PDFVariant GetInfoVar([In, MarshalAs(UnmanagedType.LPWStr)] string sName);
        void SetInfoVar([In, MarshalAs(UnmanagedType.LPWStr)] string sName, [In, MarshalAs(UnmanagedType.Interface)] IPXS_PDFVariant pVal);
    }

    [ComImport, Guid("E6D573FB-9E6B-4832-9018-09159253BB74"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXS_PDFVariant
    {
        uint Count { get; }
        IPXS_PDFVariant this[[In, MarshalAs(UnmanagedType.U4)] uint nIndex] { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString();
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXS_PDFVariant Dict_Get([In, MarshalAs(UnmanagedType.LPWStr)] string sKey);
        void Dict_SetInt([In, MarshalAs(UnmanagedType.LPWStr)] string sKey, [In] int nVal);
    }

    [ComImport, Guid("041E7E20-BB86-4492-92A9-5088E6678357"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXS_EncodeFiltersArray
    {
        void AddFilterInfo([In, MarshalAs(UnmanagedType.U4)] uint nFilter, [In, MarshalAs(UnmanagedType.Interface), Optional] IPXS_PDFVariant pParams);
    }

    [ComImport, Guid("4042D68A-7380-4041-95B7-6E9E5AB17226"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_GetPageTextOptions
    {
        PXC_TextSpacingMode SpacingMode { get; set; }
    }

    [ComImport, Guid("B8FD503F-9DEC-4CA2-8FAB-396EBFF9FC94"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXS_Document
    {
    }

    [ComImport, Guid("34F5F9C4-C59F-4619-B3CB-50573E6FB90A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProgressMon
    {
    }

    [ComImport, Guid("B0B58013-F07A-4591-B818-8C20C4D81184"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_PageRenderParams
    {
    }

    [ComImport, Guid("C5D449FD-AEDC-43F5-BACE-52E83C834872"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_OCContext
    {
    }
}
