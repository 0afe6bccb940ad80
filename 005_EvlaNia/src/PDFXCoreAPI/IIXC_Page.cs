/*
 * Declares a COM interface for a page object that reports its width, height and pixel format and
 * can be rescaled.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("DFBCD6C7-AEAE-42D5-887E-ED08F51EEC3A")]
  public interface IIXC_Page
  {
    [DispId(1610678272)]
    uint Width
    {
      [MethodImpl(MethodImplOptions.InternalCall)] get;
    }

    [DispId(1610678273)]
    uint Height
    {
      [MethodImpl(MethodImplOptions.InternalCall)] get;
    }

    [DispId(1610678276)]
    IXC_PageFormat Format
    {
      [MethodImpl(MethodImplOptions.InternalCall)] get;
    }

    /// <summary>
    /// Takes the target width and height in the same units as Width and Height, plus a scaling
    /// method; it returns nothing, so the page it is called on is the one resized.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Scale([In] uint nWidth, [In] uint nHeight, [In] IXC_ScaleMethod nMethod);
  }
}
