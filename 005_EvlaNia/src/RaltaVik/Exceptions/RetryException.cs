using System;
using System.Runtime.Serialization;

namespace EvlaNia.Common.Exceptions
{
   /// <summary>
   /// A failure worth trying again (Utilities.DoRetry retries it, as it retries IOException).
   /// Built from an exception it keeps that exception's message and holds it as the inner one.
   /// </summary>
   [Serializable]
   public class RetryException : Exception
   {
      protected RetryException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public RetryException(string message) : base(message) { }
      public RetryException(Exception innerException) : base(innerException?.Message, innerException) { }
   }
}
