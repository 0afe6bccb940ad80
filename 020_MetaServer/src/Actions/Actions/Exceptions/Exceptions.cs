/*
 * Defines four serializable exception types: an invalid PDF tied to an attachment index, a locked
 * file, a missing internet connection and a missing license.
 */
using System;
using System.Runtime.Serialization;

namespace MetaServer.Actions.Actions.Exceptions
{
	[Serializable]
	public class         InvalidPdfException : Exception
	{
		/// <summary>
		/// Set only by the public constructor; after deserialization through the protected
		/// constructor it keeps -1, because only the base state is read.
		/// </summary>
		public int AttachmentIndex = -1;
		protected InvalidPdfException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// For attachment 3 the message reads "Attachment: 3", and the causing exception is kept as
		/// InnerException.
		/// </summary>
		public InvalidPdfException(int attachmentIndex, Exception exc) : base($"Attachment: {attachmentIndex}", exc)
		{
			this.AttachmentIndex = attachmentIndex;
		}
	}

	[Serializable]
	public class			FileLockedException : Exception
	{
		protected			FileLockedException(SerializationInfo info, StreamingContext context) : base(info, context)	{}
		public				FileLockedException()																		{}
	}

	[Serializable]
	public				class	NoInternetException : Exception
	{
		protected		NoInternetException(SerializationInfo info, StreamingContext context) : base(info, context)	{}
		public			NoInternetException(string message, Exception exc) : base(message, exc)						{}
		public			NoInternetException(string message) : base(message)											{}
	}

	[Serializable]
	public class         NoLicenseException : Exception
	{
		public NoLicenseException(string message) : base(message) { }
	}
}
