/*
 * Exception for a document that is missing from a queue, identified by a timestamp and the queue
 * action's Guid.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class DocumentNotFoundException : Exception
   {
      protected DocumentNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      /// <summary>
      /// The verb is lowercased, so "Open" reads "Unable to open document". The date uses a fixed
      /// invariant format with milliseconds, whatever the locale. Verb must not be null.
      /// </summary>
      public DocumentNotFoundException(DateTime documentId, Guid actionId, string verb) : base($"Unable to {verb.ToLower()} document: {documentId.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)}, document not found in queue: {actionId}") { }
   }
}
