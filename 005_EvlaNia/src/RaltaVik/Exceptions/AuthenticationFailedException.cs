/*
 * Exception for failed authentication. Its fixed message tells the user to re-authenticate through
 * the setup window, and the protected constructor supports serialization.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaVik.Exceptions
{
   [Serializable]
   public class AuthenticationFailedException : Exception
   {
      protected AuthenticationFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
      public AuthenticationFailedException() : base("Authentication failed. Please use the Connector setup window and re-authenticate by clicking the \"Connect\" button.") { }
   }
}
