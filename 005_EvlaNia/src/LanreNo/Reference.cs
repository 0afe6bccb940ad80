namespace EvlaNia.LanreNo {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadBigRemoteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadBigRemoteResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadBigRemoteResponseBody Body;
        
        public UploadBigRemoteResponse() {
        }
        
        public UploadBigRemoteResponse(UploadBigRemoteResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class UploadBigRemoteResponseBody {
        
        public UploadBigRemoteResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ValidateInputRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateInput", Namespace="http://ws.docarchive.example/", Order=0)]
        public ValidateInputRequestBody Body;
        
        public ValidateInputRequest() {
        }
        
        public ValidateInputRequest(ValidateInputRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class ValidateInputRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string codAzienda;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string codTipoDoc;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string docKey1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string docKey2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string docKey3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string docKey4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string docKey5;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string docKey6;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string docKey7;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string docKey8;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string docKey9;
        
        public ValidateInputRequestBody() {
        }
        
        public ValidateInputRequestBody(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9) {
            this.codAzienda = codAzienda;
            this.codTipoDoc = codTipoDoc;
            this.docKey1 = docKey1;
            this.docKey2 = docKey2;
            this.docKey3 = docKey3;
            this.docKey4 = docKey4;
            this.docKey5 = docKey5;
            this.docKey6 = docKey6;
            this.docKey7 = docKey7;
            this.docKey8 = docKey8;
            this.docKey9 = docKey9;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ValidateInputResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateInputResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public ValidateInputResponseBody Body;
        
        public ValidateInputResponse() {
        }
        
        public ValidateInputResponse(ValidateInputResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class ValidateInputResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool @return;
        
        public ValidateInputResponseBody() {
        }
        
        public ValidateInputResponseBody(bool @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DocumentPortTypeClient : System.ServiceModel.ClientBase<DocumentPortType>, DocumentPortType {

        public DocumentPortTypeClient() {
        }

        public DocumentPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DocumentPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadLULResponse DocumentPortType.UploadLUL(UploadLULRequest request) {
            return base.Channel.UploadLUL(request);
        }
        
        public void UploadLUL(string filename, byte[] fileBytes) {
            UploadLULRequest inValue = new UploadLULRequest();
            inValue.Body = new UploadLULRequestBody();
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            UploadLULResponse retVal = ((DocumentPortType)(this)).UploadLUL(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadLULResponse> DocumentPortType.UploadLULAsync(UploadLULRequest request) {
            return base.Channel.UploadLULAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadLULResponse> UploadLULAsync(string filename, byte[] fileBytes) {
            UploadLULRequest inValue = new UploadLULRequest();
            inValue.Body = new UploadLULRequestBody();
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            return ((DocumentPortType)(this)).UploadLULAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCustomResponse DocumentPortType.UploadCustom(UploadCustomRequest request) {
            return base.Channel.UploadCustom(request);
        }
        
        public void UploadCustom(string custCode, string filename, byte[] fileBytes) {
            UploadCustomRequest inValue = new UploadCustomRequest();
            inValue.Body = new UploadCustomRequestBody();
            inValue.Body.custCode = custCode;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            UploadCustomResponse retVal = ((DocumentPortType)(this)).UploadCustom(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadCustomResponse> DocumentPortType.UploadCustomAsync(UploadCustomRequest request) {
            return base.Channel.UploadCustomAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadCustomResponse> UploadCustomAsync(string custCode, string filename, byte[] fileBytes) {
            UploadCustomRequest inValue = new UploadCustomRequest();
            inValue.Body = new UploadCustomRequestBody();
            inValue.Body.custCode = custCode;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            return ((DocumentPortType)(this)).UploadCustomAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResponse DocumentPortType.Upload(UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public void Upload(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes) {
            UploadRequest inValue = new UploadRequest();
            inValue.Body = new UploadRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            UploadResponse retVal = ((DocumentPortType)(this)).Upload(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadResponse> DocumentPortType.UploadAsync(UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadResponse> UploadAsync(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes) {
            UploadRequest inValue = new UploadRequest();
            inValue.Body = new UploadRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            return ((DocumentPortType)(this)).UploadAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadChainResponse DocumentPortType.UploadChain(UploadChainRequest request) {
            return base.Channel.UploadChain(request);
        }
        
        public void UploadChain(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes) {
            UploadChainRequest inValue = new UploadChainRequest();
            inValue.Body = new UploadChainRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            UploadChainResponse retVal = ((DocumentPortType)(this)).UploadChain(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadChainResponse> DocumentPortType.UploadChainAsync(UploadChainRequest request) {
            return base.Channel.UploadChainAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadChainResponse> UploadChainAsync(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes) {
            UploadChainRequest inValue = new UploadChainRequest();
            inValue.Body = new UploadChainRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            return ((DocumentPortType)(this)).UploadChainAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadToSignResponse DocumentPortType.UploadToSign(UploadToSignRequest request) {
            return base.Channel.UploadToSign(request);
        }
        
        public void UploadToSign(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes, byte[] signers) {
            UploadToSignRequest inValue = new UploadToSignRequest();
            inValue.Body = new UploadToSignRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            inValue.Body.signers = signers;
            UploadToSignResponse retVal = ((DocumentPortType)(this)).UploadToSign(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadToSignResponse> DocumentPortType.UploadToSignAsync(UploadToSignRequest request) {
            return base.Channel.UploadToSignAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadToSignResponse> UploadToSignAsync(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes, byte[] signers) {
            UploadToSignRequest inValue = new UploadToSignRequest();
            inValue.Body = new UploadToSignRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            inValue.Body.signers = signers;
            return ((DocumentPortType)(this)).UploadToSignAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadBigResponse DocumentPortType.UploadBig(UploadBigRequest request) {
            return base.Channel.UploadBig(request);
        }
        
        public void UploadBig(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename) {
            UploadBigRequest inValue = new UploadBigRequest();
            inValue.Body = new UploadBigRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            UploadBigResponse retVal = ((DocumentPortType)(this)).UploadBig(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadBigResponse> DocumentPortType.UploadBigAsync(UploadBigRequest request) {
            return base.Channel.UploadBigAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadBigResponse> UploadBigAsync(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename) {
            UploadBigRequest inValue = new UploadBigRequest();
            inValue.Body = new UploadBigRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            return ((DocumentPortType)(this)).UploadBigAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadBigRemoteResponse DocumentPortType.UploadBigRemote(UploadBigRemoteRequest request) {
            return base.Channel.UploadBigRemote(request);
        }
        
        public void UploadBigRemote(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes) {
            UploadBigRemoteRequest inValue = new UploadBigRemoteRequest();
            inValue.Body = new UploadBigRemoteRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            UploadBigRemoteResponse retVal = ((DocumentPortType)(this)).UploadBigRemote(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadBigRemoteResponse> DocumentPortType.UploadBigRemoteAsync(UploadBigRemoteRequest request) {
            return base.Channel.UploadBigRemoteAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadBigRemoteResponse> UploadBigRemoteAsync(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes) {
            UploadBigRemoteRequest inValue = new UploadBigRemoteRequest();
            inValue.Body = new UploadBigRemoteRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            inValue.Body.filename = filename;
            inValue.Body.fileBytes = fileBytes;
            return ((DocumentPortType)(this)).UploadBigRemoteAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateInputResponse DocumentPortType.ValidateInput(ValidateInputRequest request) {
            return base.Channel.ValidateInput(request);
        }
        
        public bool ValidateInput(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9) {
            ValidateInputRequest inValue = new ValidateInputRequest();
            inValue.Body = new ValidateInputRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            ValidateInputResponse retVal = ((DocumentPortType)(this)).ValidateInput(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ValidateInputResponse> DocumentPortType.ValidateInputAsync(ValidateInputRequest request) {
            return base.Channel.ValidateInputAsync(request);
        }
        
        public System.Threading.Tasks.Task<ValidateInputResponse> ValidateInputAsync(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9) {
            ValidateInputRequest inValue = new ValidateInputRequest();
            inValue.Body = new ValidateInputRequestBody();
            inValue.Body.codAzienda = codAzienda;
            inValue.Body.codTipoDoc = codTipoDoc;
            inValue.Body.docKey1 = docKey1;
            inValue.Body.docKey2 = docKey2;
            inValue.Body.docKey3 = docKey3;
            inValue.Body.docKey4 = docKey4;
            inValue.Body.docKey5 = docKey5;
            inValue.Body.docKey6 = docKey6;
            inValue.Body.docKey7 = docKey7;
            inValue.Body.docKey8 = docKey8;
            inValue.Body.docKey9 = docKey9;
            return ((DocumentPortType)(this)).ValidateInputAsync(inValue);
        }
    }
}
