using System;
using System.Collections.Generic;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// The initialized PDF API, got from <see cref="RecPDF.Initialize"/>: it opens documents and
	/// starts operations on them. Disposing it shuts the API down, so that Initialize can run again.
	/// </summary>
	public sealed class Manager : IDisposable
	{
		/// <summary>
		/// The documents opened here by native handle, so a handle the API hands back (e.g. while
		/// enumerating an operation's files) maps to the same Document.
		/// </summary>
		readonly Dictionary<IntPtr, Document> documents_ = new Dictionary<IntPtr, Document>();

		bool disposed_;

		internal Manager()
		{
			ErrorCheck.RecAPI(PInvoke.rPdfInit());
		}

		/// <summary>
		/// Opens an existing PDF file; the password is needed only for a file with a user password.
		/// </summary>
		public Document OpenDocument(string fileName, string password = "")
		{
			if (fileName == null)
			{
				throw new ParameterIsNullException("fileName");
			}

			ErrorCheck.RecAPI(PInvoke.rPdfOpen(fileName, password ?? "", out DocumentHandle handle));

			lock (documents_)
			{
				return documents_[handle.DangerousGetHandle()] = new Document(handle);
			}
		}

		/// <summary>
		/// Opens a PDF file for optimization (<see cref="OptDocument.OptAddCommand"/>, then
		/// <see cref="OptDocument.Optimize"/>).
		/// </summary>
		public OptDocument OptOpenDocument(string fileName, string password = "")
		{
			if (fileName == null)
			{
				throw new ParameterIsNullException("fileName");
			}

			ErrorCheck.RecAPI(PInvoke.rPdfOptOpen(fileName, password ?? "", out DocumentHandle handle));

			return new OptDocument(handle);
		}

		/// <summary>
		/// Starts an operation on the documents; its page changes are written by
		/// <see cref="Operation.Execute"/>.
		/// </summary>
		public Operation CreateOperation(params Document[] documents)
		{
			if (documents == null)
			{
				throw new ParameterIsNullException("documents");
			}

			return new Operation(documents);
		}

		/// <summary>
		/// A handle of a document opened here gives that Document, and the second wrapper of the
		/// same native handle is let go without closing it; any other handle gets a new Document.
		/// </summary>
		internal Document GetDocumentByHandle(DocumentHandle handle)
		{
			lock (documents_)
			{
				if (documents_.TryGetValue(handle.DangerousGetHandle(), out Document document) && !document.SafeHandle.IsClosed)
				{
					handle.SetHandleAsInvalid();
					return document;
				}

				return documents_[handle.DangerousGetHandle()] = new Document(handle);
			}
		}

		public void Dispose()
		{
			if (!disposed_)
			{
				disposed_ = true;
				PInvoke.rPdfQuit();
				RecPDF.RemoveLink();
			}
		}
	}
}
