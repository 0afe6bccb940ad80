/*
 * Exception raised when opening a document would exceed the licensed number of concurrent clients.
 * The limit passed in is written into the message.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class ClientCountReachedException : Exception
   {
      protected ClientCountReachedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public ClientCountReachedException(int maxCount) : base($"Unable to open document. Your license is limited to {maxCount} concurrent VRS QC clients.") { }
   }
}
