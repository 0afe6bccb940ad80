namespace EvlaNia.LanreNo
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class UploadRequestBody
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string filename;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public byte[] fileBytes;
        
        public UploadRequestBody()
        {
        }
        
        public UploadRequestBody(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes)
        {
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
            this.filename = filename;
            this.fileBytes = fileBytes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class UploadChainRequestBody
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string filename;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public byte[] fileBytes;
        
        public UploadChainRequestBody()
        {
        }
        
        public UploadChainRequestBody(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes)
        {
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
            this.filename = filename;
            this.fileBytes = fileBytes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class UploadToSignRequestBody
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string filename;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public byte[] fileBytes;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public byte[] signers;
        
        public UploadToSignRequestBody()
        {
        }
        
        public UploadToSignRequestBody(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes, byte[] signers)
        {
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
            this.filename = filename;
            this.fileBytes = fileBytes;
            this.signers = signers;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class UploadBigRequestBody
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string filename;
        
        public UploadBigRequestBody()
        {
        }
        
        public UploadBigRequestBody(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename)
        {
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
            this.filename = filename;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class UploadBigRemoteRequestBody
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string filename;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public byte[] fileBytes;
        
        public UploadBigRemoteRequestBody()
        {
        }
        
        public UploadBigRemoteRequestBody(string codAzienda, string codTipoDoc, string docKey1, string docKey2, string docKey3, string docKey4, string docKey5, string docKey6, string docKey7, string docKey8, string docKey9, string filename, byte[] fileBytes)
        {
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
            this.filename = filename;
            this.fileBytes = fileBytes;
        }
    }
}
