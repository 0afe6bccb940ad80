using System;
using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// This class wraps the return values from C functions.  To see descriptions of the
	/// error codes, see the C and COM API help file.
	/// </summary>
	static class ErrorCheck
	{
		/// <summary>
		/// Throws RecAPIError for any code with the high bit set; other codes, including warnings,
		/// return normally.
		/// </summary>
		public static void RecAPI(RECERR rc)
		{
			if (IsRecAPIError(rc))
			{
				throw new RecAPIError(rc);
			}
		}

		public static bool IsRecAPIError(RECERR rc)
		{
			// Any code with the high bit set, such as 0x80000001, is an error; codes below
			// 0x80000000 are not.
			return ((UInt32)rc >= 0x80000000);
		}
	}
}
