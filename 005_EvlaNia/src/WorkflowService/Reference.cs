namespace EvlaNia.WorkflowService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionPathInfo", Namespace="http://schemas.datacontract.org/2004/07/MetaServer.Services")]
    public partial class ActionPathInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime AtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EditingIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NextIndexField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime At {
            get {
                return this.AtField;
            }
            set {
                if ((this.AtField.Equals(value) != true)) {
                    this.AtField = value;
                    this.RaisePropertyChanged("At");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EditingIndex {
            get {
                return this.EditingIndexField;
            }
            set {
                if ((this.EditingIndexField.Equals(value) != true)) {
                    this.EditingIndexField = value;
                    this.RaisePropertyChanged("EditingIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Index {
            get {
                return this.IndexField;
            }
            set {
                if ((this.IndexField.Equals(value) != true)) {
                    this.IndexField = value;
                    this.RaisePropertyChanged("Index");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                if ((object.ReferenceEquals(this.LabelField, value) != true)) {
                    this.LabelField = value;
                    this.RaisePropertyChanged("Label");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NextIndex {
            get {
                return this.NextIndexField;
            }
            set {
                if ((this.NextIndexField.Equals(value) != true)) {
                    this.NextIndexField = value;
                    this.RaisePropertyChanged("NextIndex");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteEmail", Namespace="http://schemas.datacontract.org/2004/07/MetaServer.Services")]
    public partial class RemoteEmail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace EvlaNia.WorkflowService {
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WorkflowServiceClient : System.ServiceModel.ClientBase<EvlaNia.WorkflowService.IWorkflowService>, EvlaNia.WorkflowService.IWorkflowService {
        
        public WorkflowServiceClient() {
        }
        
        public WorkflowServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WorkflowServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WorkflowServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WorkflowServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public void StopServer() {
            base.Channel.StopServer();        
        }
        
        public void RestartServer(bool startServer, bool startImport) {
            base.Channel.RestartServer(startServer, startImport);
        }
        
        public void RestartQueue(int id) {
            base.Channel.RestartQueue(id);
        }
        
        public bool IsServerPaused() {
            return base.Channel.IsServerPaused();        
        }
        
        public void PauseServer(bool pause) {
            base.Channel.PauseServer(pause);
        }
        
        public bool IsImportPaused() {
            return base.Channel.IsImportPaused();        
        }
        
        public void PauseImport(bool pause) {
            base.Channel.PauseImport(pause); 
        }
        
        public int[] ServerUsage() {
            return base.Channel.ServerUsage();        
        }
        
        public System.Collections.Generic.Dictionary<string, long[]> Drives(bool fixedOnly) {
            return base.Channel.Drives(fixedOnly);        
        }
        
        public long DataDirectorySpaceUsed() {
            return base.Channel.DataDirectorySpaceUsed();        
        }
        
        public void DeleteDataDirectory(string drive) {
            base.Channel.DeleteDataDirectory(drive); 
        }
        
        public string[] DataDirectories(string oldDrive) {
            return base.Channel.DataDirectories(oldDrive);        
        }
        
        public void CopyDataDirectory(string oldDrive, string newDrive, string folderName) {
            base.Channel.CopyDataDirectory(oldDrive, newDrive, folderName);
        }
        
        public int CopyDataDirectoryDocuments(string oldDrive, string newDrive, string folderName, int documentIndex, int documentCount) {
            return base.Channel.CopyDataDirectoryDocuments(oldDrive, newDrive, folderName, documentIndex, documentCount);        
        }
        
        public string[] NonMsalOfficeUsers() {
            return base.Channel.NonMsalOfficeUsers();        
        }
        
        public byte[] UserInfo(string managerName, string userName, int mode) {
            return base.Channel.UserInfo(managerName, userName, mode);
        }
        
        public void SaveUserInfo(string managerName, string userName, byte[] userBytes, int mode) {
            base.Channel.SaveUserInfo(managerName, userName, userBytes, mode); 
        }
        
        public System.Guid[] ListWorkflowIds() {
            return base.Channel.ListWorkflowIds();        
        }
        
        public RemoteWorkflow WorkflowHeader(System.Guid workflowId) {
            return base.Channel.WorkflowHeader(workflowId);
        }

        public int[] WorkflowCounts() {
            return base.Channel.WorkflowCounts();        
        }
        
        public int[] ChangeWorkflows(bool apply, System.Guid[] deleteWorkflowIds, System.Guid[] activateWorkflowIds) {
            return base.Channel.ChangeWorkflows(apply, deleteWorkflowIds, activateWorkflowIds);
        }
        
        public System.Guid CreateWorkflow(string name, string description, System.Guid sourceWorkflowId) {
            return base.Channel.CreateWorkflow(name, description, sourceWorkflowId);
        }
        
        public void RenameWorkflow(System.Guid workflowId, string name) {
            base.Channel.RenameWorkflow(workflowId, name);
        }
        
        public void DeleteWorkflow(System.Guid workflowId) {
            base.Channel.DeleteWorkflow(workflowId); 
        }
        
        public string[] ListMasterForms(System.Guid workflowId) {
            return base.Channel.ListMasterForms(workflowId);        
        }
        
        public void RenameMasterForm(System.Guid workflowId, string fileName, string newFileName) {
            base.Channel.RenameMasterForm(workflowId, fileName, newFileName); 
        }
        
        public void DeleteMasterForms(System.Guid workflowId) {
            base.Channel.DeleteMasterForms(workflowId); 
        }
        
        public void DeleteMasterForm(System.Guid workflowId, string fileName) {
            base.Channel.DeleteMasterForm(workflowId, fileName);
        }
        
        public void CopyMasterForms(System.Guid sourceWorkflowId, System.Guid workflowId) {
            base.Channel.CopyMasterForms(sourceWorkflowId, workflowId);
        }
        
        public TaskRunNowInfo TaskRunNowInfo() {
            return base.Channel.TaskRunNowInfo();        
        }
        
        public System.Guid[] ListTaskIds() {
            return base.Channel.ListTaskIds();        
        }
        
        public RemoteTask TaskHeader(System.Guid taskId) {
            return base.Channel.TaskHeader(taskId);
        }
        
        public void ChangeTasks(System.Guid[] deleteTaskIds, System.Guid[] activateTaskIds, System.Guid[] deactivateTaskIds) {
            base.Channel.ChangeTasks(deleteTaskIds, activateTaskIds, deactivateTaskIds);
        }
        
        public System.Guid CreateTask(string name, string description, System.Guid sourTaskId) {
            return base.Channel.CreateTask(name, description, sourTaskId);
        }
        
        public void RenameTask(System.Guid taskId, string name) {
            base.Channel.RenameTask(taskId, name);
        }
        
        public void DeleteTask(System.Guid taskId) {
            base.Channel.DeleteTask(taskId);
        }
        
        public void RunTask(System.Guid taskId) {
            base.Channel.RunTask(taskId); 
        }
        
        public System.Guid[][] Office365Users(string userName) {
            return base.Channel.Office365Users(userName);
        }
        
        public System.Guid[][] AzureResourceUsers(System.Guid resourceId, string key) {
            return base.Channel.AzureResourceUsers(resourceId, key);
        }
        
        public RemoteAzureResource[] ListAzureResources() {
            return base.Channel.ListAzureResources();        
        }
        
        public void DeleteAzureResource(System.Guid resourceId) {
            base.Channel.DeleteAzureResource(resourceId); 
        }
        
        public RemoteFormModel[] ListAzureFormModels(System.Guid azureResource, string readModel) {
            return base.Channel.ListAzureFormModels(azureResource, readModel);
        }
        
        public RemoteFormModel[] ListAzureClassifyModels(System.Guid azureResource, string readModel) {
            return base.Channel.ListAzureClassifyModels(azureResource, readModel);
        }
        
        public RemoteSystemStatus SystemStatus(bool importersOnly) {
            return base.Channel.SystemStatus(importersOnly);
        }
        
        public RemoteNetworkFolders NetworkFolders() {
            return base.Channel.NetworkFolders();        
        }
        
        public void SetNetworkMessage(bool message, int timeoutMinutes) {
            base.Channel.SetNetworkMessage(message, timeoutMinutes);
        }
        
        public string[] SetNetworkFolders(RemoteNetworkFolders networkFolders, bool test) {
            return base.Channel.SetNetworkFolders(networkFolders, test);
        }
        
        public string[] UserMetaServerGroups(string userName) {
            return base.Channel.UserMetaServerGroups(userName);
        }
        
        public RemoteMetaServerGroups MetaServerGroups() {
            return base.Channel.MetaServerGroups();        
        }
        
        public void SetMetaServerGroups(RemoteMetaServerGroups metaServerGroups) {
            base.Channel.SetMetaServerGroups(metaServerGroups); 
        }
        
        public string[] ADGroupNames(string[] clientGroupNames, string userName) {
            return base.Channel.ADGroupNames(clientGroupNames, userName);
        }
        
        public string[] ADGroupMembers(string[] clientGroupMembers, string groupName) {
            return base.Channel.ADGroupMembers(clientGroupMembers, groupName);
        }
        
        public void SetServerInfo(string key, string value) {
            base.Channel.SetServerInfo(key, value); 
        }
        
        public bool HasDocument(System.Guid workflowId) {
            return base.Channel.HasDocument(workflowId);
        }

        public int[] Documents() {
            return base.Channel.Documents();        
        }
        
        public int[][] DocumentCounts(string userName, string[] groupNames, Workflows workflows, System.Guid[] actionIds) {
            return base.Channel.DocumentCounts(userName, groupNames, workflows, actionIds);
        }
        
        public System.Collections.Generic.Dictionary<System.Guid, int[]> WorkflowsDocumentCounts() {
            return base.Channel.WorkflowsDocumentCounts();        
        }
        
        public System.DateTime[] ListWfDocumentIds(System.Guid workflowId, System.DateTime previousDocumentId, bool locked, int count) {
            return base.Channel.ListWfDocumentIds(workflowId, previousDocumentId, locked, count);
        }
        
        public System.Collections.Generic.Dictionary<System.Guid, int> QueuesDocumentCounts() {
            return base.Channel.QueuesDocumentCounts();        
        }
        
        public System.DateTime[] ListDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count) {
            return base.Channel.ListDocumentIds(workflows, previousDocument, locked, count);
        }
        
        public System.DateTime[] ListFilteredDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count, bool onlyMine, string userName, string[] groupNames, string filterFieldName, string[] filterValues) {
            return base.Channel.ListFilteredDocumentIds(workflows, previousDocument, locked, count, onlyMine, userName, groupNames, filterFieldName, filterValues);
        }
        
        public System.DateTime[] ListExceptions(System.DateTime previousException, int count) {
            return base.Channel.ListExceptions(previousException, count);
        }
        
        public RemoteDocument DocumentHeader(RemoteDocumentId documentId) {
            return base.Channel.DocumentHeader(documentId);
        }
        
        public void RestoreWorkflowSets(System.Guid workflowId, System.DateTime keepTimeStamp) {
            base.Channel.RestoreWorkflowSets(workflowId, keepTimeStamp);
        }
        
        public int ProcessDocuments(out int processedCount, System.Guid workflowId, System.DateTime keepTimeStamp, bool delete, int documentCount) {
            return base.Channel.ProcessDocuments(out processedCount, workflowId, keepTimeStamp, delete, documentCount);
        }
        
        public System.DateTime[] RestoreSets(System.DateTime[] setIds) {
            return base.Channel.RestoreSets(setIds);
        }
        
        public System.DateTime[] ReloadWorkflow(System.DateTime[] documentIds) {
            return base.Channel.ReloadWorkflow(documentIds);
        }
        
        public System.DateTime[] OkDocuments(RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName) {
            return base.Channel.OkDocuments(documents, userName, groupNames, computerName);
        }
        
        public System.DateTime[] DeleteDocuments(RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName) {
            return base.Channel.DeleteDocuments(documents, userName, groupNames, computerName);
        }
        
        public System.DateTime[] ReserveDocuments(RemoteDocumentId[] documentIds, string userName) {
            return base.Channel.ReserveDocuments(documentIds, userName);
        }
        
        public System.DateTime[] UnreserveDocuments(RemoteDocumentId[] documentIds) {
            return base.Channel.UnreserveDocuments(documentIds);
        }
        
        public RemoteDocument OpenPrevDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly) {
            return base.Channel.OpenPrevDocument(workflows, documentId, userName, groupNames, reservedOnly);
        }
        
        public RemoteDocument OpenNextDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst) {
            return base.Channel.OpenNextDocument(workflows, documentId, userName, groupNames, reservedOnly, reservedFirst);
        }

        public RemoteDocument OpenFilteredDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst, bool next, string filterFieldName, string[] filterValues) {
            return base.Channel.OpenFilteredDocument(workflows, documentId, userName, groupNames, reservedOnly, reservedFirst, next, filterFieldName, filterValues);
        }
        
        public RemoteDocument OpenDocument(RemoteDocumentId documentId, string userName, string[] groupNames, int actionIndex, bool checkReserved) {
            return base.Channel.OpenDocument(documentId, userName, groupNames, actionIndex, checkReserved);
        }

        public void CloseDocument(RemoteDocument document, string userName, bool duplicate, int nextActionOffsetIndex, int validatedAs, string validateComputerName, string validateUserName, int errorNumber, string errorMessage, bool selectedBody, int[] selectedAttachmentIndexes, string[] selectedLinks, byte[] documentActionSettings) {
            base.Channel.CloseDocument(document, userName, duplicate, nextActionOffsetIndex, validatedAs, validateComputerName, validateUserName, errorNumber, errorMessage, selectedBody, selectedAttachmentIndexes, selectedLinks, documentActionSettings);
        }
        
        public RemoteDocument LockDocument(RemoteDocumentId documentId, string userName, int actionIndex) {
            return base.Channel.LockDocument(documentId, userName, actionIndex);
        }
        
        public void UnlockDocument(RemoteDocumentId document, string userName) {
            base.Channel.UnlockDocument(document, userName); 
        }
    }
}

namespace EvlaNia.TransferService {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadDefinitionRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadDefinitionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime Date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string FileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.Guid Guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int RequestType;
        
        public DownloadDefinitionRequest() {
        }
        
        public DownloadDefinitionRequest(System.DateTime Date, string FileName, System.Guid Guid, int RequestType) {
            this.Date = Date;
            this.FileName = FileName;
            this.Guid = Guid;
            this.RequestType = RequestType;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadDefinitionRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadDefinitionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string RequestInfo;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public int RequestType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream Stream;
        
        public UploadDefinitionRequest() {
        }
        
        public UploadDefinitionRequest(string RequestInfo, int RequestType, System.IO.Stream Stream) {
            this.RequestInfo = RequestInfo;
            this.RequestType = RequestType;
            this.Stream = Stream;
        }
    }
}

namespace EvlaNia.ServerInfoService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteServerInfo", Namespace="http://schemas.datacontract.org/2004/07/MetaServer.Services")]
    public partial class RemoteServerInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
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
                if ((this.ApiVersionField != value)) {
                    this.ApiVersionField = value;
                    this.RaisePropertyChanged("ApiVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerId {
            get {
                return this.ComputerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ComputerIdField, value) != true)) {
                    this.ComputerIdField = value;
                    this.RaisePropertyChanged("ComputerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerName {
            get {
                return this.ComputerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ComputerNameField, value) != true)) {
                    this.ComputerNameField = value;
                    this.RaisePropertyChanged("ComputerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> Info {
            get {
                return this.InfoField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoField, value) != true)) {
                    this.InfoField = value;
                    this.RaisePropertyChanged("Info");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace EvlaNia.ServerInfoService {
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerInfoServiceClient : System.ServiceModel.ClientBase<EvlaNia.ServerInfoService.IServerInfoService>, EvlaNia.ServerInfoService.IServerInfoService {
        
        public ServerInfoServiceClient() {
        }
        
        public ServerInfoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServerInfoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerInfoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerInfoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public RemoteServerInfo ServerInfo() {
            return base.Channel.ServerInfo();
        }
    }
}
