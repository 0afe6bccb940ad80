using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// Error types.
	/// </summary>
	public enum ErrorType
	{
		/// <summary>
		/// Internal error occur during an API call.
		/// </summary>
		RECAPIError,
		/// <summary>
		/// An parameter is null.
		/// </summary>
		ParameterIsNull,
		/// <summary>
		/// A manager already initialized.
		/// </summary>
		AlreadyInitialized
	}
}
