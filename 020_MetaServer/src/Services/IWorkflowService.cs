using System;
using System.Collections.Generic;
using System.ServiceModel;
using RaltaVik;
using RaltaVik.Database;
using MiroNor.Filters;
using EvlaNia;
using MetaServer.Managers;
using EvlaNia.IEM.IObjectEx;
using EvlaNia.DataCapture;
using RaltaVik.Messaging;
using EvlaNia.Actions.ExportToFolder;
using MiroNor.Serializer;
using RaltaVik.Security.ActiveDirectory;
using EvlaNia.WfDatabase;
using MiroNor;
using MiroNor.Manipulate;
using EnhancedDocument.Forms.DX;
using EnhancedDocument.Forms;
using RaltaVik.Measurements;
using ScanSnapSDK;
using EvlaNia.MetaServer;
using RaltaVik.Drawing;
using RaltaVik.Socket;
using MetaServer.Environment;
using MetaServer.Imaging;
using MetaServer.Drawing;
using EvlaNia.Email;
using System.Windows.Forms;
using MetaServer.Enitities;
using RaltaVik.Dialogs;
using ActiveDs = System.DirectoryServices.ActiveDirectory;
using MetaServerSystemManager.GoogleIntegration;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using System.Management;
using EvlaNia.Plugins;
using EvlaNia.DebugInfo;
using MetaServer.Actions.Actions.Imports.ImportFromGoogle;
using Google.Apis.Requests;
using System.ServiceModel.Discovery;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using RaltaVik.NetworkInfo;
using DevExpress.DashboardCommon.Native;
using DevExpress.Emf;
using EvlaNia.Actions;

namespace MetaServer.Services
{
	/// <summary>
	/// Administration contract: queue control, data directory moves, workflows, tasks, Azure
	/// resources, groups and document access.
	/// </summary>
	[ServiceContract]
	public interface IWorkflowService
	{
		[OperationContract]
		void						StopServer();

		/// <summary>
		/// The flags choose whether the processing queues and the import are started again.
		/// </summary>
		[OperationContract]
		void						RestartServer(bool startServer, bool startImport);

		/// <summary>
		/// Restart one errored queue by its id.
		/// </summary>
		[OperationContract]
		void						RestartQueue(int id);

		[OperationContract]
		bool						IsServerPaused();

		[OperationContract]
		void						PauseServer(bool pause);

		[OperationContract]
		bool						IsImportPaused();

		[OperationContract]
		void						PauseImport(bool pause);

		[OperationContract]
		int[]						ServerUsage();

		[OperationContract]
		SortedDictionary<string, long[]>	Drives(bool fixedOnly);

		[OperationContract]
		long						DataDirectorySpaceUsed();

		[OperationContract]
		void						DeleteDataDirectory(string drive);

		[OperationContract]
		string[]					DataDirectories(string oldDrive);

		[OperationContract]
		void						CopyDataDirectory(string oldDrive, string newDrive, string folderName);

		/// <summary>
		/// Copies in batches: documentIndex is the start and documentCount the size; call
		/// repeatedly while the returned count lets you.
		/// </summary>
		[OperationContract]
		int							CopyDataDirectoryDocuments(string oldDrive, string newDrive, string folderName, int documentIndex, int documentCount);

		[OperationContract]
		string[]					NonMsalOfficeUsers();

		[OperationContract]
		byte[]						UserInfo(string managerName, string userName, int mode);

		[OperationContract]
		void						SaveUserInfo(string managerName, string userName, byte[] userBytes, int mode);

		[OperationContract]
		Guid[]						ListWorkflowIds();

		[OperationContract]
		RemoteWorkflow				WorkflowHeader(Guid workflowId);

		[OperationContract]
		int[]						WorkflowCounts();

		/// <summary>
		/// With apply false, it returns counts without making changes.
		/// </summary>
		[OperationContract]
		int[]						ChangeWorkflows(bool apply, Guid[] deleteWorkflowIds, Guid[] activateWorkflowIds);
		
		[OperationContract]
		Guid						CreateWorkflow(string name, string description,	Guid sourceWorkflowId);

		[OperationContract]
		void						RenameWorkflow(Guid workflowId, string name);

		[OperationContract]
		void						DeleteWorkflow(Guid workflowId);

		[OperationContract]
		string[]					ListMasterForms(Guid workflowId);

		[OperationContract]
		void						RenameMasterForm(Guid workflowId, string fileName, string newFileName);

		[OperationContract]
		void						DeleteMasterForms(Guid workflowId);

		[OperationContract]
		void						DeleteMasterForm(Guid workflowId, string fileName);

		[OperationContract]
		void						CopyMasterForms(Guid sourceWorkflowId, Guid workflowId);

		[OperationContract]
		TaskRunNowInfo				TaskRunNowInfo();

		[OperationContract]
		Guid[]						ListTaskIds();

		[OperationContract]
		RemoteTask					TaskHeader(Guid taskId);

		[OperationContract]
		void						ChangeTasks(Guid[] deleteTaskIds, Guid[] activateTaskIds, Guid[] deactivateTaskIds);

		[OperationContract]
		Guid						CreateTask(string name, string description, Guid sourTaskId);

