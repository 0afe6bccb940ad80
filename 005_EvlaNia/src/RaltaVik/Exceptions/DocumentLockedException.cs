/*
 * Exception reporting that another user holds the document. The given user name is placed into the
 * message.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class DocumentLockedException : Exception
   {
      protected DocumentLockedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public DocumentLockedException(string userName) : base($"This document is in use by {userName}.") { }
   }
}
