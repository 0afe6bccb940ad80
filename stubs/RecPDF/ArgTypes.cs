// Stands in for the OCR engine SDK's assembly Galtarix.OmniPageCSDK.ArgTypes: the return codes
// of its native functions, as the stand-in library recpdf.c beside this file returns them.
namespace Galtarix.OmniPageCSDK.ArgTypes
{
	/// <summary>
	/// A code with the high bit set is an error; REC_OK and codes below 0x80000000 are not.
	/// </summary>
	public enum RECERR : uint
	{
		REC_OK = 0,
		API_INIT_ERR = 0x80000001,
		API_PARAMETER_ERR = 0x80000002,
		PDF_FILE_ERR = 0x80000003,
		PDF_NOT_SUPPORTED_ERR = 0x80000004,
	}
}
