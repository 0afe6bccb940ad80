// The calls of the native pdfium library (libpdfium.so from the package bblanchon.PDFium.Linux, copied
// beside the program) that the PDF-XChange Core API stand-in rests on.
using System;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI.Engine
{
    [StructLayout(LayoutKind.Sequential)]
    struct FS_MATRIX { public float a, b, c, d, e, f; }

    [StructLayout(LayoutKind.Sequential)]
    struct FS_RECTF { public float left, top, right, bottom; }

    [StructLayout(LayoutKind.Sequential)]
    struct FPDF_IMAGEOBJ_METADATA
    {
        public uint width, height;
        public float horizontal_dpi, vertical_dpi;
        public uint bits_per_pixel;
        public int colorspace, marked_content_id;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int WriteBlockCallback(IntPtr self, IntPtr data, UIntPtr size);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int GetBlockCallback(IntPtr param, UIntPtr position, IntPtr buffer, UIntPtr size);

    [StructLayout(LayoutKind.Sequential)]
    struct FPDF_FILEWRITE { public int version; public WriteBlockCallback WriteBlock; }

    [StructLayout(LayoutKind.Sequential)]
    struct FPDF_FILEACCESS { public UIntPtr m_FileLen; public GetBlockCallback m_GetBlock; public IntPtr m_Param; }

    static class Pdfium
    {
        const string Lib = "pdfium";
        /// <summary>pdfium is not thread-safe: every engine call into it holds this lock.</summary>
        internal static readonly object Sync = new object();
        static bool s_Initialized;

        internal static void Init()
        {
            lock (Sync)
            {
                if (!s_Initialized)
                    FPDF_InitLibrary();
                s_Initialized = true;
            }
        }

        [DllImport(Lib)] static extern void FPDF_InitLibrary();
        [DllImport(Lib)] internal static extern IntPtr FPDF_LoadDocument([MarshalAs(UnmanagedType.LPStr)] string path, [MarshalAs(UnmanagedType.LPStr)] string password);
        [DllImport(Lib)] internal static extern uint FPDF_GetLastError();
        [DllImport(Lib)] internal static extern void FPDF_CloseDocument(IntPtr document);
        [DllImport(Lib)] internal static extern int FPDF_GetPageCount(IntPtr document);
        [DllImport(Lib)] internal static extern int FPDF_GetSecurityHandlerRevision(IntPtr document);
        [DllImport(Lib)] internal static extern int FPDF_GetFormType(IntPtr document);
        [DllImport(Lib)] internal static extern UIntPtr FPDF_GetMetaText(IntPtr document, [MarshalAs(UnmanagedType.LPStr)] string tag, byte[] buffer, UIntPtr length);
        [DllImport(Lib)] internal static extern bool FPDF_SaveAsCopy(IntPtr document, ref FPDF_FILEWRITE fileWrite, uint flags);

        [DllImport(Lib)] internal static extern IntPtr FPDF_LoadPage(IntPtr document, int index);
        [DllImport(Lib)] internal static extern void FPDF_ClosePage(IntPtr page);
        [DllImport(Lib)] internal static extern float FPDF_GetPageWidthF(IntPtr page);
        [DllImport(Lib)] internal static extern float FPDF_GetPageHeightF(IntPtr page);
        [DllImport(Lib)] internal static extern bool FPDF_GetPageBoundingBox(IntPtr page, out FS_RECTF rect);
        [DllImport(Lib)] internal static extern bool FPDFPage_GetMediaBox(IntPtr page, out float left, out float bottom, out float right, out float top);
        [DllImport(Lib)] internal static extern bool FPDFPage_GetCropBox(IntPtr page, out float left, out float bottom, out float right, out float top);
        [DllImport(Lib)] internal static extern bool FPDFPage_GetBleedBox(IntPtr page, out float left, out float bottom, out float right, out float top);
        [DllImport(Lib)] internal static extern bool FPDFPage_GetTrimBox(IntPtr page, out float left, out float bottom, out float right, out float top);
        [DllImport(Lib)] internal static extern bool FPDFPage_GetArtBox(IntPtr page, out float left, out float bottom, out float right, out float top);
        [DllImport(Lib)] internal static extern int FPDFPage_GetRotation(IntPtr page);
        [DllImport(Lib)] internal static extern void FPDFPage_SetRotation(IntPtr page, int rotate);
        [DllImport(Lib)] internal static extern bool FPDF_DeviceToPage(IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int deviceX, int deviceY, out double pageX, out double pageY);
        [DllImport(Lib)] internal static extern void FPDF_RenderPageBitmapWithMatrix(IntPtr bitmap, IntPtr page, ref FS_MATRIX matrix, ref FS_RECTF clipping, int flags);
        [DllImport(Lib)] internal static extern bool FPDFPage_GenerateContent(IntPtr page);

        [DllImport(Lib)] internal static extern int FPDFPage_CountObjects(IntPtr page);
        [DllImport(Lib)] internal static extern IntPtr FPDFPage_GetObject(IntPtr page, int index);
        [DllImport(Lib)] internal static extern bool FPDFPage_RemoveObject(IntPtr page, IntPtr pageObject);
        [DllImport(Lib)] internal static extern bool FPDFPage_InsertObjectAtIndex(IntPtr page, IntPtr pageObject, UIntPtr index);
        [DllImport(Lib)] internal static extern int FPDFFormObj_CountObjects(IntPtr formObject);
        [DllImport(Lib)] internal static extern IntPtr FPDFFormObj_GetObject(IntPtr formObject, UIntPtr index);
        [DllImport(Lib)] internal static extern int FPDFPageObj_GetType(IntPtr pageObject);
        [DllImport(Lib)] internal static extern bool FPDFPageObj_GetBounds(IntPtr pageObject, out float left, out float bottom, out float right, out float top);
        [DllImport(Lib)] internal static extern bool FPDFPageObj_GetMatrix(IntPtr pageObject, out FS_MATRIX matrix);
        [DllImport(Lib)] internal static extern int FPDFTextObj_GetTextRenderMode(IntPtr textObject);
        [DllImport(Lib)] internal static extern bool FPDFImageObj_GetImagePixelSize(IntPtr imageObject, out uint width, out uint height);
        [DllImport(Lib)] internal static extern bool FPDFImageObj_GetImageMetadata(IntPtr imageObject, IntPtr page, out FPDF_IMAGEOBJ_METADATA metadata);
        [DllImport(Lib)] internal static extern IntPtr FPDFImageObj_GetBitmap(IntPtr imageObject);
        [DllImport(Lib)] internal static extern bool FPDFImageObj_SetBitmap(IntPtr pages, int count, IntPtr imageObject, IntPtr bitmap);
        [DllImport(Lib)] internal static extern bool FPDFImageObj_LoadJpegFileInline(IntPtr pages, int count, IntPtr imageObject, ref FPDF_FILEACCESS file);

        [DllImport(Lib)] internal static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr firstScan, int stride);
        [DllImport(Lib)] internal static extern bool FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, uint color);
        [DllImport(Lib)] internal static extern void FPDFBitmap_Destroy(IntPtr bitmap);
        [DllImport(Lib)] internal static extern int FPDFBitmap_GetFormat(IntPtr bitmap);
        [DllImport(Lib)] internal static extern int FPDFBitmap_GetWidth(IntPtr bitmap);
        [DllImport(Lib)] internal static extern int FPDFBitmap_GetHeight(IntPtr bitmap);
        [DllImport(Lib)] internal static extern int FPDFBitmap_GetStride(IntPtr bitmap);
        [DllImport(Lib)] internal static extern IntPtr FPDFBitmap_GetBuffer(IntPtr bitmap);

        [DllImport(Lib)] internal static extern IntPtr FPDFText_LoadPage(IntPtr page);
        [DllImport(Lib)] internal static extern void FPDFText_ClosePage(IntPtr textPage);
        [DllImport(Lib)] internal static extern int FPDFText_CountChars(IntPtr textPage);
        [DllImport(Lib)] internal static extern uint FPDFText_GetUnicode(IntPtr textPage, int index);
        [DllImport(Lib)] internal static extern double FPDFText_GetFontSize(IntPtr textPage, int index);
        /// <summary>rect: left, top, right, bottom (FS_RECTF).</summary>
        [DllImport(Lib)] internal static extern bool FPDFText_GetLooseCharBox(IntPtr textPage, int index, [Out] float[] rect);
    }
}
