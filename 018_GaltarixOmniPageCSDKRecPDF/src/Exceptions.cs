using System;
using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// The exceptions of this wrapper, each telling its <see cref="ErrorType"/>.
	/// </summary>
	public abstract class RecPDFException : Exception
	{
		protected RecPDFException(ErrorType errorType, string message)
			: base(message)
		{
			ErrorType = errorType;
		}

		public ErrorType ErrorType { get; }
	}

	/// <summary>
	/// A native call returned an error code.
	/// </summary>
	public class RecAPIError : RecPDFException
	{
		public RecAPIError(RECERR code)
			: base(ErrorType.RECAPIError, string.Format("RecAPI error {0} (0x{1:X8}).", code, (uint)code))
		{
			Code = code;
		}

		public RECERR Code { get; }
	}

	public class ParameterIsNullException : RecPDFException
	{
		public ParameterIsNullException(string parameterName)
			: base(ErrorType.ParameterIsNull, "Parameter '" + parameterName + "' is null.")
		{
		}
	}

	public class AlreadyInitializedException : RecPDFException
	{
		public AlreadyInitializedException()
			: base(ErrorType.AlreadyInitialized, "RecPDF is already initialized; dispose its Manager first.")
		{
		}
	}
}
