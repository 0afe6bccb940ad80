using System;
using System.Runtime.Serialization;

namespace EvlaNia.WorkflowService
{
    /// <summary>
    /// The workflow service's data contracts as the server (MetaServer.Services, RemoteData.cs)
    /// defines them: same contract names, namespace and data member names.
    /// </summary>
    internal static class ServerContract
    {
        internal const string Namespace = "http://schemas.datacontract.org/2004/07/MetaServer.Services";
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteWorkflow
    {
        [DataMember] public Guid Id { get; set; }
        [DataMember] public DateTime Time { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public bool Active { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteTask
    {
        [DataMember] public Guid Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public bool Enabled { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteAzureResource
    {
        [DataMember] public Guid Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int ResourceType { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteFormModel
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string DisplayName { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteQueueStatus
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime LastCall { get; set; }
        [DataMember] public Guid WorkflowId { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public DateTime LastTimeApplied { get; set; }
        [DataMember] public string LastApplied { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteSystemStatus
    {
        [DataMember] public long[] MemoryUsage { get; set; }
        [DataMember] public RemoteQueueStatus[] QueueStatuses { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteDocument
    {
        [DataMember] public RemoteDocumentId DocumentId { get; set; }
        [DataMember] public DateTime SetId { get; set; }
        [DataMember] public Guid WorkflowId { get; set; }
        [DataMember] public string WorkflowName { get; set; }
        [DataMember] public int ActionIndex { get; set; }
        [DataMember] public byte[] ActionSettings { get; set; }
        [DataMember] public byte[] ActionStatusSettings { get; set; }
        [DataMember] public int ValidatedAs { get; set; }
        [DataMember] public int ErrorNumber { get; set; }
        [DataMember] public string ErrorMessage { get; set; }
        [DataMember] public string[] ErrorException { get; set; }
        [DataMember] public ActionPathInfo[] ActionPath { get; set; }
        [DataMember] public string ReservedKey { get; set; }
        [DataMember] public int DuplicateNumber { get; set; }
        [DataMember] public bool Email { get; set; }
        [DataMember] public DateTime? EmailDate { get; set; }
        [DataMember] public RemoteEmail[] EmailFrom { get; set; }
        [DataMember] public RemoteEmail[] EmailTo { get; set; }
        [DataMember] public RemoteEmail[] EmailCc { get; set; }
        [DataMember] public string EmailSubject { get; set; }
        [DataMember] public bool HasAttachments { get; set; }
        [DataMember] public int[] SelectedAttachments { get; set; }
        [DataMember] public string[] SelectedLinks { get; set; }
        [DataMember] public byte[] Classified { get; set; }
        [DataMember] public byte[] DocumentActionSettings { get; set; }
        [DataMember] public byte[] ImportedDocument { get; set; }
        [DataMember] public int FileFormat { get; set; }
        [DataMember] public int PdfFormat { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class Workflows
    {
        [DataMember] public bool All { get; set; }
        [DataMember] public Guid[] WorkflowIds { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class TaskRunNowInfo
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public DateTime ScheduledTime { get; set; }
        [DataMember] public DateTime StartTime { get; set; }
        [DataMember] public DateTime EndTime { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteDocumentId
    {
        [DataMember] public Guid ActionId { get; set; }
        [DataMember] public DateTime Id { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteDocumentIdEx
    {
        [DataMember] public RemoteDocumentId DocumentId { get; set; }
        [DataMember] public int ActionIndex { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteNetworkFolders
    {
        [DataMember] public bool FolderMessage { get; set; }
        [DataMember] public int FolderTimeoutMinutes { get; set; }
        [DataMember] public RemoteNetworkFolder[] MetaServerFolders { get; set; }
        [DataMember] public RemoteSystemFolder[] SystemFolders { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteNetworkFolder
    {
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Folder { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string Error { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteMetaServerGroups
    {
        [DataMember] public RemoteMetaServerGroup[] Groups { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteMetaServerGroup
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string[] Users { get; set; }
    }

    [DataContract(Namespace = ServerContract.Namespace)]
    public class RemoteSystemFolder
    {
        [DataMember] public string Folder { get; set; }
        [DataMember] public string Drive { get; set; }
        [DataMember] public string DisplayType { get; set; }
        [DataMember] public string Type { get; set; }
    }
}
