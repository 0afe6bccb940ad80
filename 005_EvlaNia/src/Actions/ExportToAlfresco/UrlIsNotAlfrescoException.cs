using System;

namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>The server at the address answered, but it does not know the Alfresco sign-in (404).</summary>
    public class UrlIsNotAlfrescoException : Exception
    {
        public UrlIsNotAlfrescoException() : base("The URL does not lead to an Alfresco server.") { }
    }
}
