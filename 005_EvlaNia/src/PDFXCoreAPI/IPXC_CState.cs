/*
 * Declares a COM interface with one read-only property: an unsigned integer of flags read from the
 * native object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  [Guid("9DCF7F61-CA23-4DFC-805E-91175AB7C685")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface IPXC_CState
  {
    [DispId(1610678272)]
    uint Flags
    {
      [MethodImpl(MethodImplOptions.InternalCall)] get;
    }
  }
}
