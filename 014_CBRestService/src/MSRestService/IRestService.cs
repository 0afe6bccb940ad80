/*
 * Declares the WCF contract of the meta server's REST service. The synchronous operations carry
 * JSON-over-HTTP bindings, and each one has a Task-returning twin. RestServiceClient and the
 * static Server helpers call through this contract to read the API version, list workflows and
 * create documents.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace CB_RestService.MSRestService {
    [ServiceContract]
    public interface IRestService {
        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/ApiVersion", ResponseFormat = WebMessageFormat.Json )]
        int ApiVersion();

        [OperationContract]
        Task<int> ApiVersionAsync();

        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/WorkflowIds", ResponseFormat = WebMessageFormat.Json )]
        Guid[] WorkflowIds();

        [OperationContract]
        Task<Guid[]> WorkflowIdsAsync();

        /// <summary>
        /// The workflow ID travels as the workflow_id query string value.
        /// </summary>
        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/WorkflowHeader?workflow_id={workflowId}", ResponseFormat = WebMessageFormat.Json )]
        RestWorkflow WorkflowHeader( Guid workflowId );

        [OperationContract]
        Task<RestWorkflow> WorkflowHeaderAsync( Guid workflowId );

        /// <summary>
        /// Sent as POST with JSON request and response bodies; the reply is the date the meta
        /// server assigns to the document.
        /// </summary>
        [OperationContract]
        [WebInvoke( Method = "POST", UriTemplate = "/CreateDocument", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json )]
        DateTime CreateDocument( Guid workflowId,
                                string directory,
                                string[] fileNames,
                                Dictionary<string, string> mappedValues );

        [OperationContract]
        Task<DateTime> CreateDocumentAsync( Guid workflowId,
                                string directory,
                                string[] fileNames,
                                Dictionary<string, string> mappedValues );
    }
}
