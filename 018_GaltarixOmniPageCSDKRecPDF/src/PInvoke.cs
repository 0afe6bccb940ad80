using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// Thin P/Invoke layer over the kernel and PDF native libraries; the private extern functions
	/// that take arrays are reached through public wrappers that compute the element count.
	/// </summary>
	internal class PInvoke
	{
		/// <summary>
		/// The library names have no extension, so the runtime resolves the platform-specific file
		/// name when loading.
		/// </summary>
		private const string KERNELAPIDLL = "kernelapi";

		private const string RECPDFIDLL = "recpdf";

		// *******************************************************************************
		//
		//  When adding functions to this PInvoke class, ensure that the
		//  parameter types and return type marshal correctly.
		//
		//  For ease of use, the public functions should be wrappers around these low-level
		//  functions.
		//
		// *******************************************************************************

		[DllImport(KERNELAPIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "kRecFree")]
		internal static extern RECERR _kRecFree(IntPtr pArray);

		#region kernel COM Interface

		// Initializes the PDF API.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfInit")]
		public static extern RECERR rPdfInit();

		// Shuts down the PDF API. When shutting down, the program should close all PDF files that are open.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfQuit")]
		public static extern RECERR rPdfQuit();

		/// <summary>
		/// Opens an existing PDF file. The password is required only when the PDF file contains a user password.
		/// </summary>
		/// <param name="fileName">filename</param>
		/// <param name="password">user password</param>
		/// <param name="handle">returned document handle</param>
		/// <returns></returns>
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfOpenW")]
		public static extern RECERR rPdfOpen(String fileName, String password, out DocumentHandle handle);

		// Removes unused objects from the PDF file. You cannot reload a PDF file that was being updated.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfCompactW")]
		public static extern RECERR rPdfCompact(String sourceFileName, String destinationFileName);

		// Restores the last saved state of a PDF file that you have been updating.
		// rPdfUndoLastUpdate should be called only if a PDF file has been opened without using a write lock.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfUndoLastUpdate")]
		private static extern RECERR rPdfUndoLastUpdate_(IntPtr fileName, IntPtr password);

		// Closes the PDF file and updates it if an update mode function has been applied to the PDF.
		// The file must already have been opened before this function is called. After calling this function,
		// the handle is no longer valid.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfClose"),
		 SuppressUnmanagedCodeSecurity,
		 ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern RECERR rPdfClose(IntPtr handle);

		// Starts a PDF operation. In order to perform any PDF operations involving files or pages you need to get an operation handle first.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfGetOp")]
		public static extern RECERR rPdfGetOp(DocumentHandle handle, out OperationHandle ophandle);

		// Returns IMPL_FOUND if the file has text objects on the page.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfFileHasText")]
		public static extern RECERR rPdfFileHasText(
			DocumentHandle handle,        // Document to query.
			uint position,                // Page position to query. If this is 0xFFFFFFFFU, then the function returns information about the whole document.
										  // Otherwise, the position is zero based.
			[MarshalAs(UnmanagedType.I1)]
			out bool hasText);

		/// <summary>
		/// The page count is returned through a pointer-sized unsigned integer, so its width
		/// follows the process bitness.
		/// </summary>
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfGetPageCount")]
		public static extern RECERR rPdfGetPageCount(DocumentHandle handle, out UIntPtr attribs);

		// Opens a multi-file PDF operation.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpStart")]
		public static extern RECERR rPdfOpStart(out OperationHandle ophandle);

		// Inserts a PDF file into a multi-file PDF operation.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpAddFile")]
		public static extern RECERR rPdfOpAddFile(OperationHandle operation, DocumentHandle docHandle);

		// Gets the first file from a multi-file PDF operation.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpGetFirstFile")]
		public static extern RECERR rPdfOpGetFirstFile(
			OperationHandle ophandle,
			out DocumentHandle handle,			// output, optional
			out UIntPtr numfiles,				// output, optional
			out FileEnumeratorHandle enumerator // output, optional
			);

		// Gets the next file from a multi-file PDF operation.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpGetNextFile")]
		public static extern RECERR rPdfOpGetNextFile(FileEnumeratorHandle enumerator, out DocumentHandle handle);

		// Closes an enumeration of files one is using to enumerate a file collection for a multi-file PDF operation.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpCloseFileEnumeration"),
		 SuppressUnmanagedCodeSecurity,
		 ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern RECERR rPdfOpCloseFileEnumeration(IntPtr enumerator);

		// Rotates the specified page.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpRotatePage")]
		public static extern RECERR rPdfOpRotatePage(OperationHandle operation, // handle for the operation
													 DocumentHandle handle,     // handle for the document
													 uint position,             // page to be rotated in the target document
													 Rotation rotation);

		// Deletes the selected pages from a PDF file.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpDeletePages")]
		private static extern RECERR rPdfOpDeletePages_(OperationHandle operation,          // handle for the operation
														DocumentHandle handle,              // handle for the document
														[In] UIntPtr[] pageIndexArray,      // array of pages to delete in the target document
														uint numPages);

		// Copies pages of a PDF file from a source document to a target document.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpCopyPages")]
		 private static extern RECERR rPdfOpCopyPages_(OperationHandle ophandle,  // handle for the operation
													  DocumentHandle handle,     // handle for the target document
													  uint destposition,         // position in the target document where the pages are copied
													  DocumentHandle srchandle,  // handle for the source document
													  [In] UIntPtr[] otherPositions,  // an array of source document positions to be copied
													  uint pages);

		// Inserts new pages into a PDF file.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpInsertHPAGEs")]
		 private static extern RECERR rPdfOpInsertHPAGEs_(OperationHandle ophandle, // Handle for the operation object.
														 DocumentHandle handle,     // Handle for the document object. This identifies the file that
														 // is to receive HPAGEs.
														 uint destposition,         // Zero-based page position where inserted HPAGEs should
														 // be inserted. Use rPdfOpIsAtEnd if you want to insert HPAGEs
														 // at the end of the file.
														 [In] IntPtr[] srcpages,             // IntPtr * An array of HPAGE values: typically, they are produced
													// by the same operation object returned by rPdfOpStart.
													// However, it is also valid to use the function rPdfOpExtractPage
													// to convert existing pages in a PDF file into HPAGEs and then
													// insert them using this function.
														 uint pagecount,           // Number of pages pointed to by 'srcpages'.
														 [MarshalAs(UnmanagedType.I1)]
														 bool imageOnly);                 // True to only insert image; False to insert image with text.

		// Adds text to an existing image-only page.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpMergeTextToPages")]
		 private static extern RECERR rPdfOpMergeTextToPages_(OperationHandle ophandle, // handle for the operation
															 DocumentHandle handle,     // handle for the document
															 uint destposition,         // position in the target document where the pages are copied
															 [In] IntPtr[] srcpages,         // An array of HPAGE values that have text in them.
														// typically, they are produced by the same operation object
														// returned by rPdfOpStart. However, it is also valid to use
														// the function rPdfOpExtractPage to convert existing pages in
														// a PDF file into HPAGEs and then insert them using this
														// function.
															 uint srcpagecount); // The number of pages in the srcpages array.

		// Changes the order of pages in a PDF file.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpMovePages")]
		 private static extern RECERR rPdfOpMovePages_(OperationHandle ophandle,  // Handle for the operation object.
													  DocumentHandle handle,      // Handle for the PDF document to be modified.
													  uint destposition,          // Zero-based page position where moved pages
													  // should be inserted. Use rPdfOpIsAtEnd if you want
													  // to move pages to the end of the file.
													  [In] UIntPtr[] otherPositions,   // Positions of pages that should be moved.
													  uint pages);                // Number of pages that are moved.

		// Cancels a multi-file PDF operation you are performing; that is, closes the operation without saving.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpCancel"),
		 SuppressUnmanagedCodeSecurity,
		 ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern RECERR rPdfOpCancel(IntPtr ophandle);

		// Performs an external multi-file PDF operation to a PDF file you created using some other tool.
		// After processing is complete, it updates the PDF file and closes the operation handle.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, EntryPoint = "rPdfOpExecute")]
		public static extern RECERR rPdfOpExecute(OperationHandle ophandle);

		// Gets information about the level of security on a selected PDF file.
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPDFSecurityInfoW")]
		private static extern RECERR rPdfGetPDFSecurityInfo_(String fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

		/// <summary>
		/// These overloads share one native entry point and differ only in which outputs are passed
		/// as IntPtr, so IntPtr.Zero can be sent for outputs the caller does not want.
		/// </summary>
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPDFSecurityInfoW")]
		private static extern RECERR rPdfGetPDFSecurityInfo_(String fileName, out Encryption encryption, out UIntPtr keySize, IntPtr restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPDFSecurityInfoW")]
		private static extern RECERR rPdfGetPDFSecurityInfo_(String fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions, IntPtr hasMasterPassword, IntPtr hasUserPassword);

		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPDFSecurityInfoW")]
		private static extern RECERR rPdfGetPDFSecurityInfo_(String fileName, out Encryption encryption, out UIntPtr keySize, IntPtr restrictions, IntPtr hasMasterPassword, IntPtr hasUserPassword);

		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPDFSecurityInfoW")]
		private static extern RECERR rPdfGetPDFSecurityInfo_(String fileName, IntPtr encryption, IntPtr keySize, out Restrictions restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPDFSecurityInfoW")]
		private static extern RECERR rPdfGetPDFSecurityInfo_(String fileName, IntPtr encryption, IntPtr keySize, IntPtr restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPDFSecurityInfoW")]
		private static extern RECERR rPdfGetPDFSecurityInfo_(String fileName, IntPtr encryption, IntPtr keySize, out Restrictions restrictions, IntPtr hasMasterPassword, IntPtr hasUserPassword);

		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfGetPathW")]
		private static extern RECERR rPdfGetPath_(DocumentHandle handle, StringBuilder buffer, UInt32 bufferSize);

		/// <summary>
		/// Opens a document for optimization; the returned handle is then used with
		/// rPdfOptAddCommandStr and rPdfOptimize.
		/// </summary>
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfOptOpenW")]
		public static extern RECERR rPdfOptOpen(string Path, string Password, out DocumentHandle Handle);

		/// <summary>
		/// Adds one optimization command string to the document opened by rPdfOptOpen.
		/// </summary>
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfOptAddCommandStrW")]
		public static extern RECERR rPdfOptAddCommandStr(DocumentHandle Handle, string Command);

		/// <summary>
		/// Runs the optimization on the handle and writes the result to OptFileName.
		/// </summary>
		[DllImport(RECPDFIDLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "rPdfOptimizeW")]
		public static extern RECERR rPdfOptimize(DocumentHandle Handle, string OptFileName);

		/// <summary>
		/// The name and password are handed over as UTF-8 pointers, unlike rPdfOpen, which marshals
		/// them as UTF-16; both pointers stay valid only inside the using blocks, so the native
		/// call must finish there.
		/// </summary>
		public static RECERR rPdfUndoLastUpdate(String fileName, String password)
		{
			using (UTF8String fn = new UTF8String(fileName))
				using (UTF8String pw = new UTF8String(password))
					return rPdfUndoLastUpdate_(fn.Ptr, pw.Ptr);
		}

		public static RECERR rPdfOpDeletePages(OperationHandle operation, DocumentHandle handle, UIntPtr[] pageIndexArray)
		{
			// The count is taken from the array length, so the managed array and the count given
			// to native code always agree; a null array throws before the native call.
			return rPdfOpDeletePages_(operation, handle, pageIndexArray, (uint)pageIndexArray.Length);
		}

		public static RECERR rPdfOpCopyPages(OperationHandle ophandle,  // handle for the operation
													  DocumentHandle handle,     // handle for the target document
													  uint position,         // position in the target document where the pages are copied
													  DocumentHandle otherHandle,  // handle for the source document
													  UIntPtr[] otherPositions)  // an array of source document positions to be copied
		{
			// The count comes from otherPositions.Length, so the native side reads exactly the
			// array that was passed.
			return rPdfOpCopyPages_(ophandle, handle, position, otherHandle, otherPositions, (uint)otherPositions.Length);
		}

		public static RECERR rPdfOpInsertHPAGEs(OperationHandle ophandle, DocumentHandle handle, uint position, IntPtr[] srcpages, bool imageOnly)
		{
			// The page count is taken from srcpages.Length; a null array throws
			// NullReferenceException before the native call.
			return rPdfOpInsertHPAGEs_(ophandle, handle, position, srcpages, (uint)srcpages.Length, imageOnly);
		}

		public static RECERR rPdfOpMergeTextToPages(OperationHandle ophandle, DocumentHandle handle, uint destposition, IntPtr[] srcpages)
		{
			// The count is derived from the array, so an empty array passes zero pages to the
			// native call.
			return rPdfOpMergeTextToPages_(ophandle, handle, destposition, srcpages, (uint)srcpages.Length);
		}
		public static RECERR rPdfOpMovePages(OperationHandle ophandle,  // Handle for the operation object.
															 DocumentHandle handle,      // Handle for the PDF document to be modified.
															 uint position,          // Zero-based page position where moved pages
															 // should be inserted. Use rPdfOpIsAtEnd if you want
															 // to move pages to the end of the file.
															 UIntPtr[] otherPositions)   // Positions of pages that should be moved.
		{
			// The count comes from the array length, keeping positions and count in step.
			return rPdfOpMovePages_(ophandle, handle, position, otherPositions, (uint)otherPositions.Length);
		}

		/// <summary>
		/// Every output is requested, matching the overload that marshals each as an out parameter.
		/// </summary>
		public static RECERR rPdfGetPDFSecurityInformation(String fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions, out bool hasMasterPassword, out bool hasUserPassword)
		{
			return rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, out restrictions, out hasMasterPassword, out hasUserPassword);
		}

		/// <summary>
		/// The password flags are passed as IntPtr.Zero so native code skips them.
		/// </summary>
		public static RECERR rPdfGetPDFSecurityInformation(String fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions)
		{
			return rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, out restrictions, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// Restrictions are passed as IntPtr.Zero, so only encryption, key size and the password
		/// flags are filled.
		/// </summary>
		public static RECERR rPdfGetPDFSecurityInformation(String fileName, out Encryption encryption, out UIntPtr keySize, out bool hasMasterPassword, out bool hasUserPassword)
		{
			return rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, IntPtr.Zero, out hasMasterPassword, out hasUserPassword);
		}

		/// <summary>
		/// Only encryption and key size are requested; every other output pointer is null.
		/// </summary>
		public static RECERR rPdfGetPDFSecurityInformation(String fileName, out Encryption encryption, out UIntPtr keySize)
		{
			return rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
		}
		/// <summary>
		/// Encryption and key size are passed as null pointers, so only restrictions and the
		/// password flags come back.
		/// </summary>
		public static RECERR rPdfGetPDFSecurityInformation(String fileName, out Restrictions restrictions, out bool hasMasterPassword, out bool hasUserPassword)
		{
			return rPdfGetPDFSecurityInfo_(fileName, IntPtr.Zero, IntPtr.Zero, out restrictions, out hasMasterPassword, out hasUserPassword);
		}

		/// <summary>
		/// Only restrictions are requested; every other output pointer is null.
		/// </summary>
		public static RECERR rPdfGetPDFSecurityInformation(String fileName, out Restrictions restrictions)
		{
			return rPdfGetPDFSecurityInfo_(fileName, IntPtr.Zero, IntPtr.Zero, out restrictions, IntPtr.Zero, IntPtr.Zero);
		}
		/// <summary>
		/// Only the two password flags are requested.
		/// </summary>
		public static RECERR rPdfGetPDFSecurityInformation(String fileName, out bool hasMasterPassword, out bool hasUserPassword)
		{
			return rPdfGetPDFSecurityInfo_(fileName, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, out hasMasterPassword, out hasUserPassword);
		}

		public static RECERR rPdfGetPath(DocumentHandle handle, out String path)
		{
			// The buffer is sized to 65536 characters so a long path fits; the capacity passed to
			// native code is in characters because the entry point is the wide variant.
			StringBuilder buffer = new StringBuilder(65536);
			// The buffer is read even when the call fails, so on error the returned path may be
			// empty or partial; callers should check rc before trusting it.
			RECERR rc = rPdfGetPath_(handle, buffer, (uint)buffer.Capacity);
			path = buffer.ToString();
			return rc;
		}
		#endregion kernel COM Interface
	}
}
