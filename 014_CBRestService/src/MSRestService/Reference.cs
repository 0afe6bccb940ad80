namespace CB_RestService.MSRestService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MSRestService.IRestService")]
    public interface IRestService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/ApiVersion", ReplyAction="http://tempuri.org/IRestService/ApiVersionResponse")]
        int ApiVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/ApiVersion", ReplyAction="http://tempuri.org/IRestService/ApiVersionResponse")]
        System.Threading.Tasks.Task<int> ApiVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/WorkflowIds", ReplyAction="http://tempuri.org/IRestService/WorkflowIdsResponse")]
        System.Guid[] WorkflowIds();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/WorkflowIds", ReplyAction="http://tempuri.org/IRestService/WorkflowIdsResponse")]
        System.Threading.Tasks.Task<System.Guid[]> WorkflowIdsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/WorkflowHeader", ReplyAction="http://tempuri.org/IRestService/WorkflowHeaderResponse")]
        RestWorkflow WorkflowHeader(System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/WorkflowHeader", ReplyAction="http://tempuri.org/IRestService/WorkflowHeaderResponse")]
        System.Threading.Tasks.Task<RestWorkflow> WorkflowHeaderAsync(System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/CreateDocument", ReplyAction="http://tempuri.org/IRestService/CreateDocumentResponse")]
        System.DateTime CreateDocument(System.Guid workflowId, string directory, string[] fileNames, System.Collections.Generic.Dictionary<string, string> mappedValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestService/CreateDocument", ReplyAction="http://tempuri.org/IRestService/CreateDocumentResponse")]
        System.Threading.Tasks.Task<System.DateTime> CreateDocumentAsync(System.Guid workflowId, string directory, string[] fileNames, System.Collections.Generic.Dictionary<string, string> mappedValues);
    }
}
namespace CB_RestService.ServerInfoService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServerInfoService.IServerInfoService")]
    public interface IServerInfoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/ServerInfo", ReplyAction="http://tempuri.org/IServerInfoService/ServerInfoResponse")]
        RemoteServerInfo ServerInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/ServerInfo", ReplyAction="http://tempuri.org/IServerInfoService/ServerInfoResponse")]
        System.Threading.Tasks.Task<RemoteServerInfo> ServerInfoAsync();
    }
}
