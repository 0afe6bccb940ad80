/*
 * Exception that either wraps another exception, optionally with its own message, or carries only
 * a message.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class DontStopQueueException : Exception
   {
      protected DontStopQueueException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      /// <summary>
      /// Reuses the wrapped exception's Message and keeps it as InnerException, so exc must not be
      /// null.
      /// </summary>
      public DontStopQueueException(Exception exc) : base(exc.Message, exc) { }
      public DontStopQueueException(string message, Exception exc) : base(message, exc) { }
      public DontStopQueueException(string message) : base(message) { }
   }
}
