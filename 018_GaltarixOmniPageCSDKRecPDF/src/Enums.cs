using System;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
    /// Encryption algorithm.
    /// </summary>
	public enum Encryption
    {
        /// <summary>
        /// No encryption.
        /// </summary>
        NO = 0,
        /// <summary>
        /// Encrypted with RC4 using 128 bit key length.
        /// </summary>
        RC4,
        /// <summary>
        /// Encrypted with AES-128.
        /// </summary>
        AES
    };

    /// <summary>
    /// Restrictions.
    /// </summary>
    [FlagsAttribute]
    public enum Restrictions
    {
        /// <summary>
        /// Document may be printed in low quality.
        /// </summary>
        NoPrint = 0x100,
        /// <summary>
        /// High quality printing of document is allowed.
        /// </summary>
        NoHighResolutionPrinting = 0x200,
        /// <summary>
        /// Copying or extracting images from & to clipboard of the document is allowed.
        /// </summary>
        NoCopy = 0x400,
        /// <summary>
        /// Extraction text of the document is allowed.
        /// </summary>
        NoExtractText = 0x800,
        /// <summary> 
        /// Not deprecated partially but a part of PDF1.4 specification.
        /// </summary>
        NoExtractPages = 0x1000,
        /// <summary>
        /// Editing of the document is allowed.
        /// </summary>
        NoChange = 0x2000,
        /// <summary>
        /// Assembling of the document is allowed.
        /// </summary>
        NoAssemble = 0x4000,
        /// <summary>
        /// Filling in interactive forms of the document is allowed.
        /// </summary>
        NoAcroform = 0x8000,
        /// <summary>
        /// Addition or modification of interative form elements of the document is allowed.
        /// </summary>
        NoAnnotation = 0x10000,
        /// <summary>
        /// The document is not be restricted.
        /// </summary>
        AllowEverything = 0x0
    }

	/// <summary>
	/// Allow direction of rotation.
	/// </summary>
	public enum Rotation
	{
		/// <summary>
		/// No rotation.
		/// </summary>
		No,
		/// <summary>
		/// Rotate left for 90 digits.
		/// </summary>
		Left,
		/// <summary>
		/// Rotate right for 90 digits.
		/// </summary>
		Right,
		/// <summary>
		/// Rotate to half of turn.
		/// </summary>
		Halfturn
	}
}
