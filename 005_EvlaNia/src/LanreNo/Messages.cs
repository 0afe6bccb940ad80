// Message contracts of the DocumentPortType operations that Reference.cs and LanreNo.cs lack, in
// the form of the generated ones beside them.
namespace EvlaNia.LanreNo {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadResponseBody Body;
        
        public UploadResponse() {
        }
        
        public UploadResponse(UploadResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadResponseBody {
        
        public UploadResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Upload", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadRequestBody Body;
        
        public UploadRequest() {
        }
        
        public UploadRequest(UploadRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadLULResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadLULResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadLULResponseBody Body;
        
        public UploadLULResponse() {
        }
        
        public UploadLULResponse(UploadLULResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadLULResponseBody {
        
        public UploadLULResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadLULRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadLUL", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadLULRequestBody Body;
        
        public UploadLULRequest() {
        }
        
        public UploadLULRequest(UploadLULRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadCustomResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadCustomResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadCustomResponseBody Body;
        
        public UploadCustomResponse() {
        }
        
        public UploadCustomResponse(UploadCustomResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadCustomResponseBody {
        
        public UploadCustomResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadCustomRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadCustom", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadCustomRequestBody Body;
        
        public UploadCustomRequest() {
        }
        
        public UploadCustomRequest(UploadCustomRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadChainResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadChainResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadChainResponseBody Body;
        
        public UploadChainResponse() {
        }
        
        public UploadChainResponse(UploadChainResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadChainResponseBody {
        
        public UploadChainResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadChainRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadChain", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadChainRequestBody Body;
        
        public UploadChainRequest() {
        }
        
        public UploadChainRequest(UploadChainRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadToSignResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadToSignResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadToSignResponseBody Body;
        
        public UploadToSignResponse() {
        }
        
        public UploadToSignResponse(UploadToSignResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadToSignResponseBody {
        
        public UploadToSignResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadToSignRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadToSign", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadToSignRequestBody Body;
        
        public UploadToSignRequest() {
        }
        
        public UploadToSignRequest(UploadToSignRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadBigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadBigResponse", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadBigResponseBody Body;
        
        public UploadBigResponse() {
        }
        
        public UploadBigResponse(UploadBigResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadBigResponseBody {
        
        public UploadBigResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadBigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadBig", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadBigRequestBody Body;
        
        public UploadBigRequest() {
        }
        
        public UploadBigRequest(UploadBigRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadBigRemoteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadBigRemote", Namespace="http://ws.docarchive.example/", Order=0)]
        public UploadBigRemoteRequestBody Body;
        
        public UploadBigRemoteRequest() {
        }
        
        public UploadBigRemoteRequest(UploadBigRemoteRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadLULRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string filename;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public byte[] fileBytes;
        
        public UploadLULRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class UploadCustomRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string custCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string filename;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public byte[] fileBytes;
        
        public UploadCustomRequestBody() {
        }
    }
}
