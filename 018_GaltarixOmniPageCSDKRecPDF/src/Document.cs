using System;

namespace Galtarix.OmniPageCSDK.RecPDF
{
	/// <summary>
	/// A PDF file opened by <see cref="Manager.OpenDocument"/>; disposing closes it.
	/// </summary>
	public sealed class Document : IDisposable
	{
		internal Document(DocumentHandle handle)
		{
			SafeHandle = handle;
		}

		public DocumentHandle SafeHandle { get; }

		public void Dispose()
		{
			SafeHandle.Close();
		}
	}

	/// <summary>
	/// A PDF file opened by <see cref="Manager.OptOpenDocument"/> to be optimized into another
	/// file; disposing closes it.
	/// </summary>
	public sealed class OptDocument : IDisposable
	{
		internal OptDocument(DocumentHandle handle)
		{
			SafeHandle = handle;
		}

		public DocumentHandle SafeHandle { get; }

		/// <summary>
		/// Adds one optimization command, e.g. "ColorImages:JPEG2000:30".
		/// </summary>
		public void OptAddCommand(string command)
		{
			if (command == null)
			{
				throw new ParameterIsNullException("command");
			}

			ErrorCheck.RecAPI(PInvoke.rPdfOptAddCommandStr(SafeHandle, command));
		}

		/// <summary>
		/// Writes the optimized document to optFileName.
		/// </summary>
		public void Optimize(string optFileName)
		{
			if (optFileName == null)
			{
				throw new ParameterIsNullException("optFileName");
			}

			ErrorCheck.RecAPI(PInvoke.rPdfOptimize(SafeHandle, optFileName));
		}

		public void Dispose()
		{
			SafeHandle.Close();
		}
	}
}
