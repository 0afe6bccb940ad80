/*
 * Exception for a failed deserialization. Its constructors build the message from a type name or
 * Type, a free-text detail, an unexpected version number, or a mix of these.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class DeserializeException : Exception
   {
      protected DeserializeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      /// <summary>
      /// Only this overload keeps the underlying exception as InnerException. The others carry just
      /// the formatted message.
      /// </summary>
      public DeserializeException(string type, string info, Exception exc) : base($"Unable to deserialize {type}: {info}", exc) { }
      public DeserializeException(string type, string info) : base($"Unable to deserialize {type}: {info}") { }
      public DeserializeException(string type, string info, int versionNumber) : base($"Unable to deserialize {type}, {info} unexpected version: {versionNumber}") { }
      public DeserializeException(Type type, int versionNumber) : base($"Unable to deserialize {type}, unexpected version: {versionNumber}") { }
      public DeserializeException(Type type, string info, int versionNumber) : base($"Unable to deserialize {type}, {info} unexpected version: {versionNumber}") { }
   }
}
