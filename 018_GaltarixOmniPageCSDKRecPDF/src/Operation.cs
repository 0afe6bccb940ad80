using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// A description of operation will be created before executing 
	/// election of pages.
	/// </summary>
	public sealed class Operation : IDisposable
	{
		#region Private variable declarations.
		/// <summary>
		/// A operation handle.
		/// </summary>
		OperationHandle operationHandle_ = new OperationHandle();

		/// <summary>
		/// Calls that only use the handle take the read lock so they can run together, while
		/// Execute, Dispose and the registration lists take the write lock, so the handle is never
		/// closed while a native call is using it.
		/// </summary>
		ReaderWriterLockSlim readWriteLock_ = new ReaderWriterLockSlim();

        /// <summary>
        /// Documents listed here are disposed when this operation is disposed, after its native
        /// handle is released.
        /// </summary>
        List<Document> documentsToFree_ = new List<Document>();

        /// <summary>
        /// Same as documentsToFree_, for OptDocument instances.
        /// </summary>
        List<OptDocument> documentsToFreeOpt_ = new List<OptDocument>();        

		#endregion

		#region Access properties

		/// <summary>
		/// Method iterate over listed files and for each call recAPI to get
		/// corresponding document class.
		/// </summary>
		/// <param name="rc">rPdfOpGetFirstFile return code.</param>
		/// <param name="enumerator">A file enumerator.</param>
		/// <param name="numFiles">A number of valid entries in its parameter. </param>
		/// <param name="docHandle">A handle to opened file.</param>
		/// <returns>Collected documents</returns>
		static IList<Document> CollectDocuments(ArgTypes.RECERR rc, FileEnumeratorHandle enumerator, nuint numFiles, DocumentHandle docHandle)
		{
			List<Document> result = new List<Document>();
			// The capacity is set up front because the count is known from rPdfOpGetFirstFile.
			result.Capacity = (int)numFiles;

			// With zero files the list stays empty and docHandle is never wrapped.
			if ((int)numFiles > 0)
			{
				// The first document came from rPdfOpGetFirstFile, so the loop starts at 1; for
				// numFiles 3, one comes from that call and two from rPdfOpGetNextFile.
				result.Add(RecPDF.Manager.GetDocumentByHandle(docHandle));
				for (uint i = 1; i < (int)numFiles; i++)
				{
					// A failing call throws here, and the documents collected so far are not
					// returned.
					ErrorCheck.RecAPI(PInvoke.rPdfOpGetNextFile(enumerator, out docHandle));
					result.Add(RecPDF.Manager.GetDocumentByHandle(docHandle));
				}
			}

			return result;
		}

		/// <summary>
		/// Returns whether the operation is disposed.
		/// </summary>
		bool IsDisposed
		{
			get
			{
				// Execute marks the handle as invalid, which also makes IsClosed true, so after
				// Execute every member that checks this state throws ObjectDisposedException.
				return operationHandle_.IsClosed;
			}
		}

		/// <summary>
		/// If the operation is disposed, an exception of type ObjectDisposedException is thrown.
		/// </summary>
		void CheckDisposedState()
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Galtarix.OmniPageCSDK.RecPDF.Operation");
			}
		}

		/// <summary>
		/// Places the document in a collection that contains documents that must be disposed on object Dispose.
		/// </summary>
		/// <param name="document">Document that must be disposed.</param>
		/// <returns>False on failed and true on success.</returns>
		internal bool RegisterDocumentToDispose(Document document)
		{
			using (new EnterWriteLock(readWriteLock_))
			{
				// Nothing is added once disposed, so a document rejected here is never disposed by
				// this operation.
				if (IsDisposed)
				{
					return false;
				}

				documentsToFree_.Add(document);
			}

			return true;
		}

        internal bool RegisterDocumentToDisposeOpt(OptDocument document)
        {
            using (new EnterWriteLock(readWriteLock_))
            {
                if (IsDisposed)
                {
                    return false;
                }

                documentsToFreeOpt_.Add(document);
            }

            return true;
        }

        /// <summary>
        /// Access to documents.
        /// </summary>
        public IList<Document> Documents
        {
			get
			{
				// The read lock keeps Execute and Dispose from closing the operation while its
				// files are enumerated.
				using (new EnterReadLock(readWriteLock_))
				{
					CheckDisposedState();

					DocumentHandle docHandle = new DocumentHandle();
					nuint numFiles;
					FileEnumeratorHandle enumerator = new FileEnumeratorHandle();

					// rc is checked inside the try so the enumerator is closed even when the call
					// fails.
					ArgTypes.RECERR rc = PInvoke.rPdfOpGetFirstFile(operationHandle_, out docHandle, out numFiles, out enumerator);

					try
					{
						ErrorCheck.RecAPI(rc);

						return CollectDocuments(rc, enumerator, numFiles, docHandle);
					}
					finally
					{
						// The enumerator is closed only after collection, because
						// rPdfOpGetNextFile needs it open.
						enumerator.Close();
					}
				}
			}
        }

		public OperationHandle SafeHandle
		{
			get
			{
				// The lock covers only the disposed check; the returned handle becomes closed once
				// Execute or Dispose runs.
				readWriteLock_.EnterReadLock();
				try
				{
					CheckDisposedState();

					return operationHandle_;
				}
				finally
				{
					readWriteLock_.ExitReadLock();
				}
			}
		}
        #endregion

        #region nternal functionality methods.
        /// <summary>
        /// Constroctor.
        /// </summary>
        /// <param name="documents">The documents on which the operation will be performed.</param>
        internal Operation(IEnumerable<Document> documents)
        {
			// If starting fails this throws before the try, and no native operation exists to
			// release.
			ErrorCheck.RecAPI(PInvoke.rPdfOpStart(out operationHandle_));

			try
			{
				foreach (Document document in documents)
				{
					// A null entry throws here, and the catch below releases the operation already
					// started.
					if (document == null)
					{
						throw new ParameterIsNullException("documents");
					}

					ArgTypes.RECERR rc = PInvoke.rPdfOpAddFile(operationHandle_, document.SafeHandle);

					if (ErrorCheck.IsRecAPIError(rc))
					{
						operationHandle_.Close();

						throw new RecAPIError(rc);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one raised while enumerating documents, releases the
				// native operation through rPdfOpCancel, so no half-built operation is left open.
				operationHandle_.Close();

				throw ex;
			}
        }

		void CopyPages(Document destination, uint destPosition, Document source, IEnumerable<nuint> srcPositions)
		{
			using (new EnterReadLock(readWriteLock_))
			{
				CheckDisposedState();

				// A null source means the pages are copied within the destination document.
				if (source == null)
				{
					source = destination;
				}

				// ToArray takes a snapshot, so the sequence is enumerated once, under the lock.
				ErrorCheck.RecAPI(PInvoke.rPdfOpCopyPages(operationHandle_, destination.SafeHandle, destPosition, source.SafeHandle, srcPositions.ToArray<nuint>()));
			}
		}

		void InsertHPAGEs(Document destination, uint destPosition, IEnumerable<nint> srcPages, bool imageOnly)
		{
			using (new EnterReadLock(readWriteLock_))
			{
				CheckDisposedState();

				if (destination == null)
				{
					throw new ParameterIsNullException("destination");
				}

				// srcPages are native page handles, passed through unchanged as nint values.
				ErrorCheck.RecAPI(PInvoke.rPdfOpInsertHPAGEs(operationHandle_, destination.SafeHandle, destPosition, srcPages.ToArray<nint>(), imageOnly));
			}
		}

		void MergeTextToPages(Document destination, uint destPosition, IEnumerable<nint> srcPages)
		{
			using (new EnterReadLock(readWriteLock_))
			{
				CheckDisposedState();

				if (destination == null)
				{
					throw new ParameterIsNullException("destination");
				}

				ErrorCheck.RecAPI(PInvoke.rPdfOpMergeTextToPages(operationHandle_,
						destination.SafeHandle,
						destPosition,
						srcPages.ToArray<nint>()));
			}
		}

		void DeletePages(Document destination, IEnumerable<nuint> destPositions)
		{
			using (new EnterReadLock(readWriteLock_))
			{
				CheckDisposedState();

				// Null checks for destination and destPositions are done by the public callers.
				ErrorCheck.RecAPI(PInvoke.rPdfOpDeletePages(operationHandle_, destination.SafeHandle, destPositions.ToArray<nuint>()));
			}
		}

		void MovePages(Document document, uint destPosition, IEnumerable<nuint> srcPositions)
		{
			using (new EnterReadLock(readWriteLock_))
			{
				CheckDisposedState();

				// Null checks for document and srcPositions are done by the public callers.
				ErrorCheck.RecAPI(PInvoke.rPdfOpMovePages(operationHandle_, document.SafeHandle, destPosition, srcPositions.ToArray<nuint>()));
			}
		}
		#endregion

		#region Public access methods

		/// <summary>
		/// Move pages in a document.
		/// </summary>
		/// <param name="document">A document to be changed</param>
		/// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
		/// <param name="srcPositions">An array with the document positions of the pages to be moved.</param>
		public void MovePage(Document document, uint destPosition, params nuint[] srcPositions)
		{
			// A params call with no positions gives an empty array, not null, and it is passed on
			// as is.
			if (document == null)
			{
				throw new ParameterIsNullException("document");
			}

			if (srcPositions == null)
			{
				throw new ParameterIsNullException("srcPositions");
			}

			MovePages(document, destPosition, srcPositions);
		}

		/// <summary>
		/// Move pages in a document.
		/// </summary>
		/// <param name="document">A document to be changed.</param>
		/// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
		/// <param name="srcPositions">An array with the document positions of the pages to be moved.</param>
		public void MovePage(Document document, uint destPosition, IEnumerable<nuint> srcPositions)
		{
			if (document == null)
			{
				throw new ParameterIsNullException("document");
			}

			if (srcPositions == null)
			{
				throw new ParameterIsNullException("srcPositions");
			}

			MovePages(document, destPosition, srcPositions);
		}

        /// <summary>
        /// This method adds a file to the list of source input files for the specified operation.
        /// </summary>
        /// <param name="document">A document to be added.</param>
        public void AddDocument(Document document)
        {
            if (document == null)
            {
                throw new ParameterIsNullException("document");
            }

			using (new EnterReadLock(readWriteLock_))
			{
				CheckDisposedState();

                ErrorCheck.RecAPI(PInvoke.rPdfOpAddFile(operationHandle_, document.SafeHandle));
			}
        }

        /// <summary>
        /// Copies pages from one document to another.
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
        /// <param name="source">The source document.</param>
        /// <param name="srcPositions">An array with the document positions of the pages to be copied.</param>
        public void CopyPage(Document destination, uint destPosition, Document source, params nuint[] srcPositions)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPositions == null)
			{
				throw new ParameterIsNullException("srcPositions");
			}

			CopyPages(destination, destPosition, source, srcPositions);
		}

        /// <summary>
        /// Copies pages from one document to another.
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
        /// <param name="source">The source document.</param>
        /// <param name="srcPositions">An array with the document positions of the pages to be copied.</param>
        public void CopyPage(Document destination, uint destPosition, Document source, IEnumerable<nuint> srcPositions)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPositions == null)
			{
				throw new ParameterIsNullException("srcPositions");
			}

			CopyPages(destination, destPosition, source, srcPositions);
		}

        /// <summary>
        /// Copies pages from the source document to the end of the destination document.
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="source">The source document.</param>
        /// <param name="srcPositions">An array with the document positions of the pages to be copied.</param>
        public void AppendPage(Document destination, Document source, params nuint[] srcPositions)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPositions == null)
			{
				throw new ParameterIsNullException("srcPositions");
			}

			// uint.MaxValue stands for the end of the destination document.
			CopyPages(destination, uint.MaxValue, source, srcPositions);
		}

        /// <summary>
        /// Copies pages from the source document to the end of the destination document.
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="source">The source document.</param>
        /// <param name="srcPositions">An array with the document positions of the pages to be copied.</param>
        public void AppendPage(Document destination, Document source, IEnumerable<nuint> srcPositions)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPositions == null)
			{
				throw new ParameterIsNullException("srcPositions");
			}

			CopyPages(destination, uint.MaxValue, source, srcPositions);
		}

        /// <summary>
        /// Delete pages in a document.
        /// </summary>
        /// <param name="destination">A document to be deleted.</param>
        /// <param name="destPositions">An array with the document positions of the pages to be deleted.</param>
        public void DeletePage(Document destination, params nuint[] destPositions)
        {
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (destPositions == null)
			{
				throw new ParameterIsNullException("destPositions");
			}

			DeletePages(destination, destPositions);
        }

        /// <summary>
        /// Delete pages in a document.
        /// </summary>
        /// <param name="destination">A document to be deleted.</param>
        /// <param name="destPositions">An array with the document positions of the pages to be deleted.</param>
        public void DeletePage(Document destination, IEnumerable<nuint> destPositions)
        {
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (destPositions == null)
			{
				throw new ParameterIsNullException("destPositions");
			}

			DeletePages(destination, destPositions);
        }

        /// <summary>
        /// Rotate image of the page.
        /// </summary>
        /// <param name="rotation">Direction of rotation.</param>
        /// <param name="destination">A document to be rotated.</param>
        /// <param name="destPosition">Index of page to be rotated.</param>
        public void RotatePage(Rotation rotation, Document destination, uint destPosition)
        {
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			using (new EnterReadLock(readWriteLock_))
			{
				CheckDisposedState();

				ErrorCheck.RecAPI(PInvoke.rPdfOpRotatePage(operationHandle_, destination.SafeHandle, destPosition, rotation));
			}
        }

        /// <summary>
        /// Insert image information from the page(s) to the corresponding page in the destination document. 
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
        /// <param name="imageOnly">More precisely the document will be created from scratch and
        /// only resolution will be taken from HPAGE.</param>
        /// <param name="srcPages">An array with a handles to source pages.</param>
        public void InsertImage(Document destination, uint destPosition, bool imageOnly, params nint[] srcPages)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPages == null)
			{
				throw new ParameterIsNullException("srcPages");
			}

			InsertHPAGEs(destination, destPosition, srcPages, imageOnly);
		}

        /// <summary>
        /// Insert image information from the page(s) to the corresponding page in the destination document. 
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
        /// <param name="imageOnly">More precisely the document will be created from scratch and
        /// only resolution will be taken from HPAGE.</param>
        /// <param name="srcPages">An array with a handles to source pages.</param>
        public void InsertImage(Document destination, uint destPosition, bool imageOnly, IEnumerable<nint> srcPages)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPages == null)
			{
				throw new ParameterIsNullException("srcPages");
			}

			InsertHPAGEs(destination, destPosition, srcPages, imageOnly);
		}

        /// <summary>
        /// Appends image information from the page(s) to the corresponding page in the destination document. 
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="imageOnly">More precisely the document will be created from scratch and only
        /// resolution will be taken from HPAGE.</param>
        /// <param name="srcPages">An array with a handles to source pages.</param>
        public void AppendImage(Document destination, bool imageOnly, params nint[] srcPages)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPages == null)
			{
				throw new ParameterIsNullException("srcPages");
			}

			// uint.MaxValue stands for the end of the destination document.
			InsertHPAGEs(destination, uint.MaxValue, srcPages, imageOnly);
		}

        /// <summary>
        /// Appends image information from the page(s) to the corresponding page in the destination document. 
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="imageOnly">More precisely the document will be created from scratch and only
        /// resolution will be taken from HPAGE.</param>
        /// <param name="srcPages">An array with a handles to source pages.</param>
        public void AppendImage(Document destination, bool imageOnly, IEnumerable<nint> srcPages)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPages == null)
			{
				throw new ParameterIsNullException("srcPages");
			}

			InsertHPAGEs(destination, uint.MaxValue, srcPages, imageOnly);
		}

        /// <summary>
        /// Merge text information from the page(s) to the corresponding page in the destination document.
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
        /// <param name="srcPages">An array with a handles to source pages.</param>
        public void MergeText(Document destination, uint destPosition, params nint[] srcPages)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPages == null)
			{
				throw new ParameterIsNullException("srcPages");
			}

			MergeTextToPages(destination, destPosition, srcPages);
		}

        /// <summary>
        /// Merge text information from the page(s) to the corresponding page in the destination document.
        /// </summary>
        /// <param name="destination">A document to be changed.</param>
        /// <param name="destPosition">The position where the pages will be inserted. A destPosition of <see cref="uint.MaxValue"/> will be interpreted as the end of the destination document.</param>
        /// <param name="srcPages">An array with a handles to source pages.</param>
        public void MergeText(Document destination, uint destPosition, IEnumerable<nint> srcPages)
		{
			if (destination == null)
			{
				throw new ParameterIsNullException("destination");
			}

			if (srcPages == null)
			{
				throw new ParameterIsNullException("srcPages");
			}

			MergeTextToPages(destination, destPosition, srcPages);
		}

        /// <summary>
        /// Execute the implied operations.
        /// </summary>
        public void Execute()
        {
			// The write lock waits for running page calls to finish and blocks new ones while
			// executing.
			readWriteLock_.EnterWriteLock();

            try
            {
				CheckDisposedState();

                ErrorCheck.RecAPI(PInvoke.rPdfOpExecute(operationHandle_));
            }
            finally
            {
				// The handle is marked invalid even when execution fails, so rPdfOpCancel is never
				// called for it afterwards and every later call sees the operation as disposed.
				operationHandle_.SetHandleAsInvalid();

				readWriteLock_.ExitWriteLock();
			}
		}
		#endregion

		#region IDisposable implementation

		public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the handle and the registered documents have
            // already been released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This also runs from the finalizer; cleanManaged is not consulted, so both paths dispose
        /// the registered documents.
        /// </summary>
        private void Dispose(bool cleanManaged)
        {
			readWriteLock_.EnterWriteLock();

			try
			{
				// After Execute the handle is already invalid and is not closed again.
				if (!IsDisposed)
				{
					// Closing releases the operation through rPdfOpCancel.
					operationHandle_.Close();
				}
			}
			catch
			{
            }

            // Registered documents are disposed while the write lock is still held, so no
            // registration can slip in.
            foreach (Document document in documentsToFree_)
            {
                document.Dispose();
            }

            documentsToFree_.Clear();

            foreach (OptDocument document in documentsToFreeOpt_)
            {
                document.Dispose();
            }

            documentsToFreeOpt_.Clear();

            readWriteLock_.ExitWriteLock();
		}

        ~Operation()
        {
            Dispose(false);
        }
        #endregion
    }
}
