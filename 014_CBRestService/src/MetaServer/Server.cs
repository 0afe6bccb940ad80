using System;
using System.Collections.Generic;
using CB_RestService.MSRestService;

namespace CB_RestService.MetaServer {
    /// <summary>
    /// Each call makes a new client and points it at RestServiceUrl(serverUrl). The client is
    /// closed on success, and on any failure it is aborted before the exception is rethrown, so no
    /// channel outlives the call.
    /// </summary>
    public static class Server {
        /// <summary>
        /// This only appends, so serverUrl must already end in the services path with a trailing
        /// slash: ".../Services/" becomes ".../Services/RestService/".
        /// </summary>
        private static string RestServiceUrl( string serverUrl ) {
            //Produces: http://myServer/DorreNia/MetaServer/Services/RestService/
            return serverUrl + "RestService/";
        }

        /// <summary>
        /// Receives the exception and the calling method's name before each rethrow. The exception
        /// is always rethrown afterwards.
        /// </summary>
        private static void HandleException( Exception exc, string label ) {
        }

        /// <summary>
        /// Provides the version of the MetaServer.RestApi implemented by a meta server
        /// </summary>
        /// <param name="serverUrl">URL of the meta server</param>
        /// <returns>Value of MetaServer.RestApi within the meta server</returns>
        public static int Version( string serverUrl ) {
            var rsc = new RestServiceClient();
            try {
                // The address replaces the configured default and must be set before the first
                // call opens the channel.
                rsc.Endpoint.Address = new System.ServiceModel.EndpointAddress( RestServiceUrl( serverUrl ) );
                int retval = rsc.ApiVersion();
                rsc.Close();
                return retval;
            }
            catch ( Exception exc ) {
                // Abort is used rather than Close, because Close on a faulted channel throws and
                // would hide the original exception.
                rsc.Abort();
                HandleException( exc, nameof( Version ) );
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Provides IDs for all available workflows in the meta server
        /// </summary>
        /// <param name="serverUrl">URL of a meta server</param>
        /// <returns>List of workflow IDs</returns>
        public static Guid[] WorkflowIds( string serverUrl ) {
            var rsc = new RestServiceClient();
            try {
                rsc.Endpoint.Address = new System.ServiceModel.EndpointAddress( RestServiceUrl( serverUrl ) );
                Guid[] retval = rsc.WorkflowIds();
                rsc.Close();
                return retval;
            }
            catch ( Exception exc ) {
                rsc.Abort();
                HandleException( exc, nameof( WorkflowIds ) );
                throw;
            }
        }

        /// <summary>
        /// Provides ID, name and description of a workflow
        /// </summary>
        /// <param name="serverUrl">URL of the meta server</param>
        /// <param name="workflowId">ID of the workflow</param>
        /// <returns>Requested workflow details</returns>
        public static RestWorkflow WorkflowHeader( string serverUrl, Guid workflowId ) {
            var rsc = new RestServiceClient();
            try {
                rsc.Endpoint.Address = new System.ServiceModel.EndpointAddress( RestServiceUrl( serverUrl ) );
                RestWorkflow retval = rsc.WorkflowHeader( workflowId );
                rsc.Close();
                return retval;
            }
            catch ( Exception exc ) {
                rsc.Abort();
                HandleException( exc, nameof( WorkflowHeader ) );
                throw;
            }
        }

        /// <summary>
        /// Creates a document - The document will be downloaded synchronously
        /// </summary>
        /// <param name="serverUrl">Server URL</param>
        /// <param name="workflowId">Workflow ID</param>
        /// <param name="directory">Directory in which the files are located (All files must be in the same directory)</param>
        /// <param name="fileNames">File names</param>
        /// <param name="mappedValues">Mapped values (Value for each required field, except DocumentDate, which is set to the current date)</param>
        /// <returns>Date assigned to the document</returns>
        public static DateTime CreateDocument(
                                string serverUrl,
                                Guid workflowId,
                                string directory,
                                string[] fileNames,
                                Dictionary<string, string> mappedValues) {
            var rsc = new RestServiceClient();
            try {
                rsc.Endpoint.Address = new System.ServiceModel.EndpointAddress(RestServiceUrl(serverUrl));
                // Only the directory path and the file names are sent. The file contents are not
                // part of this call.
                DateTime retval = rsc.CreateDocument( workflowId, directory, fileNames, mappedValues );
                rsc.Close();
                return retval;
            }
            catch ( Exception exc ) {
                rsc.Abort();
                HandleException( exc, nameof( CreateDocument ) );
                throw;
            }
        }
    }
}
