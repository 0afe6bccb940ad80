using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.DelayedApply;
using EvlaNia.Actions.Error;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Actions.ImportedFile;
using EvlaNia.Actions.OnHoldAction;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.OrganizeSkipped;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.ValidateSkipped;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Document.History;
using EvlaNia.Environment;
using MetaServer.Services;

using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

using Util = RaltaVik.Utilities;

namespace MetaServer.Managers
{
	/// <summary>
	/// This class manages choosing the document from the queue of a given action according 
	/// to the actions prioritization if needed.
	/// It also keeps control of documents being validated and those available.
	/// It only manages the distribution of documents in action queues. 
	/// It does not check locks nor action status so it is completely independent of documents class.
	/// </summary>
	internal class DocumentQueues
	{
		internal readonly object Lock = new object();
		#region Members
		#region Prioritized Documents

		/// <summary>
		/// Holds the Ids of prioritized documents
		/// </summary>
		private volatile List<DateTime> m_Prioritized = new List<DateTime>();
		/// <summary>
		/// Count of prioritized documents
		/// </summary>
		public int PrioritizedDocumentCount
		{
			get
			{
				lock (Lock)
				{
					return m_Prioritized.Count;
				}
			}
		}
		#endregion
		#region Directory Documents

		/// <summary>
		/// Holds the count of documents in each import folder
		/// </summary>
		private volatile IDictionary<string, int> m_DirectoryDocuments =
			new Dictionary<string, int>();
		#endregion
		#region Counts

		/// <summary>
		/// Holds all action queues.
		/// Includes all documents, reserved or not for all actions but active sets and those in
		/// ImportedFile Action queue.
		/// Active sets are saved in a different list because they can only be in one of the other
		/// two (those not ready for Validate or those ready for global validation).
		/// This is true because this list is only shown for Server session (for scenarios, where
		/// original actions are counted).
		/// The sum of all documents in Action queues plus the count of active sets gives the total
		/// Document Count for this scenario (excluding prioritized).
		/// Document status is also considered in this count: those in validation being handled
		/// are not counted (this applies to active sets and those other directly in validation
		/// queue.
		/// For instance, if a set of two documents is actively handled (being validated) they are
		/// not counted because it seems that no one else can do anything with them (actually only
		/// when all of them are being validated or for Validate action queue). Normally in such a
		/// situation only Validate documents will be allowed anyway. We want to count documents
		/// available to other actions
		/// </summary>
		private volatile IDictionary<Guid, SortedList<DateTime, ActionQueueItem>> m_ActionQueues
			= new Dictionary<Guid, SortedList<DateTime, ActionQueueItem>>();
		/// <summary>
		/// The Ids of sets with at least one document ready for additional action
		/// </summary>
		private volatile IDictionary<DateTime, List<DateTime>> m_ActiveSetIds =
			new Dictionary<DateTime, List<DateTime>>();
		/// <summary>
		/// The Ids of sets with at least one document ready for Validate or Organize
		/// </summary>
		private volatile IDictionary<DateTime, List<DateTime>> m_SetIdsForValidation =
			new Dictionary<DateTime, List<DateTime>>();
		/// <summary>
		/// The Ids of sets with at least one document being processed (validated or organized)
		/// </summary>
		private volatile IDictionary<DateTime, List<DateTime>> m_SetIdsBeingProcessed =
			new Dictionary<DateTime, List<DateTime>>();
		/// <summary>
		/// Document set that:
		/// 1. Are not sets (single document).
		/// 2. Have all their documents in a state of validation, regardless of their actions.
		/// This list keeps set Id's and document Id's that are ready for Set Validation.
		/// In order to do this, all mailboxes and forms in action must remain in different 
		/// document sets.
		/// </summary>
		private volatile List<DateTime> m_DocumentsForValidation = new List<DateTime>();
		#endregion
		#region Selection of Date

		/// <summary>
		/// The Ids of documents by workflow, to find the earliest Id to check availability of
		/// documents on demand
		/// </summary>
		private volatile IDictionary<Guid, List<DateTime>> m_WorkflowDocumentIds =
			new Dictionary<Guid, List<DateTime>>();
		/// <summary>
		/// The Ids of all sets (active or ending) by workflow, to find the amount of sets created
		/// and not yet completed for a given workflow
		/// </summary>
		private volatile IDictionary<Guid, List<DateTime>> m_WorkflowSetIds =
			new Dictionary<Guid, List<DateTime>>();
		#endregion
		#region Availability

		/// <summary>
		/// Counts of documents available in each action, grouped by user/mailbox/group/form name
		/// </summary>
		private volatile IDictionary<string, IDictionary<Guid, List<DocumentCountInfo>>> m_Documents =
			new Dictionary<string, IDictionary<Guid, List<DocumentCountInfo>>>();
		/// <summary>
		/// Lock object to handle concurrency while updating the document count
		/// </summary>
		private readonly object m_DocumentsLock = new object();
		#endregion
		#region Server Status

		private readonly IDictionary<Guid, DocumentProcessing> m_DocumentsToBeProcessed =
			ServerSettings.Instance.DocumentsToBeProcessed;
		private readonly List<DateTime> m_DocumentsToBeDeleted =
			ServerSettings.Instance.DocumentsToBeDeleted;
		#endregion
		#region Action Type Ids

		private readonly Guid m_ErrorActionId = new ErrorSettings().TypeId;
		private readonly Guid m_ImportedFileActionId = new ImportedFileSettings().TypeId;
		private readonly Guid m_ValidateActionId = new ValidateSettings().TypeId;
		private readonly Guid m_ValidateSkippedActionId =
			new ValidateSkippedSettings().TypeId;
		private readonly Guid m_DelayedApplyActionId = new DelayedApplySettings().TypeId;
		private readonly Guid m_OnHoldActionId = new OnHoldActionSettings().TypeId;

		/// <summary>
		/// Hard coded private, to be unlocked Action Type Id's
		/// </summary>
		private readonly IActionSettings[] m_UnlockableActionIds = new IActionSettings[]
		{
			new ValidateSettings(),
			new OrganizeSettings(),
			new ValidateSkippedSettings(),
			new OrganizeSkippedSettings()
		};

		/// <summary>
		/// Mail Box Action Type Ids requiring Validation
		/// </summary>
		private readonly Guid[] m_ForValidationIds = new Guid[]
		{
			new ValidateSettings().TypeId,
			new OrganizeSettings().TypeId,
			new ValidateSkippedSettings().TypeId,
			new OrganizeSkippedSettings().TypeId
		};
		#endregion
		#endregion
		#region Statistics

		/// <summary>
		/// Method exposing all documents except the ones being processed or those leaving the
		/// import or email folder, so the user doesn't know they are there.
		/// Post Conditon: All documents in all action queues, plus sets not having yet all their
		/// documents ready for validation, so that when no documents means no work to do
		/// </summary>
		public int[] DocumentCounts
		{
			get
			{
				int importedFileCount;
				lock (Lock)
				{
					importedFileCount = m_ActionQueues.TryGetValue(m_ImportedFileActionId, out SortedList<DateTime, ActionQueueItem> queue) ? queue.Count : 0;
					// The values are: waiting work, which is Imported File plus active sets;
					// documents in all other queues; and waiting work less the entries ready for
					// validation.
					return new int[]  {
						importedFileCount + m_ActiveSetIds.Count,
						m_ActionQueues.Values.Sum(actionQueue => actionQueue.Count) - importedFileCount,
						importedFileCount + m_ActiveSetIds.Count - m_DocumentsForValidation.Count };
				}
			}
		}

		/// <summary>
		/// Enumerates every document queue and attached count
		/// </summary>
		/// <returns>Dictionary of action Ids and document counts</returns>
		public Dictionary<Guid, int> QueuesDocumentCounts()
		{
			lock (Lock)
			{

				Dictionary<Guid, int> retValue = m_ActionQueues
					.Where(kvpActionQueue => 0 < kvpActionQueue.Value.Count)
					.ToDictionary(kvpActionQueue => kvpActionQueue.Key,
						kvpActionQueue => kvpActionQueue.Value.Count);
				if (0 < m_ActiveSetIds.Count)
				{
					// Guid.Empty is used as the key for the count of active sets, since no action
					// has that Id.
					retValue.Add(Guid.Empty, m_ActiveSetIds.Count);
				}
				// The prioritized count is always added, even when it is zero.
				retValue.Add(new Guid("{1E554AE5-069E-4120-8D57-1BA81DA95AF0}"), m_Prioritized.Count);
				return retValue;
			}
		}
		/// <summary>
		/// Enumerates every document count by user/group/email/name and action Id
		/// </summary>
		/// <returns>Dictionary of group/user/email names and dictionary of action Id's and document counts</returns>
		public Dictionary<string, IDictionary<Guid, int>> ActionsDocumentCounts()
		{
			lock (Lock)
			{
				Dictionary<string, IDictionary<Guid, int>> retValue =
					new Dictionary<string, IDictionary<Guid, int>>();
				foreach (KeyValuePair<string, IDictionary<Guid, List<DocumentCountInfo>>> kvpDocumentUser in m_Documents)
				{
					// Server session keys start with "U[server" because DocumentAvailable
					// lowercases them. They are left out, and only validation-type actions are
					// counted.
					if (!kvpDocumentUser.Key.StartsWith("U[server"))
					{
						IDictionary<Guid, int> idActionCount = new Dictionary<Guid, int>();
						foreach (KeyValuePair<Guid, List<DocumentCountInfo>> kvpActionDocument in kvpDocumentUser.Value)
						{
							if (m_ForValidationIds.Contains(kvpActionDocument.Key))
							{
								idActionCount.Add(kvpActionDocument.Key, kvpActionDocument.Value.Count);
							}
						}
						retValue.Add(kvpDocumentUser.Key, idActionCount);
					}
				}
				return retValue;
			}
		}
		#endregion
		internal bool DocumentAvailable(Guid workflowId)
		{
			lock (Lock)
			{
				return m_ActionQueues.Values
					.SelectMany(actionQueue => actionQueue.Values)
					.Any(queueItem => workflowId.Equals(
						queueItem.Document.WorkflowDefinition.WorkflowId));
			}
		}
		/// <summary>
		/// Method to detect whether a document in any queue is locked
		/// </summary>
		/// <param name="documentId">Id of document searched</param>
		/// <returns>Flags whether the document is locked or not</returns>
		internal bool IsDocumentLocked(DateTime documentId)
		{
			lock (Lock)
			{
				return m_ActionQueues.Values
					.SelectMany(actionQueue => actionQueue.Values)
					.Any(queueItem => documentId.Equals(
						queueItem.Document.Id) && null != queueItem.Document.Lock);
			}
		}

