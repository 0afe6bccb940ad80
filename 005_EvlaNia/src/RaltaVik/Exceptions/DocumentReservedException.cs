/*
 * Exception saying the document is reserved for someone else. The given name is inserted into the
 * message.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class DocumentReservedException : Exception
   {
      protected DocumentReservedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public DocumentReservedException(string reservedName) : base($"This document is reserved for {reservedName}.") { }
   }
}
