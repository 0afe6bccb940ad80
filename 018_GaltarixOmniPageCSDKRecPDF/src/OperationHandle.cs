using System;
using System.Runtime.InteropServices;
using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// A derived class for holding operation handle.
	/// </summary>
	public class OperationHandle : SafeHandle
	{
		/// <summary>
		/// The default constructor.
		/// </summary>
		public OperationHandle()
				: base(IntPtr.Zero, true)
		{
		}

		/// <summary>
		/// The natural contructor.
		/// </summary>
		public OperationHandle(bool owned)
				: base(IntPtr.Zero, owned)
		{
		}

		/// <summary>
		/// Is the handle valid?
		/// </summary>
		public override bool IsInvalid
		{
			// IntPtr.Zero is the unset value the constructors start with, so an operation never
			// started is never released.
			get { return handle == System.IntPtr.Zero; }
		}

		/// <summary>
		/// Release the currently held handle.
		/// </summary>
		/// <returns>true on success, false on failure</returns>
		protected override bool ReleaseHandle()
		{
			// Releasing goes through rPdfOpCancel, and a RecAPI error reports the release as
			// failed.
			return !ErrorCheck.IsRecAPIError(PInvoke.rPdfOpCancel(handle));
		}
	}
}
