using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Threading.Tasks;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace CB_RestService.MSRestService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "System.ServiceModel", "4.0.0.0" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RestServiceClient : System.ServiceModel.ClientBase<IRestService>, IRestService {
        public RestServiceClient() {
        }

        public RestServiceClient( string endpointConfigurationName ) :
                base( endpointConfigurationName ) {
        }

        public RestServiceClient( string endpointConfigurationName, string remoteAddress ) :
                base( endpointConfigurationName, remoteAddress ) {
        }

        public RestServiceClient( string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress ) :
                base( endpointConfigurationName, remoteAddress ) {
        }

        public RestServiceClient( System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress ) :
                base( binding, remoteAddress ) {
        }

        public int ApiVersion() {
            return base.Channel.ApiVersion();
        }

        public System.Threading.Tasks.Task<int> ApiVersionAsync() {
            return base.Channel.ApiVersionAsync();
        }

        public System.Guid[] WorkflowIds() {
            return base.Channel.WorkflowIds();
        }

        public System.Threading.Tasks.Task<System.Guid[]> WorkflowIdsAsync() {
            return base.Channel.WorkflowIdsAsync();
        }

        public RestWorkflow WorkflowHeader( System.Guid workflowId ) {
            return base.Channel.WorkflowHeader( workflowId );
        }

        public System.Threading.Tasks.Task<RestWorkflow> WorkflowHeaderAsync( System.Guid workflowId ) {
            return base.Channel.WorkflowHeaderAsync( workflowId );
        }

        public System.DateTime CreateDocument( System.Guid workflowId, string directory, string[] fileNames, System.Collections.Generic.Dictionary<string, string> mappedValues ) {
            return base.Channel.CreateDocument( workflowId, directory, fileNames, mappedValues );
        }

        public System.Threading.Tasks.Task<System.DateTime> CreateDocumentAsync( System.Guid workflowId, string directory, string[] fileNames, System.Collections.Generic.Dictionary<string, string> mappedValues ) {
            return base.Channel.CreateDocumentAsync( workflowId, directory, fileNames, mappedValues );
        }
    }
}
