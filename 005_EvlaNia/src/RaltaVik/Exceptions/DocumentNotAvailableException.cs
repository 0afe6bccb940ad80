/*
 * Exception reporting that a document cannot be used yet because it is waiting for a queued
 * action.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class DocumentNotAvailableException : Exception
   {
      protected DocumentNotAvailableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public DocumentNotAvailableException(int actionIndex) : base($"This document is not available. It's waiting for action #{actionIndex}.") { }
      /// <summary>
      /// Appends the action's Guid after its index, so index 3 reads "#3, " followed by the Guid.
      /// </summary>
      public DocumentNotAvailableException(int actionIndex, Guid actionId) : base($"This document is not available. It's waiting for action #{actionIndex}, {actionId}.") { }
   }
}
