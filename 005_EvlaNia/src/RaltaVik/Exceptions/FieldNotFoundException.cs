using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
    /// <summary>
    /// If a field referenced in EL11 script documents to be found.
    /// </summary>
    [Serializable]
    public class FieldNotFoundException : Exception
    {
        /// <summary>
        /// Needed so the runtime serializer can rebuild the exception.
        /// </summary>
        protected FieldNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// The message includes the field id in the default Guid format.
        /// </summary>
        public FieldNotFoundException(Guid fieldId)
            : base($"Field {fieldId} not found.") { }
    }
}
