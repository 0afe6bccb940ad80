/*
 * An exception that carries only a message; the protected SerializationInfo constructor lets the
 * runtime rebuild it on deserialization, as [Serializable] requires.
 */
using System;
using System.Runtime.Serialization;

namespace EvlaNia.PdfLib.Exceptions
{
    [Serializable]
    public class InvalidPasswordException : Exception
    {
        protected InvalidPasswordException(SerializationInfo info, StreamingContext context) : base(info, context) {}

        public InvalidPasswordException(string message) : base(message) {}
    }
}
