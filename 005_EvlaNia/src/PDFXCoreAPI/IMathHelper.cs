/*
 * Declares a COM interface for matrix and rectangle arithmetic on PXC_Matrix and PXC_Rect structs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("25EECADF-031B-4C5E-AF0A-F28A54FE7710")]
  public interface IMathHelper
  {
    /// <summary>
    /// Both matrices go by reference as input only, and the product comes back as a new struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    PXC_Matrix Matrix_Multiply([In] ref PXC_Matrix pA, [In] ref PXC_Matrix pB);

    [MethodImpl(MethodImplOptions.InternalCall)]
    PXC_Matrix Matrix_RectToRect([In] ref PXC_Rect rcFrom, [In] ref PXC_Rect rcTo);

    /// <summary>
    /// The rectangle is marked In and Out, so the transformed result overwrites the caller's
    /// variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Rect_Transform([In] ref PXC_Matrix pMatrix, [In] [Out] ref PXC_Rect pRect);
  }
}
