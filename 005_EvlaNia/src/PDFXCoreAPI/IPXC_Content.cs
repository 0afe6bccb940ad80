/*
 * Declares a COM interface whose only member returns the content's items as an IPXC_ContentItems
 * interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  [Guid("48218110-62BE-44C5-941D-876995A45041")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface IPXC_Content
  {
    /// <summary>
    /// The return is marshaled as an interface, so the runtime wraps the native pointer for managed
    /// calls.
    /// </summary>
    [DispId(1610678272)]
    IPXC_ContentItems Items
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
