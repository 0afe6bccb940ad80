/*
 * Exception raised when the MetaServer cannot be found. It wraps the underlying exception with a
 * resource message, and the protected constructor supports deserialization.
 */
using System;
using System.Runtime.Serialization;
using EvlaNia.Properties;

namespace EvlaNia.MetaServer
{
    [Serializable]
    public class MetaServerNotFoundException : Exception
    {
        protected MetaServerNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }

        public MetaServerNotFoundException(Exception exc)
            : base(Resources.Error_MetaServerNotFound, exc)
        {

        }
    }
}
