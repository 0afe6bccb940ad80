using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  /// <summary>
  /// Local COM type equivalence stub; the Guid must match the toolkit's interface or casts to it
  /// fail at runtime.
  /// </summary>
  [ComImport]
  [TypeIdentifier]
  [Guid("8BBF60F1-4F14-4B8A-AE83-B653777A1CFB")]
  public interface IAUX_Inst
  {
    [DispId(1610743845)]
    IMathHelper MathHelper
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743845)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
