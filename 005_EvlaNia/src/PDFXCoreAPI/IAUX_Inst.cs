using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI
{
  /// <summary>
  /// The toolkit's COM interface; the Guid must match the toolkit's interface or casts to it
  /// fail at runtime.
  /// </summary>
  [ComImport]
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
