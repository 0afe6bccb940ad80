using System;
using System.Runtime.Serialization;

namespace CB_RestService.MSRestService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "System.Runtime.Serialization", "4.0.0.0" )]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute( Name = "RestWorkflow", Namespace = "http://schemas.datacontract.org/2004/07/MetaServer.Services" )]
    [System.SerializableAttribute()]
    public class RestWorkflow : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ( (object.ReferenceEquals( this.DescriptionField, value ) != true) ) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged( "Description" );
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ( (this.IdField.Equals( value ) != true) ) {
                    this.IdField = value;
                    this.RaisePropertyChanged( "Id" );
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ( (object.ReferenceEquals( this.NameField, value ) != true) ) {
                    this.NameField = value;
                    this.RaisePropertyChanged( "Name" );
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
}
