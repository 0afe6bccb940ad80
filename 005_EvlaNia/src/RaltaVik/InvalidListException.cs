/*
 * Defines the exception that NumberList throws for a malformed list or an invalid count, with a
 * default message and a serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik
{
    [Serializable]
    public class InvalidListException : Exception
    {
        protected InvalidListException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public InvalidListException() : base("This is an invalid list.") { }

        public InvalidListException(string message) : base(message) { }
    }//InvalidListException
}//namespace RaltaVik
