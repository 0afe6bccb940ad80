namespace EvlaNia.TransferService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TransferService.ITransferService")]
    public interface ITransferService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransferService/DownloadDefinition", ReplyAction="http://tempuri.org/ITransferService/DownloadDefinitionResponse")]
        EvlaNia.TransferService.RemoteFileInfo DownloadDefinition(EvlaNia.TransferService.DownloadDefinitionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransferService/UploadDefinition", ReplyAction="http://tempuri.org/ITransferService/UploadDefinitionResponse")]
        EvlaNia.TransferService.UploadDefinitionResponse UploadDefinition(EvlaNia.TransferService.UploadDefinitionRequest request);
    }
}
