using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// A string as a NUL-ended UTF-8 copy in native memory, freed when disposed; null gives a null
	/// pointer.
	/// </summary>
	sealed class UTF8String : IDisposable
	{
		public UTF8String(string value)
		{
			if (value != null)
			{
				byte[] bytes = Encoding.UTF8.GetBytes(value + '\0');
				Ptr = Marshal.AllocHGlobal(bytes.Length);
				Marshal.Copy(bytes, 0, Ptr, bytes.Length);
			}
		}

		public IntPtr Ptr { get; private set; }

		public void Dispose()
		{
			if (Ptr != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(Ptr);
				Ptr = IntPtr.Zero;
			}
		}
	}
}
