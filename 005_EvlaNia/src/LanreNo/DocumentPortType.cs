using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

// ReSharper disable All
#pragma warning disable

// ReSharper disable once CheckNamespace
namespace EvlaNia.LanreNo
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.ape.apesrl.com/", ConfigurationName="LanreNo.DocumentPortType")]
	public interface DocumentPortType
	{

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadLULRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadLULResponse")]
		EvlaNia.LanreNo.UploadLULResponse UploadLUL(EvlaNia.LanreNo.UploadLULRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadLULRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadLULResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.UploadLULResponse> UploadLULAsync(EvlaNia.LanreNo.UploadLULRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadCustomRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadCustomResponse")]
		EvlaNia.LanreNo.UploadCustomResponse UploadCustom(EvlaNia.LanreNo.UploadCustomRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadCustomRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadCustomResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.UploadCustomResponse> UploadCustomAsync(EvlaNia.LanreNo.UploadCustomRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadResponse")]
		EvlaNia.LanreNo.UploadResponse Upload(EvlaNia.LanreNo.UploadRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.UploadResponse> UploadAsync(EvlaNia.LanreNo.UploadRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadChainRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadChainResponse")]
		EvlaNia.LanreNo.UploadChainResponse UploadChain(EvlaNia.LanreNo.UploadChainRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadChainRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadChainResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.UploadChainResponse> UploadChainAsync(EvlaNia.LanreNo.UploadChainRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadToSignRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadToSignResponse")]
		EvlaNia.LanreNo.UploadToSignResponse UploadToSign(EvlaNia.LanreNo.UploadToSignRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadToSignRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadToSignResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.UploadToSignResponse> UploadToSignAsync(EvlaNia.LanreNo.UploadToSignRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadBigRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadBigResponse")]
		EvlaNia.LanreNo.UploadBigResponse UploadBig(EvlaNia.LanreNo.UploadBigRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadBigRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadBigResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.UploadBigResponse> UploadBigAsync(EvlaNia.LanreNo.UploadBigRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadBigRemoteRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadBigRemoteResponse")]
		EvlaNia.LanreNo.UploadBigRemoteResponse UploadBigRemote(EvlaNia.LanreNo.UploadBigRemoteRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/UploadBigRemoteRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/UploadBigRemoteResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.UploadBigRemoteResponse> UploadBigRemoteAsync(EvlaNia.LanreNo.UploadBigRemoteRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/ValidateInputRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/ValidateInputResponse")]
		EvlaNia.LanreNo.ValidateInputResponse ValidateInput(EvlaNia.LanreNo.ValidateInputRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://ws.ape.apesrl.com/DocumentPortType/ValidateInputRequest", ReplyAction="http://ws.ape.apesrl.com/DocumentPortType/ValidateInputResponse")]
		System.Threading.Tasks.Task<EvlaNia.LanreNo.ValidateInputResponse> ValidateInputAsync(EvlaNia.LanreNo.ValidateInputRequest request);
	}
}
