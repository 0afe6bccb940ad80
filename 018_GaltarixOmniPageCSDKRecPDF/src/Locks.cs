using System;
using System.Threading;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// Holds the read lock of a ReaderWriterLockSlim until disposed (for a using block).
	/// </summary>
	sealed class EnterReadLock : IDisposable
	{
		readonly ReaderWriterLockSlim lock_;

		public EnterReadLock(ReaderWriterLockSlim readWriteLock)
		{
			lock_ = readWriteLock;
			lock_.EnterReadLock();
		}

		public void Dispose()
		{
			lock_.ExitReadLock();
		}
	}

	/// <summary>
	/// Holds the write lock of a ReaderWriterLockSlim until disposed (for a using block).
	/// </summary>
	sealed class EnterWriteLock : IDisposable
	{
		readonly ReaderWriterLockSlim lock_;

		public EnterWriteLock(ReaderWriterLockSlim readWriteLock)
		{
			lock_ = readWriteLock;
			lock_.EnterWriteLock();
		}

		public void Dispose()
		{
			lock_.ExitWriteLock();
		}
	}
}
