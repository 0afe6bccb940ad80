/*
 * Exception with a fixed message that the session expired, the changes were discarded and the
 * document was unlocked for another station. The CRLF pairs leave a blank line between the two
 * sentences.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class ExpectingDocumentLockException : Exception
   {
      protected ExpectingDocumentLockException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public ExpectingDocumentLockException() : base("Your session has expired and changes to the document were not applied.\r\n\r\nThe document was automatically unlocked and made available for processing by another station.") { }
   }
}
