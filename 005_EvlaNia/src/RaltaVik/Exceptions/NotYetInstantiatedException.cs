using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
    /// <summary>
    /// The exception that is thrown when there is a call to the object that was not instantiated yet.
    /// </summary>
    [Serializable]
    public class NotYetInstantiatedException : Exception
    {
        /// <summary>
        /// Needed so the runtime serializer can rebuild the exception.
        /// </summary>
        protected NotYetInstantiatedException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// className is inserted as given. For example, "Reader" gives "The Reader is not yet
        /// instantiated."
        /// </summary>
        public NotYetInstantiatedException(string className)
            : base("The " + className + " is not yet instantiated.") { }
    }
}
