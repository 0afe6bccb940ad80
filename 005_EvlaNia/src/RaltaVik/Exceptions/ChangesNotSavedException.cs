/*
 * Exception with a fixed message that the document was not found and its changes were not applied.
 * It carries no other data.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class ChangesNotSavedException : Exception
   {
      protected ChangesNotSavedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public ChangesNotSavedException() : base("Document not found. Changes to the document were not applied.") { }
   }
}