		/// <summary>
		/// Given an array of groups the user belongs to, and an action type identifier,
		/// determines how many documents are available.
		/// Override return of existence of document for filtered workflows
		/// </summary>
		/// <param name="userName">Name of the current user</param>
		/// <param name="groupNames">All groups this user belongs to, empty if disconnected</param>
		/// <param name="workflows">Filtered workflow list</param>
		/// <param name="actionId">Current action Id</param>
		/// <returns>Count of documents available for the given parmeters</returns>
		public int DocumentsAvailable(string userName, string[] groupNames, Workflows workflows, Guid actionId)
		{
			int retValue = 0;
			if (Guid.Empty != actionId)
			{
				lock (m_DocumentsLock)
				{
					// Keys are a type letter plus the lowercased name: "U" for users and "G" for
					// groups. Unreserved documents sit under "U" alone. Those are not counted here
					// unless userName is empty.
					if (m_Documents.TryGetValue("U" + userName.ToLower(), out IDictionary<Guid, List<DocumentCountInfo>> documentCountIdsPerUser)
						&& documentCountIdsPerUser.TryGetValue(actionId, out List<DocumentCountInfo> documentIds))
					{
						retValue += workflows.All ? documentIds.Count :
							documentIds.Count(documentCountInfo => workflows.WorkflowIds.Contains(documentCountInfo.WorkflowId));
					}
					foreach (string groupName in groupNames)
					{
						if (m_Documents.TryGetValue("G" + groupName.ToLower(), out IDictionary<Guid, List<DocumentCountInfo>> documentCountIdsPerGroup)
							&& documentCountIdsPerGroup.TryGetValue(actionId, out List<DocumentCountInfo> groupDocumentIds))
						{
							retValue += workflows.All ? groupDocumentIds.Count :
								groupDocumentIds.Count(documentCountInfo => workflows.WorkflowIds.Contains(documentCountInfo.WorkflowId));
						}
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Clears all action queues, usually after a document archive deletion 
		/// </summary>
		internal void ClearActionQueues()
		{
			lock (Lock)
			{
				// Both dictionaries are replaced rather than cleared. Threads that took the old
				// reference before this call keep a consistent snapshot.
				m_ActionQueues = new Dictionary<Guid, SortedList<DateTime, ActionQueueItem>>();
				lock (m_DocumentsLock)
				{
					m_Documents = new Dictionary<string, IDictionary<Guid, List<DocumentCountInfo>>>();
				}
			}
		}

		/// <summary>
		/// Ensures a unique document Id in the system.
		/// </summary>
		/// <param name="startId">Optional Id used to check, default = DateTime.Now</param>
		/// <returns>A unique document Id</returns>
		internal DateTime NewDocumentId(DateTime startId = new DateTime())
		{
			// New document Id
			int retryCtr;
			DateTime retValue;
			lock (Lock)
			{
				// A default value means no start Id was given, so the search starts from the
				// current time.
				if (startId.Equals(default(DateTime)))
				{
					// Default start Id is the current time
					startId = DateTime.Now;
				}
				// Examine new Id, to be used, unless exceptions occur or directories already exist
				retryCtr = 0;
				while (true)
				{
					// Prepare to check a new set of Ids
					startId += TimeSpan.FromMilliseconds(1);
					// Remove ticks keeping Ids unique even if milliseconds is lost due to serialization
					retValue = WfDocument.NormalizeId(startId);
					string directory = DocumentManager.Instance.DocumentDirectory(retValue);
					string emailSetDirectory = DocumentManager.Instance.DocumentEmailSetDirectory(retValue);
					string setDirectory = DocumentManager.Instance.DocumentSetDirectory(retValue);
					if (!Directory.Exists(directory)
						&& !Directory.Exists(emailSetDirectory)
						&& !Directory.Exists(setDirectory))
					{
						// Creating the directory reserves the Id on disk. Later calls will find it
						// and skip it.
						try
						{
							// Create document directory, the Id is unique
							Util.CreateDirectory(directory);
							// Document directory was created, now keep it reserved
							break;  // Exit loop, Id found
						}
						catch (UnauthorizedAccessException)
						{
							// This can happen with third party PDF tools or antivirus programs
							if (1000 < ++retryCtr)
							{
								// 1.000 times is quite enough, anything happened
								throw;
							}
						}
					}
				}
			}
			return retValue;
		}

		#region Document Loading/Saving

		/// <summary>
		/// Called after deserializing a document from disk when MetaServer starts
		/// </summary>
		/// <param name="document">The document to load</param>
		internal void LoadDocument(WfDocument document)
		{
			lock (Lock)
			{
				// Maintain priority
				if (document.Prioritized)
				{
					// Prioritized documents are registered before queueing so that the counts
					// include them as soon as loading finishes.
					IncPrioritized(document.Id);
				}
				// Initial load sequence
				AddWorkflowDocument(document.WorkflowDefinition.WorkflowId, document.Id);
				// Add to action queues
				AppendReadyToActionQueues(document);
			}
		}
		#endregion

		/// <summary>
		/// Register new document Id for faster access when getting oldest document Id
		/// </summary>
		/// <param name="workflowId">Workflow Id</param>
		/// <param name="documentId">Document Id</param>
		public void AddWorkflowDocument(Guid workflowId, DateTime documentId)
		{
			lock (Lock)
			{
				// Get or create a new workflow registry where we add the document Id
				if (!m_WorkflowDocumentIds.TryGetValue(workflowId, out List<DateTime> documentIds))
				{
					documentIds = new List<DateTime>();
					m_WorkflowDocumentIds.Add(workflowId, documentIds);
				}
				// Add document Id
				if (!documentIds.Contains(documentId))
				{
					documentIds.Add(documentId);
				}
			}
		}
		/// <summary>
		/// Register document Id out of it for faster access when getting oldest document Id
		/// </summary>
		/// <param name="workflowId">Workflow Id</param>
		/// <param name="documentId">Document Id</param>
		public void RemoveWorkflowDocument(Guid workflowId, DateTime documentId)
		{
			lock (Lock)
			{
				// Remove document from a registered workflow
				if (m_WorkflowDocumentIds.TryGetValue(workflowId, out List<DateTime> documentIds)
					&& documentIds.Contains(documentId))
				{
					documentIds.Remove(documentId);
					// If no more documents under a workflow, remove workflow from dictionary
					if (0 == documentIds.Count)
					{
						m_WorkflowDocumentIds.Remove(workflowId);
					}
				}
			}
		}
		/// <summary>
		/// Register new document set for workflow
		/// </summary>
		/// <param name="workflowId">Workflow Id</param>
		/// <param name="documentSetId">Document set's Document Id</param>
		public void AddWorkflowSet(Guid workflowId, DateTime documentSetId)
		{
			lock (Lock)
			{
				// Get or create a new workflow registry where we add the document Id
				if (!m_WorkflowSetIds.TryGetValue(workflowId, out List<DateTime> documentSetIds))
				{
					documentSetIds = new List<DateTime>();
					m_WorkflowSetIds.Add(workflowId, documentSetIds);
				}
				// Add document Id
				if (!documentSetIds.Contains(documentSetId))
				{
					documentSetIds.Add(documentSetId);
				}
			}
		}
		/// <summary>
		/// Register complete document set out of it
		/// </summary>
		/// <param name="workflowId">Workflow Id</param>
		/// <param name="documentSetId">Document set's Document Id</param>
		public void RemoveWorkflowSet(Guid workflowId, DateTime documentSetId)
		{
			lock (Lock)
			{
				// Remove document set from a registered workflow
				if (m_WorkflowSetIds.TryGetValue(workflowId, out List<DateTime> documentSetIds)
					&& documentSetIds.Contains(documentSetId))
				{
					documentSetIds.Remove(documentSetId);
					// If no more documents under a workflow, remove workflow from dictionary
					if (0 == documentSetIds.Count)
					{
						m_WorkflowSetIds.Remove(workflowId);
					}
				}
			}
		}
		/// <summary>
		/// Enumerates documents oustanding and sets being processed by workflow
		/// </summary>
		/// <returns></returns>
		public Dictionary<Guid, int[]> WorkflowsDocumentCounts()
		{
			lock (Lock)
			{
				return m_WorkflowDocumentIds.ToDictionary(kvp => kvp.Key,
					kvp => new int[] { kvp.Value.Count, m_WorkflowSetIds.TryGetValue(kvp.Key, out List<DateTime> sets) ? sets.Count : 0 });
			}
		}

		/// <summary>
		/// Remove a document from all managers before a new action process.
		/// It is expected to be added again later calling AppendReadyToActionQueues
		/// if there are more actions to do.
		/// </summary>
		/// <param name="workflowId">Workflow Id</param>
		/// <param name="documentId">Document Id</param>
		/// <param name="documentSetId">Document Id's to make DocumentSetId, or MinValue for simpliest case</param>
		internal void RemoveFromAllActionQueues(Guid workflowId, DateTime documentId, DateTime documentSetId)
		{
			// Remove from all action queues
			foreach (SortedList<DateTime, ActionQueueItem> actionQueue in m_ActionQueues.Values)
			{
				actionQueue.Remove(documentId);
			}
			// A MinValue set Id means a single document, which only needs its own validation entry
			// removed.
			if (DateTime.MinValue != documentSetId)
			{
				// Remove from Set actions queues if not reserved
				foreach (IDictionary<DateTime, List<DateTime>> setIdsDictionary in
					new IDictionary<DateTime, List<DateTime>>[] { m_SetIdsForValidation, m_SetIdsBeingProcessed })
				{
					if (setIdsDictionary.TryGetValue(documentSetId, out List<DateTime> documentIds))
					{
						if (documentIds.Contains(documentId))
						{
							documentIds.Remove(documentId);
						}
						if (0 == documentIds.Count)
						{
							setIdsDictionary.Remove(documentSetId);
						}
					}
				}
				// Remove document from list of all active sets
				if (m_ActiveSetIds.TryGetValue(documentSetId, out List<DateTime> activeIds))
				{
					if (activeIds.Contains(documentId))
					{
						activeIds.Remove(documentId);
					}
					// When the last active document of a set leaves, the set no longer counts as
					// active for its workflow either.
					if (0 == activeIds.Count)
					{
						m_ActiveSetIds.Remove(documentSetId);
						RemoveWorkflowSet(workflowId, documentSetId);
					}
				}
				// This document might be ready or no more for global set validation (affects Validate only, but Validate documents can be handled one by one too)
				UpdateDocumentsForValidation(documentSetId);
			}
			else
			{
				// Single documents still for global validation when no more active documents and they are moved to initial action queue
				m_DocumentsForValidation.Remove(documentId);
			}
			// This document is no longer available, out of any ActionQueue
			DocumentNotAvailable(documentId);
		}
		/// <summary>
		/// Update each document set list for Validation and Organization when there are no more documents
		/// being validated, so the set is ready for validation and organization.
		/// Also determines if a set is no longer ready for validation or organization which means it shouldn't be
		/// </summary>
		/// <param name="documentSetId">Document Id to make DocumentSetId</param>
		private void UpdateDocumentsForValidation(DateTime documentSetId)
		{
			// The set is first removed and then added again only if it has documents ready for
			// validation and none being processed. This keeps it in the list at most once.
			m_DocumentsForValidation.Remove(documentSetId);
			if (m_SetIdsForValidation.TryGetValue(documentSetId, out List<DateTime> documentIds)
				&& !m_SetIdsBeingProcessed.TryGetValue(documentSetId, out documentIds))
			{
				m_DocumentsForValidation.Add(documentSetId);
			}
		}
		/// <summary>
		/// Appends document
		/// If being validated, this document cannot be removed from any queue, as it belongs to the
		/// validation but there's no rule editing program for actions past validation action.
		/// If this document is being added, a set is not being edited, so the set should be removed
		/// from all collections not to process it until the operator opens all documents in the
		/// set again for edition.
		/// </summary>
		/// <param name="document">The document whose statuses will be analyzed to determine
		/// into which queue it should be added, be put in validation, and be marked as available,
		/// whose equivalent document in the ActionQueue is being modified</param>
		private void AppendReadyToActionQueues(WfDocument document)
		{
			IActionSettings[] actions = document.WorkflowDefinition.Actions;
			for (int actionIndex = 0; actionIndex < actions.Length; actionIndex++)
			{
				if (ActionState.Ready == document.WorkflowStatus.ActionsStates[actionIndex].State)
				{
					Guid actionTypeId = actions[actionIndex].TypeId;
					bool forValidation = m_ForValidationIds.Contains(actionTypeId);
					// Is it a set?
					if (null != document.SetInfo
						&& DateTime.MinValue != document.SetInfo.Id)
					{
						// Add set to all active sets, because they are handled separately
						if (!m_ActiveSetIds.TryGetValue(document.SetInfo.Id, out List<DateTime> documentIds))
						{
							documentIds = new List<DateTime>();
							m_ActiveSetIds.Add(document.SetInfo.Id, documentIds);
						}
						if (!documentIds.Contains(document.Id))
						{
							documentIds.Add(document.Id);
						}
						// Register as a set starting process
						AddWorkflowSet(document.WorkflowDefinition.WorkflowId, document.SetInfo.Id);
						// Add a document to group of documents in set
						IDictionary<DateTime, List<DateTime>> setIdsDictionary =
							forValidation ? m_SetIdsForValidation : m_SetIdsBeingProcessed;
						if (!setIdsDictionary.TryGetValue(document.SetInfo.Id, out documentIds))
						{
							documentIds = new List<DateTime>();
							setIdsDictionary.Add(document.SetInfo.Id, documentIds);
						}
						if (!documentIds.Contains(document.Id))
						{
							documentIds.Add(document.Id);
						}
						// Status is ready for validation if all documents in set are not being validated now
						UpdateDocumentsForValidation(document.SetInfo.Id);
					}
					else
					{
						// Single documents are also kept in the Imported File Action queue
						if (!(m_ActionQueues.TryGetValue(m_ImportedFileActionId, out SortedList<DateTime, ActionQueueItem> importedQueue)
							&& importedQueue.ContainsKey(document.Id)))
						{
							AppendToActionQueue(m_ImportedFileActionId, false, document, 0);
						}
						if (forValidation && !m_DocumentsForValidation.Contains(document.Id))
						{
							m_DocumentsForValidation.Add(document.Id);
						}
					}
					// A document Ready in several actions is queued once per action. Each queue
					// holds it at most once, because Add throws on a duplicate Id.
					AppendToActionQueue(actionTypeId, forValidation, document, actionIndex);
					DocumentAvailable(document.Id, document.WorkflowDefinition.WorkflowId, document.ReserveKey, actionTypeId);
				}
			}
		}
		/// <summary>
		/// Add a document to a given Action Queue
		/// </summary>
		/// <param name="actionId">The current action Id</param>
		/// <param name="forValidation">Flags whether the document is for validation</param>
		/// <param name="document">The document to add</param>
		/// <param name="actionIndex">Index of the action in the document's workflow</param>
		private void AppendToActionQueue(Guid actionId, bool forValidation, WfDocument document, int actionIndex)
		{
			if (!m_ActionQueues.TryGetValue(actionId, out SortedList<DateTime, ActionQueueItem> actionQueue))
			{
				actionQueue = new SortedList<DateTime, ActionQueueItem>();
				m_ActionQueues.Add(actionId, actionQueue);
			}
			// Remove values from documents in validation queue before they are being validated
			if (forValidation)
			{
				// Field values are dropped when a document enters a validation queue, so memory is
				// not held while it waits. They are loaded again when needed.
				document.ValuesLoaded = false;
				document.FieldValues.Clear();
			}
			actionQueue.Add(document.Id, new ActionQueueItem(document, actionIndex));
		}
		#region Open/Close Document
		#region Document Content

		/// <summary>
		/// Gets the path of unmodified eml file
		/// </summary>
		/// <param name="documentId">Document Id to get the file path from</param>
		/// <returns>File name of unmodified eml file</returns>
		internal string GetDocumentEmlFileName( RemoteDocumentId documentId )
		{
			WfDocument retValue =
				GetDocument(documentId, "Get");
			return Path.Combine(
				DocumentManager.Instance.DocumentEmailDirectory(retValue.Id),
				retValue.Email.EmlFileName );
		}
		/// <summary>
		/// Gets the path of processed pdf file
		/// </summary>
		/// <param name="documentId">Document Id to get the file path from</param>
		/// <returns>File name of processed pdf file</returns>
		internal string GetDocumentPdfFileName( RemoteDocumentId documentId )
		{
			WfDocument retValue =
				GetDocument(documentId, "Get");
			return Path.Combine(
				DocumentManager.Instance.DocumentProcessedDirectory(retValue.Id),
				retValue.DiskDocument.DiskFiles[ 0 ].ProcessedFileName );
		}
		/// <summary>
		/// Gets the path of the fast processed pdf file if it exists, otherwise of the processed pdf file
		/// </summary>
		/// <param name="documentId">Document Id to get the file path from</param>
		/// <returns>File name of processed pdf file</returns>
		internal string GetDocumentFastPdfFileName( RemoteDocumentId documentId )
		{
			WfDocument document =
				GetDocument(documentId, "Get");
			string retValue = Path.Combine(
				DocumentManager.Instance.DocumentProcessedDirectory(document.Id),
				document.DiskDocument.DiskFiles[ 0 ].ProcessedFileName );
			string fastFileName = Path.ChangeExtension( retValue, ".Fast.PDF" );
			if ( File.Exists( fastFileName ) )
			{
				retValue = fastFileName;
			}
			return retValue;
		}
		/// <summary>
		/// Gets the path of processed thumbnails pdf file
		/// </summary>
		/// <param name="documentId">Document Id to get the file path from</param>
		/// <returns>File name of processed thumbnails pdf file</returns>
		internal string GetDocumentThumbnailsPdfFileName( RemoteDocumentId documentId )
		{
			WfDocument retValue =
				GetDocument(documentId, "Get");
			return Path.ChangeExtension(
					Path.Combine( DocumentManager.Instance.DocumentProcessedDirectory( retValue.Id ),
						retValue.DiskDocument.DiskFiles[ 0 ].ProcessedFileName ),
					".Thumbnails.PDF" );
		}
		/// <summary>
		/// Gets the path of the imported file
		/// </summary>
		/// <param name="documentId">Document Id to get the file path from</param>
		/// <returns>File name of the imported file</returns>
		internal string GetDocumentImportedFileName( RemoteDocumentId documentId )
		{
			WfDocument retValue =
				GetDocument(documentId, "Get");
			return retValue.ImportedFileName( DocumentManager.Instance.DocumentCreatedFilesDirectory( retValue.Id ),
				DocumentManager.Instance.DocumentCreatedFilesDirectory(retValue.SetInfo.Id), 
				retValue.SetInfo.Id != new SetInfo().Id  );
		}
		/// <summary>
		/// Gets a reference to a document in any queue, no matter who has locked it. Internal to DocumentQueues
		/// </summary>
		/// <param name="documentId">The Ids to recognize the document and the queue where it belongs</param>
		/// <returns>Reference to the document</returns>
		private WfDocument GetDocument(RemoteDocumentId documentId, string verb)
		{
			return GetDocument( documentId, out int actionIndex, verb );
		}
		internal int GetDocumentActionIndex(RemoteDocumentId documentId)
		{
			lock (Lock)
			{
				try
				{
					return m_ActionQueues[ documentId.ActionId ][ documentId.Id ].ActionIndex;
				}
				catch
				{
					// -1 means the document is not in that queue, including when the queue itself
					// does not exist.
					return -1;
				}
			}
		}
		/// <summary>
		/// Gets a reference to a document in any queue, no matter who has opened it, internal to DocumentQueues
		/// </summary>
		/// <param name="documentId">The Ids to recognize the document and the queue where it belongs</param>
		/// <param name="actionIndex">Action index in the document's history. Index in the document which is needed, so we know which eml or pdf file to use</param>
		/// <returns>Associated Document</returns>
		internal WfDocument GetDocument(RemoteDocumentId documentId, out int actionIndex, string verb)
		{
			lock (Lock)
			{
				try
				{
					ActionQueueItem item = m_ActionQueues[ documentId.ActionId ][ documentId.Id ];
					actionIndex = item.ActionIndex;
					return item.Document;
				}
				catch
				{
					throw new DocumentNotFoundException( documentId.Id, documentId.ActionId, verb );
				}
			}
		}

		/// <summary>
		/// Gets a RemoteDocument instance from an open document, no matter who has opened it, internal to DocumentQueues
		/// </summary>
		/// <param name="documentId">The Ids to recognize the document and the queue where it belongs</param>
		/// <param name="actionIndex">Action index, passed as uninitialized</param>
		/// <param name="verb">Required method name to add to exception message when thrown</param>
		/// <returns>Document Header</returns>
		internal RemoteDocument GetDocumentHeader(RemoteDocumentId documentId, out int actionIndex, string verb)
		{
			lock (Lock)
			{
				bool wasValuesLoaded = true;
				try
				{
					// Start searching
					ActionQueueItem item = null;
					// Without action Id, search the document in all queues
					if (Guid.Empty == documentId.ActionId)
					{
						foreach (KeyValuePair<Guid, SortedList<DateTime, ActionQueueItem>> kvp in m_ActionQueues)
						{
							if (kvp.Value.TryGetValue(documentId.Id, out ActionQueueItem actionQueueItem))
							{
								// Search is used to locate action Id, not used to return document header
								documentId.ActionId = kvp.Key;
								item = actionQueueItem;
								break;
							}
						}
					}
					else
					{
						item = m_ActionQueues[ documentId.ActionId ][ documentId.Id ];
					}
					if (null == item)
					{
						throw new Exception("Document not found");
					}
					actionIndex = item.ActionIndex;
					wasValuesLoaded = item.Document.ValuesLoaded;
					return WorkflowService.RemoteDocument( documentId.ActionId, item.Document, actionIndex );
				}
				catch
				{
					throw new DocumentNotFoundException( documentId.Id, documentId.ActionId, verb );
				}
				finally
				{
					// If the values were unloaded before the call, they are unloaded again after
					// the header is built, so the call leaves memory as it found it.
					if (!wasValuesLoaded)
					{
						UnloadDocumentFieldValues( documentId );
					}
				}
			}
		}
		#endregion
		#region Server Status

		/// <summary>
		/// Determines whether a document is marked to be processed, that is, if it was created
		/// before the last time the workflow was modified so document rules should be reset.
		/// This is called just when queueing instead of when dequeueing, so operators don't
		/// have to wait for processing a document which will be anyway reprocessed
		/// </summary>
		/// <param name="workflowId">Workflow to be checked</param>
		/// <param name="timeStamp">Id time stamp of the document</param>
		/// <returns>Flags whether the document should not be processed</returns>
		internal bool IsToBeProcessed(Guid workflowId, DateTime timeStamp)
		{
			lock (Lock)
			{
				// True only when a request exists for the workflow and its KeepTimeStamp is later
				// than the given time stamp.
				return m_DocumentsToBeProcessed.TryGetValue(workflowId, out DocumentProcessing status) && status.KeepTimeStamp > timeStamp;
			}
		}
		/// <summary>
		/// Returns a list of sets that have to be deleted or restored when a workflow is modified.
		/// Sets already in last action (where only DeleteSetCommand() can be performed) 
		/// are to be deleted, other documents are to be restored from Import queue
		/// </summary>
		/// <param name="workflowId">Workflow to be checked</param>
		/// <param name="keepTimeStamp">The time stamp to decide whether to process or not</param>
		/// <returns>The Ids of sets to be restored by the sender</returns>
		internal List<DateTime> SetsToBeRestored(Guid workflowId, DateTime keepTimeStamp)
		{
			List<DateTime> retValue = new List<DateTime>();
			// We have to check all queues that are not the imported file queue
			foreach (Guid actionId in
				// Keys are copied so the queues can be modified meanwhile
				m_ActionQueues.Keys.ToArray().Where(actionId => actionId != m_ImportedFileActionId))
			{
				if (m_ActionQueues.TryGetValue(actionId, out SortedList<DateTime, ActionQueueItem> actionQueue))
				{
					foreach (WfDocument document in actionQueue.Values.Select(queueItem => queueItem.Document))
					{
						if (DateTime.MinValue != document.SetInfo.Id
							&& workflowId == document.WorkflowDefinition.WorkflowId
							&& keepTimeStamp > document.WorkflowDefinition.TimeStamp
							&& !retValue.Contains(document.SetInfo.Id))
						{
							retValue.Add(document.SetInfo.Id);
						}
					}
				}
			}
			// Any earlier request for the workflow is replaced, because Dictionary.Add throws on
			// an existing key.
			if (m_DocumentsToBeProcessed.ContainsKey(workflowId))
			{
				m_DocumentsToBeProcessed.Remove(workflowId);
			}
			// Register the new processing request for this workflow
			m_DocumentsToBeProcessed.Add(workflowId,
				new DocumentProcessing(keepTimeStamp, ProcessingType.ReloadWorkflow));
			return retValue;
		}
		/// <summary>
		/// Looks for documents related to a set Id and deletes them all
		/// </summary>
		/// <param name="setId">The set Id to recognize the document set in any queue</param>
		internal void DeleteDocumentsOfSet(DateTime setId)
		{
			List<WfDocument> documentsToDelete = new List<WfDocument>();
			// We have to check all queues that are not the imported file queue
			foreach (Guid actionId in
				// Keys are copied so the queues can be modified meanwhile
				m_ActionQueues.Keys.ToArray().Where(actionId => actionId != m_ImportedFileActionId))
			{
				if (m_ActionQueues.TryGetValue(actionId, out SortedList<DateTime, ActionQueueItem> actionQueue))
				{
					foreach (WfDocument document in actionQueue.Values.Select(queueItem => queueItem.Document))
					{
						if (setId.Equals(document.SetInfo.Id))
						{
							// Locked documents cannot be deleted now. They are recorded, and
							// CloseDocument deletes them when they are closed.
							if (null != document.Lock)
							{
								// Delete when closing
								m_DocumentsToBeDeleted.Add(document.Id);
								ServerSettings.Instance.DocumentsToBeDeleted = m_DocumentsToBeDeleted;
							}
							else
							{
								documentsToDelete.Add(document);
							}
						}
					}
				}
			}
			// Delete the unlocked documents of the set
			foreach (var documentToDelete in documentsToDelete)
			{
				FinishDocument(documentToDelete, true);
			}
		}

		/// <summary>
		/// Determines which documents are to be deleted or restored a by a given workflow,
		/// that is, those created before keepTimeStamp.
		/// Counts the processed documents, that is, those which were not created before
		/// the last modification, and returns the count for progress bar completion
		/// </summary>
		/// <param name="workflowId">Current workflow</param>
		/// <param name="keepTimeStamp">Time stamp of the keeper session to select processed documents</param>
		/// <param name="processing">How to process when closing depending on the response to processing dialog</param>
		/// <param name="documentCount">The amount of documents to set process</param>
		/// <param name="documents">The list of documents returned, depending on selected processing</param>
		/// <param name="lockedCount">How many locked documents to count them and repeat later</param>
		/// <returns>The amount of processed documents counted</returns>
		internal int ProcessDocuments(Guid workflowId, DateTime keepTimeStamp,
			ProcessingType processing, int documentCount, out List<WfDocument> documents, out int lockedCount )
		{
			// Remove documents to be deleted which no longer exist
			RefreshDocumentsToBeDeleted();
			// Remove processing requests which are already completed
			RefreshWorkflowsToBeProcessed();
			// New document processing request
			m_DocumentsToBeProcessed.Remove( workflowId );
			m_DocumentsToBeProcessed.Add( workflowId,
				new DocumentProcessing( keepTimeStamp, processing ) );
			int retValue = 0;
			lockedCount = 0;
			documents = new List<WfDocument>();
			// We have to check all queues that are not the imported file queue
			foreach (Guid actionId in
				// Keys are copied so the queues can be modified meanwhile
				m_ActionQueues.Keys.ToArray().Where( actionId => actionId != m_ImportedFileActionId ) )
			{
				if ( m_ActionQueues.TryGetValue( actionId, out SortedList<DateTime, ActionQueueItem> actionQueue ) )
				{
					foreach ( WfDocument document in actionQueue.Values.Select( queueItem => queueItem.Document ) )
					{
						// For ReloadWorkflow, documents of sets are left alone, since
						// SetsToBeRestored handles them. Discard and other types handle every
						// document.
						if ( ProcessingType.ReloadWorkflow != processing
							|| DateTime.MinValue == document.SetInfo.Id ) // Don't need to do anything for sets
						{
							if ( workflowId == document.WorkflowDefinition.WorkflowId
								&& keepTimeStamp > document.WorkflowDefinition.TimeStamp )
							{
								// retValue counts every matching document, including locked ones.
								// Only the first documentCount unlocked matches are returned.
								// Example: with a documentCount of 10 and 25 matches, 2 of them
								// locked, at most 10 documents are returned and the method returns
								// 25.
								retValue++;
								if ( null != document.Lock )
								{
									// We must wait until the document is closed and processed
									lockedCount++;
								}
								else if ( retValue <= documentCount )
								{
									documents.Add( document );
								}
							}
						}
					}
				}
			}
			if ( ProcessingType.Delete == processing )
			{
				foreach ( var document in documents )
				{
					FinishDocument( document, true );
				}
			}
			// The request is kept while any matching document is locked, so closing that document
			// applies the processing later.
			if ( 0 == lockedCount )    // Repeat until no more matching documents to be processed
			{
				m_DocumentsToBeProcessed.Remove( workflowId );
			}
			ServerSettings.Instance.DocumentsToBeProcessed = m_DocumentsToBeProcessed;
			return retValue;
		}

		/// <summary>
		/// Opens and closes several documents as validated
		/// </summary>
		/// <param name="documents">The documents to be closed</param>
		/// <param name="userName">Current user name</param>
		/// <param name="groupNames">Array of groups current user belongs to</param>
		/// <param name="computerName">Current computer name</param>
		/// <returns>Ids of the documents closed</returns>
		internal DateTime[] OkDocuments(RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName)
		{
			lock (Lock)
			{
				List<DateTime> retValue = new List<DateTime>();
				foreach (RemoteDocumentIdEx document in documents)
				{
					try
					{
						int actionIndex = document.ActionIndex;
						OpenDocument(document.DocumentId, userName, groupNames, ref actionIndex, true, ActionState.Open);
						// Branch 3 and validatedAs 1 close the document as validated.
						CloseDocument(document.DocumentId, userName, null, false, actionIndex, 3, 1, computerName, userName, -1, string.Empty, Array.Empty<string>(), false, null, null, null, null);
						retValue.Add(document.DocumentId.Id);
					}
					catch
					{
						// Documents that cannot be handled are skipped
					}
				}
				return retValue.ToArray();
			}
		}
		/// <summary>
		/// Opens and closes several documents as deleted
		/// </summary>
		/// <param name="documents">The documents to be deleted</param>
		/// <param name="userName">Current user name</param>
		/// <param name="groupNames">Array of groups current user belongs to</param>
		/// <param name="computerName">Current computer name</param>
		/// <returns>Ids of the documents deleted</returns>
		internal DateTime[] DeleteDocuments(RemoteDocumentIdEx[] documents, string userName, string[] groupNames, string computerName)
		{
			lock (Lock)
			{
				List<DateTime> retValue = new List<DateTime>();
				foreach (RemoteDocumentIdEx document in documents)
				{
					try
					{
						int actionIndex = document.ActionIndex;
						OpenDocument(document.DocumentId, userName, groupNames, ref actionIndex, true, ActionState.Open);
						// Branch 6 and validatedAs 3 close the document as deleted, with error
						// number 0 and the message "Deleted".
						CloseDocument(document.DocumentId, userName, null, false, actionIndex, 6, 3, computerName, userName, 0, "Deleted", Array.Empty<string>(), false, null, null, null, null);
						retValue.Add(document.DocumentId.Id);
					}
					catch
					{
						// Documents that cannot be handled are skipped
					}
				}
				return retValue.ToArray();
			}
		}
		/// <summary>
		/// Removes a document from the queues and deletes it
		/// </summary>
		/// <param name="document">The document to delete</param>
		internal void DeleteDocument(WfDocument document)
		{
			FinishDocument(document, true);
		}
		#endregion
		#region Prioritized/Directory Counts

		/// <summary>
		/// Registers a prioritized document
		/// </summary>
		/// <param name="documentId">Document Id</param>
		internal void IncPrioritized(DateTime documentId)
		{
			lock (Lock)
			{
				if (!m_Prioritized.Contains(documentId))
				{
					m_Prioritized.Add(documentId);
				}
			}
		}
		/// <summary>
		/// Unregisters a prioritized document
		/// </summary>
		/// <param name="documentId">Document Id</param>
		internal void DecPrioritized(DateTime documentId)
		{
			lock (Lock)
			{
				if (m_Prioritized.Contains(documentId))
				{
					m_Prioritized.Remove(documentId);
				}
			}
		}
		/// <summary>
		/// Gets the count of documents of an import folder
		/// </summary>
		/// <param name="countDirectory">Import folder</param>
		/// <returns>Count of documents</returns>
		internal int DirectoryDocuments(string countDirectory)
		{
			if (!string.IsNullOrEmpty(countDirectory))
			{
				lock (Lock)
				{
					if (m_DirectoryDocuments.TryGetValue(countDirectory, out int count))
					{
						return count;
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Increments the count of documents of an import folder
		/// </summary>
		/// <param name="countDirectory">Import folder</param>
		internal void IncDirectoryDocument(string countDirectory)
		{
			if (!string.IsNullOrEmpty(countDirectory))
			{
				lock (Lock)
				{
					if (m_DirectoryDocuments.TryGetValue(countDirectory, out int count))
					{
						m_DirectoryDocuments[countDirectory] = count + 1;
						return;
					}
					m_DirectoryDocuments.Add(countDirectory, 1);
				}
			}
		}
		/// <summary>
		/// Decrements the count of documents of an import folder
		/// </summary>
		/// <param name="countDirectory">Import folder</param>
		internal void DecDirectoryDocument(string countDirectory)
		{
			if (!string.IsNullOrEmpty(countDirectory))
			{
				lock (Lock)
				{
					if (m_DirectoryDocuments.TryGetValue(countDirectory, out int count))
					{
						// A count that reaches zero removes the folder's entry, so
						// DirectoryDocuments returns 0 for it.
						if (count > 1)
						{
							m_DirectoryDocuments[countDirectory] = count - 1;
							return;
						}
						m_DirectoryDocuments.Remove(countDirectory);
					}
				}
			}
		}
		#endregion
		#region Multiple Reserve/Unreserve

		/// <summary>
		/// Reserves multiple documents by given type (user, mailbox or form name) and name.
		/// </summary>
		/// <param name="documentIds">The identifiers of documents to reserve</param>
		/// <param name="reserveMode">As expressed in enumerated type above</param>
		/// <param name="reserveName">The name of the user or group to add or strip, if wanted</param>
		/// <returns>Identifier of reserved documents</returns>
		internal DateTime[] ReserveDocuments(RemoteDocumentId[] documentIds, int reserveMode, string reserveName)
		{
			List<DateTime> retValue = new List<DateTime>();
			if (0 != documentIds.Length)
			{
				lock (Lock)
				{
					Guid actionId = Guid.Empty;
					SortedList<DateTime, ActionQueueItem> actionQueue = null;
					foreach (RemoteDocumentId remoteDocumentId in documentIds)
					{
						if (actionId != remoteDocumentId.ActionId)
						{
							actionQueue = m_ActionQueues[ remoteDocumentId.ActionId ];
						}
						foreach (ActionQueueItem queueItem in actionQueue.Values)
						{
							WfDocument document = queueItem.Document;
							// Matching unlocked document? Unreserved yet?
							if (document.Id == remoteDocumentId.Id
								&& null == document.Lock
								&& string.IsNullOrEmpty(document.ReserveKey))
							{
								document.ReserveKey =
									ExtractRuleEditReserve.ReserveKey(reserveMode, reserveName);
								// The reservation is saved to disk, and the availability counts
								// move to the new reserve key.
								DocumentManager.Instance.SaveDocument(document);
								retValue.Add(remoteDocumentId.Id);
								Guid currentActionId = document.WorkflowDefinition.Actions[queueItem.ActionIndex].TypeId;
								DocumentAvailable(document.Id, document.WorkflowDefinition.WorkflowId, document.ReserveKey, currentActionId);
							}
						}
					}
				}
			}
			return retValue.ToArray();
		}
		/// <summary>
		/// Determines whether a document is filtered out or not.
		/// </summary>
		/// <param name="document">Document whose field is compared to the filter</param>
		/// <param name="workflowFilterFieldId">Cache of filter field Ids by workflow</param>
		/// <param name="filterFieldName">Empty to return document, or list of values matching field</param>
		/// <param name="filterValues">The values to compare, whether to return the document</param>
		/// <returns>True if document is filtered out, false if it belongs in list</returns>
		private static bool IsFiltered(WfDocument document, IDictionary<Guid, Guid> workflowFilterFieldId, string filterFieldName, string[] filterValues)
		{
			if (string.IsNullOrEmpty(filterFieldName))
			{
				return false;    // No filtering, return document
			}
			switch (filterFieldName)
			{
				case "Workflow":
					return !filterValues.Contains(document.WorkflowDefinition.Name);
				case "Date created":
					// Dates are compared in the invariant format with milliseconds, so filter
					// values must use exactly that text.
					return !filterValues.Contains(document.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
				case "Reserved by":
					// The reserve key's first character is a type prefix. The appended space keeps
					// Substring(1) from throwing on an empty key, so an empty key compares as an
					// empty string.
					return !filterValues.Contains((document.ReserveKey + " ").Substring(1).Trim());
				default:
					{
						WorkflowDefinition workflowDefinition = document.WorkflowDefinition;
						Guid workflowId = workflowDefinition.WorkflowId;
						// Guid.Empty is cached for a workflow without a matching field label, so
						// the label search runs once per workflow. Such documents compare against
						// an empty value.
						if (!workflowFilterFieldId.TryGetValue(workflowId, out Guid fieldId))
						{
							// No key found to check it is not in the dictionary so we don't look for it again for each document
							Field filterField = workflowDefinition.Fields.FirstOrDefault(fld => 0 == string.Compare(filterFieldName, fld.FieldLabel, StringComparison.CurrentCultureIgnoreCase));
							fieldId = filterField?.Id ?? Guid.Empty;
							workflowFilterFieldId.Add(workflowId, fieldId);
						}
						string fieldValue = string.Empty;
						if (Guid.Empty != fieldId)
						{
							// The document file is read again from disk because queued documents
							// may have had their field values unloaded.
							fieldValue = DocumentManager.Instance.DeserializeDocument(DocumentManager.Instance.DocumentFileName(document.Id)).FieldValues.GetValue(fieldId).Value.Text(true);
						}
						return !filterValues.Any(value => 0 == string.Compare(value, fieldValue, StringComparison.CurrentCultureIgnoreCase));
					}
			}
		}

		/// <summary>
		/// Determines whether a reserved document can be read by a given user or group
		/// </summary>
		/// <param name="reserveKey">Identifier of user or group the document was reserved to</param>
		/// <param name="userName">Current user name to be match</param>
		/// <param name="groupNames">Name of all groups the current user belongs to to be match</param>
		/// <param name="groupsWithoutUser">Groups already checked not to contain the user</param>
		/// <param name="reservedOnly">Flags whether only reserved documents are available</param>
		/// <returns>Flags whether the document is available to me</returns>
		private static bool IsAvailableToMe(string reserveKey, string userName, string[] groupNames,
			List<string> groupsWithoutUser, bool reservedOnly)
		{
			return ExtractRuleEditReserve.IsAvailableToMe(reserveKey, userName, groupNames, groupsWithoutUser, reservedOnly);
		}

		/// <summary>
		/// Checks if a reserved document can be opened by a given user or group
		/// </summary>
		/// <param name="reserveKey">Identifier of user or group the document was reserved to</param>
		/// <param name="userName">Current user name to be match</param>
		/// <param name="groupNames">Name of all groups the current user belongs to to be match</param>
		/// <exception cref="DocumentReservedException">Throws exception if matching is not found, to avoid opening a document not reserved for the current user or group</exception>
		private static void CheckIfReservedForMe(string reserveKey, string userName, string[] groupNames)
		{
			if (ReservedUser(reserveKey, out string reservedName))
			{
				// This is a user name, not a group
				if (0 != string.Compare(reservedName, userName, StringComparison.CurrentCultureIgnoreCase))
				{
					throw new DocumentReservedException(reservedName);
				}
			}
			// The reserved group is not one of the current user's groups
			else if (groupNames.All(groupName => 0 != string.Compare(reservedName, groupName, StringComparison.CurrentCultureIgnoreCase)))
			{
				// At this point we know it is a group name, not a user name, so we should check it belongs to the current user
				if (!string.IsNullOrEmpty(MsEnvironment.DomainName))
				{
					using (PrincipalContext context = new PrincipalContext(ContextType.Domain))
					{
						using (UserPrincipal user = UserPrincipal.FindByIdentity(context, userName))
						{
							if (null != user
								&& user.IsMemberOf(context, IdentityType.Name, reservedName))
							{
								return;
							}
						}
					}
				}
				throw new DocumentReservedException( reservedName );
			}
		}
		/// <summary>
		/// Determines if a reserved key is a user name and provides a label
		/// to the group or user reserved name if so
		/// </summary>
		/// <param name="reserveKey">User name or undefined group</param>
		/// <param name="reservedName">Label if there is a user name</param>
		/// <returns>Flags whether the reserve key is a user name</returns>
		private static bool ReservedUser(string reserveKey, out string reservedName)
		{
			return ExtractRuleEditReserve.ReservedUser(reserveKey, out reservedName);
		}
		/// <summary>
		/// Removes reserve names from document queue and database documents
		/// </summary>
		/// <param name="documentIds">Array of document identifiers to be unreseved by</param>
		/// <returns>Identifiers of unreserved documents</returns>
		internal DateTime[] UnreserveDocuments(RemoteDocumentId[] documentIds)
		{
			List<DateTime> retValue = new List<DateTime>();
			if (0 != documentIds.Length)
			{
				lock (Lock)
				{
					Guid actionId = Guid.Empty;
					SortedList<DateTime, ActionQueueItem> actionQueue = null;
					foreach (RemoteDocumentId remoteDocumentId in documentIds)
					{
						if (actionId != remoteDocumentId.ActionId)
						{
							actionId = remoteDocumentId.ActionId;
							actionQueue = m_ActionQueues[ actionId ];
						}
						foreach (ActionQueueItem queueItem in actionQueue.Values)
						{
							WfDocument document = queueItem.Document;
							// Matching unlocked document? Reserved?
							if (document.Id == remoteDocumentId.Id
								&& null == document.Lock
								&& !string.IsNullOrEmpty(document.ReserveKey))
							{
								document.ReserveKey = string.Empty;
								DocumentManager.Instance.SaveDocument(document);
								retValue.Add(remoteDocumentId.Id);
								Guid currentActionId = document.WorkflowDefinition.Actions[queueItem.ActionIndex].TypeId;
								DocumentAvailable(document.Id, document.WorkflowDefinition.WorkflowId, document.ReserveKey, currentActionId);
							}
						}
					}
				}
			}
			return retValue.ToArray();
		}
		#endregion
		#region Document Selection

		/// <summary>
		/// This method performs document selection for previous document, at a given
		/// action queue, taking into account whether locked or reserved for user or group
		/// </summary>
		/// <param name="workflows">List of workflows to check</param>
		/// <param name="documentId">Server also sends the current action Id, to find the proper ActionQueue</param>
		/// <param name="userName">Current user name</param>
		/// <param name="groupNames">Array of current user's groups to check</param>
		/// <param name="reservedOnly">Flags search for only reserved documents</param>
		/// <param name="filterFieldName">Empty to return document, or label of first field to check</param>
		/// <param name="filterValues">Empty to return document, or containing value to match field</param>
		/// <param name="actionIndex">Argument to return the action index in the document's history list</param>
		/// <returns>Previous document to be opened, or null if none is matching the criteria</returns>
		internal WfDocument OpenPrevDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames,
			bool reservedOnly, string filterFieldName, string[] filterValues, out int actionIndex)
		{
			// Default invalid value for action index
			actionIndex = -1;
			lock (Lock)
			{
				CheckConcurrentUsers(documentId.ActionId, userName);
				// To determine which queue is to be used
				if (m_ActionQueues.TryGetValue(documentId.ActionId, out SortedList<DateTime, ActionQueueItem> actionQueue)
					&& 0 < actionQueue.Count)
				{
					WfDocument previousMatchingDocument = null;
					ActionQueueItem previousMatchingDocumentOther = null;
					IDictionary<Guid, Guid> workflowFilterFieldId = new Dictionary<Guid, Guid>();
					// To keep user names we have already successfully called User Principal on
					List<string> groupsWithoutUser = new List<string>();
					// Loop through each document in the queue
					foreach (ActionQueueItem queueItem in actionQueue.Values)
					{
						WfDocument document = queueItem.Document;
						// Not locked? Is it my document, is it filtered out?
						if (null == document.Lock
							// Which workflow?
							&& (workflows.All || workflows.WorkflowIds.Contains(document.WorkflowDefinition.WorkflowId))
							// Not reserved or reserved for me?
							&& IsAvailableToMe(document.ReserveKey, userName, groupNames, groupsWithoutUser, reservedOnly)
							&& !IsFiltered(document, workflowFilterFieldId, filterFieldName, filterValues))
						{
							// Previous documents have a lower Id
							if (document.Id < documentId.Id)
							{
								// Keep the latest one
								actionIndex = queueItem.ActionIndex;
								previousMatchingDocument = queueItem.Document;
							}
							else if (document.Id != documentId.Id)
							{
								// Never take the current document as the Previous one
								previousMatchingDocumentOther = queueItem;
							}
						}
					}

					// The search wraps around: with no earlier match, the last later match is
					// used. The current document itself is never chosen.
					if (null == previousMatchingDocument && null != previousMatchingDocumentOther)
					{
						// No previous document, we use the last one different than the current one
						actionIndex = previousMatchingDocumentOther.ActionIndex;
						previousMatchingDocument = previousMatchingDocumentOther.Document;
					}

					if (null != previousMatchingDocument)
					{
						// Lock and change status for open
						previousMatchingDocument.Lock = new DocumentLock(userName);
						previousMatchingDocument.WorkflowStatus.ActionsStates[actionIndex].State = ActionState.Open;
						// Record open action, so a double exit on the same level does not result in a set being sent
						previousMatchingDocument.History.Add(new HistoryOpen
						{ActionIndex = actionIndex,
							ActionEditingIndex = previousMatchingDocument.WorkflowDefinition.Actions[ actionIndex ].EditingActionIndex,
							ActionTypeId = previousMatchingDocument.WorkflowDefinition.Actions[ actionIndex ].TypeId,
							ActionLabel = previousMatchingDocument.WorkflowDefinition.Actions[ actionIndex ].Label});
						DocumentManager.Instance.SaveDocument(previousMatchingDocument);
						// Queue is already updated, but status must be updated quickly and consistently for other threads
						DocumentAvailable(previousMatchingDocument.Id, previousMatchingDocument.WorkflowDefinition.WorkflowId,
							"U" + ("[Server " + MsEnvironment.UserName + "]").ToLower(),
							documentId.ActionId);
						RemoveConcurrentUser( documentId.ActionId, userName );
						return previousMatchingDocument;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// This method performs document selection for next document, at a given
		/// action queue, taking into account whether locked or reserved for user or group
		/// </summary>
		/// <param name="workflows">List of workflows to check</param>
		/// <param name="documentId">Server also sends the current action Id, to find the proper ActionQueue</param>
		/// <param name="userName">Current user name</param>
		/// <param name="groupNames">Array of current user's groups to check</param>
		/// <param name="reservedOnly">Flags search for only reserved documents</param>
		/// <param name="reservedFirst">Flags search for both, but first search for reserved documents,
		/// only used if reservedOnly is false</param>
		/// <param name="filterFieldName">Empty to return document, or label of first field to check</param>
		/// <param name="filterValues">Empty to return document, or containing value to match field</param>
		/// <param name="actionIndex">Argument to return the action index in the document's history list</param>
		/// <returns>Next document to be opened, or null if none is matching the criteria</returns>
		internal WfDocument OpenNextDocument(Workflows workflows, RemoteDocumentId documentId, string userName,
			string[] groupNames, bool reservedOnly, bool reservedFirst, string filterFieldName, string[] filterValues, out int actionIndex)
		{
			// Default invalid value for action index
			actionIndex = -1;
			int delay = 0;
			lock (Lock)
			{
				CheckConcurrentUsers(documentId.ActionId, userName);
				// To determine which queue is to be used
				if (m_ActionQueues.TryGetValue(documentId.ActionId, out SortedList<DateTime, ActionQueueItem> actionQueue)
					&& 0 < actionQueue.Count)
				{
					// To keep user names we have already successfully called User Principal on
					List<string> groupsWithoutUser = new List<string>();
					ActionQueueItem nextMatchingDocumentOther = null;
					// Server sessions are identified by a name starting with "[Server". They skip
					// reservations and filters.
					if (userName.StartsWith("[Server"))
					{
						// Server connections get the first unlocked document
						if (documentId.ActionId != m_DelayedApplyActionId)
						{
							// Select the first unlocked document with no filters
							foreach (ActionQueueItem queueItem in actionQueue.Values)
							{
								WfDocument document = queueItem.Document;
								if (null == document.Lock)
								{
									// Which workflow?
									if (workflows.All || workflows.WorkflowIds.Contains(document.WorkflowDefinition.WorkflowId))
									{
										nextMatchingDocumentOther = queueItem;
										break;
									}
								}
							}
							// Documents of sets are only taken when the set header exists
							if (null != nextMatchingDocumentOther
								&& DateTime.MinValue != nextMatchingDocumentOther.Document.SetInfo.Id)
							{
								// A document that belongs to a set is only handed to a server
								// session once the set header file exists. Otherwise nothing is
								// returned and the caller is delayed 500 ms.
								if (!File.Exists(Path.Combine(
										Path.Combine(
											DocumentManager.Instance.DocumentSetDirectory(nextMatchingDocumentOther.Document.SetInfo.Id),
											"Set"),
										"Set.CBMSSetHeader")))
								{
									delay = 500;
									// Don't execute
									nextMatchingDocumentOther = null;
								}
							}
						}
						else
						{
							// Unlocked documents by the user who validated them
							IDictionary<string, SortedList<DateTime, ActionQueueItem>> mailBoxQueues =
								new Dictionary<string, SortedList<DateTime, ActionQueueItem>>();
							ActionQueueItem firstMatchingDocument;
							DateTime firstReadyForDelayedApply;
							ActionQueueItem delayedMatchingDocument;
							DateTime delayedReadyForDelayedApply;
							foreach (ActionQueueItem queueItem in actionQueue.Values)
							{
								WfDocument document = queueItem.Document;
								if (null == document.Lock)
								{
									// Delayed Apply documents are grouped by the user who
									// validated them and sorted by ReadyForDelayedApply within
									// each group.
									if (!mailBoxQueues.TryGetValue(document.Validated.UserName, out SortedList<DateTime, ActionQueueItem> mailBoxQueue))
									{
										mailBoxQueue = new SortedList<DateTime, ActionQueueItem>();
										mailBoxQueues.Add(document.Validated.UserName, mailBoxQueue);
									}
									DateTime time = queueItem.Document.WorkflowStatus.ActionsStates[
										queueItem.ActionIndex].ReadyForDelayedApply;
									// Avoid key collisions adding a millisecond
									for (; mailBoxQueue.ContainsKey(time); time += new TimeSpan(0, 0, 0, 0, 1)) ;
									mailBoxQueue.Add(time, queueItem);
								}
							}
							{
								// Earliest document among users with a single document
								firstMatchingDocument = null;
								// DateTime.Now serves as an upper bound. Only documents that
								// became ready before now can be chosen.
								firstReadyForDelayedApply = DateTime.Now;
								// Earliest document among users with more documents
								delayedMatchingDocument = null;
								delayedReadyForDelayedApply = DateTime.Now;
								foreach (SortedList<DateTime, ActionQueueItem> mailBoxQueue in mailBoxQueues.Values)
								{
									ActionQueueItem queueItem = mailBoxQueue.First().Value;
									DateTime readyForDelayedApply =
										queueItem.Document.WorkflowStatus.ActionsStates[queueItem.ActionIndex].ReadyForDelayedApply;
									// Users with several waiting documents are served first.
									// Within that group, the user whose first document waited
									// longest wins.
									if (1 < mailBoxQueue.Count)
									{
										if (readyForDelayedApply < delayedReadyForDelayedApply)
										{
											delayedMatchingDocument = queueItem;
											delayedReadyForDelayedApply = readyForDelayedApply;
										}
									}
									else if (readyForDelayedApply < firstReadyForDelayedApply)
									{
										firstMatchingDocument = queueItem;
										firstReadyForDelayedApply = readyForDelayedApply;
									}
								}
								// We should select a queue with more than one document from the same user...
								if (null != delayedMatchingDocument)
								{
									nextMatchingDocumentOther = delayedMatchingDocument;
									// Move it one day back, to handle the next one, if any, until it is empty
									nextMatchingDocumentOther.Document.WorkflowStatus.ActionsStates[
										delayedMatchingDocument.ActionIndex].ReadyForDelayedApply -= new TimeSpan(1, 0, 0, 0);
								}
								else
								{
									// ... otherwise the first enqueued document
									nextMatchingDocumentOther = firstMatchingDocument;
								}
							}
						}
					}
					else
					{
						IDictionary<Guid, Guid> workflowFilterFieldId = new Dictionary<Guid, Guid>();
						if (reservedOnly)
						{
							foreach (ActionQueueItem queueItem in actionQueue.Values)
							{
								WfDocument document = queueItem.Document;
								// Not locked? Is it my document, is it filtered out?
								if (null == document.Lock
									// Which workflow?
									&& (workflows.All || workflows.WorkflowIds.Contains(document.WorkflowDefinition.WorkflowId))
									// Not reserved or reserved for me?
									&& IsAvailableToMe(document.ReserveKey, userName, groupNames, groupsWithoutUser, reservedOnly)
									&& !IsFiltered(document, workflowFilterFieldId, filterFieldName, filterValues)
									// Only document higher than the previous one
									&& document.Id > documentId.Id)
								{
									nextMatchingDocumentOther = queueItem;
									break;
								}
							}
						}
						else if (reservedFirst)
						{
							ActionQueueItem previousReservedDocument = null;
							foreach (ActionQueueItem queueItem in actionQueue.Values)
							{
								WfDocument document = queueItem.Document;
								// Not locked? Is it my document, is it filtered out?
								if (null == document.Lock
									// Which workflow?
									&& (workflows.All || workflows.WorkflowIds.Contains(document.WorkflowDefinition.WorkflowId)))
								{    // Now we have two options: reserved or not
									// Documents before the current one are only a fallback. A
									// reserved one replaces an unreserved one that was found
									// earlier.
									if (document.Id < documentId.Id)
									{    // Previous documents
										if (null == previousReservedDocument)
										{
											// Not reserved or reserved for me?
											if (IsAvailableToMe(document.ReserveKey, userName, groupNames, groupsWithoutUser, false)
												&& !IsFiltered(document, workflowFilterFieldId, filterFieldName, filterValues))
											{
												previousReservedDocument = queueItem;
											}
										}
										// When finding any reserved document we replace for any non reserved previous found
										else if (string.IsNullOrEmpty(previousReservedDocument.Document.ReserveKey)
											// Not reserved or reserved for me?
											&& IsAvailableToMe(document.ReserveKey, userName, groupNames, groupsWithoutUser, false)
											&& !IsFiltered(document, workflowFilterFieldId, filterFieldName, filterValues))
										{
											previousReservedDocument = queueItem;
										}
									}
									else if (document.Id > documentId.Id
										&& !IsFiltered(document, workflowFilterFieldId, filterFieldName, filterValues))
									{    // Only document higher than the previous one
										// Keep the first non reserved document we find
										if (string.IsNullOrEmpty(document.ReserveKey))
										{
											if (null == nextMatchingDocumentOther)
											{
												nextMatchingDocumentOther = queueItem;
											}
										}
										// So we return if available any reserved document
										else if (IsAvailableToMe(document.ReserveKey, userName, groupNames, groupsWithoutUser, false))    // Not reserved or reserved for me?
										{
											nextMatchingDocumentOther = queueItem;
											break;
										}
									}
								}
							}
							if (null == nextMatchingDocumentOther)
							{    // None found, return the first matching reserved
								nextMatchingDocumentOther = previousReservedDocument;
							}
							else if (null != previousReservedDocument && string.IsNullOrEmpty(nextMatchingDocumentOther.Document.ReserveKey)
								&& !string.IsNullOrEmpty(previousReservedDocument.Document.ReserveKey))
							{    // A reserved previous document takes precedence over a non reserved next one
								nextMatchingDocumentOther = previousReservedDocument;
							}
						}
						else
						{
							ActionQueueItem previousDocument = null;
							foreach (ActionQueueItem queueItem in actionQueue.Values)
							{
								WfDocument document = queueItem.Document;
								// Not locked? Is it my document, is it filtered out?
								if (null == document.Lock
									// Which workflow?
									&& (workflows.All || workflows.WorkflowIds.Contains(document.WorkflowDefinition.WorkflowId))
									// Not reserved or reserved for me?
									&& IsAvailableToMe(document.ReserveKey, userName, groupNames, groupsWithoutUser, false)
									&& !IsFiltered(document, workflowFilterFieldId, filterFieldName, filterValues))
								{
									// The search wraps around. If nothing matches after the
									// current document, the earliest matching one before it is
									// used.
									if (document.Id < documentId.Id)    // Previous documents
									{
										// Keep the first previous document
										if (null == previousDocument)
										{
											previousDocument = queueItem;
										}
									}
									// Only document higher than the previous one
									else if (document.Id > documentId.Id)
									{
										nextMatchingDocumentOther = queueItem;
										break;
									}
								}
							}
							if (null == nextMatchingDocumentOther)
							{    // None found, return the first previous one
								nextMatchingDocumentOther = previousDocument;
							}
						}
					}
					if (null != nextMatchingDocumentOther)
					{
						// Lock and change status for open
						actionIndex = nextMatchingDocumentOther.ActionIndex;
						WfDocument nextMatchingDocument = nextMatchingDocumentOther.Document;
						nextMatchingDocument.Lock = new DocumentLock(userName);
						nextMatchingDocument.WorkflowStatus.ActionsStates[actionIndex].State = ActionState.Open;
						// Record open action, so a double exit on the same level does not result in a set being sent
						if (m_DelayedApplyActionId != nextMatchingDocument.WorkflowDefinition.Actions[ actionIndex ].TypeId)
						{
							nextMatchingDocument.History.Add(new HistoryOpen
							{ActionIndex = actionIndex,
								ActionEditingIndex = nextMatchingDocument.WorkflowDefinition.Actions[ actionIndex ].EditingActionIndex,
								ActionTypeId = nextMatchingDocument.WorkflowDefinition.Actions[ actionIndex ].TypeId,
								ActionLabel = nextMatchingDocument.WorkflowDefinition.Actions[actionIndex].Label });
						}
							// Everything settled, we save new status
							DocumentManager.Instance.SaveDocument(nextMatchingDocument);
						// Queue is already updated, but status must be updated quickly and consistently for other threads
						DocumentAvailable(nextMatchingDocument.Id, nextMatchingDocument.WorkflowDefinition.WorkflowId,
							"U" + ("[Server " + MsEnvironment.UserName + "]").ToLower(),
							documentId.ActionId);
						AddConcurrentUser( documentId.ActionId, userName );
						return nextMatchingDocument;
					}
				}
			}
			// The sleep happens outside the lock so that other threads are not blocked while the
			// set header is awaited.
			if ( 0 < delay )
			{
				// Give the set time to be completed
				Thread.Sleep( delay );
			}
			return null;
		}

		/// <summary>
		/// Removes reference to field values from a document, so we can precess more
		/// documents without memory leaking effect
		/// </summary>
		/// <param name="documentId">Document identifiers to be searched in any queue</param>
		internal void UnloadDocumentFieldValues(RemoteDocumentId documentId)
		{
			lock (Lock)
			{
				ActionQueueItem queueItem;
				try
				{
					queueItem = m_ActionQueues[ documentId.ActionId ][ documentId.Id ];
				}
				catch
				{
					    throw new DocumentNotFoundException( documentId.Id, documentId.ActionId, "Unload" );
				}
				WfDocument document = queueItem.Document;
				document.ValuesLoaded = false;
				document.FieldValues.Clear();
			}
		}
		#endregion
		#region Opening

		/// <summary>
		/// Locks a given document with the given user name, internal to DocumentQueues
		/// </summary>
		/// <param name="documentId">The Ids to recognize the document and the queue where it belongs</param>
		/// <param name="userName">Name of user creatign the lock</param>
		/// <param name="actionIndex">Index of action managing the document</param>
		/// <returns>Document</returns>
		internal WfDocument LockDocument(RemoteDocumentId documentId, string userName, int actionIndex)
		{
			lock (Lock)
			{
				// To determine which queue is to be used
				ActionQueueItem queueItem;
				try
				{
					queueItem = m_ActionQueues[ documentId.ActionId ][ documentId.Id ];
				}
				catch
				{
					throw new DocumentNotFoundException(documentId.Id, documentId.ActionId, "Lock");
				}
				WfDocument document = queueItem.Document;
				if (null != document.Lock)
				{
					throw new DocumentLockedException(document.Lock.UserName);
				}
				else if (queueItem.ActionIndex != actionIndex)
				{
					Guid currentActionId;
					try
					{
						currentActionId = document.WorkflowDefinition.Actions[queueItem.ActionIndex].TypeId;
					}
					catch
					{
						throw new DocumentNotAvailableException(queueItem.ActionIndex);
					}
					throw new DocumentNotAvailableException(queueItem.ActionIndex, currentActionId);
				}
				else
				{
					document.Lock = new DocumentLock(userName);
					return document;
				}
			}
		}
		/// <summary>
		/// This method unlocks a locked document for a given user, which is not necesarily the document manager.
		/// After this method is called, the document may be edited, reserved or those things.
		/// </summary>
		/// <param name="documentId">To determine which queue to search for the locked document</param>
		/// <param name="userName">Current user as recorded in the document lock</param>
		internal void UnlockDocument(RemoteDocumentId documentId, string userName)
		{
			// The document is looked up outside the lock. A missing document raises
			// DocumentNotFoundException before any lock check.
			WfDocument document = GetDocument(documentId, "Unlock");
			lock (Lock)
			{
				if (null == document.Lock)
				{
					throw new ExpectingDocumentLockException();
				}
				// Without user name any lock can be removed
				if (!string.IsNullOrEmpty(userName)
					&& 0 != string.Compare(userName, document.Lock.UserName, StringComparison.CurrentCultureIgnoreCase))
				{
					throw new DocumentLockedException(document.Lock.UserName);
				}
				document.Lock = null;
			}
		}

		/// <summary>
		/// Opens a document locking it with current user name,
		/// </summary>
		/// <param name="documentId">To determine which queue to search for the locked document</param>
		/// <param name="userName">Current user as recorded in the document lock</param>
		/// <param name="groupNames">Arrayl of current user groups</param>
		/// <param name="actionIndex">Action index of the document being edited</param>
		/// <param name="checkReserved">Flags whether the reservation is checked</param>
		/// <param name="state">State the action is set to</param>
		/// <returns>The opened document</returns>
		internal WfDocument OpenDocument(RemoteDocumentId documentId, string userName, string[] groupNames, ref int actionIndex, bool checkReserved = true,
			ActionState state = ActionState.Open)
		 {
			lock (Lock)
			{
				CheckConcurrentUsers(documentId.ActionId, userName);
				// To determine which queue is to be used
				ActionQueueItem queueItem;
				try
				{
					queueItem = m_ActionQueues[ documentId.ActionId ][ documentId.Id ];
				}
				catch
				{
					throw new DocumentNotFoundException(documentId.Id, documentId.ActionId, "Open");
				}
				WfDocument document = queueItem.Document;
				// The reservation is checked before the lock test, so a reserved document reports
				// DocumentReservedException even when it is also locked.
				if (checkReserved
					&& !string.IsNullOrEmpty(document.ReserveKey))
				{
					CheckIfReservedForMe(document.ReserveKey, userName, groupNames);
				}
				if (null != document.Lock)
				{
					throw new DocumentLockedException(document.Lock.UserName);
				}
				else if (queueItem.ActionIndex != actionIndex)
				{
					Guid currentActionId;
					try
					{
						currentActionId = document.WorkflowDefinition.Actions[queueItem.ActionIndex].TypeId;
					}
					catch
					{
						// Action index may be beyond array index
						throw new DocumentNotAvailableException(queueItem.ActionIndex);
					}
					throw new DocumentNotAvailableException(queueItem.ActionIndex, currentActionId);
				}
				else
				{
					document.Lock = new DocumentLock(userName);
					// Opening a Delayed Apply document skips that action and reopens the last
					// action done. If no action was done, the action two steps back is used. The
					// document is then requeued under that action.
					if (m_DelayedApplyActionId.Equals(documentId.ActionId))
					{
						// Delayed Apply action is skipped
						document.WorkflowStatus.ActionsStates[ actionIndex ].State = ActionState.Skipped;
						// Go back to the last action done
						actionIndex = -1 == document.LastActionDoneIndex ? actionIndex - 2 : document.LastActionDoneIndex;
						// The document is set to Ready before requeueing so that
						// AppendReadyToActionQueues places it in the earlier action's queue. It is
						// then switched to the requested state below.
						document.WorkflowStatus.ActionsStates[ actionIndex ].State = ActionState.Ready;
						// documentId is changed in place, so the caller and DocumentAvailable see
						// the new action Id.
						documentId.ActionId = document.WorkflowDefinition.Actions[ actionIndex ].TypeId;
						// Requeue the document in its new action
						RemoveFromAllActionQueues( document.WorkflowDefinition.WorkflowId, document.Id, document.SetInfo.Id );
						AppendReadyToActionQueues( document );
					}
					// Set the requested state and record the open action
					document.WorkflowStatus.ActionsStates[ actionIndex ].State = state;
					document.History.Add(new HistoryOpen
					{ActionIndex = actionIndex,
						ActionEditingIndex = document.WorkflowDefinition.Actions[ actionIndex ].EditingActionIndex,
						ActionTypeId = document.WorkflowDefinition.Actions[ actionIndex ].TypeId,
						ActionLabel = document.WorkflowDefinition.Actions[ actionIndex ].Label });
					// Everything settled, we save new status
					DocumentManager.Instance.SaveDocument(document);
					// Queue is already updated, but status must be updated quickly and consistently for other threads
					DocumentAvailable(document.Id, document.WorkflowDefinition.WorkflowId,
						"U" + ("[Server " + MsEnvironment.UserName + "]").ToLower(),
						documentId.ActionId);
					AddConcurrentUser( documentId.ActionId, userName );
					return document;
				}
			}
		}
		/// <summary>
		/// Concurrent user control hook, currently without effect
		/// </summary>
		/// <param name="actionId">Current action Id</param>
		/// <param name="userName">Current user</param>
		private void CheckConcurrentUsers(Guid actionId, string userName)
		{
		}
		/// <summary>
		/// Concurrent user control hook, currently without effect
		/// </summary>
		/// <param name="actionId">Current action Id</param>
		/// <param name="userName">Current user</param>
		private void AddConcurrentUser(Guid actionId, string userName)
		{
		}
		/// <summary>
		/// Concurrent user control hook, currently without effect
		/// </summary>
		/// <param name="actionId">Current action Id</param>
		/// <param name="userName">Name of user</param>
		private void RemoveConcurrentUser(Guid actionId, string userName)
		{
		}
		#endregion
		#region Closing

		/// <summary>
		/// This function releases a document lock and commits the modifications to its data.
		/// This method is valid only for a selected document, that is, in a document opening
		/// sequence, otherwise an exception will be thrown.
		/// Valid only for the valid user name passed in the arguments.
		/// </summary>
		/// <param name="documentId">To determine which queue to search for the locked document</param>
		/// <param name="userName">User who must hold the lock, empty for any</param>
		/// <param name="actionStatusSettings">Settings to be saved for the action</param>
		/// <param name="duplicate">If true, we need to create a new document according to the split rule document type definitions,
		/// otherwise we go on with the current document</param>
		/// <param name="actionIndex">Index of the current action</param>
		/// <param name="nextActionOffsetIndex">Next action index offset, to determine which one to execute</param>
		/// <param name="validatedAs">Number casted to validated enumerated type, -1 no modification at all</param>
		/// <param name="validateComputerName">Name of the machine it was validated by</param>
		/// <param name="validateUserName">Name of the user who validated it</param>
		/// <param name="errorNumber">Error number</param>
		/// <param name="errorMessage">Used in conjunction with validated as argument</param>
		/// <param name="errorException">Keep details on exceptions</param>
		/// <param name="selectedBody">Keep mark of returned email body</param>
		/// <param name="selectedAttachmentIndexes">Keep mark of returned email attachments</param>
		/// <param name="selectedLinks">Keep mark of returned uri links extracted from email body</param>
		/// <param name="fieldValues">The field values to fill the document out of</param>
		/// <param name="separateDocuments">Special document type new documents</param>
		internal void CloseDocument(RemoteDocumentId documentId, string userName, byte[] actionStatusSettings,
			bool duplicate, int actionIndex, int nextActionOffsetIndex, int validatedAs,
			string validateComputerName, string validateUserName, int errorNumber, string errorMessage, string[] errorException,
			bool selectedBody, int[] selectedAttachmentIndexes, string[] selectedLinks,
			IDictionary<Guid, FieldValue> fieldValues,
			SeparateDocuments separateDocuments)
		{
			WfDocument document = GetDocument(documentId, "Close");
			CloseDocument(document, userName, actionStatusSettings,
				duplicate, actionIndex, nextActionOffsetIndex, validatedAs,
				validateComputerName, validateUserName, errorNumber, errorMessage, errorException,
				selectedBody, selectedAttachmentIndexes, selectedLinks,
				fieldValues,
				separateDocuments);

		}

		/// <summary>
		/// Saves a locked document and releases its lock
		/// </summary>
		/// <param name="document">The document to release</param>
		internal void ReleaseDocument(WfDocument document)
		{
			lock (Lock)
			{
				if (null == document.Lock)
				{
					throw new ExpectingDocumentLockException();
				}
				DocumentManager.Instance.SaveDocument(document);
				document.Lock = null;
			}
		}
		/// <summary>
		/// Close a document.
		/// Very complex document status changing algorithm:
		/// 1. Document rules: concatenation, separation and field input.
		/// 2. Validated status: success, error, ignore error.
		/// 3. Three actions to update: the updated document, the next action, and the
		/// updated status due to next action and new validaiton status.
		/// </summary>
		/// <param name="document">The document whose state and history are being modified</param>
		/// <param name="userName">Who has to be the current locker of this document to modify</param>
		/// <param name="actionStatusSettings">Settings to be saved for the action</param>
		/// <param name="duplicate">
		/// If true, we need to create a new document according to the split rule document type definitions,
		/// otherwise we go on with the current document</param>
		/// <param name="actionIndex">Index of action in document's action queue</param>
		/// <param name="nextActionOffsetIndex">Index of next action offset. First may be zero.</param>
		/// <param name="validatedAs">Validated type, -1 for no modification</param>
		/// <param name="validateComputerName">Computer name that entered validation data</param>
		/// <param name="validateUserName">User name that entered validation data</param>
		/// <param name="errorNumber">Error number</param>
		/// <param name="errorMessage">If not empty, error number and message are stored</param>
		/// <param name="errorException">In case any exception occurs</param>
		/// <param name="selectedBody">Keep mark of returned email body</param>
		/// <param name="selectedAttachmentIndexes">Keep mark of returned email attachments</param>
		/// <param name="selectedLinks">Keep mark of returned uri links extracted from email body</param>
		/// <param name="fieldValues">Dictionary of document field values</param>
		/// <param name="separateDocuments">Special document type new documents</param>
		internal void CloseDocument(WfDocument document, string userName, byte[] actionStatusSettings,
			bool duplicate, int actionIndex, int nextActionOffsetIndex, int validatedAs,
			string validateComputerName, string validateUserName, int errorNumber, string errorMessage, string[] errorException,
			bool selectedBody, int[] selectedAttachmentIndexes, string[] selectedLinks,
			IDictionary<Guid, FieldValue> fieldValues,
			SeparateDocuments separateDocuments)
		{
			lock (Lock)
			{
				if (null == document.Lock)
				{
					throw new ExpectingDocumentLockException();
				}
				else if (!string.IsNullOrEmpty(userName)
					&& 0 != string.Compare(userName, document.Lock.UserName, StringComparison.CurrentCultureIgnoreCase))
				{
					throw new DocumentLockedException(document.Lock.UserName);
				}
				var actionSettings = document.WorkflowDefinition.Actions[actionIndex];
				int[][] nextOffsets;
				// Branch index 3 is the "go on" branch. Error details are cleared unless the
				// current action is Error; in that case the document is sent back to the action it
				// came from.
				if (3 == nextActionOffsetIndex)
				{
					// If error message is cleaned, we take off the number too
					if (-2 == errorNumber)
					{
						document.Validated.ErrorNumber = 0;
						document.Validated.ErrorMessage = string.Empty;
						document.Validated.ErrorException = Array.Empty<string>();
					}
					if (!(actionSettings is ErrorSettings))
					{
						document.Validated.ErrorNumber = 0;
						document.Validated.ErrorMessage = string.Empty;
						document.Validated.ErrorException = Array.Empty<string>();
					}
					// Return to the last action before Error
					else
					{
						int nextActionIndex = -2;
						// Search history in reverse order
						int index = document.History.Count;
						// Walk the history backwards to find the action to return to after Error.
						// The sentinel -2 means "not yet decided". A close of action 0 sets it to
						// -1, so the next older close is taken as the target. If no such close is
						// found, nextActionIndex stays negative and the document follows offset
						// branch 1 instead.
						while ((index -= 1) >= 0)
						{
							// Look from last history items to the first one
							if (document.History[index] is HistoryClose close)
							{
								if (-1 == nextActionIndex)
								{
									nextActionIndex = close.ActionIndex;
									break;
								}
								if (0 == close.ActionIndex)
								{
									nextActionIndex = -1;
								}
							}
						}
						if (nextActionIndex < 0)    // No previous action
						{
							nextActionOffsetIndex = 1;
						}
						else
						{
							// Reprogram the Error action
							document.WorkflowDefinition.Actions[actionIndex].NextActionOffsets[nextActionOffsetIndex] =
								new[] { nextActionIndex - actionIndex };
							document.Validated.ErrorException = Array.Empty<string>();
						}
					}
				}
				nextOffsets = document.WorkflowDefinition.Actions[actionIndex].NextActionOffsets;
				// A nextActionOffsetIndex of -1 records no close history, and FinishAction makes
				// the same action Ready again.
				if (0 <= nextActionOffsetIndex)
				{
					foreach (int nextOffset in nextOffsets[nextActionOffsetIndex])
					{
						int nextActionIndex = actionIndex + nextOffset;
						// Don't record history when Delayed Apply goes on to itself
						if (document.WorkflowDefinition.Actions[actionIndex].TypeId !=
							document.WorkflowDefinition.Actions[nextActionIndex].TypeId
							|| document.WorkflowDefinition.Actions[actionIndex].TypeId != m_DelayedApplyActionId)
						{
							document.History.Add(new HistoryClose
							{ActionIndex = actionIndex,
								ActionEditingIndex = document.WorkflowDefinition.Actions[ actionIndex ].EditingActionIndex,
								ActionTypeId = document.WorkflowDefinition.Actions[ actionIndex ].TypeId,
								ActionLabel = document.WorkflowDefinition.Actions[ actionIndex ].Label,
								NextActionIndex = nextActionIndex,
								NextActionEditingIndex = document.WorkflowDefinition.Actions[ nextActionIndex ].EditingActionIndex,
								NextActionTypeId = document.WorkflowDefinition.Actions[ nextActionIndex ].TypeId,
								NextActionLabel = document.WorkflowDefinition.Actions[nextActionIndex].Label });
						}
					}
				}
				// Do the duplication if needed
				if (duplicate)
				{
					DocumentManager.Instance.CreateDocument(document, actionIndex);
				}
				// Proceed with common change: actions settings
				if (null != actionStatusSettings)
				{
					// The new settings must be stored
					document.WorkflowStatus.ActionsStates[actionIndex].Settings = actionStatusSettings;
					// Validate settings are copied into a following ValidateSkipped action
					if (m_ValidateActionId == document.WorkflowDefinition.Actions[actionIndex].TypeId
						&& 1 == nextOffsets[nextActionOffsetIndex].Length)
					{
						int nextActionIndex = actionIndex + nextOffsets[nextActionOffsetIndex][0];
						if (m_ValidateSkippedActionId == document.WorkflowDefinition.Actions[nextActionIndex].TypeId)
						{
							document.WorkflowStatus.ActionsStates[nextActionIndex].Settings = actionStatusSettings;
						}
					}
				}
				// New information when decided it needs to be validated
				if (-1 < validatedAs)
				{
					// Record who validated and store their computer and user names
					document.Validated.ComputerName = validateComputerName ?? string.Empty;
					document.Validated.UserName = validateUserName ?? string.Empty;
					document.Validated.ValidatedAs = (Validated.ValidatedType)validatedAs;
				}
				if (!string.IsNullOrEmpty(errorMessage))
				{
					document.Validated.ErrorNumber = errorNumber;
					document.Validated.ErrorMessage = errorMessage;
				}
				if (0 != errorException.Length)
				{
					document.Validated.ErrorException = errorException;
				}
				// New information when decided the email body is used
				if (selectedBody)
				{
					document.Validated.SelectedBody = true;
				}
				// New information when decided some attachments were used
				if (null != selectedAttachmentIndexes)
				{
					document.Validated.SelectedAttachments = selectedAttachmentIndexes;
				}
				// New information when decided some links were used
				if (null != selectedLinks)
				{
					document.Validated.SelectedLinks = new Link[selectedLinks.Length];
					for (int index = 0; index < selectedLinks.Length; index++)
					{
						document.Validated.SelectedLinks[index] = new Link(selectedLinks[index]);
					}
				}
				// New field values when entered by the operator
				if (null != fieldValues)
				{
					document.ValuesLoaded = true;
					document.FieldValues = fieldValues;
				}
				// New separated documents to be split after this action
				if (null != separateDocuments)
				{
					DocumentManager.Instance.SaveSeparateDocuments(document.Id, separateDocuments);

				}
				ActionsState[] statusStates = document.WorkflowStatus.ActionsStates;
				// The document may be classified as to be edited, in that case, just release it
				if (ActionState.Edit == statusStates[actionIndex].State)
				{
					statusStates[actionIndex].State = ActionState.Ready;
					// Everything settled, we save new status
					DocumentManager.Instance.SaveDocument(document);
					document.Lock = null;
					// Action queue is updated from these changes
					RemoveFromAllActionQueues(document.WorkflowDefinition.WorkflowId, document.Id, document.SetInfo.Id);
					AppendReadyToActionQueues(document);
					return;
				}
				// Common status change for all actions
				FinishAction(document, statusStates, actionIndex, nextActionOffsetIndex);
				// Computed after FinishAction so that the state just set to Done is included. The
				// document is complete only when every action is Done or Skipped; Skipped actions
				// count as finished.
				bool isLastState = statusStates.All(actionState => ActionState.Done == actionState.State
					|| ActionState.Skipped == actionState.State);
				RemoveConcurrentUser(
					document.WorkflowDefinition.Actions[ actionIndex ].TypeId,
					userName );
				// Everything settled, we save new status
				DocumentManager.Instance.SaveDocument(document);
				// The lock is cleared only after the save, so the saved file still holds the lock
				// that was in effect while closing.
				document.Lock = null;
				// Documents marked for deletion are deleted now
				if (m_DocumentsToBeDeleted.Contains(document.Id))
				{
					FinishDocument(document, true);
					RefreshDocumentsToBeDeleted(document.Id);
				}
				else
				{
					Guid id = document.WorkflowDefinition.WorkflowId;
					// Determine whether the current documents have an old time stamp when workflow was modified
					if (m_DocumentsToBeProcessed.TryGetValue(
						id,
						out DocumentProcessing processingRequest)
						&& processingRequest.KeepTimeStamp > document.WorkflowDefinition.TimeStamp)
					{
						if (ProcessingType.Delete == processingRequest.Processing)
						{
							// Documents with pending actions are discarded
							if (!isLastState)
							{
								FinishDocument(document, true);
								RefreshDocumentsToBeProcessed(id, processingRequest);
								return;
							}
						}
						else if (ProcessingType.ReloadWorkflow == processingRequest.Processing)
						{
							// When reloading a workflow, documents of sets that are not finished
							// are deleted rather than reloaded, because SetsToBeRestored returns
							// the set Ids for the caller to restore.
							if (DateTime.MinValue != document.SetInfo.Id)
							{
								// Documents of sets with pending actions are deleted
								if (!isLastState)
								{
									FinishDocument(document, true);
									return;
								}
							}
							else
							{
								// ReloadWorkflow triggers FinishDocument and delete
								DocumentManager.Instance.ReloadWorkflow(document, WorkflowManager.Instance.ActiveWorkflow(id));
								return;
							}
						}
					}
					// Decide what to do with metadata and history of a completed document
					FinishDocument(document, isLastState);
				}
			}
		} // CloseDocument()

		/// <summary>
		/// Unlocks the document and removes it from the queues.
		/// Completed documents are deleted, otherwise the document is queued again.
		/// </summary>
		/// <param name="document">The document whose state and history are being modified</param>
		/// <param name="delete">Flags whether the document should be deleted</param>
		private void FinishDocument(WfDocument document, bool delete = true)
		{
			// The lock is dropped first so that the queue removal and any requeue see an unlocked
			// document.
			document.Lock = null;
			// Removal must come before AppendReadyToActionQueues, because SortedList.Add throws on
			// a duplicate document Id.
			RemoveFromAllActionQueues(document.WorkflowDefinition.WorkflowId, document.Id, document.SetInfo.Id);
			if (delete)
			{
				DecDirectoryDocument(document.CountDirectory);
				DecPrioritized(document.Id);
				RemoveWorkflowDocument(document.WorkflowDefinition.WorkflowId, document.Id);
				try
				{
					DeleteDocumentDirectory(document);
				}
				catch (Exception exc)
				{
					// The document is already out of the queues and counts at this point, so a
					// failure here leaves only its directory behind.
					throw new Exception("Unable to delete document: " + document.StringId, exc);
				}
			}
			else
			{
				AppendReadyToActionQueues(document);
			}
		}
		/// <summary>
		/// Removes documents to be deleted which are no longer in any action queue
		/// </summary>
		private void RefreshDocumentsToBeDeleted()
		{
			foreach (DateTime documentId in m_DocumentsToBeDeleted.DeepCopy())
			{
				RefreshDocumentsToBeDeleted(documentId);
			}
		}
		/// <summary>
		/// Determines if a document still exists, to remove it from documents
		/// to be deleted otherwise
		/// </summary>
		/// <param name="documentId">The document ID</param>
		private void RefreshDocumentsToBeDeleted(DateTime documentId)
		{
			// We have to check all queues that are not the imported file queue
			foreach (Guid actionId in
				// Keys are copied so the queues can be modified meanwhile
				m_ActionQueues.Keys.ToArray().Where(actionId => actionId != m_ImportedFileActionId))
			{
				if (m_ActionQueues.TryGetValue(actionId, out SortedList<DateTime, ActionQueueItem> actionQueue))
				{
					foreach (WfDocument document in actionQueue.Values.Select(queueItem => queueItem.Document))
					{
						// The document still exists
						if (document.Id.Equals(documentId))
						{
							return;
						}
					}
				}
			}
			m_DocumentsToBeDeleted.Remove(documentId);
			ServerSettings.Instance.DocumentsToBeDeleted = m_DocumentsToBeDeleted;
		}
		/// <summary>
		/// Removes completed processing requests of workflows
		/// </summary>
		private void RefreshWorkflowsToBeProcessed()
		{
			foreach (KeyValuePair<Guid, DocumentProcessing> kvp in m_DocumentsToBeProcessed.DeepCopy())
			{
				RefreshDocumentsToBeProcessed(kvp.Key, kvp.Value);
			}
		}
		/// <summary>
		/// Checks for a given workflow if there are still locked older documents to be processed,
		/// otherwise the processing request is removed
		/// </summary>
		/// <param name="workflowId">Workflow Id</param>
		/// <param name="processing">Processing information for the given workflow</param>
		private void RefreshDocumentsToBeProcessed(Guid workflowId, DocumentProcessing processing)
		{
			// We have to check all queues that are not the imported file queue
			foreach (Guid actionId in
				// Keys are copied so the queues can be modified meanwhile
				m_ActionQueues.Keys.ToArray().Where(actionId => actionId != m_ImportedFileActionId))
			{
				if (m_ActionQueues.TryGetValue(actionId, out SortedList<DateTime, ActionQueueItem> actionQueue))
				{
					foreach (WfDocument document in actionQueue.Values.Select(queueItem => queueItem.Document))
					{
						if (workflowId == document.WorkflowDefinition.WorkflowId
							&& processing.KeepTimeStamp > document.WorkflowDefinition.TimeStamp)
						{
							if (null != document.Lock)
							{
								// We are still processing this document
								return;
							}
						}
					}
				}
			}
			m_DocumentsToBeProcessed.Remove(workflowId);
			ServerSettings.Instance.DocumentsToBeProcessed = m_DocumentsToBeProcessed;
		}

		/// <summary>
		/// Deletes a document directory, either from date, from setid or from an emailset id (they share the same documentId)
		/// </summary>
		/// <param name="document">The document whose state and history are being modified</param>
		private void DeleteDocumentDirectory(WfDocument document)
		{
			// The on hold document of the set collects the pdf files of the set documents
			RemoteDocumentId documentId = new RemoteDocumentId { ActionId = m_OnHoldActionId, Id = document.SetInfo.Id };
			int actionIndex = GetDocumentActionIndex(documentId);
			if (-1 != actionIndex)
			{
				// Opened without a reservation check and with state Ready, so it stays queued
				// while its PDF list is updated. ReleaseDocument saves it and drops the lock
				// afterwards.
				WfDocument onHoldReadyDocument = OpenDocument(documentId, MsEnvironment.UserName, Array.Empty<string>(), ref actionIndex, false, ActionState.Ready);
				// Only documents without an error contribute their PDF to the set.
				if (0 == document.ErrorNumber && string.IsNullOrEmpty(document.ErrorMessage))
				{
					DiskFile diskFile = document.DiskDocument.DiskFiles[0];
					string source = Path.Combine(DocumentManager.Instance.DocumentProcessedDirectory(document.Id), diskFile.ProcessedFileName);
					string destination = Path.Combine(DocumentManager.Instance.DocumentProcessedDirectory(onHoldReadyDocument.Id), "Pdf");
					DiskFile onHoldDiskFile = onHoldReadyDocument.DiskDocument.DiskFiles[0];
					// The file name suffix is the current count of collected PDFs. Example: with 2
					// PDFs already collected, the file name ends in "Pdf_2.pdf".
					destination += $"_{onHoldDiskFile.PdfOfSet.Count}.pdf";
					Util.CopyFileWithRetry(source, destination, false);
					document.InitializeExportDate();
					onHoldDiskFile.InsertPdfOfSet(document.Id, destination,
						diskFile.DisplayName, diskFile.ImportedPageCount, diskFile.ProcessedPageCount,
						document.ExportDate, document.FieldValues);
				}
				ReleaseDocument(onHoldReadyDocument);
			}
			// Both calls must run, even when the first returns true, so that the DocProcessed
			// marker is written for the regular set and for the email set.
			bool deleteDocumentsDirectory = EndSetDocument(document.Id, document.SetInfo, DocumentManager.Instance.
				DocumentSetDirectory(document.SetInfo.Id),
				document.Validated, document.DiskDocument.DocType);
			bool deleteEmailDocumentsDirectory = EndSetDocument(document.Id, document.EmailSetInfo, DocumentManager.Instance
				.DocumentEmailSetDirectory(document.EmailSetInfo.Id),
				document.Validated, DiskDocument.DocumentType.Set);
			// From here on the code decides whether the set directory is to be deleted
			DocumentManager.Instance.DeleteDocumentDirectory(document.Id);
			if (deleteDocumentsDirectory)
			{
				int replaceMarkActionIndex = -1;
				// Only Set and Attachments documents compute a review mark. For other types
				// replaceMarkActionIndex stays -1 and is passed on as validatedAs.
				if (DiskDocument.DocumentType.Set == document.DiskDocument.DocType
					|| DiskDocument.DocumentType.Attachments == document.DiskDocument.DocType)
				{
					string setDirectory = Path.Combine(DocumentManager.Instance.DocumentSetDirectory(document.SetInfo.Id), "Set");
					SetHeader setHeader = DocumentManager.Instance.ReadSetHeader(setDirectory);
					int count = setHeader.DocumentCount;
					// The body document is not counted
					if (DateTime.MinValue != setHeader.BodyId)
					{
						--count;
					}
					string bodyDocumentStringId = WfDocument.DocumentStringId(setHeader.BodyId);
					int validatedAttachments = 0;
					foreach (string docProcessedName in Directory.GetFiles(setDirectory, "*.DocProcessed"))
					{
						DocProcessed docProcessed = MiroNor.TextDeserializer.FromFile<DocProcessed>(docProcessedName);
						if (bodyDocumentStringId != Path.GetFileNameWithoutExtension(docProcessedName))
						{
							// Attachments to be counted
							if (Validated.ValidatedType.Valid == docProcessed.ValidatedAs
								|| Validated.ValidatedType.ValidateSkipped == docProcessed.ValidatedAs)
							{
								validatedAttachments++;
							}
						}
					}
					// If one attachment is not validated, the email has to be marked for review
					replaceMarkActionIndex = count == validatedAttachments ? 3 : 1;
				}
				DocumentManager.Instance.DeleteSetDirectory(document.SetInfo.Id);
				// With no on hold document, the set's own document directory is removed directly.
				// Otherwise the on hold document is closed through branch 1 and carries the mark.
				if (-1 == actionIndex)
				{
					DocumentManager.Instance.DeleteDocumentDirectory(document.SetInfo.Id);
				}
				else
				{
					WfDocument replaceDocument = OpenDocument(documentId, MsEnvironment.UserName, Array.Empty<string>(), ref actionIndex, false, ActionState.Open);
					CloseDocument(replaceDocument, MsEnvironment.UserName, null, false, actionIndex, 1, replaceMarkActionIndex, MsEnvironment.ComputerName, MsEnvironment.UserName, -1, string.Empty, Array.Empty<string>(), false, null, null, null, null);
				}
			}
			if (deleteEmailDocumentsDirectory)
			{
				DocumentManager.Instance.DeleteEmailSetDirectory(document.EmailSetInfo.Id);
				DocumentManager.Instance.DeleteDocumentDirectory(document.EmailSetInfo.Id);
			}
		}
		/// <summary>
		/// Creates a DocProcessed file so when all are created (count == DocumentCount) the set is to be deleted
		/// </summary>
		/// <param name="documentId">Document Id to create DocProcessed</param>
		/// <param name="setInfo">Set Info corresponding to documentId</param>
		/// <param name="setDirectory">Set directory corresponding to setId</param>
		/// <param name="validated">Validation status of the document, to create DocProcessed</param>
		/// <param name="docType">Document type</param>
		/// <returns>Flags whether the set is ready to be deleted</returns>
		private bool EndSetDocument(DateTime documentId, SetInfo setInfo,
			string setDirectory, Validated validated,
			DiskDocument.DocumentType docType = DiskDocument.DocumentType.Set)
		{
			// A MinValue set Id means the document has no set, so there is nothing to end.
			if (DateTime.MinValue != setInfo.Id)
			{
				// Cannot end set if already ended
				string setPath = Path.Combine(setDirectory, "Set");
				// A missing Set folder means the set was already ended, so no second deletion is
				// triggered.
				if (Directory.Exists(setPath))
				{
					// To check for number of documents in each set
					SetHeader setHeader = DocumentManager.Instance.ReadSetHeader(setPath);
					// The Id must be in it
					if (setHeader.DocumentIds.Any(docId => docId == documentId))
					{
						string docProcessedName = Path.Combine(setPath,
							$"{documentId.ToString("yyyy-MM-dd HH-mm-ss-fff", CultureInfo.InvariantCulture)}.DocProcessed");
						MiroNor.TextSerializer.ToFile(new DocProcessed(validated.ValidatedAs, docType), docProcessedName);
						// If the amount of documents is equal to the amount of documents recorded in the set header, the set can be deleted, otherwise the deletion is just deferred
						return Directory.GetFiles(setPath, "*.DocProcessed").Length == setHeader.DocumentCount;
					}
				}
			}
			return false;    // Set or existing document set not deletable
		}
		/// <summary>
		/// Updates the document availability counts for a document
		/// </summary>
		/// <param name="documentId">Document Id</param>
		/// <param name="workflowId">Workflow Id</param>
		/// <param name="reserveKey">Document reserve key</param>
		/// <param name="actionId">Action Id</param>
		internal void DocumentAvailable(DateTime documentId, Guid workflowId, string reserveKey, Guid actionId)
		{
			lock (m_DocumentsLock)
			{
				// Remove previous availability of the document
				DocNotAvailable(documentId);
				// To make things easier, errors don't need to be reserved
				if (actionId.Equals(m_ErrorActionId))
				{
					reserveKey = string.Empty;
				}
				// Unreserved documents
				if (string.IsNullOrEmpty( reserveKey ))
				{
					reserveKey = "U";
				}
				// To know which documents are available for a given user or group
				if (!m_Documents.TryGetValue(reserveKey, out IDictionary<Guid, List<DocumentCountInfo>> documentIdsForUser))
				{
					documentIdsForUser = new Dictionary<Guid, List<DocumentCountInfo>>
						{ { actionId, new List<DocumentCountInfo>() } };
					m_Documents.Add(reserveKey, documentIdsForUser);
				}
				else if (!documentIdsForUser.ContainsKey(actionId))
				{
					documentIdsForUser.Add(actionId, new List<DocumentCountInfo>());
				}
				List<DocumentCountInfo> documents =
					documentIdsForUser[actionId];
				documents.Add(new DocumentCountInfo(documentId, workflowId));
			}
		}
		/// <summary>
		/// Remove a document from availability counts
		/// </summary>
		/// <param name="documentId">Document Id</param>
		internal void DocumentNotAvailable(DateTime documentId)
		{
			lock (m_DocumentsLock)
			{
				DocNotAvailable(documentId);
			}
		}
		/// <summary>
		/// Remove a document from availability counts
		/// </summary>
		/// <param name="documentId">Document Id</param>
		private void DocNotAvailable(DateTime documentId)
		{
			foreach (KeyValuePair<string, IDictionary<Guid, List<DocumentCountInfo>>> kvprFakeReservedKeyUsers in m_Documents)
			{
				foreach (KeyValuePair<Guid, List<DocumentCountInfo>> kvprActionDocuments in kvprFakeReservedKeyUsers.Value)
				{
					for (int index = 0; index < kvprActionDocuments.Value.Count; index++)
					{
						if (documentId == kvprActionDocuments.Value[index].DocumentId)
						{
							// Each list holds the Id once at most, so the scan stops after the
							// first removal.
							kvprActionDocuments.Value.RemoveAt(index);
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Performs activation of next action and changes old action status, so the document moves to
		/// the next action queue.
		/// </summary>
		/// <param name="document">The document to be actioned - do not add document to any queue here</param>
		/// <param name="states">The action statuses</param>
		/// <param name="actionIndex">The action index of the action that is ending</param>
		/// <param name="nextActionOffsetIndex">Index of next action offset</param>
		internal void FinishAction(WfDocument document, ActionsState[] states, int actionIndex, int nextActionOffsetIndex = 1)
		{
			// Only an opened action can be finished: Open, or Pending as OpenDocument leaves it for
			// the server's own queues and CreateDocument for an import. Anything else shows that
			// the close does not match an open.
			if (ActionState.Open != states[actionIndex].State && ActionState.Pending != states[actionIndex].State)
			{
				throw new Exception("Unexpected document status: " + states[actionIndex].State);
			}
			states[actionIndex].State = ActionState.Done;
			// Delayed Apply is not recorded as last action done
			if (!m_DelayedApplyActionId.Equals(document.WorkflowDefinition.Actions[actionIndex].TypeId))
			{
				document.LastActionDoneIndex = actionIndex;
			}
			IActionSettings action = document.WorkflowDefinition.Actions[actionIndex];
			// Other import actions and their following actions are skipped
			if (action is IImportActionSettings)
			{
				IActionSettings[] actions = document.WorkflowDefinition.Actions;
				for (int index = 0; index < actions.Length; index++)
				{
					IActionSettings otherAction = actions[index];
					if (actionIndex != index && otherAction is IImportActionSettings)
					{
						states[index].State = ActionState.Skipped;
						foreach (int[] nextActionOffsetIndexes in otherAction.NextActionOffsets)
						{
							ChangeNextActions(document, index, nextActionOffsetIndexes, ActionState.ToDo, ActionState.Skipped);
						}
					}
				}
			}
			// A branch index of -1 puts the same action back to Ready.
			if (-1 == nextActionOffsetIndex)
			{
				// The action is ready again
				states[actionIndex].State = ActionState.Ready;
			}
			else
			{
				int[][] nextActionOffsets = action.NextActionOffsets;
				// Branches not taken are skipped
				for (int offsetIndex = 0; offsetIndex < nextActionOffsets.Length; offsetIndex++)
				{
					if (offsetIndex != nextActionOffsetIndex)
					{
						ChangeNextActions(document, actionIndex, nextActionOffsets[offsetIndex], ActionState.ToDo, ActionState.Skipped);
					}
				}
				// The branch taken is to be done
				ChangeNextActions(document, actionIndex, nextActionOffsets[nextActionOffsetIndex], ActionState.Skipped, ActionState.ToDo);
				foreach (int nextActionOffset in nextActionOffsets[nextActionOffsetIndex])
				{
					// Next actions are ready
					states[actionIndex + nextActionOffset].State = ActionState.Ready;
					// An offset of 0 points back to the same action. Its ready time is kept, so
					// its Delayed Apply position is not reset.
					if (0 != nextActionOffset)
					{
						states[actionIndex + nextActionOffset].ReadyForDelayedApply = DateTime.Now;
					}
				}
			}
		}
		/// <summary>
		/// Recursively change next action offsets state, so they can be added to action queues
		/// without problems.
		/// </summary>
		/// <param name="document">The document to be changed</param>
		/// <param name="currentActionIndex">Current action index to call function recursively</param>
		/// <param name="nextActionOffsets">The action offset to be set</param>
		/// <param name="from">action offsets that only change to "to"</param>
		/// <param name="to">new state for next action offsets</param>
		private void ChangeNextActions(WfDocument document, int currentActionIndex, IEnumerable<int> nextActionOffsets, ActionState from, ActionState to)
		{
			ActionsState[] statuses = document.WorkflowStatus.ActionsStates;
			foreach ( int nextActionOffset in nextActionOffsets )
			{
				int nextActionIndex = currentActionIndex + nextActionOffset;
				// The recursion stops at actions not in the from state, which keeps loops in the
				// workflow from recursing forever.
				if (from == statuses[nextActionIndex].State)
				{
					statuses[nextActionIndex].State = to;
					foreach (int[] nextActionOffsetFromNextAction in document.WorkflowDefinition.Actions[nextActionIndex].NextActionOffsets)
					{
						ChangeNextActions(document, nextActionIndex, nextActionOffsetFromNextAction, from, to);
					}
				}
			}
		}
		#endregion
		#endregion
		#region Document Browsing

		/// <summary>
		/// Lists document ids for the current workflow when "Next" or "Previous" buttons are
		/// used to select a different document to edit
		/// </summary>
		/// <param name="workflowId"></param>
		/// <param name="previousDocumentId">Previous document Id to check against, any document
		/// prevoioys to this one will be ignored</param>
		/// <param name="locked">If true nothing is returned, otherwise unlocked ones</param>
		/// <param name="count">Number of ids to return</param>
		/// <returns></returns>
		internal DateTime[] ListWorkflowDocumentIds(Guid workflowId, DateTime previousDocumentId, bool locked = false, int count = -1)
		{
			lock (Lock)
			{
				List<DateTime> documentIds = new List<DateTime>();
				if (!locked
					&& m_WorkflowDocumentIds.TryGetValue(workflowId, out List<DateTime> workflowDocumentIds))
				{
					foreach (DateTime documentId in workflowDocumentIds)
					{
						if (documentId > previousDocumentId)
						{
							documentIds.Add(documentId);
							// A count of -1 means no limit. A count of 0 still returns the first
							// match, because the check runs after adding.
							if (-1 < count)
							{
								if (0 >= --count)
								{
									break;
								}
							}
						}
					}
				}
				return documentIds.ToArray();
			}
		}
		/// <summary>
		/// Lists ids for next or previous documents, in locked or unlocked status, regardless of who locks it
		/// </summary>
		/// <param name="workflows">Filtered workflow list</param>
		/// <param name="previousDocumentId">Previous document to be taken as a reference for the search, the result must be greater</param>
		/// <param name="locked">Flags whether the documents are locked or not</param>
		/// <param name="count">Max number of document ids to return</param>
		/// <returns>Document ids after the given document</returns>
		internal DateTime[] ListDocumentIds(Workflows workflows, RemoteDocumentId previousDocumentId, bool locked = false, int count = -1)
		{
			lock (Lock)
			{
				List<DateTime> documentIds = new List<DateTime>();
				if (m_ActionQueues.TryGetValue(previousDocumentId.ActionId, out SortedList<DateTime, ActionQueueItem> actionQueue))
				{
					foreach (WfDocument document in actionQueue.Values.Select(queueItem => queueItem.Document))
					{
						// Ids in equal locking status are interesting
						if (locked == (null != document.Lock)
							// With a Id lesser or equal to the Id it is unuseful
							&& document.Id > previousDocumentId.Id)
						{
							if (workflows.All
								// Which workflow?
								|| workflows.WorkflowIds.Contains(document.WorkflowDefinition.WorkflowId))
							{
								documentIds.Add(document.Id);
								if (-1 < count)
								{
									if (0 >= --count)
									{
										// We reach the max count
										break;
									}
								}
							}
						}
					}
				}
				return documentIds.ToArray();
			}
		}
		/// <summary>
		/// Lists next unlocked or locked documents for current user or group
		/// </summary>
		/// <param name="workflows">Filtered workflow list</param>
		/// <param name="previousDocumentId">Previous document to be taken as a reference for the search, the result must be greater</param>
		/// <param name="locked">Flags whether the documents are locked or not</param>
		/// <param name="count">Max number of document ids to return</param>
		/// <param name="onlyMine">Login user only</param>
		/// <param name="userName">Current user name</param>
		/// <param name="groupNames">Array of groups current user belongs to</param>
		/// <param name="filterFieldName">Empty to return document</param>
		/// <param name="filterValues">If empty to return document</param>
		/// <returns></returns>
		internal DateTime[] ListFilteredDocumentIds(Workflows workflows, RemoteDocumentId previousDocumentId,
			bool locked, int count, bool onlyMine, string userName, string[] groupNames, string filterFieldName, string[] filterValues)
		{
			lock (Lock)
			{
				List<DateTime> documentIds = new List<DateTime>();
				if (m_ActionQueues.TryGetValue(previousDocumentId.ActionId, out SortedList<DateTime, ActionQueueItem> actionQueue))
				{
					IDictionary<Guid, Guid> workflowFilterFieldId = new Dictionary<Guid, Guid>();
					// To keep user names we have already successfully called User Principal on
					List<string> groupsWithoutUser = new List<string>();
					foreach (WfDocument document in actionQueue.Values.Select(queueItem => queueItem.Document))
					{
						// Ids in equal locking status are interesting
						if (locked == (null != document.Lock)
							// With a Id lesser or equal to the Id it is unuseful
							&& document.Id > previousDocumentId.Id)
						{
							if (workflows.All
								// Which workflow?
								|| workflows.WorkflowIds.Contains(document.WorkflowDefinition.WorkflowId))
							{
								// Is this document available to me?
								if ( !onlyMine || string.IsNullOrEmpty( document.ReserveKey )
									|| IsAvailableToMe( document.ReserveKey, userName, groupNames, groupsWithoutUser, false ) )  // Not reserved or reserved for me?
								{
									if ( !IsFiltered( document, workflowFilterFieldId, filterFieldName, filterValues ) )
									{
										documentIds.Add( document.Id );
										if ( -1 < count )
										{
											if ( 0 >= --count )
											{
												// We reach the max count
												break;
											}
										}
									}
								}
							}
						}
					}
				}
				return documentIds.ToArray();
			}
		}
		#endregion
		/// <summary>
		/// Logs the content of the ActionQueue's, usually when there is a too low performance.
		/// </summary>
		/// <param name="logFolder">Folder to store logs</param>
		/// <param name="document">Document whose directory is copied to the log</param>
		internal void Log(string logFolder, WfDocument document)
		{
			lock (Lock)
			{
				Util.CreateDirectory(logFolder);
				// Get hard coded queue names and those of the workflows
				List<WorkflowManager.QueueLabel> queueLabels = new List<WorkflowManager.QueueLabel>();
				try
				{
					queueLabels.AddRange(new[]
					{
						new WorkflowManager.QueueLabel(new EvlaNia.Actions.ImportEmail.ImportEmailSettings().TypeId, new EvlaNia.Actions.ImportEmail.ImportEmailSettings().Label),
						new WorkflowManager.QueueLabel(new EvlaNia.Actions.ImportFromFolder.ImportFromFolderSettings().TypeId, new EvlaNia.Actions.ImportFromFolder.ImportFromFolderSettings().Label),
						new WorkflowManager.QueueLabel(new EvlaNia.Actions.Validate.ValidateSettings().TypeId, new EvlaNia.Actions.Validate.ValidateSettings().Label),
						new WorkflowManager.QueueLabel(new EvlaNia.Actions.Organize.OrganizeSettings().TypeId, new EvlaNia.Actions.Organize.OrganizeSettings().Label),
						new WorkflowManager.QueueLabel(new EvlaNia.Actions.ValidateSkipped.ValidateSkippedSettings().TypeId, new EvlaNia.Actions.ValidateSkipped.ValidateSkippedSettings().Label),
						new WorkflowManager.QueueLabel(new EvlaNia.Actions.OrganizeSkipped.OrganizeSkippedSettings().TypeId, new EvlaNia.Actions.OrganizeSkipped.OrganizeSkippedSettings().Label)
					});
					queueLabels.AddRange(WorkflowManager.Instance.QueueLabels());
				}
				catch
				{
					// Just in case something strange happens
				}
				// Log document ActionQueues
				try
				{
					int queueIndex = 0;
					foreach (Guid actionId in m_ActionQueues.Keys)
					{
						if (actionId != m_ImportedFileActionId)
						{
							string actionLabel = (queueLabels.FirstOrDefault(queue => queue.ActionId == actionId)
								?? new WorkflowManager.QueueLabel(actionId, string.Empty)).ActionLabel;
							if (m_ActionQueues.TryGetValue(actionId, out SortedList<DateTime, ActionQueueItem> actionQueue)
								&& 0 < actionQueue.Count)
							{
								Log(logFolder, ref queueIndex, "Document", actionId, actionLabel, actionQueue);
								queueIndex++;
							}
						}
					}
				}
				catch
				{
					// Just in case something didn't work at all
				}
				// Copy the document directory
				string source = string.Empty;
				string destination = string.Empty;
				try
				{
					source = DocumentManager.Instance.DocumentDirectory(document.Id);
					destination = Path.Combine(logFolder, WfDocument.DocumentStringId(document.Id));
					Util.CopyDirectory(source, destination, null);
				}
				catch (Exception exc)
				{
					// A failed copy is written to a text file in the log folder instead of raising
					// an error.
					File.WriteAllLines(Path.Combine(logFolder, "0 - Copy document directory failed.txt"),
						new[] { source, destination, exc.Message });
				}
			}
		} // Log()
		/// <summary>
		/// Logs the content of an action queue as empty files named after its documents
		/// </summary>
		/// <param name="logFolder">Folder to store logs</param>
		/// <param name="queueIndex">Refernece to log index</param>
		/// <param name="logLabel">Label of the log</param>
		/// <param name="actionId">The Id of actions to be logged</param>
		/// <param name="actionLabel">Label of action being logged</param>
		/// <param name="actionQueue">List of documents</param>
		private void Log(string logFolder, ref int queueIndex, string logLabel, Guid actionId, string actionLabel, SortedList<DateTime, ActionQueueItem> actionQueue)
		{
			int documentIndex = 0;
			foreach (KeyValuePair<DateTime, ActionQueueItem> kvp in actionQueue)
			{
				// Each document is logged as an empty file whose name holds the queue and the
				// document Id. queueIndex is shared across queues, so the file names stay unique.
				File.Create(Path.Combine(logFolder,
					string.Format("{0} - {1} - {2}, {3} - Document {4} of {5} - Id {6}.txt",
						logLabel,
						++queueIndex,
						actionId, actionLabel, ++documentIndex,
						actionQueue.Count,
						WfDocument.DocumentStringId(kvp.Key)))).Dispose();
			}
		}
		#region Unresponsive Sessions

		/// <summary>
		/// This method unlocks validation documents that have been locked and whose locking
		/// session has disappeared due to a crash or other errors in either side.
		/// Called by MetaServer timed event.
		/// </summary>
		/// <param name="timeoutMinutes">After how many minutes are there documents to be
		/// considered unlocked</param>
		/// <returns>number of documents formally unlocked</returns>
		internal int UnlockValidate(int timeoutMinutes)
		{
			lock (Lock)
			{
				// Lock timeout is the interval since a lock was made to the relevant time
				DateTime lockTimeout = DateTime.Now - TimeSpan.FromMinutes(timeoutMinutes);
				// Candidates are collected before any unlock, because Unlock changes the queues
				// being scanned.
				List<UnlockInfo> unlockActions = UnlockRequired(lockTimeout);
				if (unlockActions.Any())
				{
					Unlock(unlockActions);
				}
				return unlockActions.Count;
			}
		}

		/// <summary>
		/// This method checks whether the lock for validation should be removed or not
		/// because the last lock time has passed, so the session is assumed timed out for some
		/// reason (eg, crash of either side or network error)
		/// </summary>
		/// <param name="lockTimeout">The time to check when lock in a document is to be removed</param>
		private List<UnlockInfo> UnlockRequired(DateTime lockTimeout)
		{
			List<UnlockInfo> retValue = new List<UnlockInfo>();
			foreach (IActionSettings actionSettings in m_UnlockableActionIds)
			{
				if (m_ActionQueues.TryGetValue(actionSettings.TypeId, out SortedList<DateTime, ActionQueueItem> actionQueue))
				{
					foreach (ActionQueueItem queueItem in actionQueue.Values)
					{
						if (IsLockExpired(queueItem.Document, actionSettings.TypeId, lockTimeout))
						{
							retValue.Add(new UnlockInfo { ActionTypeId = actionSettings.TypeId, ActionLabel = actionSettings.Label, Document = queueItem.Document });
						}
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Unlocks several documents, that is, forcibly removes their locks and resets their
		/// actions statuses from Open to Ready.
		/// </summary>
		/// <param name="documents">The documents to be unlocked</param>
		private int Unlock(List<UnlockInfo> documents)
		{
			LogException.WriteLog("MetaServer", MetaServer.ServerValues(false), "Unlock Unresponsive Sessions", "Before check");
			int retValue = 0;
			foreach (UnlockInfo document in documents)
			{
				Unlock(document.Document, document.ActionTypeId);
				LogException.WriteWarning("MetaServer", MetaServer.ServerValues(false), "Unlock Unresponsive Sessions", "Document unlocked",
					document.Document, new List<ValueTuple<string, string>> { new ValueTuple<string, string>("Document", document.Document.StringId), new ValueTuple<string, string>("Queue", document.ActionLabel), new ValueTuple<string, string>("Queue Id", document.ActionTypeId.ToString()) });
				retValue++;
			}
			LogException.WriteLog("MetaServer", MetaServer.ServerValues(false), "Unlock Unresponsive Sessions", "After check");
			return retValue;
		}
		private bool IsLockExpired(WfDocument document, Guid actionId, DateTime lockTimeout)
		{
			// A lock expires only if it is older than the timeout and the document has an Open
			// action of the given type.
			if (null != document.Lock
				&& document.Lock.Start < lockTimeout)
			{
				IActionSettings[] actions = document.WorkflowDefinition.Actions;
				for (int index = 0; index < actions.Length; index++)
				{
					if (actionId.Equals(actions[ index ].TypeId)
						&& ActionState.Open == document.WorkflowStatus.ActionsStates[ index ].State)
					{
						return true;
					}
				}
			}
			return false;
		}
		private void Unlock(WfDocument document, Guid actionId)
		{
			string userName = document.Lock.UserName;
			IActionSettings[] actions = document.WorkflowDefinition.Actions;
			for (int index = 0; index < actions.Length; index++)
			{
				if (actionId.Equals(actions[ index ].TypeId)
					&& ActionState.Open == document.WorkflowStatus.ActionsStates[ index ].State)
				{
					document.WorkflowStatus.ActionsStates[ index ].State = ActionState.Ready;
					RemoveConcurrentUser( actionId, userName );
					DocumentManager.Instance.SaveDocument(document);
					document.Lock = null;
					// The document is requeued, not deleted, so it becomes available again in its
					// Ready action.
					FinishDocument(document, false);
				}
			}
		}

		/// <summary>
		/// Holds the necessary information to unlock a document
		/// </summary>
		private class UnlockInfo
		{
			public Guid ActionTypeId;
			public string ActionLabel;
			public WfDocument Document;
		}
		#endregion
	}
}
