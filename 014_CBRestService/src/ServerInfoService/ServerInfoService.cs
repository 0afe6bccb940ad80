using System.Collections.Generic;
using System.ServiceModel;

namespace CB_RestService.ServerInfoService {
    [ServiceContract]
    public interface IServerInfoService {
        [OperationContract]
        RemoteServerInfo ServerInfo();

        [OperationContract]
        System.Threading.Tasks.Task<RemoteServerInfo> ServerInfoAsync();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "System.Runtime.Serialization", "4.0.0.0" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute( Name = "RemoteServerInfo", Namespace = "http://schemas.datacontract.org/2004/07/MetaServer.Services" )]
    [System.SerializableAttribute()]
    public class RemoteServerInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] ApiVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComputerIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComputerNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> InfoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Version VersionField;

        [global::System.ComponentModel.BrowsableAttribute( false )]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] ApiVersion {
            get {
                return this.ApiVersionField;
            }
            set {
                if ( (object.ReferenceEquals( this.ApiVersionField, value ) != true) ) {
                    this.ApiVersionField = value;
                    this.RaisePropertyChanged( "ApiVersion" );
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerId {
            get {
                return this.ComputerIdField;
            }
            set {
                if ( (object.ReferenceEquals( this.ComputerIdField, value ) != true) ) {
                    this.ComputerIdField = value;
                    this.RaisePropertyChanged( "ComputerId" );
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerName {
            get {
                return this.ComputerNameField;
            }
            set {
                if ( (object.ReferenceEquals( this.ComputerNameField, value ) != true) ) {
                    this.ComputerNameField = value;
                    this.RaisePropertyChanged( "ComputerName" );
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> Info {
            get {
                return this.InfoField;
            }
            set {
                if ( (object.ReferenceEquals( this.InfoField, value ) != true) ) {
                    this.InfoField = value;
                    this.RaisePropertyChanged( "Info" );
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ( (object.ReferenceEquals( this.UserNameField, value ) != true) ) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged( "UserName" );
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version Version {
            get {
                return this.VersionField;
            }
            set {
                if ( (object.ReferenceEquals( this.VersionField, value ) != true) ) {
                    this.VersionField = value;
                    this.RaisePropertyChanged( "Version" );
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged( string propertyName ) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ( (propertyChanged != null) ) {
                propertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "System.ServiceModel", "4.0.0.0" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServerInfoServiceClient : System.ServiceModel.ClientBase<IServerInfoService>, IServerInfoService {
        public ServerInfoServiceClient() {
        }

        public ServerInfoServiceClient( string endpointConfigurationName ) :
                base( endpointConfigurationName ) {
        }

        public ServerInfoServiceClient( string endpointConfigurationName, string remoteAddress ) :
                base( endpointConfigurationName, remoteAddress ) {
        }

        public ServerInfoServiceClient( string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress ) :
                base( endpointConfigurationName, remoteAddress ) {
        }

        public ServerInfoServiceClient( System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress ) :
                base( binding, remoteAddress ) {
        }

        public RemoteServerInfo ServerInfo() {
            return base.Channel.ServerInfo();
        }

        public System.Threading.Tasks.Task<RemoteServerInfo> ServerInfoAsync() {
            return base.Channel.ServerInfoAsync();
        }
    }

}
