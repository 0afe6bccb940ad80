/*
 * Declares a COM interface exposing one read-only property, the form's type as a PXC_PDFFormType
 * value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  [ComImport]
  [Guid("D3C95643-2E91-49BA-85CE-05BE572493A8")]
  public interface IPXC_AcroForm
  {
    [DispId(1610743811)]
    PXC_PDFFormType Type
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743811)]
      get;
    }
  }
}