		[OperationContract]
		void						RenameTask(Guid taskId, string name);

		[OperationContract]
		void						DeleteTask(Guid taskId);

		[OperationContract]
		void						RunTask(Guid taskId);

		[OperationContract]
		Guid[][]					Office365Users(string userName);

		[OperationContract]
		Guid[][]					AzureResourceUsers(Guid resourceId, string key);

		[OperationContract]
		RemoteAzureResource[]		ListAzureResources();

		[OperationContract]
		void						DeleteAzureResource(Guid resourceId);

		[OperationContract]
		RemoteFormModel[]			ListAzureFormModels(Guid azureResource, string readModel);

		[OperationContract]
		RemoteFormModel[]			ListAzureClassifyModels(Guid azureResource, string readModel);

		[OperationContract]
		RemoteSystemStatus			SystemStatus(bool importersOnly);

		[OperationContract]
		RemoteNetworkFolders		NetworkFolders();

		[OperationContract]
		void						SetNetworkMessage(bool message, int timeoutMinutes);

		[OperationContract]
		string[]					SetNetworkFolders(RemoteNetworkFolders networkFolders, bool test);

		[OperationContract]
		string[]					UserMetaServerGroups(string userName);

		[OperationContract]
		RemoteMetaServerGroups		MetaServerGroups();

		[OperationContract]
		void						SetMetaServerGroups(RemoteMetaServerGroups metaServerGroups);

		[OperationContract]
		string[]					ADGroupNames(string[] clientGroupNames, string userName);

		[OperationContract]
		string[]					ADGroupMembers(string[] clientGroupMembers, string groupName);

		[OperationContract]
		void						SetServerInfo(string key, string value);

		[OperationContract]
		bool						HasDocument(Guid workflowId);

		[OperationContract]
		int[]						Documents();

		[OperationContract]
		int[][]						DocumentCounts(string userName, string[] groupNames, Workflows workflows, Guid[] actionIds);

		[OperationContract]
		Dictionary<Guid, int[]>	WorkflowsDocumentCounts();

		/// <summary>
		/// Paging: pass the last id of the previous page as previousDocumentId.
		/// </summary>
		[OperationContract]
		DateTime[]					ListWfDocumentIds(Guid workflowId, DateTime previousDocumentId, bool locked, int count);

		[OperationContract]
		Dictionary<Guid, int>  QueuesDocumentCounts();

		/// <summary>
		/// Paging by the previous document id, as above.
		/// </summary>
		[OperationContract]
		DateTime[]					ListDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count);
		
		[OperationContract]
		DateTime[]					ListFilteredDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count, bool onlyMine, string userName, string[] groupNames, string filterFieldName, string[] filterValues);

		[OperationContract]
		DateTime[]					ListExceptions(DateTime previousException, int count);

		[OperationContract]
		RemoteDocument				DocumentHeader(RemoteDocumentId documentId);

		[OperationContract]
		void						RestoreWorkflowSets(Guid workflowId, DateTime keepTimeStamp);

		/// <summary>
		/// Works in batches of documentCount; processedCount reports progress for the next call.
		/// </summary>
		[OperationContract]
		int							ProcessDocuments(Guid workflowId, DateTime keepTimeStamp, bool delete, int documentCount, out int processedCount);

		[OperationContract]
		DateTime[]					RestoreSets(DateTime[] setIds);

		[OperationContract]
		DateTime[]					ReloadWorkflow(DateTime[] documentIds);

		[OperationContract]
		DateTime[]					OkDocuments(RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName);

		[OperationContract]
		DateTime[]					DeleteDocuments(RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName);

		/// <summary>
		/// Returns the ids that were reserved.
		/// </summary>
		[OperationContract]
		DateTime[]					ReserveDocuments(RemoteDocumentId[] documentIds, string userName);

		[OperationContract]
		DateTime[]					UnreserveDocuments(RemoteDocumentId[] documentIds);

		[OperationContract]
		RemoteDocument				OpenPrevDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly);

		[OperationContract]
		RemoteDocument				OpenNextDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst);

		[OperationContract]
		RemoteDocument				OpenFilteredDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst, bool next, 	string filterFieldName, string[] filterValues);

		[OperationContract]
		RemoteDocument				OpenDocument(RemoteDocumentId documentId, string userName, string[] groupNames, int actionIndex, bool checkReserved);

		/// <summary>
		/// nextActionOffsetIndex chooses the action the document moves to;
		/// selectedAttachmentIndexes and selectedLinks mirror the values an action passes back.
		/// </summary>
		[OperationContract]
		void						CloseDocument(
										RemoteDocument document, 
										string userName, bool duplicate, int nextActionOffsetIndex,
										int validatedAs,  
										string validateComputerName, string validateUserName,
										int errorNumber, string errorMessage, 
										bool selectedBody, int[] selectedAttachmentIndexes, string[] selectedLinks, byte[] documentActionSettings);

		/// <summary>
		/// Locks the document for one user at an action index; release it with UnlockDocument.
		/// </summary>
		[OperationContract]
		RemoteDocument				LockDocument(RemoteDocumentId documentId, string userName, int actionIndex);

		[OperationContract]
		void						UnlockDocument(RemoteDocumentId document, string userName);
	}
}
