using System;
using System.Runtime.InteropServices;
using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// A derived class for holding document handle.
	/// </summary>
	public class DocumentHandle : SafeHandle
	{
		/// <summary>
		/// The default constructor.
		/// </summary>
		public DocumentHandle()
				: base(IntPtr.Zero, true)
		{
		}

		/// <summary>
		/// The natural contructor.
		/// </summary>
		public DocumentHandle(bool owned)
				: base(IntPtr.Zero, owned)
		{
		}

		/// <summary>
		/// Is the handle valid?
		/// </summary>
		public override bool IsInvalid
		{
			// IntPtr.Zero is the unset value the constructors start with, so a handle never
			// assigned is never released.
			get { return handle == System.IntPtr.Zero; }
		}

		/// <summary>
		/// Release the currently held handle.
		/// </summary>
		/// <returns>true on success, false on failure</returns>
		protected override bool ReleaseHandle()
		{
			// The document is released through rPdfClose, and a RecAPI error reports the release
			// as failed.
			return !ErrorCheck.IsRecAPIError(PInvoke.rPdfClose(handle));
		}
	}
}
