namespace EvlaNia.WorkflowService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WorkflowService.IWorkflowService")]
    public interface IWorkflowService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/StopServer", ReplyAction="http://tempuri.org/IWorkflowService/StopServerResponse")]
        void StopServer();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RestartServer", ReplyAction="http://tempuri.org/IWorkflowService/RestartServerResponse")]
        void RestartServer(bool startServer, bool startImport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RestartQueue", ReplyAction="http://tempuri.org/IWorkflowService/RestartQueueResponse")]
        void RestartQueue(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/IsServerPaused", ReplyAction="http://tempuri.org/IWorkflowService/IsServerPausedResponse")]
        bool IsServerPaused();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/PauseServer", ReplyAction="http://tempuri.org/IWorkflowService/PauseServerResponse")]
        void PauseServer(bool pause);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/IsImportPaused", ReplyAction="http://tempuri.org/IWorkflowService/IsImportPausedResponse")]
        bool IsImportPaused();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/PauseImport", ReplyAction="http://tempuri.org/IWorkflowService/PauseImportResponse")]
        void PauseImport(bool pause);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ServerUsage", ReplyAction="http://tempuri.org/IWorkflowService/ServerUsageResponse")]
        int[] ServerUsage();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/Drives", ReplyAction="http://tempuri.org/IWorkflowService/DrivesResponse")]
        System.Collections.Generic.Dictionary<string, long[]> Drives(bool fixedOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DataDirectorySpaceUsed", ReplyAction="http://tempuri.org/IWorkflowService/DataDirectorySpaceUsedResponse")]
        long DataDirectorySpaceUsed();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DeleteDataDirectory", ReplyAction="http://tempuri.org/IWorkflowService/DeleteDataDirectoryResponse")]
        void DeleteDataDirectory(string drive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DataDirectories", ReplyAction="http://tempuri.org/IWorkflowService/DataDirectoriesResponse")]
        string[] DataDirectories(string oldDrive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/CopyDataDirectory", ReplyAction="http://tempuri.org/IWorkflowService/CopyDataDirectoryResponse")]
        void CopyDataDirectory(string oldDrive, string newDrive, string folderName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/CopyDataDirectoryDocuments", ReplyAction="http://tempuri.org/IWorkflowService/CopyDataDirectoryDocumentsResponse")]
        int CopyDataDirectoryDocuments(string oldDrive, string newDrive, string folderName, int documentIndex, int documentCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/NonMsalOfficeUsers", ReplyAction="http://tempuri.org/IWorkflowService/NonMsalOfficeUsersResponse")]
        string[] NonMsalOfficeUsers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/UserInfo", ReplyAction="http://tempuri.org/IWorkflowService/UserInfoResponse")]
        byte[] UserInfo(string managerName, string userName, int mode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/SaveUserInfo", ReplyAction="http://tempuri.org/IWorkflowService/SaveUserInfoResponse")]
        void SaveUserInfo(string managerName, string userName, byte[] userBytes, int mode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListWorkflowIds", ReplyAction="http://tempuri.org/IWorkflowService/ListWorkflowIdsResponse")]
        System.Guid[] ListWorkflowIds();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/WorkflowHeader", ReplyAction="http://tempuri.org/IWorkflowService/WorkflowHeaderResponse")]
        EvlaNia.WorkflowService.RemoteWorkflow WorkflowHeader(System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/WorkflowCounts", ReplyAction="http://tempuri.org/IWorkflowService/WorkflowCountsResponse")]
        int[] WorkflowCounts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ChangeWorkflows", ReplyAction="http://tempuri.org/IWorkflowService/ChangeWorkflowsResponse")]
        int[] ChangeWorkflows(bool apply, System.Guid[] deleteWorkflowIds, System.Guid[] activateWorkflowIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/CreateWorkflow", ReplyAction="http://tempuri.org/IWorkflowService/CreateWorkflowResponse")]
        System.Guid CreateWorkflow(string name, string description, System.Guid sourceWorkflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RenameWorkflow", ReplyAction="http://tempuri.org/IWorkflowService/RenameWorkflowResponse")]
        void RenameWorkflow(System.Guid workflowId, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DeleteWorkflow", ReplyAction="http://tempuri.org/IWorkflowService/DeleteWorkflowResponse")]
        void DeleteWorkflow(System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListMasterForms", ReplyAction="http://tempuri.org/IWorkflowService/ListMasterFormsResponse")]
        string[] ListMasterForms(System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RenameMasterForm", ReplyAction="http://tempuri.org/IWorkflowService/RenameMasterFormResponse")]
        void RenameMasterForm(System.Guid workflowId, string fileName, string newFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DeleteMasterForms", ReplyAction="http://tempuri.org/IWorkflowService/DeleteMasterFormsResponse")]
        void DeleteMasterForms(System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DeleteMasterForm", ReplyAction="http://tempuri.org/IWorkflowService/DeleteMasterFormResponse")]
        void DeleteMasterForm(System.Guid workflowId, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/CopyMasterForms", ReplyAction="http://tempuri.org/IWorkflowService/CopyMasterFormsResponse")]
        void CopyMasterForms(System.Guid sourceWorkflowId, System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/TaskRunNowInfo", ReplyAction="http://tempuri.org/IWorkflowService/TaskRunNowInfoResponse")]
        EvlaNia.WorkflowService.TaskRunNowInfo TaskRunNowInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListTaskIds", ReplyAction="http://tempuri.org/IWorkflowService/ListTaskIdsResponse")]
        System.Guid[] ListTaskIds();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/TaskHeader", ReplyAction="http://tempuri.org/IWorkflowService/TaskHeaderResponse")]
        EvlaNia.WorkflowService.RemoteTask TaskHeader(System.Guid taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ChangeTasks", ReplyAction="http://tempuri.org/IWorkflowService/ChangeTasksResponse")]
        void ChangeTasks(System.Guid[] deleteTaskIds, System.Guid[] activateTaskIds, System.Guid[] deactivateTaskIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/CreateTask", ReplyAction="http://tempuri.org/IWorkflowService/CreateTaskResponse")]
        System.Guid CreateTask(string name, string description, System.Guid sourTaskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RenameTask", ReplyAction="http://tempuri.org/IWorkflowService/RenameTaskResponse")]
        void RenameTask(System.Guid taskId, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DeleteTask", ReplyAction="http://tempuri.org/IWorkflowService/DeleteTaskResponse")]
        void DeleteTask(System.Guid taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RunTask", ReplyAction="http://tempuri.org/IWorkflowService/RunTaskResponse")]
        void RunTask(System.Guid taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/Office365Users", ReplyAction="http://tempuri.org/IWorkflowService/Office365UsersResponse")]
        System.Guid[][] Office365Users(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/AzureResourceUsers", ReplyAction="http://tempuri.org/IWorkflowService/AzureResourceUsersResponse")]
        System.Guid[][] AzureResourceUsers(System.Guid resourceId, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListAzureResources", ReplyAction="http://tempuri.org/IWorkflowService/ListAzureResourcesResponse")]
        EvlaNia.WorkflowService.RemoteAzureResource[] ListAzureResources();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DeleteAzureResource", ReplyAction="http://tempuri.org/IWorkflowService/DeleteAzureResourceResponse")]
        void DeleteAzureResource(System.Guid resourceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListAzureFormModels", ReplyAction="http://tempuri.org/IWorkflowService/ListAzureFormModelsResponse")]
        EvlaNia.WorkflowService.RemoteFormModel[] ListAzureFormModels(System.Guid azureResource, string readModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListAzureClassifyModels", ReplyAction="http://tempuri.org/IWorkflowService/ListAzureClassifyModelsResponse")]
        EvlaNia.WorkflowService.RemoteFormModel[] ListAzureClassifyModels(System.Guid azureResource, string readModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/SystemStatus", ReplyAction="http://tempuri.org/IWorkflowService/SystemStatusResponse")]
        EvlaNia.WorkflowService.RemoteSystemStatus SystemStatus(bool importersOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/NetworkFolders", ReplyAction="http://tempuri.org/IWorkflowService/NetworkFoldersResponse")]
        EvlaNia.WorkflowService.RemoteNetworkFolders NetworkFolders();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/SetNetworkMessage", ReplyAction="http://tempuri.org/IWorkflowService/SetNetworkMessageResponse")]
        void SetNetworkMessage(bool message, int timeoutMinutes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/SetNetworkFolders", ReplyAction="http://tempuri.org/IWorkflowService/SetNetworkFoldersResponse")]
        string[] SetNetworkFolders(EvlaNia.WorkflowService.RemoteNetworkFolders networkFolders, bool test);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/UserMetaServerGroups", ReplyAction="http://tempuri.org/IWorkflowService/UserMetaServerGroupsResponse")]
        string[] UserMetaServerGroups(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/MetaServerGroups", ReplyAction="http://tempuri.org/IWorkflowService/MetaServerGroupsResponse")]
        EvlaNia.WorkflowService.RemoteMetaServerGroups MetaServerGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/SetMetaServerGroups", ReplyAction="http://tempuri.org/IWorkflowService/SetMetaServerGroupsResponse")]
        void SetMetaServerGroups(EvlaNia.WorkflowService.RemoteMetaServerGroups metaServerGroups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ADGroupNames", ReplyAction="http://tempuri.org/IWorkflowService/ADGroupNamesResponse")]
        string[] ADGroupNames(string[] clientGroupNames, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ADGroupMembers", ReplyAction="http://tempuri.org/IWorkflowService/ADGroupMembersResponse")]
        string[] ADGroupMembers(string[] clientGroupMembers, string groupName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/SetServerInfo", ReplyAction="http://tempuri.org/IWorkflowService/SetServerInfoResponse")]
        void SetServerInfo(string key, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/HasDocument", ReplyAction="http://tempuri.org/IWorkflowService/HasDocumentResponse")]
        bool HasDocument(System.Guid workflowId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/Documents", ReplyAction="http://tempuri.org/IWorkflowService/DocumentsResponse")]
        int[] Documents();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DocumentCounts", ReplyAction="http://tempuri.org/IWorkflowService/DocumentCountsResponse")]
        int[][] DocumentCounts(string userName, string[] groupNames, EvlaNia.WorkflowService.Workflows workflows, System.Guid[] actionIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/WorkflowsDocumentCounts", ReplyAction="http://tempuri.org/IWorkflowService/WorkflowsDocumentCountsResponse")]
        System.Collections.Generic.Dictionary<System.Guid, int[]> WorkflowsDocumentCounts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListWfDocumentIds", ReplyAction="http://tempuri.org/IWorkflowService/ListWfDocumentIdsResponse")]
        System.DateTime[] ListWfDocumentIds(System.Guid workflowId, System.DateTime previousDocumentId, bool locked, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/QueuesDocumentCounts", ReplyAction="http://tempuri.org/IWorkflowService/QueuesDocumentCountsResponse")]
        System.Collections.Generic.Dictionary<System.Guid, int> QueuesDocumentCounts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListDocumentIds", ReplyAction="http://tempuri.org/IWorkflowService/ListDocumentIdsResponse")]
        System.DateTime[] ListDocumentIds(EvlaNia.WorkflowService.Workflows workflows, EvlaNia.WorkflowService.RemoteDocumentId previousDocument, bool locked, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListFilteredDocumentIds", ReplyAction="http://tempuri.org/IWorkflowService/ListFilteredDocumentIdsResponse")]
        System.DateTime[] ListFilteredDocumentIds(EvlaNia.WorkflowService.Workflows workflows, EvlaNia.WorkflowService.RemoteDocumentId previousDocument, bool locked, int count, bool onlyMine, string userName, string[] groupNames, string filterFieldName, string[] filterValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ListExceptions", ReplyAction="http://tempuri.org/IWorkflowService/ListExceptionsResponse")]
        System.DateTime[] ListExceptions(System.DateTime previousException, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DocumentHeader", ReplyAction="http://tempuri.org/IWorkflowService/DocumentHeaderResponse")]
        EvlaNia.WorkflowService.RemoteDocument DocumentHeader(EvlaNia.WorkflowService.RemoteDocumentId documentId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RestoreWorkflowSets", ReplyAction="http://tempuri.org/IWorkflowService/RestoreWorkflowSetsResponse")]
        void RestoreWorkflowSets(System.Guid workflowId, System.DateTime keepTimeStamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ProcessDocuments", ReplyAction="http://tempuri.org/IWorkflowService/ProcessDocumentsResponse")]
        int ProcessDocuments(out int processedCount, System.Guid workflowId, System.DateTime keepTimeStamp, bool delete, int documentCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/RestoreSets", ReplyAction="http://tempuri.org/IWorkflowService/RestoreSetsResponse")]
        System.DateTime[] RestoreSets(System.DateTime[] setIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ReloadWorkflow", ReplyAction="http://tempuri.org/IWorkflowService/ReloadWorkflowResponse")]
        System.DateTime[] ReloadWorkflow(System.DateTime[] documentIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/OkDocuments", ReplyAction="http://tempuri.org/IWorkflowService/OkDocumentsResponse")]
        System.DateTime[] OkDocuments(EvlaNia.WorkflowService.RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/DeleteDocuments", ReplyAction="http://tempuri.org/IWorkflowService/DeleteDocumentsResponse")]
        System.DateTime[] DeleteDocuments(EvlaNia.WorkflowService.RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/ReserveDocuments", ReplyAction="http://tempuri.org/IWorkflowService/ReserveDocumentsResponse")]
        System.DateTime[] ReserveDocuments(EvlaNia.WorkflowService.RemoteDocumentId[] documentIds, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/UnreserveDocuments", ReplyAction="http://tempuri.org/IWorkflowService/UnreserveDocumentsResponse")]
        System.DateTime[] UnreserveDocuments(EvlaNia.WorkflowService.RemoteDocumentId[] documentIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/OpenPrevDocument", ReplyAction="http://tempuri.org/IWorkflowService/OpenPrevDocumentResponse")]
        EvlaNia.WorkflowService.RemoteDocument OpenPrevDocument(EvlaNia.WorkflowService.Workflows workflows, EvlaNia.WorkflowService.RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/OpenNextDocument", ReplyAction="http://tempuri.org/IWorkflowService/OpenNextDocumentResponse")]
        EvlaNia.WorkflowService.RemoteDocument OpenNextDocument(EvlaNia.WorkflowService.Workflows workflows, EvlaNia.WorkflowService.RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/OpenFilteredDocument", ReplyAction="http://tempuri.org/IWorkflowService/OpenFilteredDocumentResponse")]
        EvlaNia.WorkflowService.RemoteDocument OpenFilteredDocument(EvlaNia.WorkflowService.Workflows workflows, EvlaNia.WorkflowService.RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst, bool next, string filterFieldName, string[] filterValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/OpenDocument", ReplyAction="http://tempuri.org/IWorkflowService/OpenDocumentResponse")]
        EvlaNia.WorkflowService.RemoteDocument OpenDocument(EvlaNia.WorkflowService.RemoteDocumentId documentId, string userName, string[] groupNames, int actionIndex, bool checkReserved);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/CloseDocument", ReplyAction="http://tempuri.org/IWorkflowService/CloseDocumentResponse")]
        void CloseDocument(EvlaNia.WorkflowService.RemoteDocument document, string userName, bool duplicate, int nextActionOffsetIndex, int validatedAs, string validateComputerName, string validateUserName, int errorNumber, string errorMessage, bool selectedBody, int[] selectedAttachmentIndexes, string[] selectedLinks, byte[] documentActionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/LockDocument", ReplyAction="http://tempuri.org/IWorkflowService/LockDocumentResponse")]
        EvlaNia.WorkflowService.RemoteDocument LockDocument(EvlaNia.WorkflowService.RemoteDocumentId documentId, string userName, int actionIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowService/UnlockDocument", ReplyAction="http://tempuri.org/IWorkflowService/UnlockDocumentResponse")]
        void UnlockDocument(EvlaNia.WorkflowService.RemoteDocumentId document, string userName);
    }
}
