// Plain stand-in for the PDF-XChange Core API interop types (namespace PDFXCoreAPI) that the
// product calls and that its own folder 005_EvlaNia/src/PDFXCoreAPI does not declare: structs,
// enums and interfaces, with the members called. Their implementation is the native engine
// PdfXCoreAPI.x86.dll (a COM server reached through the P/Invoke PXC_GetInstance), which cannot be
// had here: no object ever implements these interfaces, and the enum values are not the engine's.
// IPXC_Inst is not here: it names IPXC_Document and IPXC_DocAuthCallback, which 005 declares, so it
// belongs beside them in 005_EvlaNia/src/PDFXCoreAPI.
namespace PDFXCoreAPI
{
    public struct PXC_Rect
    {
        public double left;
        public double bottom;
        public double right;
        public double top;
    }

    public struct PXC_Matrix
    {
        public double a;
        public double b;
        public double c;
        public double d;
        public double e;
        public double f;
    }

    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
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

    public enum PXC_CIType
    {
        CIT_Unknown,
        CIT_Text,
        CIT_Path,
        CIT_Image,
        CIT_InlineImage,
        CIT_Shading,
        CIT_XForm,
        CIT_BeginContainer,
        CIT_EndContainer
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

    public enum PXC_PDFFormType
    {
        PDFForm_None,
        PDFForm_AcroForm,
        PDFForm_XFA_Foreground,
        PDFForm_XFA_Full
    }

    public enum PXC_RenderingIntent
    {
        RI_Perceptual,
        RI_RelativeColorimetric,
        RI_Saturation,
        RI_AbsoluteColorimetric
    }

    public enum PXC_TextSpacingMode
    {
        TSPM_None,
        TSPM_Single
    }

    public enum PXC_PermStatus
    {
        Perm_Denied,
        Perm_Allowed
    }

    public enum IXC_ScaleMethod
    {
        ScaleMethod_Nearest,
        ScaleMethod_Bilinear,
        ScaleMethod_Bicubic
    }

    public enum IXC_PageFormat
    {
        PageFormat_Undefined,
        PageFormat_8Gray,
        PageFormat_8RGB,
        PageFormat_8RGBA
    }

    public interface IProgressMon
    {
    }

    public interface IPXC_OCContext
    {
    }

    public interface IPXC_PageRenderParams
    {
    }

    public interface IPXS_Document
    {
    }

    public interface IPXS_PDFVariant
    {
        uint Count { get; }
        IPXS_PDFVariant this[uint index] { get; }
        IPXS_PDFVariant Dict_Get(string key);
        void Dict_SetInt(string key, int value);
        string GetName();
        string GetString();
    }

    public interface IPXS_EncodeFiltersArray
    {
        void AddFilterInfo(uint filterName, IPXS_PDFVariant parameters = null);
    }

    public interface IPXC_GetPageTextOptions
    {
        PXC_TextSpacingMode SpacingMode { get; set; }
    }

    public interface IPXC_DocumentInfo
    {
        IPXS_PDFVariant GetInfoVar(string name);
        void SetInfoVar(string name, IPXS_PDFVariant value);
    }
}
