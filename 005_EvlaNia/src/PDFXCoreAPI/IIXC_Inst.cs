/*
 * Declares a COM interface whose one method builds a page object from bitmap and palette handles,
 * each passed as a 32-bit unsigned value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("A94A08B5-014C-4193-B090-07FCC9755486")]
  public interface IIXC_Inst
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IIXC_Page Page_CreateFromHBITMAP([In] uint hBitmap, [In] uint hPalette);
  }
}
