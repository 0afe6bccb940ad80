using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace DordaDor.Pdfium
{
  /// <summary>
  /// A PDF opened by the native pdfium library (libpdfium.so from the package
  /// bblanchon.PDFium.Linux, copied beside the program): its page sizes in points, and a page
  /// rendered to a bitmap.
  /// </summary>
  public class PdfDocument : IDisposable
  {
    static readonly object s_Sync = new object();
    static bool s_Initialized;
    IntPtr m_Document;

    public IList<SizeF> PageSizes { get; }

    PdfDocument(IntPtr document)
    {
      m_Document = document;
      var pageSizes = new List<SizeF>();
      for (int i = 0, count = NativeMethods.FPDF_GetPageCount(document); i < count; i++)
      {
        NativeMethods.FPDF_GetPageSizeByIndex(document, i, out double width, out double height);
        pageSizes.Add(new SizeF((float)width, (float)height));
      }
      PageSizes = pageSizes.AsReadOnly();
    }

    public static PdfDocument Load(string path, string password)
    {
      lock (s_Sync)
      {
        if (!s_Initialized)
        {
          NativeMethods.FPDF_InitLibrary();
          s_Initialized = true;
        }
        var document = NativeMethods.FPDF_LoadDocument(path, password);
        if (IntPtr.Zero == document)
        {
          throw new Exception("Cannot open PDF " + path + ": " + (PdfError)NativeMethods.FPDF_GetLastError());
        }
        return new PdfDocument(document);
      }
    }

    /// <summary>
    /// The page is drawn on white unless Transparent is asked for; dpiX and dpiY only tag the
    /// bitmap's resolution, since width and height already give its size.
    /// </summary>
    public Image Render(int page, int width, int height, float dpiX, float dpiY, PdfRotation rotate, PdfRenderFlags flags)
    {
      var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
      bitmap.SetResolution(dpiX, dpiY);
      var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
      try
      {
        var pdfPage = NativeMethods.FPDF_LoadPage(m_Document, page);
        if (IntPtr.Zero == pdfPage)
        {
          throw new Exception("Cannot load PDF page " + page + ": " + (PdfError)NativeMethods.FPDF_GetLastError());
        }
        try
        {
          // 4 is FPDFBitmap_BGRA, the layout of a GDI+ 32bpp ARGB bitmap.
          var pdfBitmap = NativeMethods.FPDFBitmap_CreateEx(width, height, 4, data.Scan0, data.Stride);
          try
          {
            if (0 == (flags & PdfRenderFlags.Transparent))
            {
              NativeMethods.FPDFBitmap_FillRect(pdfBitmap, 0, 0, width, height, 0xFFFFFFFF);
            }
            // Transparent and CorrectFromDpi are no pdfium flags (pdfium reads those bits as no
            // smoothing), so they are not handed on.
            NativeMethods.FPDF_RenderPageBitmap(pdfBitmap, pdfPage, 0, 0, width, height, (int)rotate, (int)(flags & ~(PdfRenderFlags.Transparent | PdfRenderFlags.CorrectFromDpi)));
          }
          finally
          {
            NativeMethods.FPDFBitmap_Destroy(pdfBitmap);
          }
        }
        finally
        {
          NativeMethods.FPDF_ClosePage(pdfPage);
        }
      }
      finally
      {
        bitmap.UnlockBits(data);
      }
      return bitmap;
    }

    public void Dispose()
    {
      if (IntPtr.Zero != m_Document)
      {
        NativeMethods.FPDF_CloseDocument(m_Document);
        m_Document = IntPtr.Zero;
      }
    }

    static class NativeMethods
    {
      const string Pdfium = "pdfium";

      [DllImport(Pdfium)] public static extern void FPDF_InitLibrary();
      [DllImport(Pdfium, CharSet = CharSet.Ansi)] public static extern IntPtr FPDF_LoadDocument(string path, string password);
      [DllImport(Pdfium)] public static extern void FPDF_CloseDocument(IntPtr document);
      [DllImport(Pdfium)] public static extern uint FPDF_GetLastError();
      [DllImport(Pdfium)] public static extern int FPDF_GetPageCount(IntPtr document);
      [DllImport(Pdfium)] public static extern int FPDF_GetPageSizeByIndex(IntPtr document, int index, out double width, out double height);
      [DllImport(Pdfium)] public static extern IntPtr FPDF_LoadPage(IntPtr document, int index);
      [DllImport(Pdfium)] public static extern void FPDF_ClosePage(IntPtr page);
      [DllImport(Pdfium)] public static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr buffer, int stride);
      [DllImport(Pdfium)] public static extern int FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, uint color);
      [DllImport(Pdfium)] public static extern void FPDFBitmap_Destroy(IntPtr bitmap);
      [DllImport(Pdfium)] public static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int flags);
    }
  }

  /// <summary>
  /// Arguments of <see cref="PdfiumResolveEventHandler"/>: the pdfium library file a handler may
  /// name.
  /// </summary>
  public class PdfiumResolveEventArgs : EventArgs
  {
    public string PdfiumFileName { get; set; }
  }
}
