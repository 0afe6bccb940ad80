using System;
using System.Reflection;

namespace RaltaVik.Exceptions
{
    /// <summary>
    /// Exception to allow exceptions to be serialized across AppDomains
    /// </summary>
    [Serializable]
    public class SerializableException : Exception
    {
        private readonly Exception m_Exception;

        /// <summary>
        /// exception must not be null, because Message is read in the base call.
        /// </summary>
        public SerializableException(Exception exception)
            : base(exception.Message)
        {
            // Takes any exception and preserves all its properties so it can be re-thrown later
            m_Exception = exception;
        }

        /// <summary>
        /// Hides rather than overrides, so only calls made through a SerializableException
        /// reference report the wrapped type.
        /// </summary>
        public new Type GetType() => m_Exception.GetType();

        public override string Source => m_Exception.Source;
        public MethodBase TargetSite => m_Exception.TargetSite;
        public override string StackTrace => m_Exception.StackTrace;
    }

   
}
