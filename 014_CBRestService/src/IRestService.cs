using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CB_RestService {
    /// <summary>
    /// REST API of the RestService (webHttp: the service reads WebOperationContext and throws WebFaultException)
    /// </summary>
    [ServiceContract]
    public interface IRestService {
        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/Version", ResponseFormat = WebMessageFormat.Json )]
        int Version();

        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/MetaServerRestApiVersion?server_url={serverUrl}", ResponseFormat = WebMessageFormat.Json )]
        int MetaServerRestApiVersion( string serverUrl );

        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/MetaServers", ResponseFormat = WebMessageFormat.Json )]
        string[] MetaServers();

        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/SharedDirectory?metaserver={metaServer}", ResponseFormat = WebMessageFormat.Json )]
        string SharedDirectory( string metaServer );

        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/SharedDirectories", ResponseFormat = WebMessageFormat.Json )]
        KeyValuePair<string, string>[] SharedDirectories();

        [OperationContract]
        [WebInvoke( Method = "POST", UriTemplate = "/SetSharedDirectory?metaserver={metaServer}&directory={directory}", ResponseFormat = WebMessageFormat.Json )]
        void SetSharedDirectory( string metaServer, string directory );

        [OperationContract]
        [WebInvoke( Method = "GET", UriTemplate = "/Workflows?metaserver={metaserver}", ResponseFormat = WebMessageFormat.Json )]
        Workflow[] Workflows( string metaserver );

        [OperationContract]
        [WebInvoke( Method = "POST", UriTemplate = "/UploadDocument", ResponseFormat = WebMessageFormat.Json )]
        string UploadDocument( Stream data );

        // The webhooks: the server's Webhook action sends its multipart form with PUT
        [OperationContract]
        [WebInvoke( Method = "PUT", UriTemplate = "/DocumentFailed" )]
        void DocumentFailed( Stream data );

        [OperationContract]
        [WebInvoke( Method = "PUT", UriTemplate = "/DocumentProcessed" )]
        void DocumentProcessed( Stream data );
    }
}
